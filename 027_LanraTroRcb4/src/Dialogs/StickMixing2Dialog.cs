/*
 * Lets the user pick a servo and up to two stick mixing sources with their rates, then turns that
 * choice into one command line in ProgramCode and a readable summary in Hint. Rcb4Settings must be
 * set before the dialog is shown, because Load reads it to fill the servo list with servos that
 * are not in Stop mode. Load also restores the controls when ProgramCode holds a matching line.
 * SetCommand builds the line and the hint, and it runs after a restore and when the form closes as
 * OK.
 */
using System;
using System.Windows.Forms;
using Extensions.Collections;
using Extensions.Converter;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// Makes sticks the mixing sources of a servo. ProgramCode gets one line, as UserRemixDialog
	/// writes it: Command.MoveComToDevice(14, device, {source 1 (2), rate 1, source 2 (2),
	/// rate 2}), 13 bytes, sent with a 4-byte ack. A source is OFF (0xFFFF) or PA1 to PA4
	/// (850 to 853 with the flag 0x4000).
	/// </summary>
	public class StickMixing2Dialog : System.Windows.Forms.Form
	{
		#region Fields

		/// <summary>
		/// Source addresses in the order of the source lists: OFF, PA1 to PA4.
		/// </summary>
		private static readonly int[] sources = { 0xFFFF, 0x4352, 0x4353, 0x4354, 0x4355 };

		/// <summary>
		/// Load and FormClosing dereference this without a null check.
		/// </summary>
		private Rcb4 rcb4Settings;
		private StringList programCode = new StringList();
		private string hint = string.Empty;
		/// <summary>
		/// Only the Cancel button sets this. Without it, FormClosing would turn a Cancel into OK
		/// whenever UseExitButtonAsOkButton is on.
		/// </summary>
		private bool isCancel = false;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox servoSelectBox;
		private System.Windows.Forms.ComboBox mix1SelectBox;
		private System.Windows.Forms.ComboBox mix2SelectBox;
		private System.Windows.Forms.NumericUpDown rate1UpDown;
		private System.Windows.Forms.NumericUpDown rate2UpDown;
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

		public StickMixing2Dialog()
		{
			InitializeComponent();
		}

		#region Event Handling

		private void StickMixing2Dialog_Load(object sender, EventArgs e)
		{
			this.Font = rcb4Settings.DisplayFont;
			foreach (ServoItem item in rcb4Settings.ServoConfigParams.AllValues)
			{
				if (item.Mode != Ics.ICSBase.Modes.Stop)
				{
					servoSelectBox.Items.Add(item);
				}
			}

			// Only the one 13-byte line SetCommand builds is read back: [3] offset 14, [4] device,
			// [6..11] the two source and rate pairs.
			if (programCode.Count == 1)
			{
				ByteList bl = new ByteList();
				bl.CommaText = programCode[0];
				// Any other line leaves the controls at their defaults (OFF, rate 0).
				if (bl.Count == 13 && bl[1] == Command.CMD_MOVE && bl[3] == 14)
				{
					foreach (ServoItem item in servoSelectBox.Items)
					{
						// If no servo matches, none is selected, and SetCommand then returns
						// without rewriting ProgramCode.
						if (item.DeviceNumber == bl[4])
						{
							servoSelectBox.SelectedItem = item;
						}
					}
					// An address not in sources gives -1, which leaves mixing 1 unselected, so
					// SetCommand keeps the old line.
					mix1SelectBox.SelectedIndex = Array.IndexOf(sources, ByteConverter.ByteArrayToInt(bl[6, 2]));
					// The stored byte reads back as signed, so 0xF6 becomes -10.
					rate1UpDown.Value = (sbyte)bl[8];
					mix2SelectBox.SelectedIndex = Array.IndexOf(sources, ByteConverter.ByteArrayToInt(bl[9, 2]));
					rate2UpDown.Value = (sbyte)bl[11];
					// Rebuilds the hint from the restored controls.
					SetCommand();
				}
			}
		}

		/// <summary>
		/// With no servo or a source left unchosen, ProgramCode and the hint keep their previous
		/// contents.
		/// </summary>
		private void SetCommand()
		{
			ServoItem servo = servoSelectBox.SelectedItem as ServoItem;
			if (servo == null || mix1SelectBox.SelectedIndex == -1 || mix2SelectBox.SelectedIndex == -1)
			{
				return;
			}
			byte[] source1 = ByteConverter.Int16ToByteArray(sources[mix1SelectBox.SelectedIndex]);
			byte[] source2 = ByteConverter.Int16ToByteArray(sources[mix2SelectBox.SelectedIndex]);
			programCode.Clear();
			// Rates are written as two's complement, so -10 becomes 0xF6, which mirrors the sbyte
			// read in Load.
			programCode.Add(new ByteList(Command.MoveComToDevice(14, servo.DeviceNumber, new byte[] {
				source1[0], source1[1], unchecked((byte)(sbyte)rate1UpDown.Value),
				source2[0], source2[1], unchecked((byte)(sbyte)rate2UpDown.Value) })).CommaText);
			// For example: "Servo03: PA1 x 50, OFF x 0".
			hint = string.Format("{0}: {1} x {2}, {3} x {4}", servo.Name, mix1SelectBox.Text, rate1UpDown.Value, mix2SelectBox.Text, rate2UpDown.Value);
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			isCancel = true;
		}

		private void StickMixing2Dialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing by the title bar or Esc counts as OK here unless Cancel was clicked.
			if (rcb4Settings.UseExitButtonAsOkButton && !isCancel)
			{
				this.DialogResult = DialogResult.OK;
			}
			// A canceled close leaves ProgramCode as Load left it.
			if (this.DialogResult == DialogResult.OK)
			{
				SetCommand();
			}
		}
		#endregion

		/// <summary>
		/// Both source boxes start at OFF, and the rate limits of -128 to 127 fit the sbyte casts
		/// in SetCommand.
		/// </summary>
		private void InitializeComponent()
		{
			object[] sourceNames = { Properties.Resources.OFF, "PA1", "PA2", "PA3", "PA4" };
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.servoSelectBox = new System.Windows.Forms.ComboBox();
			this.mix1SelectBox = new System.Windows.Forms.ComboBox();
			this.mix2SelectBox = new System.Windows.Forms.ComboBox();
			this.rate1UpDown = new System.Windows.Forms.NumericUpDown();
			this.rate2UpDown = new System.Windows.Forms.NumericUpDown();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.rate1UpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rate2UpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// label1 to label3
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Text = "Servo";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 43);
			this.label2.Text = "Mixing 1";
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 71);
			this.label3.Text = "Mixing 2";
			// 
			// servoSelectBox
			// 
			this.servoSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.servoSelectBox.Location = new System.Drawing.Point(100, 12);
			this.servoSelectBox.Size = new System.Drawing.Size(152, 20);
			// 
			// mix1SelectBox, rate1UpDown: source and rate (-128 to 127) of mixing 1
			// 
			this.mix1SelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mix1SelectBox.Items.AddRange(sourceNames);
			this.mix1SelectBox.Location = new System.Drawing.Point(100, 40);
			this.mix1SelectBox.Size = new System.Drawing.Size(80, 20);
			this.mix1SelectBox.SelectedIndex = 0;
			this.rate1UpDown.Location = new System.Drawing.Point(186, 40);
			this.rate1UpDown.Maximum = new decimal(127);
			this.rate1UpDown.Minimum = new decimal(-128);
			this.rate1UpDown.Size = new System.Drawing.Size(66, 19);
			// 
			// mix2SelectBox, rate2UpDown: source and rate of mixing 2
			// 
			this.mix2SelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mix2SelectBox.Items.AddRange(sourceNames);
			this.mix2SelectBox.Location = new System.Drawing.Point(100, 68);
			this.mix2SelectBox.Size = new System.Drawing.Size(80, 20);
			this.mix2SelectBox.SelectedIndex = 0;
			this.rate2UpDown.Location = new System.Drawing.Point(186, 68);
			this.rate2UpDown.Maximum = new decimal(127);
			this.rate2UpDown.Minimum = new decimal(-128);
			this.rate2UpDown.Size = new System.Drawing.Size(66, 19);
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
			// StickMixing2Dialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(264, 135);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.servoSelectBox);
			this.Controls.Add(this.mix1SelectBox);
			this.Controls.Add(this.mix2SelectBox);
			this.Controls.Add(this.rate1UpDown);
			this.Controls.Add(this.rate2UpDown);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StickMixing2Dialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Stick mixing source";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StickMixing2Dialog_FormClosing);
			this.Load += new System.EventHandler(this.StickMixing2Dialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.rate1UpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rate2UpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
