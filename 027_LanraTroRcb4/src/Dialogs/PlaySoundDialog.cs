/*
 * Lets the user choose a sound device, a track and a volume; the device list holds only servo
 * items whose mode is Extern. Rcb4Settings must be set before the form is shown. Load tries to
 * restore all three controls from two preset ProgramCode lines, and SetCommand rebuilds both lines
 * and Hint on an OK close. A restore succeeds only if both lines pass the shape check; otherwise
 * the controls keep their defaults of volume 127 and track 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Extensions.Collections;
using Extensions.Converter;

namespace LanraTro.Rcb4.Dialogs
{
	/// <summary>
	/// Plays a track on a sound device, an ICS device set to Extern in the project. ProgramCode
	/// gets two lines that the step sends 100 ms apart, each with a 4-byte ack:
	/// Command.MoveComToDevice(10, device, {volume}) and then
	/// Command.MoveComToDevice(4, device, track as 16 bits), which starts the track.
	/// </summary>
	public class PlaySoundDialog : System.Windows.Forms.Form
	{
		#region Fields

		/// <summary>Slot offset of the volume byte.</summary>
		private const int VolumeOffset = 10;
		/// <summary>Slot offset of the track word (a servo's position word).</summary>
		private const int TrackOffset = 4;

		private Rcb4 rcb4Settings;
		private StringList programCode = new StringList();
		private string hint = string.Empty;
		private bool isCancel = false;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox deviceSelectBox;
		private System.Windows.Forms.NumericUpDown trackUpDown;
		private System.Windows.Forms.NumericUpDown volumeUpDown;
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

		public PlaySoundDialog()
		{
			InitializeComponent();
		}

		#region Event Handling

		private void PlaySoundDialog_Load(object sender, EventArgs e)
		{
			this.Font = rcb4Settings.DisplayFont;
			foreach (ServoItem item in rcb4Settings.ServoConfigParams.AllValues)
			{
				if (item.Mode == Ics.ICSBase.Modes.Extern)
				{
					deviceSelectBox.Items.Add(item);
				}
			}

			// Only the two lines that SetCommand builds are read back: [3] offset, [4] device,
			// data from [6].
			if (programCode.Count == 2)
			{
				ByteList volume = new ByteList();
				ByteList track = new ByteList();
				volume.CommaText = programCode[0];
				track.CommaText = programCode[1];
				// The track line is one byte longer because it carries a 2-byte word where the
				// volume line carries one byte; checking both offsets turns away lines built by
				// other dialogs.
				if (volume.Count == 8 && volume[3] == VolumeOffset && track.Count == 9 && track[3] == TrackOffset)
				{
					foreach (ServoItem item in deviceSelectBox.Items)
					{
						// Only the device byte of the track line is compared. If the device is no
						// longer set to Extern, nothing is selected, and SetCommand keeps the
						// stored lines unchanged.
						if (item.DeviceNumber == track[4])
						{
							deviceSelectBox.SelectedItem = item;
						}
					}
					// Clamping keeps NumericUpDown from throwing on an out-of-range Value; for
					// example, a stored volume of 200 becomes 127 and a track of 1200 becomes 999.
					volumeUpDown.Value = Math.Min(volume[6], volumeUpDown.Maximum);
					trackUpDown.Value = Math.Min(ByteConverter.ByteArrayToInt(track[6, 2]), trackUpDown.Maximum);
					// Rebuilds the hint from the restored controls.
					SetCommand();
				}
			}
		}

		/// <summary>
		/// With no device or track 0, ProgramCode and the hint keep their previous contents.
		/// </summary>
		private void SetCommand()
		{
			ServoItem device = deviceSelectBox.SelectedItem as ServoItem;
			// The track control starts at 0, so pressing OK without raising it keeps the previous
			// lines.
			if (device == null || trackUpDown.Value == 0)
			{
				return;
			}
			programCode.Clear();
			// Volume is at most 127, so the byte cast loses nothing.
			ByteList code = new ByteList(Command.MoveComToDevice(VolumeOffset, device.DeviceNumber, new byte[] { (byte)volumeUpDown.Value }));
			programCode.Add(code.CommaText);
			// The first line was already copied into programCode as a string, so reusing the same
			// ByteList here does not change it; a track of at most 999 fits in the 16-bit word.
			code.Bytes = Command.MoveComToDevice(TrackOffset, device.DeviceNumber, ByteConverter.Int16ToByteArray((int)trackUpDown.Value));
			programCode.Add(code.CommaText);
			// For example, track 12 at volume 100 gives "<device name>: Track 12, Volume 100".
			hint = string.Format("{0}: Track {1}, Volume {2}", device.Name, trackUpDown.Value, volumeUpDown.Value);
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			isCancel = true;
		}

		private void PlaySoundDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// As in the other dialogs, UseExitButtonAsOkButton turns any close other than through
			// cancelButton into OK.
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
			this.deviceSelectBox = new System.Windows.Forms.ComboBox();
			this.trackUpDown = new System.Windows.Forms.NumericUpDown();
			this.volumeUpDown = new System.Windows.Forms.NumericUpDown();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.trackUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.volumeUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// label1, label2, label3
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Text = "Sound device";
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 43);
			this.label2.Text = "Track (1-999)";
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 71);
			this.label3.Text = "Volume (0-127)";
			// 
			// deviceSelectBox
			// 
			this.deviceSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.deviceSelectBox.Location = new System.Drawing.Point(100, 12);
			this.deviceSelectBox.Size = new System.Drawing.Size(152, 20);
			// 
			// trackUpDown
			// 
			this.trackUpDown.Location = new System.Drawing.Point(100, 40);
			this.trackUpDown.Maximum = new decimal(999);
			this.trackUpDown.Size = new System.Drawing.Size(80, 19);
			// 
			// volumeUpDown
			// 
			this.volumeUpDown.Location = new System.Drawing.Point(100, 68);
			this.volumeUpDown.Maximum = new decimal(127);
			this.volumeUpDown.Value = new decimal(127);
			this.volumeUpDown.Size = new System.Drawing.Size(80, 19);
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
			// PlaySoundDialog
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(264, 135);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.deviceSelectBox);
			this.Controls.Add(this.trackUpDown);
			this.Controls.Add(this.volumeUpDown);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PlaySoundDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sound";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlaySoundDialog_FormClosing);
			this.Load += new System.EventHandler(this.PlaySoundDialog_Load);
			((System.ComponentModel.ISupportInitialize)(this.trackUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.volumeUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
