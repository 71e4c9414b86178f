/*
 * Lets the user build one constant-frame move for a single servo and keeps it as one comma-text
 * line in ProgramCode. The position controls hold an offset from -4000 to 4000 that is added to
 * 7500 before the command is made, and the frame box runs from 1 to 255. Each change of servo,
 * frame or position rebuilds the bytes with Command.RunConstFrameServo and shows them in the
 * status bar. When the sync box is checked, the bytes are first sent on the configured COM port.
 * Rcb4Settings must be set before the form loads, and a preset one-line ProgramCode is decoded
 * back into the controls when the form is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Extensions.Collections;

namespace LanraTro.Rcb4.Dialogs 
{
	/// <summary>
	/// SingleServoDialog の概要の説明です。
	/// </summary>
	public class SingleServoDialog : System.Windows.Forms.Form
	{
		#region コンポーネント デザイナで生成されたコード

		#endregion

		#region プロパティ

		public SingleServoDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

		}

		/// <summary>
		/// Cleared and refilled by every command build that gets past the sync step, so it then
		/// holds just one line; a caller may preset one line for the Shown handler to decode.
		/// </summary>
		StringList programCode = new StringList();
		/// <summary>
		/// 動作内容
		/// </summary>
		public StringList ProgramCode
		{
			get { return programCode; }
			set { this.programCode = value; }
		}

		/// <summary>
		/// Read by Load, Shown, FormClosing and every command build, so it has to be assigned
		/// before the dialog is shown.
		/// </summary>
		Rcb4 rcb4Settings;
		/// <summary>
		/// 動作の実行などに使用するシステムの情報
		/// </summary>
		public Rcb4 Rcb4Settings
		{
			get { return rcb4Settings; }
			set { this.rcb4Settings = value; }
		}

		/// <summary>
		/// Set only by the Cancel button, so FormClosing can tell a cancel from any other way of
		/// closing.
		/// </summary>
		bool isCancel = false;

		#endregion

		#region イベント ハンドラ

		private void positionUpDown_ValueChanged(object sender, EventArgs e)
		{
			// Keeps the track bar in step; both controls share the -4000 to 4000 range, so the
			// cast value fits.
			this.positionTrackBar.Value = (int)this.positionUpDown.Value;
			SetCommand();
		}

		private void positionUpDown_DoubleClick(object sender, EventArgs e)
		{
			// ダブルクリックのうち、Ctrlが押されている場合のみ中心位置設定処理を行う
			if (Control.ModifierKeys == Keys.Control)
				this.positionUpDown.Value = 0;
		}

		/// <summary>
		/// Finds the servo whose Name matches the selected text; with nothing selected or no match
		/// it returns without touching the command.
		/// </summary>
		private void SetCommand()
		{
			ByteList bytes = new ByteList();
			if (this.portSelectBox.SelectedIndex < 0) return;

			// サーボ情報取得
			ServoItem targetServo = null;
			foreach (ServoItem servo in Rcb4Settings.ServoConfigParams.AllValues)
			{
				if (servo.Name == this.portSelectBox.SelectedItem.ToString())
				{
					targetServo = servo;
					break;
				}
			}
			if (targetServo == null)
				return;

			// 動作コマンド生成
			Dictionary<int, int> values = new Dictionary<int, int>();
			// Key -1 carries the frame count and the servo's device number maps to the absolute
			// position, so an offset of -500 is sent as 7000 and an offset of 0 as 7500.
			values.Add(-1, (int)this.frameUpDown.Value);
			values.Add((int)targetServo.DeviceNumber, this.positionTrackBar.Value + 7500);
			bytes.Bytes = Command.RunConstFrameServo(values);
			statusLabel.Text = bytes.CommaText;

			// 動作の内容をダイアログの表示文字列として登録
			hint = string.Format("{0}: Position = {1} Frame = {2}",
				this.portSelectBox.Text, this.positionUpDown.Value, this.frameUpDown.Value);

			// Status text and hint are already updated here, so if synchronizing fails the dialog
			// shows the new command while ProgramCode keeps the previous one.
			if (this.syncCheckBox.Checked)
			{
				byte[] recieved = new byte[4];
				if (!Command.Synchronize(Rcb4Settings.ComPort, bytes.Bytes, ref recieved))
					return;
			}
			programCode.Clear();
			programCode.Add(bytes.CommaText);

		}

		/// <summary>
		/// Same build as SetCommand() but for a servo the caller has already found; it leaves hint
		/// unchanged.
		/// </summary>
		private void SetCommand(ServoItem item)
		{
			if (item == null)
				return;
			ByteList bytes = new ByteList();

			// 動作コマンド生成
			Dictionary<int,int> values = new Dictionary<int, int>();
			values.Add(-1,(int)this.frameUpDown.Value);
			values.Add((int)item.DeviceNumber, this.positionTrackBar.Value + 7500);
			bytes.Bytes = Command.RunConstFrameServo(values);
			statusLabel.Text = bytes.CommaText;

			if (this.syncCheckBox.Checked)
			{
				byte[] recieved = new byte[4];
				if (!Command.Synchronize(Rcb4Settings.ComPort, bytes.Bytes, ref recieved))
					return;
			}
			programCode.Clear();
			programCode.Add(bytes.CommaText);
		}

		private void positionTrackBar_ValueChanged(object sender, EventArgs e)
		{
			this.positionUpDown.Value = this.positionTrackBar.Value;
			SetCommand();
		}

		/// <summary>
		/// Shows the ID of the servo matching the selected name and rebuilds the command with the
		/// current frame and position; a name with no matching servo is reported as invalid
		/// configuration data.
		/// </summary>
		private void portSelectBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ServoItem result = null;

			foreach (string kv in this.rcb4Settings.ServoConfigParams.AllKeys)
			{
				if ((this.rcb4Settings.ServoConfigParams[kv] as ServoItem).Name == this.portSelectBox.SelectedItem.ToString())
				{
					result = this.rcb4Settings.ServoConfigParams[kv] as ServoItem;
					break;
				}
			}

			if (result == null)
			{
				MessageBox.Show(Properties.Resources.InvalidConfigData, Properties.Resources.DialogTitleError, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			this.idTextBox.Text = result.ID.ToString();

			SetCommand(result);
		}

		private void frameUpDown_ValueChanged(object sender, EventArgs e)
		{
			SetCommand();
		}

		/// <summary>
		/// The first list takes every servo not in Stop mode; a single stored line is decoded, and
		/// the list is then rebuilt with only Normal and Extern servos.
		/// </summary>
		void SingleServoDialog_Shown(object sender, System.EventArgs e)
		{
			this.portSelectBox.Items.Clear();
			foreach (ServoItem item in this.rcb4Settings.ServoConfigParams.AllValues)
			{
				if (item.Mode != global::LanraTro.Rcb4.Ics.ICSBase.Modes.Stop)
					this.portSelectBox.Items.Add(item.Name);
			}

			if (ProgramCode.Count == 1)
			{
				ByteList received = new ByteList();
				received.CommaText = ProgramCode[0];
				if (received.Count == 7)
				{
					// In the 7-byte form, byte 2 is the device number, byte 3 the frame count and
					// received[4, 2] the absolute position; a stored 8000 comes back as an offset
					// of 500.
					int deviceNo = received[2];

					int index = -1;
					// The list is made again here, so each servo stands in it once.
					this.portSelectBox.Items.Clear();
					foreach (ServoItem item in this.rcb4Settings.ServoConfigParams.AllValues)
					{
						if (item.Mode == global::LanraTro.Rcb4.Ics.ICSBase.Modes.Normal
							|| item.Mode == global::LanraTro.Rcb4.Ics.ICSBase.Modes.Extern)
						{
							this.portSelectBox.Items.Add(item.Name);
							if (item.DeviceNumber == deviceNo)
								index = this.portSelectBox.Items.Count - 1;
						}
					}
					// The servo is selected before the frame and position are set, because
					// SetCommand() returns early while nothing is selected. If no servo matched,
					// index stays -1.
					this.portSelectBox.SelectedIndex = index;
					this.frameUpDown.Value = received[3];
					this.positionUpDown.Value = Extensions.Converter.ByteConverter.ByteArrayToInt16(received[4, 2]) - 7500;
				}
				else
				{
					// Other lengths carry a channel bit field; the line is loaded only when that
					// field yields exactly one channel, with the frame at byte 7 and the position
					// at received[8, 2].
					byte[] channel = Command.SelbitToByteArray(received[2, 5]);

					if (channel.Length == 1)
					{
						int deviceNo = channel[0];
						int index = -1;
						this.portSelectBox.Items.Clear();
						foreach (string kv in this.Rcb4Settings.ServoConfigParams)
						{
							ServoItem item = this.Rcb4Settings.ServoConfigParams[kv] as ServoItem;
							if (item.Mode == global::LanraTro.Rcb4.Ics.ICSBase.Modes.Normal
							|| item.Mode == global::LanraTro.Rcb4.Ics.ICSBase.Modes.Extern)
							{
								this.portSelectBox.Items.Add(item.Name);
								if (item.DeviceNumber == deviceNo)
									index = this.portSelectBox.Items.Count - 1;
							}
						}
						this.portSelectBox.SelectedIndex = index;
						this.frameUpDown.Value = received[7];
						this.positionUpDown.Value = Extensions.Converter.ByteConverter.ByteArrayToInt16(received[8, 2]) - 7500;

					}
				}
			}
		}

		private void positionUpDown_MouseDown(object sender, MouseEventArgs e)
		{
			// A press with more than one click on the strip at the left edge resets the offset to
			// 0, which is sent as 7500.
			if (e.Clicks > 1)
			{
				// スピンボックスの上矢印、下矢印部分だけ
				Rectangle r = new Rectangle(1, 1, 8, this.positionUpDown.Height - 1);
				if (r.Contains(e.Location))
					this.positionUpDown.Value = 0;
			}
		}

		private void positionTrackBar_Scroll(object sender, EventArgs e)
		{

			// The command is rebuilt through the up-down's ValueChanged handler, which this
			// assignment fires.
			positionUpDown.Value = positionTrackBar.Value;
		}

		private void SingleServoDialog_Load(object sender, EventArgs e)
		{
			this.Font = this.rcb4Settings.DisplayFont;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.isCancel = true;
		}

		private void SingleServoDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// With UseExitButtonAsOkButton on, closing the window any way except Cancel returns OK
			// to the caller.
			if (rcb4Settings.UseExitButtonAsOkButton && !isCancel)
				this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Summary of the move, written only by SetCommand().
		/// </summary>
		string hint = string.Empty;
		/// <summary>
		/// 動作ダイアログの表示内容
		/// </summary>
		public string Hint
		{
			get { return hint; }
			set { hint = value; }
		}

		/// <summary>
		/// 使用リソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::LanraTro.Rcb4.Dialogs.SingleServoDialog));
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.positionLabel = new System.Windows.Forms.Label();
			this.positionTrackBar = new System.Windows.Forms.TrackBar();
			this.positionUpDown = new System.Windows.Forms.NumericUpDown();
			this.idLabel = new System.Windows.Forms.Label();
			this.portSelectBox = new System.Windows.Forms.ComboBox();
			this.PortLabel = new System.Windows.Forms.Label();
			this.frameUpDown = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.syncCheckBox = new System.Windows.Forms.CheckBox();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.idTextBox = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.positionTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.positionUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.frameUpDown)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// OKButton
			// 
			resources.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Name = "OKButton";
			this.OKButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// positionLabel
			// 
			resources.ApplyResources(this.positionLabel, "positionLabel");
			this.positionLabel.Name = "positionLabel";
			// 
			// positionTrackBar
			// 
			resources.ApplyResources(this.positionTrackBar, "positionTrackBar");
			this.positionTrackBar.Maximum = 4000;
			this.positionTrackBar.Minimum = -4000;
			this.positionTrackBar.Name = "positionTrackBar";
			this.positionTrackBar.SmallChange = 10;
			this.positionTrackBar.TickFrequency = 250;
			this.positionTrackBar.Scroll += new System.EventHandler(this.positionTrackBar_Scroll);
			// 
			// positionUpDown
			// 
			resources.ApplyResources(this.positionUpDown, "positionUpDown");
			this.positionUpDown.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
			this.positionUpDown.Minimum = new decimal(new int[] {
            4000,
            0,
            0,
            -2147483648});
			this.positionUpDown.Name = "positionUpDown";
			this.positionUpDown.ValueChanged += new System.EventHandler(this.positionUpDown_ValueChanged);
			this.positionUpDown.DoubleClick += new System.EventHandler(this.positionUpDown_DoubleClick);
			this.positionUpDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.positionUpDown_MouseDown);
			// 
			// idLabel
			// 
			resources.ApplyResources(this.idLabel, "idLabel");
			this.idLabel.Name = "idLabel";
			// 
			// portSelectBox
			// 
			resources.ApplyResources(this.portSelectBox, "portSelectBox");
			this.portSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.portSelectBox.FormattingEnabled = true;
			this.portSelectBox.Name = "portSelectBox";
			this.portSelectBox.SelectedIndexChanged += new System.EventHandler(this.portSelectBox_SelectedIndexChanged);
			// 
			// PortLabel
			// 
			resources.ApplyResources(this.PortLabel, "PortLabel");
			this.PortLabel.Name = "PortLabel";
			// 
			// frameUpDown
			// 
			resources.ApplyResources(this.frameUpDown, "frameUpDown");
			this.frameUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
			this.frameUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.frameUpDown.Name = "frameUpDown";
			this.frameUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.frameUpDown.ValueChanged += new System.EventHandler(this.frameUpDown_ValueChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// syncCheckBox
			// 
			resources.ApplyResources(this.syncCheckBox, "syncCheckBox");
			this.syncCheckBox.Image = global::LanraTro.Properties.Resources.RepeatHS;
			this.syncCheckBox.Name = "syncCheckBox";
			this.syncCheckBox.UseVisualStyleBackColor = true;
			// 
			// statusStrip
			// 
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
			this.statusStrip.Name = "statusStrip";
			// 
			// statusLabel
			// 
			resources.ApplyResources(this.statusLabel, "statusLabel");
			this.statusLabel.Image = global::LanraTro.Properties.Resources.DataContainer_MoveLastHS;
			this.statusLabel.Name = "statusLabel";
			// 
			// idTextBox
			// 
			resources.ApplyResources(this.idTextBox, "idTextBox");
			this.idTextBox.BackColor = System.Drawing.Color.White;
			this.idTextBox.Name = "idTextBox";
			this.idTextBox.ReadOnly = true;
			// 
			// SingleServoDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.idTextBox);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.frameUpDown);
			this.Controls.Add(this.syncCheckBox);
			this.Controls.Add(this.positionUpDown);
			this.Controls.Add(this.positionTrackBar);
			this.Controls.Add(this.positionLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.PortLabel);
			this.Controls.Add(this.idLabel);
			this.Controls.Add(this.portSelectBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SingleServoDialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SingleServoDialog_FormClosing);
			this.Load += new System.EventHandler(this.SingleServoDialog_Load);
			this.Shown += new System.EventHandler(this.SingleServoDialog_Shown);
			((System.ComponentModel.ISupportInitialize)(this.positionTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.positionUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.frameUpDown)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label positionLabel;
		private System.Windows.Forms.TrackBar positionTrackBar;
		private System.Windows.Forms.NumericUpDown positionUpDown;
		private System.Windows.Forms.Label idLabel;
		private System.Windows.Forms.ComboBox portSelectBox;
		private System.Windows.Forms.Label PortLabel;
		private CheckBox syncCheckBox;
		private NumericUpDown frameUpDown;
		private Label label1;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel statusLabel;
		private TextBox idTextBox;
	}
}
