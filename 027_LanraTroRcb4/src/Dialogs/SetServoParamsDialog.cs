/*
 * Lets the user choose a servo, a parameter and a value. The servo list holds only items whose
 * mode is not Stop. Rcb4Settings must be set before the form is shown. Load restores all three
 * controls from one preset ProgramCode line, and SetCommand rebuilds that line and Hint on an OK
 * close. The index of the chosen item in modeSelectBox is the index into paramOffsets, so the item
 * order set in InitializeComponent must match that array.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Extensions.Collections;
using LanraTro.Properties;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// Sets the stretch (compliance) or the speed of one servo. ProgramCode gets one line,
	/// Command.MoveComToDevice(offset, device, {value}), 8 bytes, that the step sends with a
	/// 4-byte ack: the value byte goes to the servo's RAM slot at +10 (stretch) or +11 (speed).
	/// </summary>
	public class SetServoParamsDialog : System.Windows.Forms.Form
	{
		#region Fields

		/// <summary>
		/// Slot offsets of the parameters, in the order of modeSelectBox (stretch, speed).
		/// </summary>
		private static readonly int[] paramOffsets = { 10, 11 };

		private Rcb4 rcb4Settings;
		private StringList programCode = new StringList();
		private string hint = string.Empty;
		private bool isCancel = false;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox servoSelectBox;
		private System.Windows.Forms.ComboBox modeSelectBox;
		private System.Windows.Forms.NumericUpDown valueUpDown;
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

		public SetServoParamsDialog()
		{
			InitializeComponent();
		}

		#region Event Handling

		private void SetServoParamsDialog_Load(object sender, EventArgs e)
		{
			this.Font = rcb4Settings.DisplayFont;
			foreach (ServoItem item in rcb4Settings.ServoConfigParams.AllValues)
			{
				// A stored line that names a Stop servo finds no item in the list, so the servo is
				// not restored.
				if (item.Mode != Ics.ICSBase.Modes.Stop)
				{
					servoSelectBox.Items.Add(item);
				}
			}

			// Only the one 8-byte line that SetCommand builds is read back: [3] offset, [4] device,
			// [6] value.
			if (programCode.Count == 1)
			{
				ByteList bl = new ByteList();
				bl.CommaText = programCode[0];
				// For example, offset 10 gives index 0 (stretch) and 11 gives index 1 (speed); any
				// other offset gives -1, which skips the restore.
				if (bl.Count == 8 && Array.IndexOf(paramOffsets, (int)bl[3]) >= 0)
				{
					modeSelectBox.SelectedIndex = Array.IndexOf(paramOffsets, (int)bl[3]);
					foreach (ServoItem item in servoSelectBox.Items)
					{
						if (item.DeviceNumber == bl[4])
						{
							servoSelectBox.SelectedItem = item;
						}
					}
					// Clamping keeps NumericUpDown from throwing; for example, a stored byte of
					// 200 becomes 127.
					valueUpDown.Value = Math.Min(bl[6], valueUpDown.Maximum);
					// Rebuilds the hint from the restored controls.
					SetCommand();
				}
			}
		}

		/// <summary>
		/// With no servo or a value of 0, ProgramCode and the hint keep their previous contents.
		/// </summary>
		private void SetCommand()
		{
			ServoItem servo = servoSelectBox.SelectedItem as ServoItem;
			// The value control starts at 0, so pressing OK without setting a value keeps the
			// previous line.
			if (servo == null || valueUpDown.Value == 0)
			{
				return;
			}
			programCode.Clear();
			// SelectedIndex is set to 0 in InitializeComponent, and a DropDownList cannot be
			// emptied by the user, so the index stays 0 or 1.
			ByteList code = new ByteList(Command.MoveComToDevice(paramOffsets[modeSelectBox.SelectedIndex], servo.DeviceNumber, new byte[] { (byte)valueUpDown.Value }));
			programCode.Add(code.CommaText);
			// modeSelectBox.Text is the displayed resource string; for example, servo "S1" set to
			// speed 30 gives "S1 <speed text> = 30".
			hint = string.Format("{0} {1} = {2}", servo.Name, modeSelectBox.Text, valueUpDown.Value);
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			isCancel = true;
		}

		private void SetServoParamsDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// UseExitButtonAsOkButton turns any close other than through cancelButton into OK,
			// which then rebuilds the line.
			if (rcb4Settings.UseExitButtonAsOkButton && !isCancel)
			{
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
			this.servoSelectBox = new System.Windows.Forms.ComboBox();
			this.modeSelectBox = new System.Windows.Forms.ComboBox();
			this.valueUpDown = new System.Windows.Forms.NumericUpDown();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.valueUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// label1, label2, label3
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Text = "Servo";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 43);
			this.label2.Text = "Parameter";
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 71);
			this.label3.Text = "Value (1-127)";
			// 
			// servoSelectBox
			// 
			this.servoSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.servoSelectBox.Location = new System.Drawing.Point(100, 12);
			this.servoSelectBox.Size = new System.Drawing.Size(152, 20);
			// 
			// modeSelectBox
			// 
			this.modeSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.modeSelectBox.Items.AddRange(new object[] { Resources.StretchMode, Resources.SpeedMode });
			this.modeSelectBox.Location = new System.Drawing.Point(100, 40);
			this.modeSelectBox.Size = new System.Drawing.Size(152, 20);
			this.modeSelectBox.SelectedIndex = 0;
			// 
			// valueUpDown
			// 
			this.valueUpDown.Location = new System.Drawing.Point(100, 68);
			this.valueUpDown.Maximum = new decimal(127);
			this.valueUpDown.Size = new System.Drawing.Size(80, 19);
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
			// SetServoParamsDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(264, 135);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.servoSelectBox);
			this.Controls.Add(this.modeSelectBox);
			this.Controls.Add(this.valueUpDown);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetServoParamsDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Servo parameter";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetServoParamsDialog_FormClosing);
			this.Load += new System.EventHandler(this.SetServoParamsDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.valueUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
