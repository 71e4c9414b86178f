using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Extensions.Collections;
using Extensions.Converter;
using Flowchart;
using Flowchart.Activity;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// Branches on a variable: a counter (C01 to C10, 1111 to 1120, one byte), a user parameter
	/// (U01 to U20, 1122 to 1160, two bytes) or a stick (PA1 to PA4, 850 to 853, one byte).
	/// ProgramCode gets two lines: a Sub (Dispose) on the variable at [3..5] of a value (8 bytes
	/// for a one-byte variable, 9 for two) or of a variable of the same size (10 bytes), and a
	/// compare jump with the chosen comparison. The chosen destination's line becomes True, the
	/// others False.
	/// </summary>
	public class CompareValueDialog : System.Windows.Forms.Form
	{
		#region Fields

		private Rcb4 rcb4Settings;
		private StringList programCode = new StringList();
		private ActivityBase activeActivity;
		private string hint = string.Empty;
		private bool isCancel = false;
		/// <summary>
		/// Addresses in the order of the variable lists.
		/// </summary>
		private List<int> addresses = new List<int>();
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox varSelectBox;
		private System.Windows.Forms.ComboBox compSelectBox;
		private System.Windows.Forms.RadioButton valueRadioButton;
		private System.Windows.Forms.RadioButton varRadioButton;
		private System.Windows.Forms.NumericUpDown valueUpDown;
		private System.Windows.Forms.ComboBox operandSelectBox;
		private Flowchart.SelectDestBox selectDestBox;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;
		#endregion

		#region Properties

		public StringList ProgramCode
		{
			get { return programCode; }
			set { programCode = value; }
		}

		public ActivityBase ActiveActivity
		{
			get { return activeActivity; }
			set { activeActivity = value; }
		}

		public Rcb4 Rcb4Settings
		{
			get { return rcb4Settings; }
			set { rcb4Settings = value; }
		}

		public string Hint
		{
			get { return hint; }
			set { hint = value; }
		}
		#endregion

		public CompareValueDialog()
		{
			InitializeComponent();
		}

		#region Event Handling

		private void CompareValueDialog_Load(object sender, EventArgs e)
		{
			// rcb4Settings must be assigned before the dialog is shown.
			this.Font = rcb4Settings.DisplayFont;
			for (int i = 0; i < 10; i++) AddVariable(string.Format("C{0:00}", i + 1), 1111 + i);
			for (int i = 0; i < 20; i++) AddVariable(string.Format("U{0:00}", i + 1), 1122 + 2 * i);
			for (int i = 0; i < 4; i++) AddVariable(string.Format("PA{0}", i + 1), 850 + i);

			// Only the two lines that SetCommand builds are read back: the Sub (variable at [3..5],
			// value or variable from [6]) and the compare jump (comparison at [5]).
			if (programCode.Count == 2)
			{
				ByteList sub = new ByteList();
				ByteList jump = new ByteList();
				sub.CommaText = programCode[0];
				jump.CommaText = programCode[1];
				if (sub.Count >= 8 && sub.Count <= 10 && sub[1] == Command.CMD_SUB && jump.Count == 7)
				{
					varSelectBox.SelectedIndex = addresses.IndexOf(ByteConverter.ByteArrayToInt(sub[3, 3]));
					if (sub.Count == 10)
					{
						varRadioButton.Checked = true;
						operandSelectBox.SelectedIndex = addresses.IndexOf(ByteConverter.ByteArrayToInt(sub[6, 2]));
					}
					else
					{
						valueUpDown.Value = sub.Count == 8 ? (sbyte)sub[6] : (short)ByteConverter.ByteArrayToInt16(sub[6, 2]);
					}
					compSelectBox.SelectedItem = Command.GetCompareSymbol(Command.ByteToCalcTypes(jump[5]));
					// Rebuilds the hint from the restored controls.
					SetCommand();
				}
			}

			// Lists the steps this one leads to and selects the one its True line points to.
			if (activeActivity != null)
			{
				selectDestBox.BaseActivity = activeActivity;
				selectDestBox.MakeItems();
				foreach (Line line in activeActivity.Lines)
				{
					if (line.From == activeActivity && line.ConnectMode == Line.ConnectModes.True)
					{
						selectDestBox.SelectedItem = line.To.Text;
					}
				}
			}
		}

		private void AddVariable(string name, int address)
		{
			varSelectBox.Items.Add(name);
			operandSelectBox.Items.Add(name);
			addresses.Add(address);
		}

		/// <summary>
		/// Counters and sticks are one byte, user parameters two.
		/// </summary>
		private static int SizeOf(int address)
		{
			return address >= 1122 ? 2 : 1;
		}

		/// <summary>
		/// With no variable, a value outside the variable's size or a variable of another size,
		/// ProgramCode and the hint keep their previous contents.
		/// </summary>
		private void SetCommand()
		{
			if (varSelectBox.SelectedIndex == -1)
			{
				return;
			}
			int address = addresses[varSelectBox.SelectedIndex];
			int size = SizeOf(address);
			byte[] sub;
			string operand;
			if (varRadioButton.Checked)
			{
				if (operandSelectBox.SelectedIndex == -1 || SizeOf(addresses[operandSelectBox.SelectedIndex]) != size)
				{
					return;
				}
				sub = Command.Sub(Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Dispose,
					addresses[operandSelectBox.SelectedIndex], address, 0, 0, size);
				operand = operandSelectBox.Text;
			}
			else
			{
				if (size == 1 && (valueUpDown.Value < sbyte.MinValue || valueUpDown.Value > sbyte.MaxValue))
				{
					return;
				}
				sub = Command.Sub(Command.DeviceTypes.COM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Dispose,
					0, address, 0, 0, size, ByteConverter.Int16ToByteArray((int)valueUpDown.Value));
				operand = valueUpDown.Value.ToString();
			}
			programCode.Clear();
			programCode.Add(new ByteList(sub).CommaText);
			programCode.Add(new ByteList(Command.CompareJump(int.MaxValue, Command.GetCompareType(compSelectBox.Text))).CommaText);
			hint = string.Format("{0} {1} {2}", varSelectBox.Text, compSelectBox.Text, operand);
		}

		/// <summary>
		/// The outgoing line to the chosen step becomes True and every other outgoing line False.
		/// </summary>
		private void operandSelectBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			varRadioButton.Checked = true;
		}

		private void valueUpDown_ValueChanged(object sender, EventArgs e)
		{
			valueRadioButton.Checked = true;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			isCancel = true;
		}

		private void CompareValueDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// When enabled, closing by any route other than the Cancel button reports OK.
			if (rcb4Settings.UseExitButtonAsOkButton && !isCancel)
			{
				this.DialogResult = DialogResult.OK;
			}
			if (this.DialogResult == DialogResult.OK)
			{
				SetCommand();
				selectDestBox.SetConnectModes();
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.varSelectBox = new System.Windows.Forms.ComboBox();
			this.compSelectBox = new System.Windows.Forms.ComboBox();
			this.valueRadioButton = new System.Windows.Forms.RadioButton();
			this.varRadioButton = new System.Windows.Forms.RadioButton();
			this.valueUpDown = new System.Windows.Forms.NumericUpDown();
			this.operandSelectBox = new System.Windows.Forms.ComboBox();
			this.selectDestBox = new Flowchart.SelectDestBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.valueUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// label1, label2
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Text = "Variable";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 99);
			this.label2.Text = "If true, go to";
			// 
			// varSelectBox, compSelectBox
			// 
			this.varSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.varSelectBox.Location = new System.Drawing.Point(100, 12);
			this.varSelectBox.Size = new System.Drawing.Size(90, 20);
			this.compSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.compSelectBox.Items.AddRange(Command.GetCompareSymbols());
			this.compSelectBox.Location = new System.Drawing.Point(196, 12);
			this.compSelectBox.Size = new System.Drawing.Size(56, 20);
			this.compSelectBox.SelectedIndex = 0;
			// 
			// valueRadioButton, valueUpDown: a value (-128 to 127 for a one-byte variable)
			// 
			this.valueRadioButton.AutoSize = true;
			this.valueRadioButton.Checked = true;
			this.valueRadioButton.Location = new System.Drawing.Point(12, 41);
			this.valueRadioButton.Text = "Value";
			this.valueUpDown.Location = new System.Drawing.Point(100, 40);
			this.valueUpDown.Maximum = new decimal(32767);
			this.valueUpDown.Minimum = new decimal(-32768);
			this.valueUpDown.Size = new System.Drawing.Size(90, 19);
			this.valueUpDown.ValueChanged += new System.EventHandler(this.valueUpDown_ValueChanged);
			// 
			// varRadioButton, operandSelectBox: a variable of the same size
			// 
			this.varRadioButton.AutoSize = true;
			this.varRadioButton.Location = new System.Drawing.Point(12, 69);
			this.varRadioButton.Text = "Variable";
			this.operandSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.operandSelectBox.Location = new System.Drawing.Point(100, 68);
			this.operandSelectBox.Size = new System.Drawing.Size(90, 20);
			this.operandSelectBox.SelectedIndexChanged += new System.EventHandler(this.operandSelectBox_SelectedIndexChanged);
			// 
			// selectDestBox
			// 
			this.selectDestBox.Location = new System.Drawing.Point(100, 96);
			this.selectDestBox.Size = new System.Drawing.Size(152, 20);
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(96, 128);
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(177, 128);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "CANCEL";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// CompareValueDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(264, 163);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.varSelectBox);
			this.Controls.Add(this.compSelectBox);
			this.Controls.Add(this.valueRadioButton);
			this.Controls.Add(this.varRadioButton);
			this.Controls.Add(this.valueUpDown);
			this.Controls.Add(this.operandSelectBox);
			this.Controls.Add(this.selectDestBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CompareValueDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Compare value";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CompareValueDialog_FormClosing);
			this.Load += new System.EventHandler(this.CompareValueDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.valueUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
