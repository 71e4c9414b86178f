using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LanraTro;
using LanraTro.Rcb4;
using Extensions.Collections;

namespace LanraTro.Rcb4.Dialogs {
	public partial class PositionDialog : Form {
		//フォームがコンポーネントの一覧をクリーンアップするために dispose をオーバーライドします。
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Windows フォーム デザイナで必要です。
		private System.ComponentModel.IContainer components;

		// メモ: 以下のプロシージャは Windows フォーム デザイナで必要です。
		// コード エディタを使って変更しないでください。
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PositionDialog));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.frameUpDown = new System.Windows.Forms.NumericUpDown();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.moveHereButton = new System.Windows.Forms.ToolStripButton();
            this.relaxButton = new System.Windows.Forms.ToolStripButton();
            this.teachButton = new System.Windows.Forms.ToolStripButton();
            this.syncCheckButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.readFromRamButton = new System.Windows.Forms.ToolStripButton();
            this.moveTrimButton = new System.Windows.Forms.ToolStripButton();
            this.moveHomeButton = new System.Windows.Forms.ToolStripButton();
            this.recordButton = new System.Windows.Forms.ToolStripButton();
            this.menuLink = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuLinkNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLinkEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLinkLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuLinkSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.linkSelectionBox = new System.Windows.Forms.ToolStripComboBox();
            this.motionRewButton = new System.Windows.Forms.ToolStripButton();
            this.motionFewButton = new System.Windows.Forms.ToolStripButton();
            this.linkCheckButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.alignLeftButton = new System.Windows.Forms.ToolStripMenuItem();
            this.alignVerticalCenterButton = new System.Windows.Forms.ToolStripMenuItem();
            this.alignRightButton = new System.Windows.Forms.ToolStripMenuItem();
            this.alignTopButton = new System.Windows.Forms.ToolStripMenuItem();
            this.alignHorizontalCenterButton = new System.Windows.Forms.ToolStripMenuItem();
            this.alignBottomButton = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.frameLabel = new System.Windows.Forms.Label();
            this.OKButton = new System.Windows.Forms.Button();
            this.CanselButton = new System.Windows.Forms.Button();
            this.positionPanel = new System.Windows.Forms.PictureBox();
            this.shortcutKeyProvider = new Extensions.Components.ShortcutKeyProvider(this.components);
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frameUpDown)).BeginInit();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positionPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProgressBar,
            this.statusLabel});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // ProgressBar
            // 
            this.ProgressBar.Name = "ProgressBar";
            resources.ApplyResources(this.ProgressBar, "ProgressBar");
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            resources.ApplyResources(this.statusLabel, "statusLabel");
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
            this.toolTip.SetToolTip(this.frameUpDown, resources.GetString("frameUpDown.ToolTip"));
            this.frameUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveHereButton,
            this.relaxButton,
            this.teachButton,
            this.syncCheckButton,
            this.toolStripSeparator3,
            this.readFromRamButton,
            this.moveTrimButton,
            this.moveHomeButton,
            this.recordButton,
            this.menuLink,
            this.toolStripSeparator1,
            this.linkSelectionBox,
            this.motionRewButton,
            this.motionFewButton,
            this.linkCheckButton,
            this.toolStripDropDownButton1,
            this.toolStripSeparator2});
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.Name = "toolStrip";
            // 
            // moveHereButton
            // 
            this.moveHereButton.Image = global::LanraTro.Properties.Resources.DataContainer_MoveNextHS;
            resources.ApplyResources(this.moveHereButton, "moveHereButton");
            this.moveHereButton.Name = "moveHereButton";
            this.moveHereButton.Click += new System.EventHandler(this.moveHereButton_Click);
            // 
            // relaxButton
            // 
            this.relaxButton.Image = global::LanraTro.Properties.Resources.S;
            resources.ApplyResources(this.relaxButton, "relaxButton");
            this.relaxButton.Name = "relaxButton";
            this.relaxButton.Click += new System.EventHandler(this.relaxButton_Click);
            // 
            // teachButton
            // 
            this.teachButton.CheckOnClick = true;
            this.teachButton.Image = global::LanraTro.Properties.Resources.PauseRecorderHS;
            resources.ApplyResources(this.teachButton, "teachButton");
            this.teachButton.Name = "teachButton";
            this.teachButton.Click += new System.EventHandler(this.teachButton_Click);
            // 
            // syncCheckButton
            // 
            this.syncCheckButton.CheckOnClick = true;
            resources.ApplyResources(this.syncCheckButton, "syncCheckButton");
            this.syncCheckButton.Image = global::LanraTro.Properties.Resources.RepeatHS;
            this.syncCheckButton.Name = "syncCheckButton";
            this.syncCheckButton.Click += new System.EventHandler(this.syncCheckBox_CheckedChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // readFromRamButton
            // 
            this.readFromRamButton.Image = global::LanraTro.Properties.Resources.OpenSelectedItemHS;
            resources.ApplyResources(this.readFromRamButton, "readFromRamButton");
            this.readFromRamButton.Name = "readFromRamButton";
            this.readFromRamButton.Click += new System.EventHandler(this.readFromRamButton_Click);
            // 
            // moveTrimButton
            // 
            this.moveTrimButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveTrimButton.Image = global::LanraTro.Properties.Resources.RulerHS;
            resources.ApplyResources(this.moveTrimButton, "moveTrimButton");
            this.moveTrimButton.Name = "moveTrimButton";
            this.moveTrimButton.Click += new System.EventHandler(this.moveTrimButton_Click);
            // 
            // moveHomeButton
            // 
            this.moveHomeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.moveHomeButton.Image = global::LanraTro.Properties.Resources.POS_MINI;
            resources.ApplyResources(this.moveHomeButton, "moveHomeButton");
            this.moveHomeButton.Name = "moveHomeButton";
            this.moveHomeButton.Click += new System.EventHandler(this.moveHomeButton_Click);
            // 
            // recordButton
            // 
            this.recordButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.recordButton.Image = global::LanraTro.Properties.Resources.RecordHS;
            resources.ApplyResources(this.recordButton, "recordButton");
            this.recordButton.Name = "recordButton";
            this.recordButton.Click += new System.EventHandler(this.recordButton_Click);
            // 
            // menuLink
            // 
            this.menuLink.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLinkNew,
            this.menuLinkEdit,
            this.menuLinkLoad,
            this.toolStripMenuItem1,
            this.menuLinkSave});
            this.menuLink.Image = global::LanraTro.Properties.Resources.openHS;
            resources.ApplyResources(this.menuLink, "menuLink");
            this.menuLink.Name = "menuLink";
            // 
            // menuLinkNew
            // 
            this.menuLinkNew.Image = global::LanraTro.Properties.Resources.NewDocumentHS;
            this.menuLinkNew.Name = "menuLinkNew";
            resources.ApplyResources(this.menuLinkNew, "menuLinkNew");
            this.menuLinkNew.Click += new System.EventHandler(this.menuLinkNew_Click);
            // 
            // menuLinkEdit
            // 
            this.menuLinkEdit.Name = "menuLinkEdit";
            resources.ApplyResources(this.menuLinkEdit, "menuLinkEdit");
            this.menuLinkEdit.Click += new System.EventHandler(this.menuLinkEdit_Click);
            // 
            // menuLinkLoad
            // 
            this.menuLinkLoad.Image = global::LanraTro.Properties.Resources.openHS;
            this.menuLinkLoad.Name = "menuLinkLoad";
            resources.ApplyResources(this.menuLinkLoad, "menuLinkLoad");
            this.menuLinkLoad.Tag = "TagFix";
            this.menuLinkLoad.Click += new System.EventHandler(this.menuLinkLoad_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // menuLinkSave
            // 
            this.menuLinkSave.Image = global::LanraTro.Properties.Resources.saveHS;
            this.menuLinkSave.Name = "menuLinkSave";
            resources.ApplyResources(this.menuLinkSave, "menuLinkSave");
            this.menuLinkSave.Tag = "TagFix";
            this.menuLinkSave.Click += new System.EventHandler(this.menuLinkSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // linkSelectionBox
            // 
            this.linkSelectionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkSelectionBox.Name = "linkSelectionBox";
            resources.ApplyResources(this.linkSelectionBox, "linkSelectionBox");
            this.linkSelectionBox.DropDown += new System.EventHandler(this.linkSelectionBox_DropDown);
            this.linkSelectionBox.DropDownClosed += new System.EventHandler(this.linkSelectionBox_DropDownClosed);
            this.linkSelectionBox.SelectedIndexChanged += new System.EventHandler(this.linkSelectionBox_SelectedIndexChanged);
            // 
            // motionRewButton
            // 
            this.motionRewButton.Image = global::LanraTro.Properties.Resources.DoubleLeftArrowHS;
            resources.ApplyResources(this.motionRewButton, "motionRewButton");
            this.motionRewButton.Name = "motionRewButton";
            this.motionRewButton.Click += new System.EventHandler(this.motionRewButton_Click);
            // 
            // motionFewButton
            // 
            this.motionFewButton.Image = global::LanraTro.Properties.Resources.DoubleRightArrowHS;
            resources.ApplyResources(this.motionFewButton, "motionFewButton");
            this.motionFewButton.Name = "motionFewButton";
            this.motionFewButton.Click += new System.EventHandler(this.motionFewButton_Click);
            // 
            // linkCheckButton
            // 
            this.linkCheckButton.CheckOnClick = true;
            resources.ApplyResources(this.linkCheckButton, "linkCheckButton");
            this.linkCheckButton.Image = global::LanraTro.Properties.Resources.VSProject_reference;
            this.linkCheckButton.Name = "linkCheckButton";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alignLeftButton,
            this.alignVerticalCenterButton,
            this.alignRightButton,
            this.alignTopButton,
            this.alignHorizontalCenterButton,
            this.alignBottomButton});
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Image = global::LanraTro.Properties.Resources.AlignObjectsLeftHS;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // alignLeftButton
            // 
            this.alignLeftButton.Image = global::LanraTro.Properties.Resources.AlignObjectsLeftHS;
            this.alignLeftButton.Name = "alignLeftButton";
            resources.ApplyResources(this.alignLeftButton, "alignLeftButton");
            // 
            // alignVerticalCenterButton
            // 
            this.alignVerticalCenterButton.Image = global::LanraTro.Properties.Resources.AlignObjectsCenteredHorizontalHS;
            this.alignVerticalCenterButton.Name = "alignVerticalCenterButton";
            resources.ApplyResources(this.alignVerticalCenterButton, "alignVerticalCenterButton");
            // 
            // alignRightButton
            // 
            this.alignRightButton.Image = global::LanraTro.Properties.Resources.AlignObjectsRightHS;
            this.alignRightButton.Name = "alignRightButton";
            resources.ApplyResources(this.alignRightButton, "alignRightButton");
            // 
            // alignTopButton
            // 
            this.alignTopButton.Image = global::LanraTro.Properties.Resources.AlignObjectsTopHS;
            this.alignTopButton.Name = "alignTopButton";
            resources.ApplyResources(this.alignTopButton, "alignTopButton");
            // 
            // alignHorizontalCenterButton
            // 
            this.alignHorizontalCenterButton.Image = global::LanraTro.Properties.Resources.AlignObjectsCenteredVerticalHS;
            this.alignHorizontalCenterButton.Name = "alignHorizontalCenterButton";
            resources.ApplyResources(this.alignHorizontalCenterButton, "alignHorizontalCenterButton");
            // 
            // alignBottomButton
            // 
            this.alignBottomButton.Image = global::LanraTro.Properties.Resources.AlignObjectsBottomHS;
            this.alignBottomButton.Name = "alignBottomButton";
            resources.ApplyResources(this.alignBottomButton, "alignBottomButton");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // frameLabel
            // 
            resources.ApplyResources(this.frameLabel, "frameLabel");
            this.frameLabel.BackColor = System.Drawing.Color.Transparent;
            this.frameLabel.Name = "frameLabel";
            // 
            // OKButton
            // 
            resources.ApplyResources(this.OKButton, "OKButton");
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Name = "OKButton";
            this.OKButton.UseVisualStyleBackColor = true;
            // 
            // CanselButton
            // 
            resources.ApplyResources(this.CanselButton, "CanselButton");
            this.CanselButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CanselButton.Name = "CanselButton";
            this.CanselButton.UseVisualStyleBackColor = true;
            this.CanselButton.Click += new System.EventHandler(this.CanselButton_Click);
            // 
            // positionPanel
            // 
            resources.ApplyResources(this.positionPanel, "positionPanel");
            this.positionPanel.Name = "positionPanel";
            this.positionPanel.TabStop = false;
            this.positionPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.positionPanel_MouseDown);
            this.positionPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.positionPanel_MouseMove);
            this.positionPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.positionPanel_MouseUp);
            // 
            // PositionDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.frameUpDown);
            this.Controls.Add(this.frameLabel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CanselButton);
            this.Controls.Add(this.positionPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PositionDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PositionDialog_FormClosing);
            this.Load += new System.EventHandler(this.PositionDialog_Load);
            this.Shown += new System.EventHandler(this.PositionDialog_Shown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frameUpDown)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positionPanel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.ToolStripProgressBar ProgressBar;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton syncCheckButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton teachButton;
		private System.Windows.Forms.ToolStripButton moveHereButton;
		private System.Windows.Forms.ToolStripButton relaxButton;
		private Extensions.Components.ShortcutKeyProvider shortcutKeyProvider;
		private System.Windows.Forms.PictureBox positionPanel;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
		private System.Windows.Forms.ToolStripMenuItem alignLeftButton;
		private System.Windows.Forms.ToolStripMenuItem alignVerticalCenterButton;
		private System.Windows.Forms.ToolStripMenuItem alignRightButton;
		private System.Windows.Forms.ToolStripMenuItem alignHorizontalCenterButton;
		private System.Windows.Forms.ToolStripMenuItem alignTopButton;
		private System.Windows.Forms.ToolStripMenuItem alignBottomButton;
		private System.Windows.Forms.NumericUpDown frameUpDown;
		private System.Windows.Forms.Label frameLabel;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button CanselButton;
		private System.Windows.Forms.ToolStripButton motionRewButton;
		private System.Windows.Forms.ToolStripButton motionFewButton;
		private System.Windows.Forms.ToolStripDropDownButton menuLink;
		private System.Windows.Forms.ToolStripMenuItem menuLinkLoad;
		private System.Windows.Forms.ToolStripMenuItem menuLinkSave;
		private System.Windows.Forms.ToolStripButton linkCheckButton;
		private System.Windows.Forms.ToolStripButton readFromRamButton;
		private System.Windows.Forms.ToolStripComboBox linkSelectionBox;
		private System.Windows.Forms.ToolStripButton moveHomeButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton moveTrimButton;
		private System.Windows.Forms.ToolStripMenuItem menuLinkNew;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripButton recordButton;
		private System.Windows.Forms.ToolStripMenuItem menuLinkEdit;
	}
}
