/*
 * A dialog that builds one RAM-write command for one of six targets (servo position, servo trim,
 * AD reference, controller buttons, counter, user parameter) and stores it as the only entry of
 * ProgramCode, with a readable summary in Hint. On Shown it fills the servo and AD lists from
 * Rcb4Settings and, when ProgramCode already holds one command, decodes it back into the controls.
 * Every selector or value change checks the matching radio button and calls SetCommand to rebuild
 * the command. The write button sends the stored command, then reads the written RAM back into the
 * result box.
 */
using System;
using System.Drawing;
using Extensions.Collections;
using Extensions.Converter;
using ByteConverter = Extensions.Converter.ByteConverter;
using System.ComponentModel;
using System.Windows.Forms;

namespace LanraTro.Rcb4.Dialogs
{
	public class SetValueDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Source of the servo list, AD port names, COM port, font and exit-button flag; Load and
		/// FormClosing read it without a null check, so it must be set before the dialog is shown.
		/// </summary>
		private Rcb4 rcb4Settings;
		/// <summary>
		/// Set only by the cancel button, so FormClosing can tell a cancel apart from other ways of
		/// closing.
		/// </summary>
		private bool isCancel = false;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.Button CanselButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton posRadioButton;
		private System.Windows.Forms.RadioButton krcRadioButton;
		private System.Windows.Forms.RadioButton adrRadioButton;
		private System.Windows.Forms.RadioButton userDataRadioButton;
		private System.Windows.Forms.NumericUpDown userDataUpDown;
		private System.Windows.Forms.ComboBox userDataSelectBox;
		private System.Windows.Forms.NumericUpDown adrUpDown;
		private System.Windows.Forms.ComboBox adrSelectBox;
		private System.Windows.Forms.NumericUpDown posUpDown;
		private System.Windows.Forms.ComboBox servoSelectBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown pa4UpDown;
		private System.Windows.Forms.NumericUpDown pa2UpDown;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown pa3UpDown;
		private System.Windows.Forms.NumericUpDown pa1UpDown;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown buttonUpDown;
		private System.Windows.Forms.NumericUpDown trimUpDown;
		private System.Windows.Forms.ComboBox trimSelectBox;
		private System.Windows.Forms.RadioButton trimRadioButton;
		private System.Windows.Forms.NumericUpDown counterUpDown;
		private System.Windows.Forms.ComboBox counterSelectBox;
		private System.Windows.Forms.RadioButton couterRadioButton;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox resultTextBox;
		private System.Windows.Forms.Button writeButton;

		/// <summary>
		/// Both input and output: Shown decodes it only when it holds exactly one entry, and
		/// SetCommand replaces its contents with a single comma-text command.
		/// </summary>
		public StringList ProgramCode
		{
			get
			{
				return programCode;
			}
			set
			{
				programCode = value;
			}
		}

		/// <summary>
		/// rcb4の各種設定を格納する構造体
		/// </summary>
		public Rcb4 Rcb4Settings
		{
			get
			{
				return rcb4Settings;
			}
			set
			{
				rcb4Settings = value;
			}
		}

		/// <summary>
		/// Starts empty rather than null, so the Count checks in Shown and writeButton_Click work
		/// before anything is assigned.
		/// </summary>
		private StringList programCode = new StringList();
		private string hint = string.Empty;

