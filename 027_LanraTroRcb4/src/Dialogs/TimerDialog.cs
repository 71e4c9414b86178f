/*
 * Edits one timer-setting program line. On load it fills the timer list from the project settings
 * and decodes an existing line back into the controls. When the dialog closes as OK, SetCommand
 * rebuilds ProgramCode and Hint from the controls. Rcb4Settings is read on load and again on
 * closing.
 */
using System;
using System.Windows.Forms;
using Extensions.Collections;
using Extensions.Converter;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// Starts a measuring timer. ProgramCode gets one line, Command.MoveComToRam(0x3C + 2 x index,
	/// time in tenths of a second), 9 bytes, that the step sends with a 4-byte ack. Hint holds a
	/// "timer = seconds" label.
	/// </summary>
	public class TimerDialog : System.Windows.Forms.Form
	{
		#region Fields

		private Rcb4 rcb4Settings;
		private StringList programCode = new StringList();
		private string hint = string.Empty;
		private bool isCancel = false;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox timerSelectBox;
		private System.Windows.Forms.NumericUpDown timeUpDown;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;
		#endregion

		#region Properties

		public StringList ProgramCode
		{
			get { return programCode; }
			set { programCode = value; }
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

		public TimerDialog()
		{
			InitializeComponent();
		}

		#region Event Handling

		private void TimerDialog_Load(object sender, EventArgs e)
		{
			// rcb4Settings must be assigned before the dialog is shown.
			this.Font = rcb4Settings.DisplayFont;
			timerSelectBox.Items.AddRange(rcb4Settings.GetTimerNames());

			// Only the one 9-byte line that SetCommand builds is read back: timer at [3..5], time
			// at [6..7].
			if (programCode.Count == 1)
			{
				ByteList bl = new ByteList();
				bl.CommaText = programCode[0];
				if (bl.Count == 9 && bl[1] == Command.CMD_MOVE)
				{
					// Decodes the timer word address back to a list index, so address 0x40 gives
					// (0x40 - 0x3C) / 2 = 2, which is Timer2.
					int index = (ByteConverter.ByteArrayToInt(bl[3, 3]) - 0x3C) / 2;
					timerSelectBox.SelectedIndex = index >= 0 && index < timerSelectBox.Items.Count ? index : -1;
					// Converts stored tenths back to seconds, so 25 becomes 2.5. The clamp to
					// Maximum keeps the Value setter from throwing on stored values above 6000.
					timeUpDown.Value = Math.Min(ByteConverter.ByteArrayToInt(bl[6, 2]) * 0.1M, timeUpDown.Maximum);
					// Rebuilds the hint from the restored controls.
					SetCommand();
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
			programCode.Clear();
			ByteList code = new ByteList(Command.MoveComToRam(0x3C + 2 * timerSelectBox.SelectedIndex,
				ByteConverter.Int16ToByteArray((int)(timeUpDown.Value * 10))));
			programCode.Add(code.CommaText);
			hint = string.Format("{0} = {1}", timerSelectBox.Text, timeUpDown.Value);
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			// Lets FormClosing tell the Cancel button apart from other ways of closing.
			isCancel = true;
		}

		private void TimerDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// When enabled, closing by any route other than the Cancel button reports OK.
			if (rcb4Settings.UseExitButtonAsOkButton && !isCancel)
			{
				this.DialogResult = DialogResult.OK;
			}
			// On any other result, ProgramCode and Hint keep what Load left.
			if (this.DialogResult == DialogResult.OK)
			{
				SetCommand();
			}
		}
		#endregion

		/// <summary>
		/// Both buttons close the form through their DialogResult, and only Cancel also has a Click
		/// handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.timerSelectBox = new System.Windows.Forms.ComboBox();
			this.timeUpDown = new System.Windows.Forms.NumericUpDown();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.timeUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// label1, label2
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Text = "Timer";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 43);
			this.label2.Text = "Seconds";
			// 
			// timerSelectBox
			// 
			this.timerSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.timerSelectBox.Location = new System.Drawing.Point(100, 12);
			this.timerSelectBox.Size = new System.Drawing.Size(152, 20);
			// 
			// timeUpDown: 0.1 to 600.0 seconds, sent in tenths as in WaitDialog.
			// 
			this.timeUpDown.DecimalPlaces = 1;
			this.timeUpDown.Increment = new decimal(1, 0, 0, false, 1);
			this.timeUpDown.Location = new System.Drawing.Point(100, 40);
			this.timeUpDown.Maximum = new decimal(600);
			this.timeUpDown.Size = new System.Drawing.Size(90, 19);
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
			// TimerDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(264, 107);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.timerSelectBox);
			this.Controls.Add(this.timeUpDown);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TimerDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Timer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TimerDialog_FormClosing);
			this.Load += new System.EventHandler(this.TimerDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.timeUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
