namespace LanraTro.Rcb4.Dialogs
{
	partial class GetValueDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetValueDialog));
			this.userDataSelectBox = new System.Windows.Forms.ComboBox();
			this.adrSelectBox = new System.Windows.Forms.ComboBox();
			this.buttonRadioButton = new System.Windows.Forms.RadioButton();
			this.adrRadioButton = new System.Windows.Forms.RadioButton();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.servoSelectBox = new System.Windows.Forms.ComboBox();
			this.userDataRadioButton = new System.Windows.Forms.RadioButton();
			this.trimRadioButton = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.currentPosRadioButton = new System.Windows.Forms.RadioButton();
			this.currentPosSelectBox = new System.Windows.Forms.ComboBox();
			this.pa4RadioButton = new System.Windows.Forms.RadioButton();
			this.pa3RadioButton = new System.Windows.Forms.RadioButton();
			this.pa2RadioButton = new System.Windows.Forms.RadioButton();
			this.pa1RadioButton = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.adcSelectBox = new System.Windows.Forms.ComboBox();
			this.adcRadioButton = new System.Windows.Forms.RadioButton();
			this.trimSelectBox = new System.Windows.Forms.ComboBox();
			this.posRadioButton = new System.Windows.Forms.RadioButton();
			this.counterSelectBox = new System.Windows.Forms.ComboBox();
			this.counterRadioButton = new System.Windows.Forms.RadioButton();
			this.CanselButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.outputComRadioButton = new System.Windows.Forms.RadioButton();
			this.outputCounterSelectBox = new System.Windows.Forms.ComboBox();
			this.outputCounterRadioButton = new System.Windows.Forms.RadioButton();
			this.outputUserDataSelectBox = new System.Windows.Forms.ComboBox();
			this.outputUserDataRadioButton = new System.Windows.Forms.RadioButton();
			this.statusStrip.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			//
			// userDataSelectBox
			//
			resources.ApplyResources(this.userDataSelectBox, "userDataSelectBox");
			this.userDataSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.userDataSelectBox.FormattingEnabled = true;
			this.userDataSelectBox.Items.AddRange(new object[] {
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
			this.userDataSelectBox.Name = "userDataSelectBox";
			this.userDataSelectBox.SelectedIndexChanged += new System.EventHandler(this.userDataSelectBox_SelectedIndexChanged);
			//
			// adrSelectBox
			//
			resources.ApplyResources(this.adrSelectBox, "adrSelectBox");
			this.adrSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.adrSelectBox.FormattingEnabled = true;
			this.adrSelectBox.Name = "adrSelectBox";
			this.adrSelectBox.SelectedIndexChanged += new System.EventHandler(this.adrSelectBox_SelectedIndexChanged);
			//
			// buttonRadioButton
			//
			resources.ApplyResources(this.buttonRadioButton, "buttonRadioButton");
			this.buttonRadioButton.Name = "buttonRadioButton";
			this.buttonRadioButton.TabStop = true;
			this.buttonRadioButton.Tag = "2";
			this.buttonRadioButton.UseVisualStyleBackColor = true;
			this.buttonRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			//
			// adrRadioButton
			//
			resources.ApplyResources(this.adrRadioButton, "adrRadioButton");
			this.adrRadioButton.Name = "adrRadioButton";
			this.adrRadioButton.TabStop = true;
			this.adrRadioButton.Tag = "2";
			this.adrRadioButton.UseVisualStyleBackColor = true;
			this.adrRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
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
			// servoSelectBox
			//
			resources.ApplyResources(this.servoSelectBox, "servoSelectBox");
			this.servoSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.servoSelectBox.FormattingEnabled = true;
			this.servoSelectBox.Name = "servoSelectBox";
			this.servoSelectBox.SelectedIndexChanged += new System.EventHandler(this.servoSelectBox_SelectedIndexChanged);
			//
			// userDataRadioButton
			//
			resources.ApplyResources(this.userDataRadioButton, "userDataRadioButton");
			this.userDataRadioButton.Name = "userDataRadioButton";
			this.userDataRadioButton.TabStop = true;
			this.userDataRadioButton.Tag = "2";
			this.userDataRadioButton.UseVisualStyleBackColor = true;
			this.userDataRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			//
			// trimRadioButton
			//
			resources.ApplyResources(this.trimRadioButton, "trimRadioButton");
			this.trimRadioButton.Name = "trimRadioButton";
			this.trimRadioButton.TabStop = true;
			this.trimRadioButton.Tag = "2";
			this.trimRadioButton.UseVisualStyleBackColor = true;
			this.trimRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			//
			// groupBox1
			//
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.currentPosRadioButton);
			this.groupBox1.Controls.Add(this.currentPosSelectBox);
			this.groupBox1.Controls.Add(this.pa4RadioButton);
			this.groupBox1.Controls.Add(this.pa3RadioButton);
			this.groupBox1.Controls.Add(this.pa2RadioButton);
			this.groupBox1.Controls.Add(this.pa1RadioButton);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.adcSelectBox);
			this.groupBox1.Controls.Add(this.adcRadioButton);
			this.groupBox1.Controls.Add(this.trimSelectBox);
			this.groupBox1.Controls.Add(this.posRadioButton);
			this.groupBox1.Controls.Add(this.counterSelectBox);
			this.groupBox1.Controls.Add(this.counterRadioButton);
			this.groupBox1.Controls.Add(this.userDataSelectBox);
			this.groupBox1.Controls.Add(this.adrSelectBox);
			this.groupBox1.Controls.Add(this.servoSelectBox);
			this.groupBox1.Controls.Add(this.userDataRadioButton);
			this.groupBox1.Controls.Add(this.buttonRadioButton);
			this.groupBox1.Controls.Add(this.adrRadioButton);
			this.groupBox1.Controls.Add(this.trimRadioButton);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			//
			// currentPosRadioButton
			//
			resources.ApplyResources(this.currentPosRadioButton, "currentPosRadioButton");
			this.currentPosRadioButton.Name = "currentPosRadioButton";
			this.currentPosRadioButton.TabStop = true;
			this.currentPosRadioButton.Tag = "2";
			this.currentPosRadioButton.UseVisualStyleBackColor = true;
			this.currentPosRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			//
			// currentPosSelectBox
			//
			resources.ApplyResources(this.currentPosSelectBox, "currentPosSelectBox");
			this.currentPosSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.currentPosSelectBox.FormattingEnabled = true;
			this.currentPosSelectBox.Name = "currentPosSelectBox";
			this.currentPosSelectBox.SelectedIndexChanged += new System.EventHandler(this.currentPosSelectBox_SelectedIndexChanged);
			//
			// pa4RadioButton
			//
			resources.ApplyResources(this.pa4RadioButton, "pa4RadioButton");
			this.pa4RadioButton.Name = "pa4RadioButton";
			this.pa4RadioButton.TabStop = true;
			this.pa4RadioButton.Tag = "1";
			this.pa4RadioButton.UseVisualStyleBackColor = true;
			this.pa4RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			//
			// pa3RadioButton
			//
			resources.ApplyResources(this.pa3RadioButton, "pa3RadioButton");
			this.pa3RadioButton.Name = "pa3RadioButton";
			this.pa3RadioButton.TabStop = true;
			this.pa3RadioButton.Tag = "1";
			this.pa3RadioButton.UseVisualStyleBackColor = true;
			this.pa3RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			//
			// pa2RadioButton
			//
			resources.ApplyResources(this.pa2RadioButton, "pa2RadioButton");
			this.pa2RadioButton.Name = "pa2RadioButton";
			this.pa2RadioButton.TabStop = true;
			this.pa2RadioButton.Tag = "1";
			this.pa2RadioButton.UseVisualStyleBackColor = true;
			this.pa2RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			//
			// pa1RadioButton
			//
			resources.ApplyResources(this.pa1RadioButton, "pa1RadioButton");
			this.pa1RadioButton.Name = "pa1RadioButton";
			this.pa1RadioButton.TabStop = true;
			this.pa1RadioButton.Tag = "1";
			this.pa1RadioButton.UseVisualStyleBackColor = true;
			this.pa1RadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			//
			// label1
			//
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			//
			// adcSelectBox
			//
			resources.ApplyResources(this.adcSelectBox, "adcSelectBox");
			this.adcSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.adcSelectBox.FormattingEnabled = true;
			this.adcSelectBox.Name = "adcSelectBox";
			this.adcSelectBox.SelectedIndexChanged += new System.EventHandler(this.adcSelectBox_SelectedIndexChanged);
			//
			// adcRadioButton
			//
			resources.ApplyResources(this.adcRadioButton, "adcRadioButton");
			this.adcRadioButton.Name = "adcRadioButton";
			this.adcRadioButton.TabStop = true;
			this.adcRadioButton.Tag = "2";
			this.adcRadioButton.UseVisualStyleBackColor = true;
			this.adcRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			//
			// trimSelectBox
			//
			resources.ApplyResources(this.trimSelectBox, "trimSelectBox");
			this.trimSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.trimSelectBox.FormattingEnabled = true;
			this.trimSelectBox.Name = "trimSelectBox";
			this.trimSelectBox.SelectedIndexChanged += new System.EventHandler(this.trimSelectBox_SelectedIndexChanged);
			//
			// posRadioButton
			//
			resources.ApplyResources(this.posRadioButton, "posRadioButton");
			this.posRadioButton.Name = "posRadioButton";
			this.posRadioButton.TabStop = true;
			this.posRadioButton.Tag = "2";
			this.posRadioButton.UseVisualStyleBackColor = true;
			this.posRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			//
			// counterSelectBox
			//
			resources.ApplyResources(this.counterSelectBox, "counterSelectBox");
			this.counterSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.counterSelectBox.FormattingEnabled = true;
			this.counterSelectBox.Items.AddRange(new object[] {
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
			this.counterSelectBox.Name = "counterSelectBox";
			this.counterSelectBox.SelectedIndexChanged += new System.EventHandler(this.counterSelectBox_SelectedIndexChanged);
			//
			// counterRadioButton
			//
			resources.ApplyResources(this.counterRadioButton, "counterRadioButton");
			this.counterRadioButton.Name = "counterRadioButton";
			this.counterRadioButton.TabStop = true;
			this.counterRadioButton.Tag = "1";
			this.counterRadioButton.UseVisualStyleBackColor = true;
			this.counterRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			//
			// CanselButton
			//
			resources.ApplyResources(this.CanselButton, "CanselButton");
			this.CanselButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CanselButton.Name = "CanselButton";
			this.CanselButton.UseVisualStyleBackColor = true;
			this.CanselButton.Click += new System.EventHandler(this.CanselButton_Click);
			//
			// OKButton
			//
			resources.ApplyResources(this.OKButton, "OKButton");
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.Name = "OKButton";
			this.OKButton.UseVisualStyleBackColor = true;
			//
			// groupBox2
			//
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.outputComRadioButton);
			this.groupBox2.Controls.Add(this.outputCounterSelectBox);
			this.groupBox2.Controls.Add(this.outputCounterRadioButton);
			this.groupBox2.Controls.Add(this.outputUserDataSelectBox);
			this.groupBox2.Controls.Add(this.outputUserDataRadioButton);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			//
			// outputComRadioButton
			//
			resources.ApplyResources(this.outputComRadioButton, "outputComRadioButton");
			this.outputComRadioButton.Name = "outputComRadioButton";
			this.outputComRadioButton.Tag = "0";
			this.outputComRadioButton.UseVisualStyleBackColor = true;
			this.outputComRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			//
			// outputCounterSelectBox
			//
			resources.ApplyResources(this.outputCounterSelectBox, "outputCounterSelectBox");
			this.outputCounterSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.outputCounterSelectBox.FormattingEnabled = true;
			this.outputCounterSelectBox.Items.AddRange(new object[] {
			resources.GetString("outputCounterSelectBox.Items"),
			resources.GetString("outputCounterSelectBox.Items1"),
			resources.GetString("outputCounterSelectBox.Items2"),
			resources.GetString("outputCounterSelectBox.Items3"),
			resources.GetString("outputCounterSelectBox.Items4"),
			resources.GetString("outputCounterSelectBox.Items5"),
			resources.GetString("outputCounterSelectBox.Items6"),
			resources.GetString("outputCounterSelectBox.Items7"),
			resources.GetString("outputCounterSelectBox.Items8"),
			resources.GetString("outputCounterSelectBox.Items9")});
			this.outputCounterSelectBox.Name = "outputCounterSelectBox";
			this.outputCounterSelectBox.SelectedIndexChanged += new System.EventHandler(this.outputCounterSelectBox_SelectedIndexChanged);
			//
			// outputCounterRadioButton
			//
			resources.ApplyResources(this.outputCounterRadioButton, "outputCounterRadioButton");
			this.outputCounterRadioButton.Name = "outputCounterRadioButton";
			this.outputCounterRadioButton.Tag = "1";
			this.outputCounterRadioButton.UseVisualStyleBackColor = true;
			this.outputCounterRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			//
			// outputUserDataSelectBox
			//
			resources.ApplyResources(this.outputUserDataSelectBox, "outputUserDataSelectBox");
			this.outputUserDataSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.outputUserDataSelectBox.FormattingEnabled = true;
			this.outputUserDataSelectBox.Items.AddRange(new object[] {
			resources.GetString("outputUserDataSelectBox.Items"),
			resources.GetString("outputUserDataSelectBox.Items1"),
			resources.GetString("outputUserDataSelectBox.Items2"),
			resources.GetString("outputUserDataSelectBox.Items3"),
			resources.GetString("outputUserDataSelectBox.Items4"),
			resources.GetString("outputUserDataSelectBox.Items5"),
			resources.GetString("outputUserDataSelectBox.Items6"),
			resources.GetString("outputUserDataSelectBox.Items7"),
			resources.GetString("outputUserDataSelectBox.Items8"),
			resources.GetString("outputUserDataSelectBox.Items9"),
			resources.GetString("outputUserDataSelectBox.Items10"),
			resources.GetString("outputUserDataSelectBox.Items11"),
			resources.GetString("outputUserDataSelectBox.Items12"),
			resources.GetString("outputUserDataSelectBox.Items13"),
			resources.GetString("outputUserDataSelectBox.Items14"),
			resources.GetString("outputUserDataSelectBox.Items15"),
			resources.GetString("outputUserDataSelectBox.Items16"),
			resources.GetString("outputUserDataSelectBox.Items17"),
			resources.GetString("outputUserDataSelectBox.Items18"),
			resources.GetString("outputUserDataSelectBox.Items19")});
			this.outputUserDataSelectBox.Name = "outputUserDataSelectBox";
			this.outputUserDataSelectBox.SelectedIndexChanged += new System.EventHandler(this.outputUserDataSelectBox_SelectedIndexChanged);
			//
			// outputUserDataRadioButton
			//
			resources.ApplyResources(this.outputUserDataRadioButton, "outputUserDataRadioButton");
			this.outputUserDataRadioButton.Name = "outputUserDataRadioButton";
			this.outputUserDataRadioButton.Tag = "2";
			this.outputUserDataRadioButton.UseVisualStyleBackColor = true;
			this.outputUserDataRadioButton.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
			//
			// GetValueDialog
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.CanselButton);
			this.Controls.Add(this.OKButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GetValueDialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GetValueDialog_FormClosing);
			this.Load += new System.EventHandler(this.GetValueDialog_Load);
			this.Shown += new System.EventHandler(this.GetValue_Shown);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ComboBox userDataSelectBox;
		private System.Windows.Forms.ComboBox adrSelectBox;
		private System.Windows.Forms.RadioButton buttonRadioButton;
		private System.Windows.Forms.RadioButton adrRadioButton;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.ComboBox servoSelectBox;
		private System.Windows.Forms.RadioButton userDataRadioButton;
		private System.Windows.Forms.RadioButton trimRadioButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button CanselButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.ComboBox counterSelectBox;
		private System.Windows.Forms.RadioButton counterRadioButton;
		private System.Windows.Forms.ComboBox adcSelectBox;
		private System.Windows.Forms.RadioButton adcRadioButton;
		private System.Windows.Forms.ComboBox trimSelectBox;
		private System.Windows.Forms.RadioButton posRadioButton;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox outputUserDataSelectBox;
		private System.Windows.Forms.RadioButton outputUserDataRadioButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton pa4RadioButton;
		private System.Windows.Forms.RadioButton pa3RadioButton;
		private System.Windows.Forms.RadioButton pa2RadioButton;
		private System.Windows.Forms.RadioButton pa1RadioButton;
		private System.Windows.Forms.RadioButton outputComRadioButton;
		private System.Windows.Forms.ComboBox outputCounterSelectBox;
		private System.Windows.Forms.RadioButton outputCounterRadioButton;
		private System.Windows.Forms.RadioButton currentPosRadioButton;
		private System.Windows.Forms.ComboBox currentPosSelectBox;
	}
}
