/*
 * Lets the user tick analog input ports 0 to 10 and turns each ticked port into one command line
 * in ProgramCode. Load fills portList with the check boxes in port order, and Shown then reads the
 * incoming ProgramCode to set the ticks. Both the Shown handler and SetCommand rely on that list
 * being filled first. Ticking a box previews its command in the status bar. Closing by any route
 * except Cancel rebuilds ProgramCode and Hint from the ticks.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using Extensions;
using Extensions.Collections;
using Extensions.Converter;
using ByteConverter = Extensions.Converter.ByteConverter;

namespace LanraTro.Rcb4.Dialogs
{
	public class CalibrateADDialog : System.Windows.Forms.Form
	{
		public StringList ProgramCode
		{
			set { programCode = value; }
			get { return programCode; }
		}
		/// <summary>
		/// Holds the lines that Shown reads to restore the ticks, and SetCommand replaces them on
		/// close.
		/// </summary>
		private StringList programCode = new StringList();

		public Rcb4 Rcb4Settings
		{
			set { this.rcb4Settings = value; }
			get { return rcb4Settings; }
		}
		private Rcb4 rcb4Settings;

		public string Hint
		{
			get { return hint; }
			set { hint = value;}
		}
		string hint = string.Empty;
		/// <summary>
		/// Filled by Load so that the list index equals the port number; both Shown and SetCommand
		/// depend on this ordering.
		/// </summary>
		private ArrayList portList = new ArrayList();
		/// <summary>
		/// Set only by the Cancel button and read in FormClosing to skip rebuilding the result.
		/// </summary>
		private bool isCancel;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox adPort0;
		private System.Windows.Forms.CheckBox adPort10;
		private System.Windows.Forms.CheckBox adPort9;
		private System.Windows.Forms.CheckBox adPort8;
		private System.Windows.Forms.CheckBox adPort7;
		private System.Windows.Forms.CheckBox adPort6;
		private System.Windows.Forms.CheckBox adPort5;
		private System.Windows.Forms.CheckBox adPort4;
		private System.Windows.Forms.CheckBox adPort3;
		private System.Windows.Forms.CheckBox adPort2;
		private System.Windows.Forms.CheckBox adPort1;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		public CalibrateADDialog()
		{
			InitializeComponent();
		}

		private void CalibrateADDialog_Shown(object sender, System.EventArgs e)
		{
			ByteList bl = new ByteList();
			// Unticks every box first, so only ports found in ProgramCode end up ticked.
			for (int i = 0; i < portList.Count; i++)
			{
				((CheckBox)portList[i]).Checked = false;
			}

			foreach (string commaString in programCode)
			{
				bl.CommaText = commaString;
				// Lines that don't hold exactly 10 bytes are skipped, because bytes 6 and 7 are
				// read as the value SetCommand passes as sc.
				if (bl.Count != 10)
					continue;
				int sc = ByteConverter.ByteArrayToInt(new byte[2] { bl[6], bl[7] });
				// Each value matches 34 + 2 × port from SetCommand, so port 0 is 0x22 and port 10
				// is 0x36. Unmatched values tick nothing.
				if (sc == 0x22)
					adPort0.Checked = true;
				if (sc == 0x24)
					adPort1.Checked = true;
				if (sc == 0x26)
					adPort2.Checked = true;
				if (sc == 0x28)
					adPort3.Checked = true;
				if (sc == 0x2a)
					adPort4.Checked = true;
				if (sc == 0x2c)
					adPort5.Checked = true;
				if (sc == 0x2e)
					adPort6.Checked = true;
				if (sc == 0x30)
					adPort7.Checked = true;
				if (sc == 0x32)
					adPort8.Checked = true;
				if (sc == 0x34)
					adPort9.Checked = true;
				if (sc == 0x36)
					adPort10.Checked = true;
			}
		}

		private void CalibrateADDialog_Load(object sender, System.EventArgs e)
		{
			this.Font = rcb4Settings.DisplayFont;
			portList.Clear();
			portList.Add(adPort0);
			portList.Add(adPort1);
			portList.Add(adPort2);
			portList.Add(adPort3);
			portList.Add(adPort4);
			portList.Add(adPort5);
			portList.Add(adPort6);
			portList.Add(adPort7);
			portList.Add(adPort8);
			portList.Add(adPort9);
			portList.Add(adPort10);
		}

		private void SetCommand()
		{
			// ProgramCode is emptied even when nothing is ticked, so the result is then an empty
			// list.
			programCode.Clear();
			ByteList command = new ByteList();
			List<int> selectedPorts = new List<int>();
			for (int i = 0; i < portList.Count; i++)
			{
				if (((CheckBox)portList[i]).Checked)
				{
					selectedPorts.Add(i);

					// For example, port 3 gives device 18 and sc 40 (0x28), the value Shown maps
					// back to adPort3.
					int device = 12 + i * 2;
					int sc = 34 + i * 2;	// IN0 : 0x22

					// IN0-S0 = IN0-AD
					command.Bytes = Command.Add(
						Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst,
						sc, device
						);
					programCode.Add(command.CommaText);
				}
			}
			// Hint is only rewritten when at least one port is ticked, so it keeps its previous
			// value otherwise.
			if (selectedPorts.Count != 0)
			{
				string text = "Calibrate ports: ";
				foreach (int p in selectedPorts)
				{
					text += p.ToString() + " ";
				}
				hint = text.Trim();
			}
		}

		private void CalibrateADDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// This runs on every close except Cancel, so ProgramCode reflects the ticks at closing
			// unless Cancel was clicked.
			if (!isCancel)
				SetCommand();
			// With this setting, a close that isn't a Cancel, such as the title-bar button, also
			// reports OK.
			if (rcb4Settings.UseExitButtonAsOkButton && !isCancel)
			{
				DialogResult = DialogResult.OK;
			}
		}

		private void adPort_CheckedChanged(object sender, System.EventArgs e)
		{
			CheckBox cb = sender as CheckBox;
			// Only a newly ticked box updates the status bar, and unticking leaves the last
			// preview shown.
			if (cb.Checked)
			{
				int port = 0;
				try
				{
					// If the box text isn't a number, port stays 0 and the preview is built for
					// port 0.
					port = int.Parse(cb.Text);
				}
				catch { }
				int device = 12 + port * 2;
				int sc = 34 + port * 2;	// IN0 : 0x22

				// IN0-S0 = IN0-AD
				ByteList command = new ByteList();
				command.Bytes = Command.Add(
					Command.DeviceTypes.RAM, Command.DeviceTypes.RAM, Command.SubstitutionTypes.Subst,
					sc, device
					);
				statusLabel.Text = command.CommaText;
			}
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			isCancel = true;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, not during finalization.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalibrateADDialog));
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.adPort0 = new System.Windows.Forms.CheckBox();
			this.adPort10 = new System.Windows.Forms.CheckBox();
			this.adPort9 = new System.Windows.Forms.CheckBox();
			this.adPort8 = new System.Windows.Forms.CheckBox();
			this.adPort7 = new System.Windows.Forms.CheckBox();
			this.adPort6 = new System.Windows.Forms.CheckBox();
			this.adPort5 = new System.Windows.Forms.CheckBox();
			this.adPort4 = new System.Windows.Forms.CheckBox();
			this.adPort3 = new System.Windows.Forms.CheckBox();
			this.adPort2 = new System.Windows.Forms.CheckBox();
			this.adPort1 = new System.Windows.Forms.CheckBox();
			this.statusStrip.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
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
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.adPort0);
			this.groupBox1.Controls.Add(this.adPort10);
			this.groupBox1.Controls.Add(this.adPort9);
			this.groupBox1.Controls.Add(this.adPort8);
			this.groupBox1.Controls.Add(this.adPort7);
			this.groupBox1.Controls.Add(this.adPort6);
			this.groupBox1.Controls.Add(this.adPort5);
			this.groupBox1.Controls.Add(this.adPort4);
			this.groupBox1.Controls.Add(this.adPort3);
			this.groupBox1.Controls.Add(this.adPort2);
			this.groupBox1.Controls.Add(this.adPort1);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// adPort0
			// 
			resources.ApplyResources(this.adPort0, "adPort0");
			this.adPort0.Name = "adPort0";
			this.adPort0.UseVisualStyleBackColor = true;
			this.adPort0.CheckedChanged += new System.EventHandler(this.adPort_CheckedChanged);
			// 
			// adPort10
			// 
			resources.ApplyResources(this.adPort10, "adPort10");
			this.adPort10.Name = "adPort10";
			this.adPort10.UseVisualStyleBackColor = true;
			this.adPort10.CheckedChanged += new System.EventHandler(this.adPort_CheckedChanged);
			// 
			// adPort9
			// 
			resources.ApplyResources(this.adPort9, "adPort9");
			this.adPort9.Name = "adPort9";
			this.adPort9.UseVisualStyleBackColor = true;
			this.adPort9.CheckedChanged += new System.EventHandler(this.adPort_CheckedChanged);
			// 
			// adPort8
			// 
			resources.ApplyResources(this.adPort8, "adPort8");
			this.adPort8.Name = "adPort8";
			this.adPort8.UseVisualStyleBackColor = true;
			this.adPort8.CheckedChanged += new System.EventHandler(this.adPort_CheckedChanged);
			// 
			// adPort7
			// 
			resources.ApplyResources(this.adPort7, "adPort7");
			this.adPort7.Name = "adPort7";
			this.adPort7.UseVisualStyleBackColor = true;
			this.adPort7.CheckedChanged += new System.EventHandler(this.adPort_CheckedChanged);
			// 
			// adPort6
			// 
			resources.ApplyResources(this.adPort6, "adPort6");
			this.adPort6.Name = "adPort6";
			this.adPort6.UseVisualStyleBackColor = true;
			this.adPort6.CheckedChanged += new System.EventHandler(this.adPort_CheckedChanged);
			// 
			// adPort5
			// 
			resources.ApplyResources(this.adPort5, "adPort5");
			this.adPort5.Name = "adPort5";
			this.adPort5.UseVisualStyleBackColor = true;
			this.adPort5.CheckedChanged += new System.EventHandler(this.adPort_CheckedChanged);
			// 
			// adPort4
			// 
			resources.ApplyResources(this.adPort4, "adPort4");
			this.adPort4.Name = "adPort4";
			this.adPort4.UseVisualStyleBackColor = true;
			this.adPort4.CheckedChanged += new System.EventHandler(this.adPort_CheckedChanged);
			// 
			// adPort3
			// 
			resources.ApplyResources(this.adPort3, "adPort3");
			this.adPort3.Name = "adPort3";
			this.adPort3.UseVisualStyleBackColor = true;
			this.adPort3.CheckedChanged += new System.EventHandler(this.adPort_CheckedChanged);
			// 
			// adPort2
			// 
			resources.ApplyResources(this.adPort2, "adPort2");
			this.adPort2.Name = "adPort2";
			this.adPort2.UseVisualStyleBackColor = true;
			this.adPort2.CheckedChanged += new System.EventHandler(this.adPort_CheckedChanged);
			// 
			// adPort1
			// 
			resources.ApplyResources(this.adPort1, "adPort1");
			this.adPort1.BackColor = System.Drawing.SystemColors.Control;
			this.adPort1.Name = "adPort1";
			this.adPort1.UseVisualStyleBackColor = false;
			this.adPort1.CheckedChanged += new System.EventHandler(this.adPort_CheckedChanged);
			// 
			// CalibrateADDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.statusStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CalibrateADDialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalibrateADDialog_FormClosing);
			this.Load += new System.EventHandler(this.CalibrateADDialog_Load);
			this.Shown += new System.EventHandler(this.CalibrateADDialog_Shown);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
