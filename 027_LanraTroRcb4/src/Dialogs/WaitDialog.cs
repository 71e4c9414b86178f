/*
 * Edits a three-line wait command that sets a chosen timer to a number of tenths and then loops
 * until it expires. Shown fills the timer list and, when given existing code, turns its first line
 * back into a timer and a time. Each later change to either control calls SetCommand, which
 * rebuilds ProgramCode and Hint. Rcb4Settings must be set before the form loads.
 */
using System;
using Extensions;
using Extensions.Collections;
using Extensions.Components;
using Extensions.Converter;
using Flowchart;
using System.Drawing;
using System.Windows.Forms;
using LanraTro.Rcb4.CustomControls;

namespace LanraTro.Rcb4.Dialogs
{
	public class WaitDialog : System.Windows.Forms.Form
	{

		#region フィールド

		private Rcb4 rcb4Settings;
		/// <summary>
		/// Set only by the Cancel button so that FormClosing can tell a cancel apart from other
		/// ways of closing.
		/// </summary>
		private bool isCancel = false;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.NumericUpDown waitUpDown;
		private System.Windows.Forms.ComboBox timerSelectBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		#endregion

		#region プロパティ

		/// <summary>
		/// Comma-separated byte lines; a complete wait command always has three.
		/// </summary>
		private StringList  programCode = new StringList();

		private string  hint = string.Empty;
		#endregion

		#region コンストラクタ

		public WaitDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

		}

		#endregion
		public StringList  ProgramCode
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

		#region 関数・イベントハンドラ

		private void WaitDialog_Shown(object sender, System.EventArgs e)
		{
			if(rcb4Settings == null)
			{
				return;
			}
            timerSelectBox.Items.AddRange(rcb4Settings.GetTimerNames());

			if(programCode.Count == 3)
			{
                ByteList bl = new ByteList();
                bl.CommaText = programCode[0];
                if (bl.Count != 9)
                {
                    return;
                }
                int address = ByteConverter.ByteArrayToInt32(bl[3, 3]);
                int wtime = ByteConverter.ByteArrayToInt16(bl[6, 2]);
                // The timer index comes back from its RAM address: 0x40 (64) gives (64 − 60) / 2 =
                // 2. Setting the index first calls SetCommand while the wait may still be 0, which
                // returns early. Setting the wait value next then rebuilds the code.
                timerSelectBox.SelectedIndex = (address - 60) / 2;
                // A stored count of 25 shows as 2.5.
                waitUpDown.Value = (wtime) * 0.1M;
			}
		}

		public string Hint
		{
			get
			{
				return hint;
			}
			set
			{
				hint = value;
			}
		}

		/// <summary>
		/// Does nothing until a timer is chosen and the wait is not zero, which leaves any earlier
		/// ProgramCode in place. The wait is stored as tenths, so 2.5 gives a count of 25, and the
		/// maximum of 600 gives 6000, which fits in 16 bits.
		/// </summary>
		private void SetCommand()
		{
			int timerAddress = 0;

            if (timerSelectBox.SelectedIndex == -1)
            {
                return;
            }
            if (waitUpDown.Value == 0.0M)
            {
                return;
            }

            // Timer addresses are 0x3C + 2 × index, so 0 gives 0x3C (60) and 3 gives 0x42 (66).
            // Any other index leaves timerAddress at 0 and nothing is built.
            switch (timerSelectBox.SelectedIndex)
            {
                case 0:
                    timerAddress = 0x3C;
                    break;
                case 1:
                    timerAddress = 0x3E;
                    break;
                case 2:
                    timerAddress = 0x40;
                    break;
                case 3:
                    timerAddress = 0x42;
                    break;
            }
            if (timerAddress == 0)
            {
                return;
            }            
            programCode.Clear();
            ByteList code = new ByteList();

            code.Bytes = Command.MoveComToRam(timerAddress, ByteConverter.Int16ToByteArray((int)(waitUpDown.Value * 10)));
            programCode.Add(code.CommaText);

            code.Bytes = Command.Sub(Command.DeviceTypes.COM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Dispose, 0, timerAddress, 0, 0, 2, ByteConverter.Int16ToByteArray(0x8000));
            programCode.Add(code.CommaText);

            code.Bytes = Command.CompareJump(0x7FFFFFFF, Command.CalcResultTypes.NotEquals);
            programCode.Add(code.CommaText);

			statusLabel.Text = programCode[0];
			// Produces a summary such as "<timer name> = 2.5".
			hint = string.Format("{0} = {1}", this.timerSelectBox.Text, this.waitUpDown.Value);
		}

		#endregion

		private void timerSelectBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetCommand();
		}

		private void waitUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			SetCommand();
		}

		private void WaitDialog_Load(object sender, System.EventArgs e)
		{
			this.Font = rcb4Settings.DisplayFont;
		}
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			isCancel = true;
		}

		/// <summary>
		/// When the setting is on, closing by any means other than the Cancel button, such as the
		/// title-bar close button, counts as OK.
		/// </summary>
		private void WaitDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if(rcb4Settings.UseExitButtonAsOkButton && !isCancel)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}			
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitDialog));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.timerSelectBox = new System.Windows.Forms.ComboBox();
			this.waitUpDown = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.waitUpDown)).BeginInit();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.timerSelectBox);
			this.groupBox1.Controls.Add(this.waitUpDown);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// timerSelectBox
			// 
			resources.ApplyResources(this.timerSelectBox, "timerSelectBox");
			this.timerSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.timerSelectBox.FormattingEnabled = true;
			this.timerSelectBox.Name = "timerSelectBox";
			this.timerSelectBox.SelectedIndexChanged += new System.EventHandler(this.timerSelectBox_SelectedIndexChanged);
			// 
			// waitUpDown
			// 
			resources.ApplyResources(this.waitUpDown, "waitUpDown");
			this.waitUpDown.DecimalPlaces = 1;
			this.waitUpDown.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.waitUpDown.Maximum = new decimal(new int[] {
			600,
			0,
			0,
			0});
			this.waitUpDown.Name = "waitUpDown";
			this.waitUpDown.ValueChanged += new System.EventHandler(this.waitUpDown_ValueChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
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
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// OKButton
			// 
			resources.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Name = "OKButton";
			this.OKButton.UseVisualStyleBackColor = true;
			// 
			// WaitDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WaitDialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WaitDialog_FormClosing);
			this.Load += new System.EventHandler(this.WaitDialog_Load);
			this.Shown += new System.EventHandler(this.WaitDialog_Shown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.waitUpDown)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
