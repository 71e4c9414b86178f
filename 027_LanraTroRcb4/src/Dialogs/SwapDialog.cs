/*
 * Builds and reads back a three-line value swap for an Rcb4 program. When the form is shown, it
 * parses ProgramCode and, if it describes a swap, preselects the matching boxes. When a combo box
 * drop-down closes or a radio button is pressed, SetCommand rebuilds ProgramCode as three
 * MoveRamToRam lines. It also fills Hint and the status label. Rcb4Settings must be set before the
 * form loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Extensions;
using Extensions.Collections;
using Extensions.Converter;
using LanraTro.Properties;

namespace LanraTro.Rcb4.Dialogs
{
	public class SwapDialog : System.Windows.Forms.Form
	{

		private Rcb4 rcb4Settings;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.ComboBox sourceUSelectBox;
		private System.Windows.Forms.ComboBox destUSelectBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox sourceCSelectBox;
		private System.Windows.Forms.ComboBox destCSelectBox;
		private RadioButton userParamRadioButton;
		private RadioButton counterRadioButton;
		private StringList programCode = new StringList();
		private string hint = string.Empty;

		public Rcb4 Rcb4Settings {
			get {
				return rcb4Settings; 
			}
			set {
				rcb4Settings = value;
			}
		}
		public StringList ProgramCode {
			get {
				return programCode;
			}
			set {
				programCode = value;
			}
		}


		public SwapDialog()
		{
			// Create controls
			InitializeComponent();
		}

		/// <summary>
		/// ロード時イベントハンドラ
		/// </summary>
		private void SwapDialog_Load(object sender, System.EventArgs e)
		{
			// Reads Rcb4Settings, so a null value here throws during Load.
			this.Font = rcb4Settings.DisplayFont;
		}

		private void SwapDialog_Shown(object sender, System.EventArgs e) {
			// -1 means "not read"; if any of the three values stays -1, the preselection below is
			// skipped.
			int command = -1;
			int receivingData = -1;
			int sendData = -1;

			// 現在編集中のソースコードから値を抽出する
			if ( programCode.Count == 3 ) {
				// 取得可能なデータがあればCommaTextプロパティに代入、さもなくば空文字が変えされるようにすことでCountプロパティを０にする 2019年7月10日
				ByteList Codes = new ByteList();
				Codes.CommaText = programCode[0];
				// A line that does not hold exactly ten bytes ends parsing and leaves the default
				// selection in place.
				if ( Codes.Count != 10 ) {
					return;
				}

				// 先頭の２バイトは無視して、続く２バイトがコマンド番号を示す
				command = ByteConverter.ByteArrayToInt(Codes[3,2]); // 2019年7月10日

				// 取得可能なデータがあればCommaTextプロパティに代入、さもなくば空文字が変えされるようにすことでCountプロパティを０にする 2019年7月10日
				Codes.CommaText = programCode[1];
				if ( Codes.Count != 10 ) {
					return;
				}

				// 先頭の２バイトは無視して、続く２バイトが受け取り先データ番号を示す
				receivingData = ByteConverter.ByteArrayToInt(Codes[3,2]); // 2019年7月10日

				// 取得可能なデータがあればCommaTextプロパティに代入、さもなくば空文字が変えされるようにすことでCountプロパティを０にする 2019年7月10日
				Codes.CommaText = programCode[2];
				if ( Codes.Count != 10 ) {
					return;
				}

				// 先頭の２バイトは無視して、続く２バイトが送り出しデータ番号を示す
				sendData = ByteConverter.ByteArrayToInt(Codes[3,2]); // 2019年7月10日
			}

			// 値の入れ替えコマンドが抽出できたなら、インターフェースに反映する
			if ( command != -1 && receivingData != -1 && sendData != -1 ) {
				// 値の入れ替えコマンドでなければReturn
				if ( command != 1162 ) {
					// Only 1162 is accepted, the same value SetCommand uses as wData.
					return;
				}

				// soruce dataとreceive dataが同じならば入れ替えの必要がなければReturn
				if ( receivingData == sendData) {
					return;
				}

				int sendComboIndex = -1;
				int receiveComboIndex = -1;

				// Two ranges are mapped to list indices. User parameters start at 1122 and step by
				// 2, so 1126 gives (1126-1122)/2 = 2. Counters start at 1111 and step by 1, so
				// 1113 also gives index 2. Values below 1111 stop the preselection.
				if ( receivingData >= 1122 ) {
					sendComboIndex = (receivingData - 1122) / 2;
					this.sourceUSelectBox.SelectedIndex = sendComboIndex;
					this.userParamRadioButton.Checked = true;
				} else if ( receivingData >= 1111 ) {
					sendComboIndex = (receivingData - 1111);
					this.sourceCSelectBox.SelectedIndex = sendComboIndex;
					this.counterRadioButton.Checked = true;
				} else {
					return;
				}

				// The third value fills the destination boxes. Its radio assignment overrides the
				// one set from the second value.
				if ( sendData >= 1122 ) {
					receiveComboIndex = (sendData - 1122) / 2;
					this.destUSelectBox.SelectedIndex = receiveComboIndex;
					this.userParamRadioButton.Checked = true;
				}  else if ( sendData >= 1111 ) {
					receiveComboIndex = (sendData - 1111);
					this.destCSelectBox.SelectedIndex = receiveComboIndex;
					this.counterRadioButton.Checked = true;
				} else {
					return;
				}
			}
		}

		public string Hint {
			get { return hint; }
			set { hint = value; }
		}
		private void SetCommand()
		{
			int sData = -1;
			int rData = -1;
			// 1162 is the intermediate slot. The three moves pass values through it in the pattern
			// (s,w), (r,s), (w,r), and reordering them breaks that rotation.
			int wData = 1162;
			ByteList Codes = new ByteList();
			string sName = string.Empty;
			string rName = string.Empty;
			string hint = string.Empty;
			if ( this.counterRadioButton.Checked ) {
				// Both lists need a selection. Otherwise ProgramCode, Hint and the status label
				// keep their previous contents.
				if (this.sourceCSelectBox.SelectedIndex == -1 || this.destCSelectBox.SelectedIndex == -1) {
					return;
				}
				programCode.Clear();
				sData = 1111 + this.sourceCSelectBox.SelectedIndex;
				rData = 1111 + this.destCSelectBox.SelectedIndex;

				Codes.Bytes = Command.MoveRamToRam(sData, wData, 1);
				programCode.Add(Codes.CommaText);

				Codes.Bytes = Command.MoveRamToRam(rData, sData, 1);
				programCode.Add(Codes.CommaText);

				Codes.Bytes = Command.MoveRamToRam(wData, rData, 1);
				programCode.Add(Codes.CommaText);
				
				hint = "Counter";
				sName = this.sourceCSelectBox.Text;
				rName = this.destCSelectBox.Text;
			} else 	if ( this.userParamRadioButton.Checked ) {
				if (this.sourceUSelectBox.SelectedIndex == -1 || this.destUSelectBox.SelectedIndex == -1) {
					return;
				}
				programCode.Clear();
				// User parameters use two-byte moves and counters use one-byte moves, which
				// matches the step sizes used when parsing.
				sData = 1122 + this.sourceUSelectBox.SelectedIndex * 2;
				rData = 1122 + this.destUSelectBox.SelectedIndex * 2;

				Codes.Bytes = Command.MoveRamToRam(sData, wData, 2);
				programCode.Add(Codes.CommaText);

				Codes.Bytes = Command.MoveRamToRam(rData, sData, 2);
				programCode.Add(Codes.CommaText);

				Codes.Bytes = Command.MoveRamToRam(wData, rData, 2);
				programCode.Add(Codes.CommaText);
				
				hint = "User Parameter";
				sName = this.sourceUSelectBox.Text;
				rName = this.destUSelectBox.Text;
			}
			// Hint holds the group name and the display texts of the two chosen entries. The
			// status label shows the raw numbers, for example "1111 <-> 1113".
			this.hint = string.Format("{0}: {1} <-> {2}", hint, sName, rName);

			this.statusLabel.Text = string.Format("{0} <-> {1}", sData, rData);
		}

		/// <summary>
		/// Closing any list first checks the radio button of that list's group, so SetCommand
		/// builds the command for the list just used.
		/// </summary>
		private void SelectBox_DropDownClosed(object sender, System.EventArgs e)
		{
			if ( ( sender as ComboBox ) == this.sourceCSelectBox ) {
				this.counterRadioButton.Checked = true;
			} else if  ( ( sender as ComboBox ) == this.destCSelectBox ) {
				this.counterRadioButton.Checked = true;
			} else if  ( ( sender as ComboBox ) == this.sourceUSelectBox ) {
				this.userParamRadioButton.Checked = true;
			} else if  ( ( sender as ComboBox ) == this.destUSelectBox ) {
				this.userParamRadioButton.Checked = true;
			}

			this.SetCommand();
		}

		/// <summary>
		/// The button is checked inside MouseDown so SetCommand sees the new group right away.
		/// Keyboard changes to the radio buttons do not pass through this handler.
		/// </summary>
		private void RadioButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			( sender as RadioButton ).Checked = true;
			this.SetCommand();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Resource strings supply 20 entries for each user-parameter list and 10 for each counter
		/// list. counterRadioButton starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager ComponentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SwapDialog));
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.sourceUSelectBox = new System.Windows.Forms.ComboBox();
			this.destUSelectBox = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.sourceCSelectBox = new System.Windows.Forms.ComboBox();
			this.destCSelectBox = new System.Windows.Forms.ComboBox();
			this.userParamRadioButton = new System.Windows.Forms.RadioButton();
			this.counterRadioButton = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.statusStrip.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			// cancelButton
			//
			ComponentResourceManager.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			//
			// OKButton
			//
			ComponentResourceManager.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Name = "OKButton";
			this.OKButton.UseVisualStyleBackColor = true;
			//
			// statusStrip
			//
			ComponentResourceManager.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.statusLabel});
			this.statusStrip.Name = "statusStrip";
			//
			// statusLabel
			//
			ComponentResourceManager.ApplyResources(this.statusLabel, "statusLabel");
			this.statusLabel.Image = global::LanraTro.Properties.Resources.DataContainer_MoveLastHS;
			this.statusLabel.Name = "statusLabel";
			//
			// SourceUSelectBox
			//
			ComponentResourceManager.ApplyResources(this.sourceUSelectBox, "sourceUSelectBox");
			this.sourceUSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sourceUSelectBox.FormattingEnabled = true;
			this.sourceUSelectBox.Items.AddRange(new object[] {
			ComponentResourceManager.GetString("sourceUSelectBox.Items"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items1"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items2"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items3"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items4"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items5"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items6"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items7"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items8"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items9"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items10"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items11"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items12"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items13"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items14"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items15"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items16"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items17"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items18"),
			ComponentResourceManager.GetString("sourceUSelectBox.Items19")});
			this.sourceUSelectBox.Name = "sourceUSelectBox";
			this.sourceUSelectBox.DropDownClosed += new System.EventHandler(this.SelectBox_DropDownClosed);
			//
			// DestUSelectBox
			//
			ComponentResourceManager.ApplyResources(this.destUSelectBox, "destUSelectBox");
			this.destUSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.destUSelectBox.FormattingEnabled = true;
			this.destUSelectBox.Items.AddRange(new object[] {
			ComponentResourceManager.GetString("destUSelectBox.Items"),
			ComponentResourceManager.GetString("destUSelectBox.Items1"),
			ComponentResourceManager.GetString("destUSelectBox.Items2"),
			ComponentResourceManager.GetString("destUSelectBox.Items3"),
			ComponentResourceManager.GetString("destUSelectBox.Items4"),
			ComponentResourceManager.GetString("destUSelectBox.Items5"),
			ComponentResourceManager.GetString("destUSelectBox.Items6"),
			ComponentResourceManager.GetString("destUSelectBox.Items7"),
			ComponentResourceManager.GetString("destUSelectBox.Items8"),
			ComponentResourceManager.GetString("destUSelectBox.Items9"),
			ComponentResourceManager.GetString("destUSelectBox.Items10"),
			ComponentResourceManager.GetString("destUSelectBox.Items11"),
			ComponentResourceManager.GetString("destUSelectBox.Items12"),
			ComponentResourceManager.GetString("destUSelectBox.Items13"),
			ComponentResourceManager.GetString("destUSelectBox.Items14"),
			ComponentResourceManager.GetString("destUSelectBox.Items15"),
			ComponentResourceManager.GetString("destUSelectBox.Items16"),
			ComponentResourceManager.GetString("destUSelectBox.Items17"),
			ComponentResourceManager.GetString("destUSelectBox.Items18"),
			ComponentResourceManager.GetString("destUSelectBox.Items19")});
			this.destUSelectBox.Name = "destUSelectBox";
			this.destUSelectBox.DropDownClosed += new System.EventHandler(this.SelectBox_DropDownClosed);
			//
			// groupBox1
			//
			ComponentResourceManager.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.sourceCSelectBox);
			this.groupBox1.Controls.Add(this.destCSelectBox);
			this.groupBox1.Controls.Add(this.userParamRadioButton);
			this.groupBox1.Controls.Add(this.counterRadioButton);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.sourceUSelectBox);
			this.groupBox1.Controls.Add(this.destUSelectBox);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			//
			// label2
			//
			ComponentResourceManager.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			//
			// sourceCSelectBox
			//
			ComponentResourceManager.ApplyResources(this.sourceCSelectBox, "sourceCSelectBox");
			this.sourceCSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sourceCSelectBox.FormattingEnabled = true;
			this.sourceCSelectBox.Items.AddRange(new object[] {
			ComponentResourceManager.GetString("sourceCSelectBox.Items"),
			ComponentResourceManager.GetString("sourceCSelectBox.Items1"),
			ComponentResourceManager.GetString("sourceCSelectBox.Items2"),
			ComponentResourceManager.GetString("sourceCSelectBox.Items3"),
			ComponentResourceManager.GetString("sourceCSelectBox.Items4"),
			ComponentResourceManager.GetString("sourceCSelectBox.Items5"),
			ComponentResourceManager.GetString("sourceCSelectBox.Items6"),
			ComponentResourceManager.GetString("sourceCSelectBox.Items7"),
			ComponentResourceManager.GetString("sourceCSelectBox.Items8"),
			ComponentResourceManager.GetString("sourceCSelectBox.Items9")});
			this.sourceCSelectBox.Name = "sourceCSelectBox";
			this.sourceCSelectBox.DropDownClosed += new System.EventHandler(this.SelectBox_DropDownClosed);
			//
			// destCSelectBox
			//
			ComponentResourceManager.ApplyResources(this.destCSelectBox, "destCSelectBox");
			this.destCSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.destCSelectBox.FormattingEnabled = true;
			this.destCSelectBox.Items.AddRange(new object[] {
			ComponentResourceManager.GetString("destCSelectBox.Items"),
			ComponentResourceManager.GetString("destCSelectBox.Items1"),
			ComponentResourceManager.GetString("destCSelectBox.Items2"),
			ComponentResourceManager.GetString("destCSelectBox.Items3"),
			ComponentResourceManager.GetString("destCSelectBox.Items4"),
			ComponentResourceManager.GetString("destCSelectBox.Items5"),
			ComponentResourceManager.GetString("destCSelectBox.Items6"),
			ComponentResourceManager.GetString("destCSelectBox.Items7"),
			ComponentResourceManager.GetString("destCSelectBox.Items8"),
			ComponentResourceManager.GetString("destCSelectBox.Items9")});
			this.destCSelectBox.Name = "destCSelectBox";
			this.destCSelectBox.DropDownClosed += new System.EventHandler(this.SelectBox_DropDownClosed);
			//
			// userParamRadioButton
			//
			ComponentResourceManager.ApplyResources(this.userParamRadioButton, "userParamRadioButton");
			this.userParamRadioButton.Name = "userParamRadioButton";
			this.userParamRadioButton.UseVisualStyleBackColor = true;
			this.userParamRadioButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RadioButton_MouseDown);
			//
			// counterRadioButton
			//
			ComponentResourceManager.ApplyResources(this.counterRadioButton, "counterRadioButton");
			this.counterRadioButton.Checked = true;
			this.counterRadioButton.Name = "counterRadioButton";
			this.counterRadioButton.TabStop = true;
			this.counterRadioButton.UseVisualStyleBackColor = true;
			this.counterRadioButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RadioButton_MouseDown);
			//
			// label1
			//
			ComponentResourceManager.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			//
			// SwapDialog
			//
			ComponentResourceManager.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.statusStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SwapDialog";
			this.Load += new System.EventHandler(this.SwapDialog_Load);
			this.Shown += new System.EventHandler(this.SwapDialog_Shown);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
