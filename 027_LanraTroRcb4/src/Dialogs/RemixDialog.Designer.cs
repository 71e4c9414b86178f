namespace LanraTro.Rcb4.Dialogs
{
    partial class RemixDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region　Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RemixDialog));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.mixingChannelSelectBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.writeToRamButton = new System.Windows.Forms.ToolStripButton();
            this.readFromRamButton = new System.Windows.Forms.ToolStripButton();
            this.removeMixingButton = new System.Windows.Forms.ToolStripButton();
            this.OKButton = new System.Windows.Forms.Button();
            this.CanselButton = new System.Windows.Forms.Button();
            this.positionPanel = new Extensions.Components.PictureBoxEx(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuSmartRead = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSmartWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDeSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.shortcutKeyProvider = new Extensions.Components.ShortcutKeyProvider(this.components);
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positionPanel)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.InitialDelay = 2000;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Information";
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mixingChannelSelectBox,
            this.toolStripSeparator1,
            this.writeToRamButton,
            this.readFromRamButton,
            this.removeMixingButton});
            this.toolStrip.Name = "toolStrip";
            this.toolTip.SetToolTip(this.toolStrip, resources.GetString("toolStrip.ToolTip"));
            // 
            // mixingChannelSelectBox
            // 
            resources.ApplyResources(this.mixingChannelSelectBox, "mixingChannelSelectBox");
            this.mixingChannelSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mixingChannelSelectBox.Items.AddRange(new object[] {
            resources.GetString("mixingChannelSelectBox.Items"),
            resources.GetString("mixingChannelSelectBox.Items1")});
            this.mixingChannelSelectBox.Name = "mixingChannelSelectBox";
            this.mixingChannelSelectBox.SelectedIndexChanged += new System.EventHandler(this.mixingChannelSelectBox_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // writeToRamButton
            // 
            resources.ApplyResources(this.writeToRamButton, "writeToRamButton");
            this.writeToRamButton.Image = global::LanraTro.Properties.Resources.DataContainer_MoveNextHS;
            this.writeToRamButton.Name = "writeToRamButton";
            this.writeToRamButton.Click += new System.EventHandler(this.writeToRamButton_Click);
            // 
            // readFromRamButton
            // 
            resources.ApplyResources(this.readFromRamButton, "readFromRamButton");
            this.readFromRamButton.Image = global::LanraTro.Properties.Resources.OpenSelectedItemHS;
            this.readFromRamButton.Name = "readFromRamButton";
            this.readFromRamButton.Click += new System.EventHandler(this.readFromRamButton_Click);
            // 
            // removeMixingButton
            // 
            resources.ApplyResources(this.removeMixingButton, "removeMixingButton");
            this.removeMixingButton.Image = global::LanraTro.Properties.Resources.DeleteHS;
            this.removeMixingButton.Name = "removeMixingButton";
            this.removeMixingButton.Click += new System.EventHandler(this.removeMixingButton_Click);
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Name = "OKButton";
            this.toolTip.SetToolTip(this.OKButton, resources.GetString("OKButton.ToolTip"));
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // CanselButton
            // 
            resources.ApplyResources(this.CanselButton, "CanselButton");
            this.CanselButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanselButton.Name = "CanselButton";
            this.toolTip.SetToolTip(this.CanselButton, resources.GetString("CanselButton.ToolTip"));
            this.CanselButton.UseVisualStyleBackColor = true;
            this.CanselButton.Click += new System.EventHandler(this.CanselButton_Click);
            // 
            // positionPanel
            // 
            resources.ApplyResources(this.positionPanel, "positionPanel");
            this.positionPanel.ContextMenuStrip = this.contextMenuStrip;
            this.positionPanel.GridSize = 8;
            this.positionPanel.ImageFile = "";
            this.positionPanel.Mode = Extensions.Components.PictureBoxEx.Modes.Design;
            this.positionPanel.Name = "positionPanel";
            this.positionPanel.TabStop = false;
            this.toolTip.SetToolTip(this.positionPanel, resources.GetString("positionPanel.ToolTip"));
            this.positionPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.positionPanel_MouseDown);
            this.positionPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.positionPanel_MouseMove);
            this.positionPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.positionPanel_MouseUp);
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSmartRead,
            this.menuSmartWrite,
            this.toolStripMenuItem1,
            this.menuSelectAll,
            this.menuDeSelectAll});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.toolTip.SetToolTip(this.contextMenuStrip, resources.GetString("contextMenuStrip.ToolTip"));
            // 
            // menuSmartRead
            // 
            resources.ApplyResources(this.menuSmartRead, "menuSmartRead");
            this.menuSmartRead.Name = "menuSmartRead";
            this.menuSmartRead.Click += new System.EventHandler(this.menuSmartRead_Click);
            // 
            // menuSmartWrite
            // 
            resources.ApplyResources(this.menuSmartWrite, "menuSmartWrite");
            this.menuSmartWrite.Name = "menuSmartWrite";
            this.menuSmartWrite.Click += new System.EventHandler(this.menuSmartWrite_Click);
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // menuSelectAll
            // 
            resources.ApplyResources(this.menuSelectAll, "menuSelectAll");
            this.menuSelectAll.Name = "menuSelectAll";
            this.menuSelectAll.Click += new System.EventHandler(this.menuSelectAll_Click);
            // 
            // menuDeSelectAll
            // 
            resources.ApplyResources(this.menuDeSelectAll, "menuDeSelectAll");
            this.menuDeSelectAll.Name = "menuDeSelectAll";
            this.menuDeSelectAll.Click += new System.EventHandler(this.menuDeSelectAll_Click);
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.statusLabel});
            this.statusStrip.Name = "statusStrip";
            this.toolTip.SetToolTip(this.statusStrip, resources.GetString("statusStrip.ToolTip"));
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, "statusLabel");
            this.statusLabel.Image = global::LanraTro.Properties.Resources.DataContainer_MoveLastHS;
            this.statusLabel.Name = "statusLabel";
            // 
            // RemixDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CanselButton);
            this.Controls.Add(this.positionPanel);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RemixDialog";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RemixDialog_FormClosing);
            this.Load += new System.EventHandler(this.RemixDialog_Load);
            this.Shown += new System.EventHandler(this.RemixDialog_Shown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positionPanel)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private Extensions.Components.ShortcutKeyProvider shortcutKeyProvider;
        private Extensions.Components.PictureBoxEx positionPanel;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CanselButton;
        private System.Windows.Forms.ToolStripButton readFromRamButton;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        
        private System.Windows.Forms.ToolStripComboBox mixingChannelSelectBox;
        private System.Windows.Forms.ToolStripButton writeToRamButton;
        private System.Windows.Forms.ToolStripButton removeMixingButton;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuSmartRead;
        private System.Windows.Forms.ToolStripMenuItem menuSmartWrite;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuSelectAll;
        private System.Windows.Forms.ToolStripMenuItem menuDeSelectAll;
    }
}
