/*
 * Edits a step that branches on one of the board's measuring timers. Load reads the step's two
 * code lines back into the timer, comparison and seconds controls, and lists the steps this one
 * leads to. SetCommand turns the controls into the Sub line, the compare-jump line and the hint.
 * Closing with OK, or with the close box when UseExitButtonAsOkButton is set and CANCEL was not
 * clicked, runs SetCommand and then marks the outgoing lines. Rcb4Settings must be set before the
 * dialog is shown, since Load and FormClosing read it without a null check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Extensions.Collections;
using Extensions.Converter;
using Flowchart;
using Flowchart.Activity;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// Branches on a measuring timer. ProgramCode gets two lines: a Sub (Dispose) of the time in
	/// tenths of a second from the timer word (0x3C + 2 x index), 9 bytes, and a compare jump with
	/// the chosen comparison. The chosen destination's line becomes True, the others False.
	/// </summary>
	public class CompareTimerDialog : System.Windows.Forms.Form
	{
		#region Fields

		private Rcb4 rcb4Settings;
		private StringList programCode = new StringList();
		private ActivityBase activeActivity;
		private string hint = string.Empty;
		private bool isCancel = false;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox timerSelectBox;
		private System.Windows.Forms.ComboBox compSelectBox;
		private System.Windows.Forms.NumericUpDown timeUpDown;
		private Flowchart.SelectDestBox selectDestBox;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;
		#endregion

		#region Properties

		/// <summary>
		/// SetCommand clears and refills this same list, so a list the caller passed in is changed
		/// in place on OK.
		/// </summary>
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

		public CompareTimerDialog()
		{
			InitializeComponent();
		}

		#region Event Handling

		private void CompareTimerDialog_Load(object sender, EventArgs e)
		{
			// The timer list is filled before the restore below, so that SelectedIndex has items
			// to point at.
			this.Font = rcb4Settings.DisplayFont;
			timerSelectBox.Items.AddRange(rcb4Settings.GetTimerNames());

			// Only the two lines that SetCommand builds are read back: the Sub (timer at [3..5],
			// time at [6..7]) and the compare jump (comparison at [5]).
			if (programCode.Count == 2)
			{
				ByteList sub = new ByteList();
				ByteList jump = new ByteList();
				sub.CommaText = programCode[0];
				jump.CommaText = programCode[1];
				if (sub.Count == 9 && sub[1] == Command.CMD_SUB && jump.Count == 7)
				{
					// Timer words are 0x3C + 2 x index; another address leaves the timer unset.
					int index = (ByteConverter.ByteArrayToInt(sub[3, 3]) - 0x3C) / 2;
					timerSelectBox.SelectedIndex = index >= 0 && index < timerSelectBox.Items.Count ? index : -1;
					// The two bytes hold tenths, so 25 becomes 2.5 seconds; a value above 600
					// seconds is cut to the maximum.
					timeUpDown.Value = Math.Min(ByteConverter.ByteArrayToInt(sub[6, 2]) * 0.1M, timeUpDown.Maximum);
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
					// Lines that end at this step are skipped, and if several True lines leave it,
					// the last one found stays selected.
					if (line.From == activeActivity && line.ConnectMode == Line.ConnectModes.True)
					{
						selectDestBox.SelectedItem = line.To.Text;
					}
				}
			}
		}

		/// <summary>
		/// With no timer or a time of 0, ProgramCode and the hint keep their previous contents.
		/// </summary>
		private void SetCommand()
		{
			if (timerSelectBox.SelectedIndex == -1 || timeUpDown.Value == 0)
			{
				return;
			}
			// For the third timer: 0x3C + 2 x 2 = 0x40, the address Load reads back.
			int timer = 0x3C + 2 * timerSelectBox.SelectedIndex;
			Command.CalcResultTypes compareType = Command.GetCompareType(compSelectBox.Text);
			programCode.Clear();
			// Seconds go out as a 16-bit count of tenths: 2.5 x 10 = 25.
			ByteList code = new ByteList(Command.Sub(Command.DeviceTypes.COM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Dispose,
				0, timer, 0, 0, 2, ByteConverter.Int16ToByteArray((int)(timeUpDown.Value * 10))));
			programCode.Add(code.CommaText);
			code.Bytes = Command.CompareJump(int.MaxValue, compareType);
			programCode.Add(code.CommaText);
			hint = string.Format("{0} {1} {2}", timerSelectBox.Text, compSelectBox.Text, timeUpDown.Value);
		}

		/// <summary>
		/// The outgoing line to the chosen step becomes True and every other outgoing line False.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			isCancel = true;
		}

		private void CompareTimerDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (rcb4Settings.UseExitButtonAsOkButton && !isCancel)
			{
				this.DialogResult = DialogResult.OK;
			}
			if (this.DialogResult == DialogResult.OK)
			{
				// SetConnectModes runs even when SetCommand returned early, so the lines are
				// marked while ProgramCode keeps its old contents.
				SetCommand();
				selectDestBox.SetConnectModes();
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.timerSelectBox = new System.Windows.Forms.ComboBox();
			this.compSelectBox = new System.Windows.Forms.ComboBox();
			this.timeUpDown = new System.Windows.Forms.NumericUpDown();
			this.selectDestBox = new Flowchart.SelectDestBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.timeUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// label1, label2, label3
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Text = "Timer";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 43);
			this.label2.Text = "Seconds";
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 71);
			this.label3.Text = "If true, go to";
			// 
			// timerSelectBox
			// 
			this.timerSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.timerSelectBox.Location = new System.Drawing.Point(100, 12);
			this.timerSelectBox.Size = new System.Drawing.Size(152, 20);
			// 
			// compSelectBox
			// 
			this.compSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.compSelectBox.Items.AddRange(Command.GetCompareSymbols());
			this.compSelectBox.Location = new System.Drawing.Point(100, 40);
			this.compSelectBox.Size = new System.Drawing.Size(56, 20);
			this.compSelectBox.SelectedIndex = 0;
			// 
			// timeUpDown: 0.1 to 600.0 seconds, sent in tenths as in WaitDialog.
			// 
			this.timeUpDown.DecimalPlaces = 1;
			this.timeUpDown.Increment = new decimal(1, 0, 0, false, 1);
			this.timeUpDown.Location = new System.Drawing.Point(162, 40);
			this.timeUpDown.Maximum = new decimal(600);
			this.timeUpDown.Size = new System.Drawing.Size(90, 19);
			// 
			// selectDestBox
			// 
			this.selectDestBox.Location = new System.Drawing.Point(100, 68);
			this.selectDestBox.Size = new System.Drawing.Size(152, 20);
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Location = new System.Drawing.Point(96, 100);
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(177, 100);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "CANCEL";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// CompareTimerDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(264, 135);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.timerSelectBox);
			this.Controls.Add(this.compSelectBox);
			this.Controls.Add(this.timeUpDown);
			this.Controls.Add(this.selectDestBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CompareTimerDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Compare timer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CompareTimerDialog_FormClosing);
			this.Load += new System.EventHandler(this.CompareTimerDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.timeUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