		public SetValueDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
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

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetValueDialog));
			statusStrip = new System.Windows.Forms.StatusStrip();
			statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			CanselButton = new System.Windows.Forms.Button();
			OKButton = new System.Windows.Forms.Button();
			groupBox1 = new System.Windows.Forms.GroupBox();
			label6 = new System.Windows.Forms.Label();
			resultTextBox = new System.Windows.Forms.TextBox();
			writeButton = new System.Windows.Forms.Button();
			counterUpDown = new System.Windows.Forms.NumericUpDown();
			counterSelectBox = new System.Windows.Forms.ComboBox();
			couterRadioButton = new System.Windows.Forms.RadioButton();
			trimUpDown = new System.Windows.Forms.NumericUpDown();
			trimSelectBox = new System.Windows.Forms.ComboBox();
			trimRadioButton = new System.Windows.Forms.RadioButton();
			label4 = new System.Windows.Forms.Label();
			pa4UpDown = new System.Windows.Forms.NumericUpDown();
			pa2UpDown = new System.Windows.Forms.NumericUpDown();
			label5 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			pa3UpDown = new System.Windows.Forms.NumericUpDown();
			pa1UpDown = new System.Windows.Forms.NumericUpDown();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			buttonUpDown = new System.Windows.Forms.NumericUpDown();
			userDataUpDown = new System.Windows.Forms.NumericUpDown();
			userDataSelectBox = new System.Windows.Forms.ComboBox();
			adrUpDown = new System.Windows.Forms.NumericUpDown();
			adrSelectBox = new System.Windows.Forms.ComboBox();
			posUpDown = new System.Windows.Forms.NumericUpDown();
			servoSelectBox = new System.Windows.Forms.ComboBox();
			userDataRadioButton = new System.Windows.Forms.RadioButton();
			krcRadioButton = new System.Windows.Forms.RadioButton();
			adrRadioButton = new System.Windows.Forms.RadioButton();
			posRadioButton = new System.Windows.Forms.RadioButton();
			statusStrip.SuspendLayout();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(counterUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(trimUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pa4UpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pa2UpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pa3UpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pa1UpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(buttonUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(userDataUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(adrUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(posUpDown)).BeginInit();
			SuspendLayout();
			// 
			// statusStrip
			// 
			resources.ApplyResources(statusStrip, "statusStrip");
			statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { statusLabel });
			statusStrip.Name = "statusStrip";
			// 
			// statusLabel
			// 
			resources.ApplyResources(statusLabel, "statusLabel");
			statusLabel.Image = global::LanraTro.Properties.Resources.DataContainer_MoveLastHS;
			statusLabel.Name = "statusLabel";
			// 
			// CanselButton
			// 
			resources.ApplyResources(CanselButton, "CanselButton");
			CanselButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			CanselButton.Name = "CanselButton";
			CanselButton.UseVisualStyleBackColor = true;
			CanselButton.Click += new System.EventHandler(CanselButton_Click);
			// 
			// OKButton
			// 
			resources.ApplyResources(OKButton, "OKButton");
			OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			OKButton.Name = "OKButton";
			OKButton.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Controls.Add(label6);
			groupBox1.Controls.Add(resultTextBox);
			groupBox1.Controls.Add(writeButton);
			groupBox1.Controls.Add(counterUpDown);
			groupBox1.Controls.Add(counterSelectBox);
			groupBox1.Controls.Add(couterRadioButton);
			groupBox1.Controls.Add(trimUpDown);
			groupBox1.Controls.Add(trimSelectBox);
			groupBox1.Controls.Add(trimRadioButton);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(pa4UpDown);
			groupBox1.Controls.Add(pa2UpDown);
			groupBox1.Controls.Add(label5);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(pa3UpDown);
			groupBox1.Controls.Add(pa1UpDown);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(buttonUpDown);
			groupBox1.Controls.Add(userDataUpDown);
			groupBox1.Controls.Add(userDataSelectBox);
			groupBox1.Controls.Add(adrUpDown);
			groupBox1.Controls.Add(adrSelectBox);
			groupBox1.Controls.Add(posUpDown);
			groupBox1.Controls.Add(servoSelectBox);
			groupBox1.Controls.Add(userDataRadioButton);
			groupBox1.Controls.Add(krcRadioButton);
			groupBox1.Controls.Add(adrRadioButton);
			groupBox1.Controls.Add(posRadioButton);
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// 
			// label6
			// 
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			// 
			// resultTextBox
			// 
			resources.ApplyResources(resultTextBox, "resultTextBox");
			resultTextBox.Name = "resultTextBox";
			// 
			// writeButton
			// 
			resources.ApplyResources(writeButton, "writeButton");
			writeButton.Name = "writeButton";
			writeButton.UseVisualStyleBackColor = true;
			writeButton.Click += new System.EventHandler(writeButton_Click);
			// 
			// counterUpDown
			// 
			resources.ApplyResources(counterUpDown, "counterUpDown");
			counterUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			counterUpDown.Name = "counterUpDown";
			counterUpDown.ValueChanged += new System.EventHandler(counterUpDown_ValueChanged);
			// 
			// counterSelectBox
			// 
			resources.ApplyResources(counterSelectBox, "counterSelectBox");
			counterSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			counterSelectBox.FormattingEnabled = true;
			counterSelectBox.Items.AddRange(new object[] {
            resources.GetString("counterSelectBox.Items"),
            resources.GetString("counterSelectBox.Items1"),
            resources.GetString("counterSelectBox.Items2"),
            resources.GetString("counterSelectBox.Items3"),
            resources.GetString("counterSelectBox.Items4"),
            resources.GetString("counterSelectBox.Items5"),
            resources.GetString("counterSelectBox.Items6"),
            resources.GetString("counterSelectBox.Items7"),
            resources.GetString("counterSelectBox.Items8"),
            resources.GetString("counterSelectBox.Items9")});
			counterSelectBox.Name = "counterSelectBox";
			counterSelectBox.SelectedIndexChanged += new System.EventHandler(counterSelectBox_SelectedIndexChanged);
			// 
			// couterRadioButton
			// 
			resources.ApplyResources(couterRadioButton, "couterRadioButton");
			couterRadioButton.Name = "couterRadioButton";
			couterRadioButton.TabStop = true;
			couterRadioButton.UseVisualStyleBackColor = true;
			// 
			// trimUpDown
			// 
			resources.ApplyResources(trimUpDown, "trimUpDown");
			trimUpDown.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
			trimUpDown.Minimum = new decimal(new int[] { 4000, 0, 0, -2147483648 });
			trimUpDown.Name = "trimUpDown";
			trimUpDown.Value = new decimal(new int[] { 4000, 0, 0, 0 });
			trimUpDown.ValueChanged += new System.EventHandler(trimUpDown_ValueChanged);
			// 
			// trimSelectBox
			// 
			resources.ApplyResources(trimSelectBox, "trimSelectBox");
			trimSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			trimSelectBox.FormattingEnabled = true;
			trimSelectBox.Name = "trimSelectBox";
			trimSelectBox.SelectedIndexChanged += new System.EventHandler(trimSelectBox_SelectedIndexChanged);
			// 
			// trimRadioButton
			// 
			resources.ApplyResources(trimRadioButton, "trimRadioButton");
			trimRadioButton.Name = "trimRadioButton";
			trimRadioButton.TabStop = true;
			trimRadioButton.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			// 
			// pa4UpDown
			// 
			resources.ApplyResources(pa4UpDown, "pa4UpDown");
			pa4UpDown.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
			pa4UpDown.Name = "pa4UpDown";
			pa4UpDown.ValueChanged += new System.EventHandler(buttonUpDown_ValueChanged);
			// 
			// pa2UpDown
			// 
			resources.ApplyResources(pa2UpDown, "pa2UpDown");
			pa2UpDown.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
			pa2UpDown.Name = "pa2UpDown";
			pa2UpDown.ValueChanged += new System.EventHandler(buttonUpDown_ValueChanged);
			// 
			// label5
			// 
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// pa3UpDown
			// 
			resources.ApplyResources(pa3UpDown, "pa3UpDown");
			pa3UpDown.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
			pa3UpDown.Name = "pa3UpDown";
			pa3UpDown.ValueChanged += new System.EventHandler(buttonUpDown_ValueChanged);
			// 
			// pa1UpDown
			// 
			resources.ApplyResources(pa1UpDown, "pa1UpDown");
			pa1UpDown.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
			pa1UpDown.Name = "pa1UpDown";
			pa1UpDown.ValueChanged += new System.EventHandler(buttonUpDown_ValueChanged);
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// buttonUpDown
			// 
			resources.ApplyResources(buttonUpDown, "buttonUpDown");
			buttonUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
			buttonUpDown.Name = "buttonUpDown";
			buttonUpDown.ValueChanged += new System.EventHandler(buttonUpDown_ValueChanged);
			// 
			// userDataUpDown
			// 
			resources.ApplyResources(userDataUpDown, "userDataUpDown");
			userDataUpDown.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
			userDataUpDown.Minimum = new decimal(new int[] { 32768, 0, 0, -2147483648 });
			userDataUpDown.Name = "userDataUpDown";
			userDataUpDown.ValueChanged += new System.EventHandler(userDataUpDown_ValueChanged);
			// 
			// userDataSelectBox
			// 
			resources.ApplyResources(userDataSelectBox, "userDataSelectBox");
			userDataSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			userDataSelectBox.FormattingEnabled = true;
			userDataSelectBox.Items.AddRange(new object[] {
            resources.GetString("userDataSelectBox.Items"),
            resources.GetString("userDataSelectBox.Items1"),
            resources.GetString("userDataSelectBox.Items2"),
            resources.GetString("userDataSelectBox.Items3"),
            resources.GetString("userDataSelectBox.Items4"),
            resources.GetString("userDataSelectBox.Items5"),
            resources.GetString("userDataSelectBox.Items6"),
            resources.GetString("userDataSelectBox.Items7"),
            resources.GetString("userDataSelectBox.Items8"),
            resources.GetString("userDataSelectBox.Items9"),
            resources.GetString("userDataSelectBox.Items10"),
            resources.GetString("userDataSelectBox.Items11"),
            resources.GetString("userDataSelectBox.Items12"),
            resources.GetString("userDataSelectBox.Items13"),
            resources.GetString("userDataSelectBox.Items14"),
            resources.GetString("userDataSelectBox.Items15"),
            resources.GetString("userDataSelectBox.Items16"),
            resources.GetString("userDataSelectBox.Items17"),
            resources.GetString("userDataSelectBox.Items18"),
            resources.GetString("userDataSelectBox.Items19")});
			userDataSelectBox.Name = "userDataSelectBox";
			userDataSelectBox.SelectedIndexChanged += new System.EventHandler(userDataSelectBox_SelectedIndexChanged);
			// 
			// adrUpDown
			// 
			resources.ApplyResources(adrUpDown, "adrUpDown");
			adrUpDown.Maximum = new decimal(new int[] { 1023, 0, 0, 0 });
			adrUpDown.Name = "adrUpDown";
			adrUpDown.ValueChanged += new System.EventHandler(adrUpDown_ValueChanged);
			// 
			// adrSelectBox
			// 
			resources.ApplyResources(adrSelectBox, "adrSelectBox");
			adrSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			adrSelectBox.FormattingEnabled = true;
			adrSelectBox.Name = "adrSelectBox";
			adrSelectBox.SelectedIndexChanged += new System.EventHandler(adrSelectBox_SelectedIndexChanged);
			// 
			// posUpDown
			// 
			resources.ApplyResources(posUpDown, "posUpDown");
			posUpDown.Maximum = new decimal(new int[] { 11500, 0, 0, 0 });
			posUpDown.Minimum = new decimal(new int[] { 3500, 0, 0, 0 });
			posUpDown.Name = "posUpDown";
			posUpDown.Value = new decimal(new int[] { 7500, 0, 0, 0 });
			posUpDown.ValueChanged += new System.EventHandler(posUpDown_ValueChanged);
			// 
			// servoSelectBox
			// 
			resources.ApplyResources(servoSelectBox, "servoSelectBox");
			servoSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			servoSelectBox.FormattingEnabled = true;
			servoSelectBox.Name = "servoSelectBox";
			servoSelectBox.SelectedIndexChanged += new System.EventHandler(servoSelectBox_SelectedIndexChanged);
			// 
			// userDataRadioButton
			// 
			resources.ApplyResources(userDataRadioButton, "userDataRadioButton");
			userDataRadioButton.Name = "userDataRadioButton";
			userDataRadioButton.TabStop = true;
			userDataRadioButton.UseVisualStyleBackColor = true;
			// 
			// krcRadioButton
			// 
			resources.ApplyResources(krcRadioButton, "krcRadioButton");
			krcRadioButton.Name = "krcRadioButton";
			krcRadioButton.TabStop = true;
			krcRadioButton.UseVisualStyleBackColor = true;
			// 
			// adrRadioButton
			// 
			resources.ApplyResources(adrRadioButton, "adrRadioButton");
			adrRadioButton.Name = "adrRadioButton";
			adrRadioButton.TabStop = true;
			adrRadioButton.UseVisualStyleBackColor = true;
			// 
			// posRadioButton
			// 
			resources.ApplyResources(posRadioButton, "posRadioButton");
			posRadioButton.Name = "posRadioButton";
			posRadioButton.TabStop = true;
			posRadioButton.UseVisualStyleBackColor = true;
			// 
			// SetValueDialog
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(groupBox1);
			Controls.Add(CanselButton);
			Controls.Add(OKButton);
			Controls.Add(statusStrip);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "SetValueDialog";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(SetValueDialog_FormClosing);
			Load += new System.EventHandler(SetValueDialog_Load);
			Shown += new System.EventHandler(SetValueDialog_Shown);
			statusStrip.ResumeLayout(false);
			statusStrip.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(counterUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(trimUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pa4UpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pa2UpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pa3UpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pa1UpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(buttonUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(userDataUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(adrUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(posUpDown)).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}
		#endregion

		#region コントロールイベント
		/// <summary>
		/// Both servo boxes are filled in the same key order, so an index means the same servo in
		/// each; with no settings the lists stay empty and nothing is decoded.
		/// </summary>
		private void SetValueDialog_Shown(object sender, System.EventArgs e)
		{
			if (rcb4Settings == null)
			{
				return;
			}
			foreach (string Name in rcb4Settings.ServoConfigParams.AllKeys)
			{
				this.servoSelectBox.Items.Add((rcb4Settings.ServoConfigParams[Name] as ServoItem).Name);
				this.trimSelectBox.Items.Add((rcb4Settings.ServoConfigParams[Name] as ServoItem).Name);
			}
			this.adrSelectBox.Items.AddRange(rcb4Settings.GetADPortNames());
			if (this.programCode.Count == 1)
			{
				ByteList temp = new ByteList();
				// The byte count tells the data size: 9 bytes carry two data bytes, 8 carry one
				// and 13 carry six, matching the sizes SetCommand writes.
				temp.CommaText = this.programCode[0];
				int target = ByteConverter.ByteArrayToInt(temp[3,3]);
				int val = 0;
				if(temp.Count == 9)
				{
					// The cast to Int16 keeps negative trim and user-parameter values signed.
					val = (Int16)ByteConverter.ByteArrayToInt16(temp[6,2]);
					// AD references are two bytes apart from address 12, so target 16 selects
					// index 2.
					if(target >= 12 && target <= 32)
					{
						this.adrSelectBox.SelectedIndex = (target - 12) / 2;
						this.adrUpDown.Value = val;
					}
					else if (target >= 144 && target < 844)
					{
						// A servo's position lives at RamAddress + 6 and its trim at RamAddress +
						// 2, the same offsets SetCommand writes to; the matching entry is found in
						// the box by its name text.
						foreach (string Name in rcb4Settings.ServoConfigParams.AllKeys)
						{
							ServoItem servoItem = rcb4Settings.ServoConfigParams[Name] as ServoItem;
							if (target == servoItem.RamAddress + 6)
							{
								for (int i = 0; i < this.servoSelectBox.Items.Count; i++)
								{
									if (this.servoSelectBox.Items[i].ToString() == servoItem.Name)
									{
										this.servoSelectBox.SelectedIndex = i;
										this.posUpDown.Value = val;
										break;
									}
								}
							}
							else if (target == servoItem.RamAddress + 2)
							{
								for (int i = 0; i < this.trimSelectBox.Items.Count; i++)
								{
									if (this.trimSelectBox.Items[i].ToString() == servoItem.Name)
									{
										this.trimSelectBox.SelectedIndex = i;
										this.trimUpDown.Value = val;
										break;
									}
								}
							}
						}
					}
					else if (target >= 1122 && target < 1162)
					{
						// 1122 is 0x0462, the user-parameter base in SetCommand; target 1126
						// selects index 2.
						this.userDataSelectBox.SelectedIndex = (target - 1122) / 2;
						this.userDataUpDown.Value = val;
					}
				}
				else if (temp.Count == 8)
				{
					// 1111 is 0x0457, the counter base in SetCommand, with one byte per counter.
					this.counterSelectBox.SelectedIndex = (target - 1111);
					this.counterUpDown.Value = temp[6];
				}
				else if (temp.Count == 13)
				{
					// The button bytes are read as [7],[6], undoing the swap SetCommand makes.
					// Each assignment in this method fires the matching change handler, so
					// SetCommand regenerates ProgramCode and Hint from the controls as they are
					// filled.
					this.buttonUpDown.Value = ByteConverter.ByteArrayToInt16(new byte[] { temp[7], temp[6] });
					this.pa1UpDown.Value = temp[8];
					this.pa2UpDown.Value = temp[9];
					this.pa3UpDown.Value = temp[10];
					this.pa4UpDown.Value = temp[11];
				}
			}
		}

		public string Hint
		{
			get
			{
				return this.hint;
			}
			set
			{
				this.hint = value;
			}
		}

		/// <summary>
		/// Only the first checked radio button's branch runs. When it yields no bytes (no
		/// selection, unknown AD port), ProgramCode, Hint and the status label are left as they
		/// were. The local hint hides the field until the final assignment.
		/// </summary>
		private void SetCommand()
		{
			ByteList command = new ByteList();
			string name = string.Empty;
			string hint = string.Empty;
			string val = string.Empty;
			if (this.posRadioButton.Checked)
			{
				ServoItem temp = this.rcb4Settings.ServoConfigParams[this.servoSelectBox.Text] as ServoItem;
				if (temp != null)
				{
					command.Bytes = Command.MoveComToRam(temp.RamAddress + 6, ByteConverter.Int16ToByteArray((int)this.posUpDown.Value));
				}
				name = temp.Name;
				hint = "Position";
				val = this.posUpDown.Value.ToString();;
			}
			else if (this.trimRadioButton.Checked)
			{
				ServoItem temp = this.rcb4Settings.ServoConfigParams[this.trimSelectBox.Text] as ServoItem;
				if (temp != null)
				{
					command.Bytes = Command.MoveComToRam(temp.RamAddress + 2, ByteConverter.Int16ToByteArray((int)this.trimUpDown.Value));
				}
				name = temp.Name;
				hint = "Trim";
				val = this.trimUpDown.Value.ToString();;
			}
			else if (this.adrRadioButton.Checked)
			{
				// -1 means the port name was not found, and no command is built.
				int address = this.rcb4Settings.GetADRefAddressByADPortName(this.adrSelectBox.Text);
				if(address != -1)
					command.Bytes = Command.MoveComToRam(address, ByteConverter.Int16ToByteArray((int)this.adrUpDown.Value));
				name = adrSelectBox.Text;
				hint = "AD Ref";
				val = this.adrUpDown.Value.ToString();
			}
			else if (this.krcRadioButton.Checked)
			{
				// The two button bytes are written high and low swapped, then the four pa values,
				// six bytes in all to 0x0350.
				byte[] temp = ByteConverter.Int16ToByteArray((int)this.buttonUpDown.Value);
				command.Bytes = Command.MoveComToRam(0x0350, new byte[]{temp[1],temp[0],(byte)this.pa1UpDown.Value,(byte)this.pa2UpDown.Value,(byte)this.pa3UpDown.Value,(byte)this.pa4UpDown.Value});
				name = "Buttons";
				hint = "Controller";
				val = string.Format("{0} {1} {2} {3} {4} {5}",temp[1], temp[0], pa1UpDown.Value, pa2UpDown.Value, pa3UpDown.Value, pa4UpDown.Value);
			}
			else if (this.couterRadioButton.Checked)
			{
				if (this.counterSelectBox.SelectedIndex != -1)
				{
					// One byte per counter: index 3 writes to 0x045A.
					command.Bytes = Command.MoveComToRam(this.counterSelectBox.SelectedIndex + 0x0457, new byte[]{(byte)this.counterUpDown.Value});
				}
				name = counterSelectBox.Text;
				hint = "Counter";
				val = this.counterUpDown.Value.ToString();
			}
			else if (this.userDataRadioButton.Checked)
			{
				if (this.userDataSelectBox.SelectedIndex != -1)
				{
					// Two bytes per parameter: index 2 writes to 0x0466.
					command.Bytes = Command.MoveComToRam(this.userDataSelectBox.SelectedIndex * 2 + 0x0462, ByteConverter.Int16ToByteArray((int)this.userDataUpDown.Value));
				}
				name = userDataSelectBox.Text;
				hint = "User Parameter";
				val = this.userDataUpDown.Value.ToString();;
			}
			if (command.Count == 0)
				return;
			this.statusLabel.Text = command.CommaText;
			this.programCode.Clear();
			this.programCode.Add(command.CommaText);
			this.hint = string.Format("{0}: {1} = {2}", hint, name, val);
		}
		#endregion

		#region Windowsイベント
		/// <summary>
		/// Checking the radio button makes SetCommand take the branch for the control just changed;
		/// the -1 guard skips the cleared state.
		/// </summary>
		private void servoSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.servoSelectBox.SelectedIndex != -1)
			{
				this.posRadioButton.Checked = true;
				this.SetCommand();
			}
		}

		private void posUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.servoSelectBox.SelectedIndex != -1)
			{
				this.posRadioButton.Checked = true;
				this.SetCommand();
			}
		}

		private void trimSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.trimSelectBox.SelectedIndex != -1)
			{
				this.trimRadioButton.Checked = true;
				this.SetCommand();
			}
		}

		private void trimUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.trimSelectBox.SelectedIndex != -1)
			{
				this.trimRadioButton.Checked = true;
				this.SetCommand();
			}
		}

		private void adrSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.adrSelectBox.SelectedIndex != -1)
			{
				this.adrRadioButton.Checked = true;
				this.SetCommand();
			}
		}

		private void adrUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.adrSelectBox.SelectedIndex != -1)
			{
				this.adrRadioButton.Checked = true;
				this.SetCommand();
			}
		}

		/// <summary>
		/// Shared by buttonUpDown and pa1UpDown to pa4UpDown, so any of the five values rebuilds
		/// the six-byte controller command.
		/// </summary>
		private void buttonUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			this.krcRadioButton.Checked = true;
			this.SetCommand();
		}

		/// <summary>
		/// Unlike the other selectors there is no -1 guard here; SetCommand checks the index itself
		/// before building.
		/// </summary>
		private void userDataSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.userDataRadioButton.Checked = true;
			this.SetCommand();
		}

		private void userDataUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.userDataSelectBox.SelectedIndex != -1)
			{
				this.userDataRadioButton.Checked = true;
				this.SetCommand();
			}
		}

		private void counterSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.counterSelectBox.SelectedIndex != -1)
			{
				this.couterRadioButton.Checked = true;
				this.SetCommand();
			}
		}

		private void counterUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.counterSelectBox.SelectedIndex != -1)
			{
				this.couterRadioButton.Checked = true;
				this.SetCommand();
			}
		}
		#endregion

		private void SetValueDialog_Load(object sender, System.EventArgs e)
		{
			// Throws if Rcb4Settings was not set, since Shown's null check runs only later.
			this.Font = this.rcb4Settings.DisplayFont;
		}

		private void CanselButton_Click(object sender, System.EventArgs e)
		{
			this.isCancel = true;
		}

		/// <summary>
		/// With UseExitButtonAsOkButton set, closing by any means other than the cancel button is
		/// reported as OK, so the caller takes ProgramCode.
		/// </summary>
		private void SetValueDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.rcb4Settings.UseExitButtonAsOkButton)
			{
				if (!this.isCancel)
				{
					this.DialogResult = DialogResult.OK;
				}
			}
		}

		private void writeButton_Click(object sender, System.EventArgs e)
		{
			if (this.programCode.Count == 1)
			{
				ByteList command = new ByteList();
				command.CommaText = this.programCode[0];
				// Four bytes are enough for the write acknowledgement.
				byte[] returnData = new byte[4];
				if(Command.Synchronize(this.rcb4Settings.ComPort, command.Bytes,ref returnData))
				{
					// The target address is read back from the command so the same RAM area can be
					// read after writing.
					int num = ByteConverter.ByteArrayToInt16(command[3,3]);
					// The first byte minus seven gives the data size; a nine-byte two-byte write
					// gives 2. Only sizes 1, 2 and 6, the ones SetCommand produces, are read back.
					byte size = (byte)(command[0] - 7);
					if (size == 1 || size == 2 || size == 6)
					{
						// The reply carries its data from index 2 onward, so the buffer holds the
						// size plus three bytes.
						returnData = new byte[size + 3];
						command.Bytes = Command.MoveRamToCom(num, size);
						if (Command.Synchronize(this.rcb4Settings.ComPort, command.Bytes, ref returnData))
						{
							switch(size)
							{
								case 1:
									this.resultTextBox.Text = returnData[2].ToString();
									break;
								case 2:
									// The cast to Int16 shows negative values with their sign, as
									// they were entered.
									this.resultTextBox.Text = Convert.ToString((Int16)ByteConverter.ByteArrayToInt16(new byte[] { returnData[2], returnData[3] }));
									break;
								case 6:
									// The command list is reused only to format the six returned
									// bytes as comma text.
									command.Bytes = new byte[]{returnData[2],returnData[3],returnData[4],returnData[5],returnData[6],returnData[7]};
									this.resultTextBox.Text = command.CommaText;
									break;
							}
						}
					}
				}
			}
		}
	}
}
