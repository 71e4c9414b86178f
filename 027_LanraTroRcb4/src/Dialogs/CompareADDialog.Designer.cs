namespace LanraTro.Rcb4.Dialogs
{
    partial class CompareADDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompareADDialog));
            this.cancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.truthLabel = new System.Windows.Forms.Label();
            this.adRecButton = new System.Windows.Forms.Button();
            this.refLabel = new System.Windows.Forms.Label();
            this.truthTextBox = new System.Windows.Forms.TextBox();
            this.mixValueLabel = new System.Windows.Forms.Label();
            this.adValuetextBox = new System.Windows.Forms.TextBox();
            this.syncCheckBox = new System.Windows.Forms.CheckBox();
            this.destLabel = new System.Windows.Forms.Label();
            this.compSelectBox = new System.Windows.Forms.ComboBox();
            this.refValueUpDown = new System.Windows.Forms.NumericUpDown();
            this.compLabel = new System.Windows.Forms.Label();
            this.counterlabel = new System.Windows.Forms.Label();
            this.adPortSelectBox = new System.Windows.Forms.ComboBox();
            this.selectDestBox = new Flowchart.SelectDestBox();
            this.syncTimer = new System.Windows.Forms.Timer(this.components);
            this.statusStrip.SuspendLayout();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refValueUpDown)).BeginInit();
            this.SuspendLayout();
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
            // groupBox
            // 
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.Controls.Add(this.truthLabel);
            this.groupBox.Controls.Add(this.adRecButton);
            this.groupBox.Controls.Add(this.refLabel);
            this.groupBox.Controls.Add(this.truthTextBox);
            this.groupBox.Controls.Add(this.mixValueLabel);
            this.groupBox.Controls.Add(this.adValuetextBox);
            this.groupBox.Controls.Add(this.syncCheckBox);
            this.groupBox.Controls.Add(this.destLabel);
            this.groupBox.Controls.Add(this.compSelectBox);
            this.groupBox.Controls.Add(this.refValueUpDown);
            this.groupBox.Controls.Add(this.compLabel);
            this.groupBox.Controls.Add(this.counterlabel);
            this.groupBox.Controls.Add(this.adPortSelectBox);
            this.groupBox.Controls.Add(this.selectDestBox);
            this.groupBox.Name = "groupBox";
            this.groupBox.TabStop = false;
            // 
            // truthLabel
            // 
            resources.ApplyResources(this.truthLabel, "truthLabel");
            this.truthLabel.Name = "truthLabel";
            // 
            // adRecButton
            // 
            resources.ApplyResources(this.adRecButton, "adRecButton");
            this.adRecButton.Image = global::LanraTro.Properties.Resources.N;
            this.adRecButton.Name = "adRecButton";
            this.adRecButton.UseVisualStyleBackColor = true;
            this.adRecButton.Click += new System.EventHandler(this.adRecButton_Click);
            // 
            // refLabel
            // 
            resources.ApplyResources(this.refLabel, "refLabel");
            this.refLabel.Name = "refLabel";
            // 
            // truthTextBox
            // 
            resources.ApplyResources(this.truthTextBox, "truthTextBox");
            this.truthTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.truthTextBox.Name = "truthTextBox";
            // 
            // mixValueLabel
            // 
            resources.ApplyResources(this.mixValueLabel, "mixValueLabel");
            this.mixValueLabel.Name = "mixValueLabel";
            // 
            // adValuetextBox
            // 
            resources.ApplyResources(this.adValuetextBox, "adValuetextBox");
            this.adValuetextBox.BackColor = System.Drawing.SystemColors.Window;
            this.adValuetextBox.Name = "adValuetextBox";
            this.adValuetextBox.ReadOnly = true;
            // 
            // syncCheckBox
            // 
            resources.ApplyResources(this.syncCheckBox, "syncCheckBox");
            this.syncCheckBox.Image = global::LanraTro.Properties.Resources.RepeatHS;
            this.syncCheckBox.Name = "syncCheckBox";
            this.syncCheckBox.UseVisualStyleBackColor = true;
            this.syncCheckBox.Click += new System.EventHandler(this.syncCheckBox_Click);
            // 
            // destLabel
            // 
            resources.ApplyResources(this.destLabel, "destLabel");
            this.destLabel.Name = "destLabel";
            // 
            // compSelectBox
            // 
            resources.ApplyResources(this.compSelectBox, "compSelectBox");
            this.compSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.compSelectBox.FormattingEnabled = true;
            this.compSelectBox.Name = "compSelectBox";
            this.compSelectBox.SelectionChangeCommitted += new System.EventHandler(this.compSelectBox_SelectionChangeCommitted);
            // 
            // refValueUpDown
            // 
            resources.ApplyResources(this.refValueUpDown, "refValueUpDown");
            this.refValueUpDown.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.refValueUpDown.Minimum = new decimal(new int[] {
            1023,
            0,
            0,
            -2147483648});
            this.refValueUpDown.Name = "refValueUpDown";
            this.refValueUpDown.ValueChanged += new System.EventHandler(this.refValueUpDown_ValueChanged);
            // 
            // compLabel
            // 
            resources.ApplyResources(this.compLabel, "compLabel");
            this.compLabel.Name = "compLabel";
            // 
            // counterlabel
            // 
            resources.ApplyResources(this.counterlabel, "counterlabel");
            this.counterlabel.Name = "counterlabel";
            // 
            // adPortSelectBox
            // 
            resources.ApplyResources(this.adPortSelectBox, "adPortSelectBox");
            this.adPortSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.adPortSelectBox.FormattingEnabled = true;
            this.adPortSelectBox.Items.AddRange(new object[] {
            resources.GetString("adPortSelectBox.Items"),
            resources.GetString("adPortSelectBox.Items1"),
            resources.GetString("adPortSelectBox.Items2"),
            resources.GetString("adPortSelectBox.Items3"),
            resources.GetString("adPortSelectBox.Items4"),
            resources.GetString("adPortSelectBox.Items5"),
            resources.GetString("adPortSelectBox.Items6"),
            resources.GetString("adPortSelectBox.Items7"),
            resources.GetString("adPortSelectBox.Items8"),
            resources.GetString("adPortSelectBox.Items9"),
            resources.GetString("adPortSelectBox.Items10")});
            this.adPortSelectBox.Name = "adPortSelectBox";
            this.adPortSelectBox.SelectionChangeCommitted += new System.EventHandler(this.adPortSelectBox_SelectionChangeCommitted);
            // 
            // selectDestBox
            // 
            resources.ApplyResources(this.selectDestBox, "selectDestBox");
            this.selectDestBox.BaseActivity = null;
            this.selectDestBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectDestBox.FormattingEnabled = true;
            this.selectDestBox.Name = "selectDestBox";
            this.selectDestBox.Sorted = true;
            this.selectDestBox.SelectedIndexChanged += new System.EventHandler(this.selectDestBox_SelectedIndexChanged);
            this.selectDestBox.SelectionChangeCommitted += new System.EventHandler(this.selectDestBox_SelectionChangeCommitted);
            // 
            // syncTimer
            // 
            this.syncTimer.Tick += new System.EventHandler(this.syncTimer_Tick);
            // 
            // CompareADDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompareADDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CompareADCVDialog_FormClosing);
            this.Load += new System.EventHandler(this.CompareADDialog_Load);
            this.Shown += new System.EventHandler(this.CompareADCVDialog_Shown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.refValueUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label destLabel;
        private System.Windows.Forms.ComboBox compSelectBox;
        private System.Windows.Forms.NumericUpDown refValueUpDown;
        private System.Windows.Forms.Label compLabel;
        private System.Windows.Forms.Label counterlabel;
        private System.Windows.Forms.ComboBox adPortSelectBox;
        private Flowchart.SelectDestBox selectDestBox;
        private System.Windows.Forms.Timer syncTimer;
        private System.Windows.Forms.CheckBox syncCheckBox;
        private System.Windows.Forms.Label truthLabel;
        private System.Windows.Forms.Button adRecButton;
        private System.Windows.Forms.Label refLabel;
        private System.Windows.Forms.TextBox truthTextBox;
        private System.Windows.Forms.Label mixValueLabel;
        private System.Windows.Forms.TextBox adValuetextBox;
    }
}
