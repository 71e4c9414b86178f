namespace LanraTro.Rcb4.Dialogs {
    partial class CalcDialog {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalcDialog));
            this.CanselButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.paSelectBox = new System.Windows.Forms.ComboBox();
            this.paRadioButton = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.resultTextBox = new System.Windows.Forms.TextBox();
            this.writeButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.userParamUpDown = new System.Windows.Forms.NumericUpDown();
            this.counterUpDown = new System.Windows.Forms.NumericUpDown();
            this.paUpDown = new System.Windows.Forms.NumericUpDown();
            this.mix2UpDown = new System.Windows.Forms.NumericUpDown();
            this.trimUpDown = new System.Windows.Forms.NumericUpDown();
            this.posUpDown = new System.Windows.Forms.NumericUpDown();
            this.adrUpDown = new System.Windows.Forms.NumericUpDown();
            this.mix1UpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.operatorSelectBox = new System.Windows.Forms.ComboBox();
            this.mix2SelectBox = new System.Windows.Forms.ComboBox();
            this.mix2RadioButton = new System.Windows.Forms.RadioButton();
            this.mix1SelectBox = new System.Windows.Forms.ComboBox();
            this.mix1RadioButton = new System.Windows.Forms.RadioButton();
            this.posRadioButton = new System.Windows.Forms.RadioButton();
            this.posSelectBox = new System.Windows.Forms.ComboBox();
            this.trimSelectBox = new System.Windows.Forms.ComboBox();
            this.counterSelectBox = new System.Windows.Forms.ComboBox();
            this.counterRadioButton = new System.Windows.Forms.RadioButton();
            this.userParamSelectBox = new System.Windows.Forms.ComboBox();
            this.adrSelectBox = new System.Windows.Forms.ComboBox();
            this.userParamRadioButton = new System.Windows.Forms.RadioButton();
            this.adrRadioButton = new System.Windows.Forms.RadioButton();
            this.trimRadioButton = new System.Windows.Forms.RadioButton();
            this.statusStrip.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userParamUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mix2UpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trimUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.posUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adrUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mix1UpDown)).BeginInit();
            this.SuspendLayout();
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
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.paSelectBox);
            this.groupBox1.Controls.Add(this.paRadioButton);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.resultTextBox);
            this.groupBox1.Controls.Add(this.writeButton);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.userParamUpDown);
            this.groupBox1.Controls.Add(this.counterUpDown);
            this.groupBox1.Controls.Add(this.paUpDown);
            this.groupBox1.Controls.Add(this.mix2UpDown);
            this.groupBox1.Controls.Add(this.trimUpDown);
            this.groupBox1.Controls.Add(this.posUpDown);
            this.groupBox1.Controls.Add(this.adrUpDown);
            this.groupBox1.Controls.Add(this.mix1UpDown);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.operatorSelectBox);
            this.groupBox1.Controls.Add(this.mix2SelectBox);
            this.groupBox1.Controls.Add(this.mix2RadioButton);
            this.groupBox1.Controls.Add(this.mix1SelectBox);
            this.groupBox1.Controls.Add(this.mix1RadioButton);
            this.groupBox1.Controls.Add(this.posRadioButton);
            this.groupBox1.Controls.Add(this.posSelectBox);
            this.groupBox1.Controls.Add(this.trimSelectBox);
            this.groupBox1.Controls.Add(this.counterSelectBox);
            this.groupBox1.Controls.Add(this.counterRadioButton);
            this.groupBox1.Controls.Add(this.userParamSelectBox);
            this.groupBox1.Controls.Add(this.adrSelectBox);
            this.groupBox1.Controls.Add(this.userParamRadioButton);
            this.groupBox1.Controls.Add(this.adrRadioButton);
            this.groupBox1.Controls.Add(this.trimRadioButton);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // paSelectBox
            // 
            resources.ApplyResources(this.paSelectBox, "paSelectBox");
            this.paSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paSelectBox.FormattingEnabled = true;
            this.paSelectBox.Items.AddRange(new object[] {
            resources.GetString("paSelectBox.Items"),
            resources.GetString("paSelectBox.Items1"),
            resources.GetString("paSelectBox.Items2"),
            resources.GetString("paSelectBox.Items3")});
            this.paSelectBox.Name = "paSelectBox";
            // 
            // paRadioButton
            // 
            resources.ApplyResources(this.paRadioButton, "paRadioButton");
            this.paRadioButton.Name = "paRadioButton";
            this.paRadioButton.TabStop = true;
            this.paRadioButton.Tag = "1";
            this.paRadioButton.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // resultTextBox
            // 
            resources.ApplyResources(this.resultTextBox, "resultTextBox");
            this.resultTextBox.Name = "resultTextBox";
            // 
            // writeButton
            // 
            resources.ApplyResources(this.writeButton, "writeButton");
            this.writeButton.Name = "writeButton";
            this.writeButton.UseVisualStyleBackColor = true;
            this.writeButton.Click += new System.EventHandler(this.writeButton_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Name = "label5";
            // 
            // userParamUpDown
            // 
            resources.ApplyResources(this.userParamUpDown, "userParamUpDown");
            this.userParamUpDown.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.userParamUpDown.Minimum = new decimal(new int[] {
            32768,
            0,
            0,
            -2147483648});
            this.userParamUpDown.Name = "userParamUpDown";
            this.userParamUpDown.ValueChanged += new System.EventHandler(this.userParamUpDown_ValueChanged);
            // 
            // counterUpDown
            // 
            resources.ApplyResources(this.counterUpDown, "counterUpDown");
            this.counterUpDown.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.counterUpDown.Minimum = new decimal(new int[] {
            128,
            0,
            0,
            -2147483648});
            this.counterUpDown.Name = "counterUpDown";
            this.counterUpDown.ValueChanged += new System.EventHandler(this.counterUpDown_ValueChanged);
            // 
            // paUpDown
            // 
            resources.ApplyResources(this.paUpDown, "paUpDown");
            this.paUpDown.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.paUpDown.Name = "paUpDown";
            this.paUpDown.ValueChanged += new System.EventHandler(this.paUpDown_ValueChanged);
            // 
            // mix2UpDown
            // 
            resources.ApplyResources(this.mix2UpDown, "mix2UpDown");
            this.mix2UpDown.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.mix2UpDown.Minimum = new decimal(new int[] {
            128,
            0,
            0,
            -2147483648});
            this.mix2UpDown.Name = "mix2UpDown";
            this.mix2UpDown.ValueChanged += new System.EventHandler(this.mix2UpDown_ValueChanged);
            // 
            // trimUpDown
            // 
            resources.ApplyResources(this.trimUpDown, "trimUpDown");
            this.trimUpDown.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.trimUpDown.Minimum = new decimal(new int[] {
            8000,
            0,
            0,
            -2147483648});
            this.trimUpDown.Name = "trimUpDown";
            this.trimUpDown.ValueChanged += new System.EventHandler(this.trimUpDown_ValueChanged);
            // 
            // posUpDown
            // 
            resources.ApplyResources(this.posUpDown, "posUpDown");
            this.posUpDown.Maximum = new decimal(new int[] {
            8000,
            0,
            0,
            0});
            this.posUpDown.Minimum = new decimal(new int[] {
            8000,
            0,
            0,
            -2147483648});
            this.posUpDown.Name = "posUpDown";
            this.posUpDown.ValueChanged += new System.EventHandler(this.posUpDown_ValueChanged);
            // 
            // adrUpDown
            // 
            resources.ApplyResources(this.adrUpDown, "adrUpDown");
            this.adrUpDown.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.adrUpDown.Name = "adrUpDown";
            this.adrUpDown.ValueChanged += new System.EventHandler(this.adrUpDown_ValueChanged);
            // 
            // mix1UpDown
            // 
            resources.ApplyResources(this.mix1UpDown, "mix1UpDown");
            this.mix1UpDown.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.mix1UpDown.Minimum = new decimal(new int[] {
            128,
            0,
            0,
            -2147483648});
            this.mix1UpDown.Name = "mix1UpDown";
            this.mix1UpDown.ValueChanged += new System.EventHandler(this.mix1UpDown_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            // operatorSelectBox
            // 
            resources.ApplyResources(this.operatorSelectBox, "operatorSelectBox");
            this.operatorSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.operatorSelectBox.FormattingEnabled = true;
            this.operatorSelectBox.Items.AddRange(new object[] {
            resources.GetString("operatorSelectBox.Items"),
            resources.GetString("operatorSelectBox.Items1"),
            resources.GetString("operatorSelectBox.Items2"),
            resources.GetString("operatorSelectBox.Items3"),
            resources.GetString("operatorSelectBox.Items4")});
            this.operatorSelectBox.Name = "operatorSelectBox";
            this.operatorSelectBox.SelectedIndexChanged += new System.EventHandler(this.operatorSelectBox_SelectedIndexChanged);
            // 
            // mix2SelectBox
            // 
            resources.ApplyResources(this.mix2SelectBox, "mix2SelectBox");
            this.mix2SelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mix2SelectBox.FormattingEnabled = true;
            this.mix2SelectBox.Name = "mix2SelectBox";
            this.mix2SelectBox.SelectedIndexChanged += new System.EventHandler(this.mix2SelectBox_SelectedIndexChanged);
            // 
            // mix2RadioButton
            // 
            resources.ApplyResources(this.mix2RadioButton, "mix2RadioButton");
            this.mix2RadioButton.Name = "mix2RadioButton";
            this.mix2RadioButton.TabStop = true;
            this.mix2RadioButton.UseVisualStyleBackColor = true;
            this.mix2RadioButton.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // mix1SelectBox
            // 
            resources.ApplyResources(this.mix1SelectBox, "mix1SelectBox");
            this.mix1SelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mix1SelectBox.FormattingEnabled = true;
            this.mix1SelectBox.Name = "mix1SelectBox";
            this.mix1SelectBox.SelectedIndexChanged += new System.EventHandler(this.mix1SelectBox_SelectedIndexChanged);
            // 
            // mix1RadioButton
            // 
            resources.ApplyResources(this.mix1RadioButton, "mix1RadioButton");
            this.mix1RadioButton.Name = "mix1RadioButton";
            this.mix1RadioButton.TabStop = true;
            this.mix1RadioButton.UseVisualStyleBackColor = true;
            this.mix1RadioButton.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // posRadioButton
            // 
            resources.ApplyResources(this.posRadioButton, "posRadioButton");
            this.posRadioButton.Name = "posRadioButton";
            this.posRadioButton.TabStop = true;
            this.posRadioButton.UseVisualStyleBackColor = true;
            this.posRadioButton.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // posSelectBox
            // 
            resources.ApplyResources(this.posSelectBox, "posSelectBox");
            this.posSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.posSelectBox.FormattingEnabled = true;
            this.posSelectBox.Name = "posSelectBox";
            this.posSelectBox.SelectedIndexChanged += new System.EventHandler(this.posSelectBox_SelectedIndexChanged);
            // 
            // trimSelectBox
            // 
            resources.ApplyResources(this.trimSelectBox, "trimSelectBox");
            this.trimSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.trimSelectBox.FormattingEnabled = true;
            this.trimSelectBox.Name = "trimSelectBox";
            this.trimSelectBox.SelectedIndexChanged += new System.EventHandler(this.trimSelectBox_SelectedIndexChanged);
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
            this.counterRadioButton.UseVisualStyleBackColor = true;
            this.counterRadioButton.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // userParamSelectBox
            // 
            resources.ApplyResources(this.userParamSelectBox, "userParamSelectBox");
            this.userParamSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.userParamSelectBox.FormattingEnabled = true;
            this.userParamSelectBox.Items.AddRange(new object[] {
            resources.GetString("userParamSelectBox.Items"),
            resources.GetString("userParamSelectBox.Items1"),
            resources.GetString("userParamSelectBox.Items2"),
            resources.GetString("userParamSelectBox.Items3"),
            resources.GetString("userParamSelectBox.Items4"),
            resources.GetString("userParamSelectBox.Items5"),
            resources.GetString("userParamSelectBox.Items6"),
            resources.GetString("userParamSelectBox.Items7"),
            resources.GetString("userParamSelectBox.Items8"),
            resources.GetString("userParamSelectBox.Items9"),
            resources.GetString("userParamSelectBox.Items10"),
            resources.GetString("userParamSelectBox.Items11"),
            resources.GetString("userParamSelectBox.Items12"),
            resources.GetString("userParamSelectBox.Items13"),
            resources.GetString("userParamSelectBox.Items14"),
            resources.GetString("userParamSelectBox.Items15"),
            resources.GetString("userParamSelectBox.Items16"),
            resources.GetString("userParamSelectBox.Items17"),
            resources.GetString("userParamSelectBox.Items18"),
            resources.GetString("userParamSelectBox.Items19")});
            this.userParamSelectBox.Name = "userParamSelectBox";
            this.userParamSelectBox.SelectedIndexChanged += new System.EventHandler(this.userParamSelectBox_SelectedIndexChanged);
            // 
            // adrSelectBox
            // 
            resources.ApplyResources(this.adrSelectBox, "adrSelectBox");
            this.adrSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.adrSelectBox.FormattingEnabled = true;
            this.adrSelectBox.Name = "adrSelectBox";
            this.adrSelectBox.SelectedIndexChanged += new System.EventHandler(this.adrSelectBox_SelectedIndexChanged);
            // 
            // userParamRadioButton
            // 
            resources.ApplyResources(this.userParamRadioButton, "userParamRadioButton");
            this.userParamRadioButton.Name = "userParamRadioButton";
            this.userParamRadioButton.TabStop = true;
            this.userParamRadioButton.UseVisualStyleBackColor = true;
            this.userParamRadioButton.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // adrRadioButton
            // 
            resources.ApplyResources(this.adrRadioButton, "adrRadioButton");
            this.adrRadioButton.Name = "adrRadioButton";
            this.adrRadioButton.TabStop = true;
            this.adrRadioButton.UseVisualStyleBackColor = true;
            this.adrRadioButton.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // trimRadioButton
            // 
            resources.ApplyResources(this.trimRadioButton, "trimRadioButton");
            this.trimRadioButton.Name = "trimRadioButton";
            this.trimRadioButton.TabStop = true;
            this.trimRadioButton.UseVisualStyleBackColor = true;
            this.trimRadioButton.Click += new System.EventHandler(this.RadioButton_Click);
            // 
            // CalcDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CanselButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.statusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalcDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalcDialog_FormClosing);
            this.Load += new System.EventHandler(this.CalcDialog_Load);
            this.Shown += new System.EventHandler(this.CalcDialog_Shown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userParamUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mix2UpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trimUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.posUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adrUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mix1UpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button CanselButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton posRadioButton;
        private System.Windows.Forms.ComboBox posSelectBox;
        private System.Windows.Forms.ComboBox trimSelectBox;
        private System.Windows.Forms.ComboBox counterSelectBox;
        private System.Windows.Forms.RadioButton counterRadioButton;
        private System.Windows.Forms.ComboBox userParamSelectBox;
        private System.Windows.Forms.ComboBox adrSelectBox;
        private System.Windows.Forms.RadioButton userParamRadioButton;
        private System.Windows.Forms.RadioButton adrRadioButton;
        private System.Windows.Forms.RadioButton trimRadioButton;
        private System.Windows.Forms.ComboBox mix1SelectBox;
        private System.Windows.Forms.RadioButton mix1RadioButton;
        private System.Windows.Forms.ComboBox mix2SelectBox;
        private System.Windows.Forms.RadioButton mix2RadioButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox operatorSelectBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown adrUpDown;
        private System.Windows.Forms.NumericUpDown mix1UpDown;
        private System.Windows.Forms.NumericUpDown mix2UpDown;
        private System.Windows.Forms.NumericUpDown trimUpDown;
        private System.Windows.Forms.NumericUpDown posUpDown;
        private System.Windows.Forms.NumericUpDown userParamUpDown;
        private System.Windows.Forms.NumericUpDown counterUpDown;
        private System.Windows.Forms.NumericUpDown paUpDown;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button writeButton;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox resultTextBox;
        private System.Windows.Forms.ComboBox paSelectBox;
        private System.Windows.Forms.RadioButton paRadioButton;
    }
}
