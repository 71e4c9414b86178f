using System;
using System.Windows.Forms;
using Extensions.Collections;
using Extensions.Converter;
using Flowchart;
using Flowchart.Activity;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// Counts a loop down on a counter (C01 to C10, 1111 to 1120, one byte). ProgramCode gets two
	/// lines: a Sub (stored) of 1 from the counter at [3..5], 8 bytes, that the step sends on every
	/// pass, and a compare jump taken when the result is 0. The destination chosen for 0 gets the
	/// True line, the others False.
	/// </summary>
	public class LoopCounterDialog : System.Windows.Forms.Form
	{
		#region Fields

		private const int Counter1 = 1111;

		private Rcb4 rcb4Settings;
		private StringList programCode = new StringList();
		private ActivityBase activeActivity;
		private string hint = string.Empty;
		private bool isCancel = false;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox counterSelectBox;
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

		public LoopCounterDialog()
		{
			InitializeComponent();
		}

		#region Event Handling

		private void LoopCounterDialog_Load(object sender, EventArgs e)
		{
			// rcb4Settings must be assigned before the dialog is shown.
			this.Font = rcb4Settings.DisplayFont;

			// Only the two lines that SetCommand builds are read back: the counter at [3..5] of
			// the Sub.
			if (programCode.Count == 2)
			{
				ByteList sub = new ByteList();
				sub.CommaText = programCode[0];
				if (sub.Count == 8 && sub[1] == Command.CMD_SUB)
				{
					int index = ByteConverter.ByteArrayToInt(sub[3, 3]) - Counter1;
					counterSelectBox.SelectedIndex = index >= 0 && index < counterSelectBox.Items.Count ? index : -1;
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

		/// <summary>
		/// With no counter, ProgramCode and the hint keep their previous contents.
		/// </summary>
		private void SetCommand()
		{
			if (counterSelectBox.SelectedIndex == -1)
			{
				return;
			}
			programCode.Clear();
			programCode.Add(new ByteList(Command.Sub(Command.DeviceTypes.COM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst,
				0, Counter1 + counterSelectBox.SelectedIndex, 0, 0, 1, 1)).CommaText);
			programCode.Add(new ByteList(Command.CompareJump(int.MaxValue, Command.CalcResultTypes.Equals)).CommaText);
			hint = string.Format("{0} - 1 == 0", counterSelectBox.Text);
		}

		/// <summary>
		/// The outgoing line to the chosen step becomes True and every other outgoing line False.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			isCancel = true;
		}

		private void LoopCounterDialog_FormClosing(object sender, FormClosingEventArgs e)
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
			this.counterSelectBox = new System.Windows.Forms.ComboBox();
			this.selectDestBox = new Flowchart.SelectDestBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1, label2
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Text = "Counter";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 43);
			this.label2.Text = "When 0, go to";
			// 
			// counterSelectBox
			// 
			this.counterSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.counterSelectBox.Items.AddRange(new object[] { "C01", "C02", "C03", "C04", "C05", "C06", "C07", "C08", "C09", "C10" });
			this.counterSelectBox.Location = new System.Drawing.Point(100, 12);
			this.counterSelectBox.Size = new System.Drawing.Size(152, 20);
			// 
			// selectDestBox
			// 
			this.selectDestBox.Location = new System.Drawing.Point(100, 40);
			this.selectDestBox.Size = new System.Drawing.Size(152, 20);
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(96, 72);
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(177, 72);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "CANCEL";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// LoopCounterDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(264, 107);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.counterSelectBox);
			this.Controls.Add(this.selectDestBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoopCounterDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Loop counter";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoopCounterDialog_FormClosing);
			this.Load += new System.EventHandler(this.LoopCounterDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
