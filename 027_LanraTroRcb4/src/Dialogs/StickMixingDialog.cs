/*
 * Fills the servo list with the servos that are not stopped, then rebuilds the controls from a
 * five-line ProgramCode made earlier by SetCommand. On an OK close, SetCommand rewrites
 * ProgramCode and Hint, the two values the caller reads back. Rcb4Settings is read in Load and
 * again in FormClosing, so it has to stay assigned while the dialog is open.
 */
using System;
using System.Windows.Forms;
using Extensions.Collections;
using Extensions.Converter;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// Moves a servo with a stick: position = centre + (PA - 64) x rate, worked out in the work
	/// register 1162 as PA x rate + (centre - 64 x rate). ProgramCode gets five lines the step
	/// sends in order: clear 1162 and copy the PA byte into it (MOVE, 4-byte ack), multiply and
	/// add (2-byte results, 5-byte replies), copy 1162 to the servo position (MOVE).
	/// </summary>
	public class StickMixingDialog : System.Windows.Forms.Form
	{
		#region Fields

		/// <summary>Work register, PA1 (PA2 to PA4 follow), servo position offset, stick centre.</summary>
		private const int Work = 1162, PA1 = 850, PositionOffset = 6, Centre = 64;

		private Rcb4 rcb4Settings;
		private StringList programCode = new StringList();
		private string hint = string.Empty;
		/// <summary>
		/// Set only by the Cancel button, so FormClosing can tell a Cancel close from any other
		/// close.
		/// </summary>
		private bool isCancel = false;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox servoSelectBox;
		private System.Windows.Forms.ComboBox stickSelectBox;
		private System.Windows.Forms.NumericUpDown centreUpDown;
		private System.Windows.Forms.NumericUpDown rateUpDown;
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

		public StickMixingDialog()
		{
			InitializeComponent();
		}

		#region Event Handling

		private void StickMixingDialog_Load(object sender, EventArgs e)
		{
			// rcb4Settings must be assigned before the dialog is shown.
			this.Font = rcb4Settings.DisplayFont;
			foreach (ServoItem item in rcb4Settings.ServoConfigParams.AllValues)
			{
				// Stopped servos are skipped. A saved position that belongs to one leaves the
				// servo box empty, and SetCommand then keeps the old lines.
				if (item.Mode != Ics.ICSBase.Modes.Stop)
				{
					servoSelectBox.Items.Add(item);
				}
			}

			// Only the five lines SetCommand builds are read back: the PA source at [6..7] of line
			// 1, the rate and the offset at [6..7] of lines 2 and 3, the position at [3..5] of line 4.
			if (programCode.Count == 5)
			{
				ByteList[] bl = new ByteList[5];
				for (int i = 0; i < 5; i++)
				{
					bl[i] = new ByteList();
					bl[i].CommaText = programCode[i];
				}
				// Only lengths and the command byte of the multiply line are checked; the clear
				// line at index 0 is not examined.
				if (bl[1].Count == 10 && bl[2].Count == 9 && bl[2][1] == Command.CMD_MUL && bl[3].Count == 9 && bl[4].Count == 10)
				{
					// The PA source address gives the stick index, e.g. 852 - 850 = 2, which is
					// PA3.
					int stick = ByteConverter.ByteArrayToInt(bl[1][6, 2]) - PA1;
					stickSelectBox.SelectedIndex = stick >= 0 && stick < 4 ? stick : -1;
					// The rate is read back as a signed 16-bit value, so a negative rate keeps its
					// sign.
					int rate = (short)ByteConverter.ByteArrayToInt16(bl[2][6, 2]);
					rateUpDown.Value = Math.Max(Math.Min(rate, rateUpDown.Maximum), rateUpDown.Minimum);
					// The centre is recovered by reversing the stored offset: offset 6860 + 64 x
					// 10 = 7500.
					centreUpDown.Value = Math.Max(Math.Min((short)ByteConverter.ByteArrayToInt16(bl[3][6, 2]) + Centre * rate, centreUpDown.Maximum), centreUpDown.Minimum);
					foreach (ServoItem item in servoSelectBox.Items)
					{
						if (item.RamAddress + PositionOffset == ByteConverter.ByteArrayToInt(bl[4][3, 3]))
						{
							servoSelectBox.SelectedItem = item;
						}
					}
					// Rebuilds the hint from the restored controls.
					SetCommand();
				}
			}
		}

		/// <summary>
		/// With no servo, no stick or a rate of 0, ProgramCode and the hint keep their previous
		/// contents.
		/// </summary>
		private void SetCommand()
		{
			ServoItem servo = servoSelectBox.SelectedItem as ServoItem;
			int rate = (int)rateUpDown.Value;
			// A rate of 0 would ignore the stick, so it is refused like an empty choice.
			if (servo == null || stickSelectBox.SelectedIndex == -1 || rate == 0)
			{
				return;
			}
			int centre = (int)centreUpDown.Value;
			programCode.Clear();
			// Both bytes are zeroed first so the one-byte PA copy that follows leaves the high
			// byte at 0.
			programCode.Add(new ByteList(Command.MoveComToRam(Work, new byte[] { 0, 0 })).CommaText);
			programCode.Add(new ByteList(Command.MoveRamToRam(PA1 + stickSelectBox.SelectedIndex, Work, 1)).CommaText);
			programCode.Add(new ByteList(Command.Multiply(Command.DeviceTypes.COM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst,
				0, Work, 0, 0, 2, ByteConverter.Int16ToByteArray(rate))).CommaText);
			// The offset ranges from -4628 to 19628 over the control limits, so it fits in 16
			// bits. Example: PA 100, rate 10, centre 7500 gives 1000 + 6860 = 7860.
			programCode.Add(new ByteList(Command.Add(Command.DeviceTypes.COM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst,
				0, Work, 0, 0, 2, ByteConverter.Int16ToByteArray(centre - Centre * rate))).CommaText);
			// Copies two bytes into the servo's position field.
			programCode.Add(new ByteList(Command.MoveRamToRam(Work, servo.RamAddress + PositionOffset, 2)).CommaText);
			hint = string.Format("{0} = {1} + ({2} - {3}) x {4}", servo.Name, centre, stickSelectBox.Text, Centre, rate);
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			isCancel = true;
		}

		private void StickMixingDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// When enabled, closing by any route other than the Cancel button reports OK.
			if (rcb4Settings.UseExitButtonAsOkButton && !isCancel)
			{
				// This is set during closing, so the check below sees OK even when the window was
				// closed some other way.
				this.DialogResult = DialogResult.OK;
			}
			if (this.DialogResult == DialogResult.OK)
			{
				SetCommand();
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.servoSelectBox = new System.Windows.Forms.ComboBox();
			this.stickSelectBox = new System.Windows.Forms.ComboBox();
			this.centreUpDown = new System.Windows.Forms.NumericUpDown();
			this.rateUpDown = new System.Windows.Forms.NumericUpDown();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.centreUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rateUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// label1 to label4
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Text = "Servo";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 43);
			this.label2.Text = "Stick";
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 71);
			this.label3.Text = "Centre";
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 99);
			this.label4.Text = "Rate";
			// 
			// servoSelectBox
			// 
			this.servoSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.servoSelectBox.Location = new System.Drawing.Point(100, 12);
			this.servoSelectBox.Size = new System.Drawing.Size(152, 20);
			// 
			// stickSelectBox
			// 
			this.stickSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.stickSelectBox.Items.AddRange(new object[] { "PA1", "PA2", "PA3", "PA4" });
			this.stickSelectBox.Location = new System.Drawing.Point(100, 40);
			this.stickSelectBox.Size = new System.Drawing.Size(152, 20);
			// 
			// centreUpDown: a servo position.
			// 
			this.centreUpDown.Location = new System.Drawing.Point(100, 68);
			this.centreUpDown.Maximum = new decimal(11500);
			this.centreUpDown.Minimum = new decimal(3500);
			this.centreUpDown.Size = new System.Drawing.Size(90, 19);
			this.centreUpDown.Value = new decimal(7500);
			// 
			// rateUpDown: position steps per stick step; the sign sets the direction.
			// 
			this.rateUpDown.Location = new System.Drawing.Point(100, 96);
			this.rateUpDown.Maximum = new decimal(127);
			this.rateUpDown.Minimum = new decimal(-127);
			this.rateUpDown.Size = new System.Drawing.Size(90, 19);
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
			// StickMixingDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(264, 163);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.servoSelectBox);
			this.Controls.Add(this.stickSelectBox);
			this.Controls.Add(this.centreUpDown);
			this.Controls.Add(this.rateUpDown);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StickMixingDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Stick mixing";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StickMixingDialog_FormClosing);
			this.Load += new System.EventHandler(this.StickMixingDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.centreUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rateUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
