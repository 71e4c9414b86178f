namespace LanraTro.Rcb4.Dialogs
{
    partial class UserRemixDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserRemixDialog));
            this.MixingGroupBox = new System.Windows.Forms.GroupBox();
            this.mixSettingListView2 = new Extensions.Components.ListViewEx();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuWriteSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWriteChecked = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList19 = new System.Windows.Forms.ImageList(this.components);
            this.mixSettingListView1 = new Extensions.Components.ListViewEx();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CanselButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.MixingGroupBox.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // MixingGroupBox
            // 
            resources.ApplyResources(this.MixingGroupBox, "MixingGroupBox");
            this.MixingGroupBox.Controls.Add(this.mixSettingListView2);
            this.MixingGroupBox.Controls.Add(this.mixSettingListView1);
            this.MixingGroupBox.Controls.Add(this.label3);
            this.MixingGroupBox.Controls.Add(this.label4);
            this.MixingGroupBox.Name = "MixingGroupBox";
            this.MixingGroupBox.TabStop = false;
            // 
            // mixSettingListView2
            // 
            resources.ApplyResources(this.mixSettingListView2, "mixSettingListView2");
            this.mixSettingListView2.AllowSameLabel = false;
            this.mixSettingListView2.CheckBoxes = true;
            this.mixSettingListView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17});
            this.mixSettingListView2.ContextMenuStrip = this.contextMenuStrip;
            this.mixSettingListView2.FullRowSelect = true;
            this.mixSettingListView2.GridLines = true;
            this.mixSettingListView2.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("mixSettingListView2.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("mixSettingListView2.Groups1"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("mixSettingListView2.Groups2"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("mixSettingListView2.Groups3")))});
            this.mixSettingListView2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.mixSettingListView2.Name = "mixSettingListView2";
            this.mixSettingListView2.OwnerDraw = true;
            this.mixSettingListView2.ShowGroups = false;
            this.mixSettingListView2.SmallImageList = this.imageList19;
            this.mixSettingListView2.UseCompatibleStateImageBehavior = false;
            this.mixSettingListView2.View = System.Windows.Forms.View.Details;
            this.mixSettingListView2.Scroll += new Extensions.Components.ListViewEx.EventHandler(this.mixSettingListView_Scroll);
            this.mixSettingListView2.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.ListView_DrawColumnHeader);
            this.mixSettingListView2.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.ListView_DrawItem);
            this.mixSettingListView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mixSettingListView_MouseDown);
            // 
            // columnHeader12
            // 
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            // 
            // columnHeader13
            // 
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            // 
            // columnHeader14
            // 
            resources.ApplyResources(this.columnHeader14, "columnHeader14");
            // 
            // columnHeader15
            // 
            resources.ApplyResources(this.columnHeader15, "columnHeader15");
            // 
            // columnHeader16
            // 
            resources.ApplyResources(this.columnHeader16, "columnHeader16");
            // 
            // columnHeader17
            // 
            resources.ApplyResources(this.columnHeader17, "columnHeader17");
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWriteSelected,
            this.menuWriteChecked});
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // menuWriteSelected
            // 
            resources.ApplyResources(this.menuWriteSelected, "menuWriteSelected");
            this.menuWriteSelected.Name = "menuWriteSelected";
            this.menuWriteSelected.Click += new System.EventHandler(this.menuWriteSelected_Click);
            // 
            // menuWriteChecked
            // 
            resources.ApplyResources(this.menuWriteChecked, "menuWriteChecked");
            this.menuWriteChecked.Name = "menuWriteChecked";
            this.menuWriteChecked.Click += new System.EventHandler(this.menuWriteChecked_Click);
            // 
            // imageList19
            // 
            this.imageList19.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList19, "imageList19");
            this.imageList19.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mixSettingListView1
            // 
            resources.ApplyResources(this.mixSettingListView1, "mixSettingListView1");
            this.mixSettingListView1.AllowSameLabel = false;
            this.mixSettingListView1.CheckBoxes = true;
            this.mixSettingListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.mixSettingListView1.ContextMenuStrip = this.contextMenuStrip;
            this.mixSettingListView1.FullRowSelect = true;
            this.mixSettingListView1.GridLines = true;
            this.mixSettingListView1.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("mixSettingListView1.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("mixSettingListView1.Groups1"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("mixSettingListView1.Groups2"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("mixSettingListView1.Groups3")))});
            this.mixSettingListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.mixSettingListView1.Name = "mixSettingListView1";
            this.mixSettingListView1.OwnerDraw = true;
            this.mixSettingListView1.ShowGroups = false;
            this.mixSettingListView1.SmallImageList = this.imageList19;
            this.mixSettingListView1.UseCompatibleStateImageBehavior = false;
            this.mixSettingListView1.View = System.Windows.Forms.View.Details;
            this.mixSettingListView1.Scroll += new Extensions.Components.ListViewEx.EventHandler(this.mixSettingListView_Scroll);
            this.mixSettingListView1.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.ListView_DrawColumnHeader);
            this.mixSettingListView1.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.ListView_DrawItem);
            this.mixSettingListView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mixSettingListView_MouseDown);
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // columnHeader10
            // 
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            // 
            // columnHeader11
            // 
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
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
            this.statusLabel.Image = Properties.Resources.DataContainer_MoveLastHS;
            this.statusLabel.Name = "statusLabel";
            // 
            // UserRemixDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.CanselButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.MixingGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserRemixDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserRemixDialog_FormClosing);
            this.Load += new System.EventHandler(this.UserRemixDialog_Load);
            this.Shown += new System.EventHandler(this.UserRemixDialog_Shown);
            this.MixingGroupBox.ResumeLayout(false);
            this.MixingGroupBox.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox MixingGroupBox;
        private Extensions.Components.ListViewEx mixSettingListView2;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private Extensions.Components.ListViewEx mixSettingListView1;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button CanselButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ImageList imageList19;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuWriteSelected;
        private System.Windows.Forms.ToolStripMenuItem menuWriteChecked;
    }
}
