#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Extensions;
using WeifenLuo.WinFormsUI.Docking;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace HeartToHeart4
{
    public partial class Rcb4ProjectConfigForm : DockContent
    {
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Rcb4ProjectConfigForm));
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mainManuToolStrip = new System.Windows.Forms.ToolStrip();
            this.writeToRamButton = new System.Windows.Forms.ToolStripButton();
            this.readFromRamButton = new System.Windows.Forms.ToolStripButton();
            this.saveToRcb4Button = new System.Windows.Forms.ToolStripButton();
            this.syncButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.freeButton = new System.Windows.Forms.ToolStripButton();
            this.restartButton = new System.Windows.Forms.ToolStripButton();
            this.formatButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.basePanel = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.projectConfigTab = new System.Windows.Forms.TabPage();
            this.lowVoltageGroupBox = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lowVoltageUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.lowVoltageMotionSelectBox1 = new System.Windows.Forms.ComboBox();
            this.playButton3 = new System.Windows.Forms.Button();
            this.lowVoltageUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.playButton2 = new System.Windows.Forms.Button();
            this.playButton1 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.lowVoltageMotionSelectBox2 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lowVoltageUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.lowVoltageMotionSelectBox3 = new System.Windows.Forms.ComboBox();
            this.portsGroupBox = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.refValueTextBox = new System.Windows.Forms.TextBox();
            this.adValueTextBox = new System.Windows.Forms.TextBox();
            this.pioRadioButton = new System.Windows.Forms.RadioButton();
            this.adRadioButton10 = new System.Windows.Forms.RadioButton();
            this.adRadioButton9 = new System.Windows.Forms.RadioButton();
            this.adRadioButton8 = new System.Windows.Forms.RadioButton();
            this.adRadioButton7 = new System.Windows.Forms.RadioButton();
            this.adRadioButton6 = new System.Windows.Forms.RadioButton();
            this.adRadioButton5 = new System.Windows.Forms.RadioButton();
            this.adRadioButton4 = new System.Windows.Forms.RadioButton();
            this.adRadioButton3 = new System.Windows.Forms.RadioButton();
            this.adRadioButton2 = new System.Windows.Forms.RadioButton();
            this.adRadioButton1 = new System.Windows.Forms.RadioButton();
            this.adRadioButton0 = new System.Windows.Forms.RadioButton();
            this.pioValueTextBox9 = new System.Windows.Forms.TextBox();
            this.pioValueTextBox10 = new System.Windows.Forms.TextBox();
            this.pioValueTextBox8 = new System.Windows.Forms.TextBox();
            this.pioValueTextBox7 = new System.Windows.Forms.TextBox();
            this.pioValueTextBox6 = new System.Windows.Forms.TextBox();
            this.pioValueTextBox4 = new System.Windows.Forms.TextBox();
            this.pioValueTextBox5 = new System.Windows.Forms.TextBox();
            this.pioValueTextBox3 = new System.Windows.Forms.TextBox();
            this.pioValueTextBox2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.realVoltageTextBox = new System.Windows.Forms.TextBox();
            this.pioValueTextBox1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.realValueTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.projectToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.frameSelectBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.baudrateSelectBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.IcsBaudrateBox = new System.Windows.Forms.ToolStripComboBox();
            this.greenLedCheckButton = new System.Windows.Forms.ToolStripButton();
            this.startupMotionGroupBox = new System.Windows.Forms.GroupBox();
            this.playStartupButton = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.startupMotionSelectBox = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.priorityMotionListView = new Extensions.Components.ListViewEx();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.imageList18 = new System.Windows.Forms.ImageList(this.components);
            this.systemGroupBox = new System.Windows.Forms.GroupBox();
            this.writeProjectTitleButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.readProjectTitleButton = new System.Windows.Forms.Button();
            this.projectTitleTextBox = new System.Windows.Forms.TextBox();
            this.servoConfigTab = new System.Windows.Forms.TabPage();
            this.positionPanel = new System.Windows.Forms.PictureBox();
            this.sio2Label = new System.Windows.Forms.Label();
            this.sio2ListView = new Extensions.Components.ListViewEx();
            this.sio2columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.sio2columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.sio2columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.servoContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuRateCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRatePaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRatePasteSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuRatePasteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRateSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRateDeselectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.sio1ListView = new Extensions.Components.ListViewEx();
            this.sio1columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.sio1columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.sio1columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.servoToolStrip = new System.Windows.Forms.ToolStrip();
            this.neutralButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPanelColor = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuForeColor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBackColor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDefaultColor = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAlign = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuAlignLeft = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAlignVertivalCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAlignRight = new System.Windows.Forms.ToolStripMenuItem();
            this.manuAlignVerticalEven = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuAlignTop = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAlignHorizontalCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAlignBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.manuAlignHorizontalEven = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImage = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuImageLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.menuImageDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.sio1Label = new System.Windows.Forms.Label();
            this.trimTab = new System.Windows.Forms.TabPage();
            this.trimToolStrip = new System.Windows.Forms.ToolStrip();
            this.trimLoadButton = new System.Windows.Forms.ToolStripButton();
            this.trimSaveButton = new System.Windows.Forms.ToolStripButton();
            this.trimMargeButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.trimMergeFromProjectButton = new System.Windows.Forms.ToolStripMenuItem();
            this.trimMergeFromRcb4Button = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.teachButton = new System.Windows.Forms.ToolStripButton();
            this.trimMoveButton = new System.Windows.Forms.ToolStripButton();
            this.trimPanel = new System.Windows.Forms.PictureBox();
            this.mixingTab = new System.Windows.Forms.TabPage();
            this.mixPortGroupBox = new System.Windows.Forms.GroupBox();
            this.mixADTrackBar = new System.Windows.Forms.TrackBar();
            this.label8 = new System.Windows.Forms.Label();
            this.mixAdDiffTextBox = new System.Windows.Forms.TextBox();
            this.pauseButton = new System.Windows.Forms.Button();
            this.mixAdUpDown = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.mixAdValueTextBox = new System.Windows.Forms.TextBox();
            this.mixAdRadioButton0 = new System.Windows.Forms.RadioButton();
            this.mixAdRadioButton10 = new System.Windows.Forms.RadioButton();
            this.mixAdRadioButton9 = new System.Windows.Forms.RadioButton();
            this.mixAdRadioButton8 = new System.Windows.Forms.RadioButton();
            this.mixAdRadioButton7 = new System.Windows.Forms.RadioButton();
            this.mixAdRadioButton6 = new System.Windows.Forms.RadioButton();
            this.mixAdRadioButton5 = new System.Windows.Forms.RadioButton();
            this.mixAdRadioButton4 = new System.Windows.Forms.RadioButton();
            this.mixAdRadioButton3 = new System.Windows.Forms.RadioButton();
            this.mixAdRadioButton2 = new System.Windows.Forms.RadioButton();
            this.mixAdRadioButton1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.MixingGroupBox = new System.Windows.Forms.GroupBox();
            this.mixSettingListView2 = new Extensions.Components.ListViewEx();
            this.columnHeader12 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader13 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader14 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader15 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader16 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader17 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.mixSettingListView1 = new Extensions.Components.ListViewEx();
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.inputTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mainManuToolStrip.SuspendLayout();
            this.basePanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.projectConfigTab.SuspendLayout();
            this.lowVoltageGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowVoltageUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowVoltageUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowVoltageUpDown2)).BeginInit();
            this.portsGroupBox.SuspendLayout();
            this.projectToolStrip.SuspendLayout();
            this.startupMotionGroupBox.SuspendLayout();
            this.systemGroupBox.SuspendLayout();
            this.servoConfigTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positionPanel)).BeginInit();
            this.servoContextMenu.SuspendLayout();
            this.servoToolStrip.SuspendLayout();
            this.trimTab.SuspendLayout();
            this.trimToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trimPanel)).BeginInit();
            this.mixingTab.SuspendLayout();
            this.mixPortGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mixADTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixAdUpDown)).BeginInit();
            this.MixingGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripButton5
            // 
            resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
            this.toolStripButton5.Image = global::HeartToHeart4.Properties.Resources.OrganizerHS1;
            this.toolStripButton5.Name = "toolStripButton5";
            // 
            // toolStripButton6
            // 
            resources.ApplyResources(this.toolStripButton6, "toolStripButton6");
            this.toolStripButton6.Image = global::HeartToHeart4.Properties.Resources.OpenSelectedItemHS;
            this.toolStripButton6.Name = "toolStripButton6";
            // 
            // toolStripButton10
            // 
            resources.ApplyResources(this.toolStripButton10, "toolStripButton10");
            this.toolStripButton10.Image = global::HeartToHeart4.Properties.Resources.EditTableHS;
            this.toolStripButton10.Name = "toolStripButton10";
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripButton11
            // 
            resources.ApplyResources(this.toolStripButton11, "toolStripButton11");
            this.toolStripButton11.Image = global::HeartToHeart4.Properties.Resources.RepeatHS;
            this.toolStripButton11.Name = "toolStripButton11";
            // 
            // toolStripButton12
            // 
            resources.ApplyResources(this.toolStripButton12, "toolStripButton12");
            this.toolStripButton12.Image = global::HeartToHeart4.Properties.Resources.DeleteHS;
            this.toolStripButton12.Name = "toolStripButton12";
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // mainManuToolStrip
            // 
            resources.ApplyResources(this.mainManuToolStrip, "mainManuToolStrip");
            this.mainManuToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.writeToRamButton,
            this.readFromRamButton,
            this.saveToRcb4Button,
            this.syncButton,
            this.toolStripSeparator7,
            this.freeButton,
            this.restartButton,
            this.formatButton,
            this.toolStripSeparator8});
            this.mainManuToolStrip.Name = "mainManuToolStrip";
            this.toolTip.SetToolTip(this.mainManuToolStrip, resources.GetString("mainManuToolStrip.ToolTip"));
            // 
            // writeToRamButton
            // 
            resources.ApplyResources(this.writeToRamButton, "writeToRamButton");
            this.writeToRamButton.Image = global::HeartToHeart4.Properties.Resources.OrganizerHS1;
            this.writeToRamButton.Name = "writeToRamButton";
            this.writeToRamButton.Click += new System.EventHandler(this.writeToRamButton_Click);
            // 
            // readFromRamButton
            // 
            resources.ApplyResources(this.readFromRamButton, "readFromRamButton");
            this.readFromRamButton.Image = global::HeartToHeart4.Properties.Resources.OpenSelectedItemHS;
            this.readFromRamButton.Name = "readFromRamButton";
            this.readFromRamButton.Click += new System.EventHandler(this.readFromRamButton_Click);
            // 
            // saveToRcb4Button
            // 
            resources.ApplyResources(this.saveToRcb4Button, "saveToRcb4Button");
            this.saveToRcb4Button.Image = global::HeartToHeart4.Properties.Resources.EditTableHS;
            this.saveToRcb4Button.Name = "saveToRcb4Button";
            this.saveToRcb4Button.Click += new System.EventHandler(this.saveToRcb4Button_Click);
            // 
            // syncButton
            // 
            resources.ApplyResources(this.syncButton, "syncButton");
            this.syncButton.CheckOnClick = true;
            this.syncButton.Image = global::HeartToHeart4.Properties.Resources.RepeatHS;
            this.syncButton.Name = "syncButton";
            this.syncButton.Click += new System.EventHandler(this.syncButton_Click);
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // freeButton
            // 
            resources.ApplyResources(this.freeButton, "freeButton");
            this.freeButton.Image = global::HeartToHeart4.Properties.Resources.S;
            this.freeButton.Name = "freeButton";
            this.freeButton.Click += new System.EventHandler(this.freeButton_Click);
            // 
            // restartButton
            // 
            resources.ApplyResources(this.restartButton, "restartButton");
            this.restartButton.Image = global::HeartToHeart4.Properties.Resources.RepeatHS;
            this.restartButton.Name = "restartButton";
            this.restartButton.Click += new System.EventHandler(this.restartButton_Click);
            // 
            // formatButton
            // 
            resources.ApplyResources(this.formatButton, "formatButton");
            this.formatButton.Image = global::HeartToHeart4.Properties.Resources.DeleteHS;
            this.formatButton.Name = "formatButton";
            this.formatButton.Click += new System.EventHandler(this.formatButton_Click);
            // 
            // toolStripSeparator8
            // 
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // basePanel
            // 
            resources.ApplyResources(this.basePanel, "basePanel");
            this.basePanel.Controls.Add(this.tabControl);
            this.basePanel.Name = "basePanel";
            this.toolTip.SetToolTip(this.basePanel, resources.GetString("basePanel.ToolTip"));
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.projectConfigTab);
            this.tabControl.Controls.Add(this.servoConfigTab);
            this.tabControl.Controls.Add(this.trimTab);
            this.tabControl.Controls.Add(this.mixingTab);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabControl, resources.GetString("tabControl.ToolTip"));
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // projectConfigTab
            // 
            resources.ApplyResources(this.projectConfigTab, "projectConfigTab");
            this.projectConfigTab.Controls.Add(this.lowVoltageGroupBox);
            this.projectConfigTab.Controls.Add(this.portsGroupBox);
            this.projectConfigTab.Controls.Add(this.projectToolStrip);
            this.projectConfigTab.Controls.Add(this.startupMotionGroupBox);
            this.projectConfigTab.Controls.Add(this.systemGroupBox);
            this.projectConfigTab.Name = "projectConfigTab";
            this.toolTip.SetToolTip(this.projectConfigTab, resources.GetString("projectConfigTab.ToolTip"));
            this.projectConfigTab.UseVisualStyleBackColor = true;
            this.projectConfigTab.Click += new System.EventHandler(this.Tab_Click);
            this.projectConfigTab.Leave += new System.EventHandler(this.projectConfigTab_Leave);
            // 
            // lowVoltageGroupBox
            // 
            resources.ApplyResources(this.lowVoltageGroupBox, "lowVoltageGroupBox");
            this.lowVoltageGroupBox.Controls.Add(this.label19);
            this.lowVoltageGroupBox.Controls.Add(this.label18);
            this.lowVoltageGroupBox.Controls.Add(this.label17);
            this.lowVoltageGroupBox.Controls.Add(this.label11);
            this.lowVoltageGroupBox.Controls.Add(this.label9);
            this.lowVoltageGroupBox.Controls.Add(this.lowVoltageUpDown3);
            this.lowVoltageGroupBox.Controls.Add(this.lowVoltageMotionSelectBox1);
            this.lowVoltageGroupBox.Controls.Add(this.playButton3);
            this.lowVoltageGroupBox.Controls.Add(this.lowVoltageUpDown1);
            this.lowVoltageGroupBox.Controls.Add(this.playButton2);
            this.lowVoltageGroupBox.Controls.Add(this.playButton1);
            this.lowVoltageGroupBox.Controls.Add(this.label16);
            this.lowVoltageGroupBox.Controls.Add(this.lowVoltageMotionSelectBox2);
            this.lowVoltageGroupBox.Controls.Add(this.label5);
            this.lowVoltageGroupBox.Controls.Add(this.lowVoltageUpDown2);
            this.lowVoltageGroupBox.Controls.Add(this.lowVoltageMotionSelectBox3);
            this.lowVoltageGroupBox.Name = "lowVoltageGroupBox";
            this.lowVoltageGroupBox.TabStop = false;
            this.toolTip.SetToolTip(this.lowVoltageGroupBox, resources.GetString("lowVoltageGroupBox.ToolTip"));
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            this.toolTip.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.toolTip.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.toolTip.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.toolTip.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.toolTip.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // lowVoltageUpDown3
            // 
            resources.ApplyResources(this.lowVoltageUpDown3, "lowVoltageUpDown3");
            this.lowVoltageUpDown3.DecimalPlaces = 1;
            this.lowVoltageUpDown3.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.lowVoltageUpDown3.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.lowVoltageUpDown3.Name = "lowVoltageUpDown3";
            this.lowVoltageUpDown3.Tag = "2";
            this.toolTip.SetToolTip(this.lowVoltageUpDown3, resources.GetString("lowVoltageUpDown3.ToolTip"));
            this.lowVoltageUpDown3.Value = new decimal(new int[] {
            80,
            0,
            0,
            65536});
            this.lowVoltageUpDown3.ValueChanged += new System.EventHandler(this.lowVoltageUpDown_ValueChanged);
            // 
            // lowVoltageMotionSelectBox1
            // 
            resources.ApplyResources(this.lowVoltageMotionSelectBox1, "lowVoltageMotionSelectBox1");
            this.lowVoltageMotionSelectBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lowVoltageMotionSelectBox1.FormattingEnabled = true;
            this.lowVoltageMotionSelectBox1.Name = "lowVoltageMotionSelectBox1";
            this.lowVoltageMotionSelectBox1.Tag = "0";
            this.toolTip.SetToolTip(this.lowVoltageMotionSelectBox1, resources.GetString("lowVoltageMotionSelectBox1.ToolTip"));
            this.lowVoltageMotionSelectBox1.DropDown += new System.EventHandler(this.lowVoltageMotionSelectBox_DropDown);
            this.lowVoltageMotionSelectBox1.SelectedIndexChanged += new System.EventHandler(this.lowVoltageMotionSelectBox_SelectedIndexChanged);
            // 
            // playButton3
            // 
            resources.ApplyResources(this.playButton3, "playButton3");
            this.playButton3.Image = global::HeartToHeart4.Properties.Resources.DataContainer_MoveNextHS;
            this.playButton3.Name = "playButton3";
            this.toolTip.SetToolTip(this.playButton3, resources.GetString("playButton3.ToolTip"));
            this.playButton3.UseVisualStyleBackColor = true;
            this.playButton3.Click += new System.EventHandler(this.playButton3_Click);
            // 
            // lowVoltageUpDown1
            // 
            resources.ApplyResources(this.lowVoltageUpDown1, "lowVoltageUpDown1");
            this.lowVoltageUpDown1.DecimalPlaces = 1;
            this.lowVoltageUpDown1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.lowVoltageUpDown1.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.lowVoltageUpDown1.Name = "lowVoltageUpDown1";
            this.lowVoltageUpDown1.Tag = "0";
            this.toolTip.SetToolTip(this.lowVoltageUpDown1, resources.GetString("lowVoltageUpDown1.ToolTip"));
            this.lowVoltageUpDown1.Value = new decimal(new int[] {
            80,
            0,
            0,
            65536});
            this.lowVoltageUpDown1.ValueChanged += new System.EventHandler(this.lowVoltageUpDown_ValueChanged);
            // 
            // playButton2
            // 
            resources.ApplyResources(this.playButton2, "playButton2");
            this.playButton2.Image = global::HeartToHeart4.Properties.Resources.DataContainer_MoveNextHS;
            this.playButton2.Name = "playButton2";
            this.toolTip.SetToolTip(this.playButton2, resources.GetString("playButton2.ToolTip"));
            this.playButton2.UseVisualStyleBackColor = true;
            this.playButton2.Click += new System.EventHandler(this.playButton2_Click);
            // 
            // playButton1
            // 
            resources.ApplyResources(this.playButton1, "playButton1");
            this.playButton1.Image = global::HeartToHeart4.Properties.Resources.DataContainer_MoveNextHS;
            this.playButton1.Name = "playButton1";
            this.toolTip.SetToolTip(this.playButton1, resources.GetString("playButton1.ToolTip"));
            this.playButton1.UseVisualStyleBackColor = true;
            this.playButton1.Click += new System.EventHandler(this.playButton1_Click);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.toolTip.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
            // 
            // lowVoltageMotionSelectBox2
            // 
            resources.ApplyResources(this.lowVoltageMotionSelectBox2, "lowVoltageMotionSelectBox2");
            this.lowVoltageMotionSelectBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lowVoltageMotionSelectBox2.FormattingEnabled = true;
            this.lowVoltageMotionSelectBox2.Name = "lowVoltageMotionSelectBox2";
            this.lowVoltageMotionSelectBox2.Tag = "1";
            this.toolTip.SetToolTip(this.lowVoltageMotionSelectBox2, resources.GetString("lowVoltageMotionSelectBox2.ToolTip"));
            this.lowVoltageMotionSelectBox2.DropDown += new System.EventHandler(this.lowVoltageMotionSelectBox_DropDown);
            this.lowVoltageMotionSelectBox2.SelectedIndexChanged += new System.EventHandler(this.lowVoltageMotionSelectBox_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // lowVoltageUpDown2
            // 
            resources.ApplyResources(this.lowVoltageUpDown2, "lowVoltageUpDown2");
            this.lowVoltageUpDown2.DecimalPlaces = 1;
            this.lowVoltageUpDown2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.lowVoltageUpDown2.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.lowVoltageUpDown2.Name = "lowVoltageUpDown2";
            this.lowVoltageUpDown2.Tag = "1";
            this.toolTip.SetToolTip(this.lowVoltageUpDown2, resources.GetString("lowVoltageUpDown2.ToolTip"));
            this.lowVoltageUpDown2.Value = new decimal(new int[] {
            80,
            0,
            0,
            65536});
            this.lowVoltageUpDown2.ValueChanged += new System.EventHandler(this.lowVoltageUpDown_ValueChanged);
            // 
            // lowVoltageMotionSelectBox3
            // 
            resources.ApplyResources(this.lowVoltageMotionSelectBox3, "lowVoltageMotionSelectBox3");
            this.lowVoltageMotionSelectBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lowVoltageMotionSelectBox3.FormattingEnabled = true;
            this.lowVoltageMotionSelectBox3.Name = "lowVoltageMotionSelectBox3";
            this.lowVoltageMotionSelectBox3.Tag = "2";
            this.toolTip.SetToolTip(this.lowVoltageMotionSelectBox3, resources.GetString("lowVoltageMotionSelectBox3.ToolTip"));
            this.lowVoltageMotionSelectBox3.DropDown += new System.EventHandler(this.lowVoltageMotionSelectBox_DropDown);
            this.lowVoltageMotionSelectBox3.SelectedIndexChanged += new System.EventHandler(this.lowVoltageMotionSelectBox_SelectedIndexChanged);
            // 
            // portsGroupBox
            // 
            resources.ApplyResources(this.portsGroupBox, "portsGroupBox");
            this.portsGroupBox.Controls.Add(this.label25);
            this.portsGroupBox.Controls.Add(this.label26);
            this.portsGroupBox.Controls.Add(this.label24);
            this.portsGroupBox.Controls.Add(this.label23);
            this.portsGroupBox.Controls.Add(this.label21);
            this.portsGroupBox.Controls.Add(this.label20);
            this.portsGroupBox.Controls.Add(this.refValueTextBox);
            this.portsGroupBox.Controls.Add(this.adValueTextBox);
            this.portsGroupBox.Controls.Add(this.pioRadioButton);
            this.portsGroupBox.Controls.Add(this.adRadioButton10);
            this.portsGroupBox.Controls.Add(this.adRadioButton9);
            this.portsGroupBox.Controls.Add(this.adRadioButton8);
            this.portsGroupBox.Controls.Add(this.adRadioButton7);
            this.portsGroupBox.Controls.Add(this.adRadioButton6);
            this.portsGroupBox.Controls.Add(this.adRadioButton5);
            this.portsGroupBox.Controls.Add(this.adRadioButton4);
            this.portsGroupBox.Controls.Add(this.adRadioButton3);
            this.portsGroupBox.Controls.Add(this.adRadioButton2);
            this.portsGroupBox.Controls.Add(this.adRadioButton1);
            this.portsGroupBox.Controls.Add(this.adRadioButton0);
            this.portsGroupBox.Controls.Add(this.pioValueTextBox9);
            this.portsGroupBox.Controls.Add(this.pioValueTextBox10);
            this.portsGroupBox.Controls.Add(this.pioValueTextBox8);
            this.portsGroupBox.Controls.Add(this.pioValueTextBox7);
            this.portsGroupBox.Controls.Add(this.pioValueTextBox6);
            this.portsGroupBox.Controls.Add(this.pioValueTextBox4);
            this.portsGroupBox.Controls.Add(this.pioValueTextBox5);
            this.portsGroupBox.Controls.Add(this.pioValueTextBox3);
            this.portsGroupBox.Controls.Add(this.pioValueTextBox2);
            this.portsGroupBox.Controls.Add(this.label12);
            this.portsGroupBox.Controls.Add(this.realVoltageTextBox);
            this.portsGroupBox.Controls.Add(this.pioValueTextBox1);
            this.portsGroupBox.Controls.Add(this.label13);
            this.portsGroupBox.Controls.Add(this.realValueTextBox);
            this.portsGroupBox.Controls.Add(this.label14);
            this.portsGroupBox.Controls.Add(this.label15);
            this.portsGroupBox.Name = "portsGroupBox";
            this.portsGroupBox.TabStop = false;
            this.toolTip.SetToolTip(this.portsGroupBox, resources.GetString("portsGroupBox.ToolTip"));
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            this.toolTip.SetToolTip(this.label25, resources.GetString("label25.ToolTip"));
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            this.toolTip.SetToolTip(this.label26, resources.GetString("label26.ToolTip"));
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            this.toolTip.SetToolTip(this.label24, resources.GetString("label24.ToolTip"));
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.toolTip.SetToolTip(this.label23, resources.GetString("label23.ToolTip"));
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.toolTip.SetToolTip(this.label21, resources.GetString("label21.ToolTip"));
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            this.toolTip.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
            // 
            // refValueTextBox
            // 
            resources.ApplyResources(this.refValueTextBox, "refValueTextBox");
            this.refValueTextBox.BackColor = System.Drawing.Color.White;
            this.refValueTextBox.Name = "refValueTextBox";
            this.refValueTextBox.ReadOnly = true;
            this.refValueTextBox.Tag = "0";
            this.toolTip.SetToolTip(this.refValueTextBox, resources.GetString("refValueTextBox.ToolTip"));
            // 
            // adValueTextBox
            // 
            resources.ApplyResources(this.adValueTextBox, "adValueTextBox");
            this.adValueTextBox.BackColor = System.Drawing.Color.White;
            this.adValueTextBox.Name = "adValueTextBox";
            this.adValueTextBox.ReadOnly = true;
            this.adValueTextBox.Tag = "0";
            this.toolTip.SetToolTip(this.adValueTextBox, resources.GetString("adValueTextBox.ToolTip"));
            // 
            // pioRadioButton
            // 
            resources.ApplyResources(this.pioRadioButton, "pioRadioButton");
            this.pioRadioButton.AutoCheck = false;
            this.pioRadioButton.Name = "pioRadioButton";
            this.pioRadioButton.TabStop = true;
            this.pioRadioButton.Tag = "11";
            this.toolTip.SetToolTip(this.pioRadioButton, resources.GetString("pioRadioButton.ToolTip"));
            this.pioRadioButton.UseVisualStyleBackColor = true;
            this.pioRadioButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // adRadioButton10
            // 
            resources.ApplyResources(this.adRadioButton10, "adRadioButton10");
            this.adRadioButton10.AutoCheck = false;
            this.adRadioButton10.Name = "adRadioButton10";
            this.adRadioButton10.TabStop = true;
            this.adRadioButton10.Tag = "10";
            this.toolTip.SetToolTip(this.adRadioButton10, resources.GetString("adRadioButton10.ToolTip"));
            this.adRadioButton10.UseVisualStyleBackColor = true;
            this.adRadioButton10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // adRadioButton9
            // 
            resources.ApplyResources(this.adRadioButton9, "adRadioButton9");
            this.adRadioButton9.AutoCheck = false;
            this.adRadioButton9.Name = "adRadioButton9";
            this.adRadioButton9.TabStop = true;
            this.adRadioButton9.Tag = "9";
            this.toolTip.SetToolTip(this.adRadioButton9, resources.GetString("adRadioButton9.ToolTip"));
            this.adRadioButton9.UseVisualStyleBackColor = true;
            this.adRadioButton9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // adRadioButton8
            // 
            resources.ApplyResources(this.adRadioButton8, "adRadioButton8");
            this.adRadioButton8.AutoCheck = false;
            this.adRadioButton8.Name = "adRadioButton8";
            this.adRadioButton8.TabStop = true;
            this.adRadioButton8.Tag = "8";
            this.toolTip.SetToolTip(this.adRadioButton8, resources.GetString("adRadioButton8.ToolTip"));
            this.adRadioButton8.UseVisualStyleBackColor = true;
            this.adRadioButton8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // adRadioButton7
            // 
            resources.ApplyResources(this.adRadioButton7, "adRadioButton7");
            this.adRadioButton7.AutoCheck = false;
            this.adRadioButton7.Name = "adRadioButton7";
            this.adRadioButton7.TabStop = true;
            this.adRadioButton7.Tag = "7";
            this.toolTip.SetToolTip(this.adRadioButton7, resources.GetString("adRadioButton7.ToolTip"));
            this.adRadioButton7.UseVisualStyleBackColor = true;
            this.adRadioButton7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // adRadioButton6
            // 
            resources.ApplyResources(this.adRadioButton6, "adRadioButton6");
            this.adRadioButton6.AutoCheck = false;
            this.adRadioButton6.Name = "adRadioButton6";
            this.adRadioButton6.TabStop = true;
            this.adRadioButton6.Tag = "6";
            this.toolTip.SetToolTip(this.adRadioButton6, resources.GetString("adRadioButton6.ToolTip"));
            this.adRadioButton6.UseVisualStyleBackColor = true;
            this.adRadioButton6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // adRadioButton5
            // 
            resources.ApplyResources(this.adRadioButton5, "adRadioButton5");
            this.adRadioButton5.AutoCheck = false;
            this.adRadioButton5.Name = "adRadioButton5";
            this.adRadioButton5.TabStop = true;
            this.adRadioButton5.Tag = "5";
            this.toolTip.SetToolTip(this.adRadioButton5, resources.GetString("adRadioButton5.ToolTip"));
            this.adRadioButton5.UseVisualStyleBackColor = true;
            this.adRadioButton5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // adRadioButton4
            // 
            resources.ApplyResources(this.adRadioButton4, "adRadioButton4");
            this.adRadioButton4.AutoCheck = false;
            this.adRadioButton4.Name = "adRadioButton4";
            this.adRadioButton4.TabStop = true;
            this.adRadioButton4.Tag = "4";
            this.toolTip.SetToolTip(this.adRadioButton4, resources.GetString("adRadioButton4.ToolTip"));
            this.adRadioButton4.UseVisualStyleBackColor = true;
            this.adRadioButton4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // adRadioButton3
            // 
            resources.ApplyResources(this.adRadioButton3, "adRadioButton3");
            this.adRadioButton3.AutoCheck = false;
            this.adRadioButton3.Name = "adRadioButton3";
            this.adRadioButton3.TabStop = true;
            this.adRadioButton3.Tag = "3";
            this.toolTip.SetToolTip(this.adRadioButton3, resources.GetString("adRadioButton3.ToolTip"));
            this.adRadioButton3.UseVisualStyleBackColor = true;
            this.adRadioButton3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // adRadioButton2
            // 
            resources.ApplyResources(this.adRadioButton2, "adRadioButton2");
            this.adRadioButton2.AutoCheck = false;
            this.adRadioButton2.Name = "adRadioButton2";
            this.adRadioButton2.TabStop = true;
            this.adRadioButton2.Tag = "2";
            this.toolTip.SetToolTip(this.adRadioButton2, resources.GetString("adRadioButton2.ToolTip"));
            this.adRadioButton2.UseVisualStyleBackColor = true;
            this.adRadioButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // adRadioButton1
            // 
            resources.ApplyResources(this.adRadioButton1, "adRadioButton1");
            this.adRadioButton1.AutoCheck = false;
            this.adRadioButton1.Name = "adRadioButton1";
            this.adRadioButton1.TabStop = true;
            this.adRadioButton1.Tag = "1";
            this.toolTip.SetToolTip(this.adRadioButton1, resources.GetString("adRadioButton1.ToolTip"));
            this.adRadioButton1.UseVisualStyleBackColor = true;
            this.adRadioButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // adRadioButton0
            // 
            resources.ApplyResources(this.adRadioButton0, "adRadioButton0");
            this.adRadioButton0.AutoCheck = false;
            this.adRadioButton0.Name = "adRadioButton0";
            this.adRadioButton0.TabStop = true;
            this.adRadioButton0.Tag = "0";
            this.toolTip.SetToolTip(this.adRadioButton0, resources.GetString("adRadioButton0.ToolTip"));
            this.adRadioButton0.UseVisualStyleBackColor = true;
            this.adRadioButton0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // pioValueTextBox9
            // 
            resources.ApplyResources(this.pioValueTextBox9, "pioValueTextBox9");
            this.pioValueTextBox9.BackColor = System.Drawing.Color.White;
            this.pioValueTextBox9.Name = "pioValueTextBox9";
            this.pioValueTextBox9.ReadOnly = true;
            this.pioValueTextBox9.Tag = "256";
            this.toolTip.SetToolTip(this.pioValueTextBox9, resources.GetString("pioValueTextBox9.ToolTip"));
            // 
            // pioValueTextBox10
            // 
            resources.ApplyResources(this.pioValueTextBox10, "pioValueTextBox10");
            this.pioValueTextBox10.BackColor = System.Drawing.Color.White;
            this.pioValueTextBox10.Name = "pioValueTextBox10";
            this.pioValueTextBox10.ReadOnly = true;
            this.pioValueTextBox10.Tag = "512";
            this.toolTip.SetToolTip(this.pioValueTextBox10, resources.GetString("pioValueTextBox10.ToolTip"));
            // 
            // pioValueTextBox8
            // 
            resources.ApplyResources(this.pioValueTextBox8, "pioValueTextBox8");
            this.pioValueTextBox8.BackColor = System.Drawing.Color.White;
            this.pioValueTextBox8.Name = "pioValueTextBox8";
            this.pioValueTextBox8.ReadOnly = true;
            this.pioValueTextBox8.Tag = "128";
            this.toolTip.SetToolTip(this.pioValueTextBox8, resources.GetString("pioValueTextBox8.ToolTip"));
            // 
            // pioValueTextBox7
            // 
            resources.ApplyResources(this.pioValueTextBox7, "pioValueTextBox7");
            this.pioValueTextBox7.BackColor = System.Drawing.Color.White;
            this.pioValueTextBox7.Name = "pioValueTextBox7";
            this.pioValueTextBox7.ReadOnly = true;
            this.pioValueTextBox7.Tag = "64";
            this.toolTip.SetToolTip(this.pioValueTextBox7, resources.GetString("pioValueTextBox7.ToolTip"));
            // 
            // pioValueTextBox6
            // 
            resources.ApplyResources(this.pioValueTextBox6, "pioValueTextBox6");
            this.pioValueTextBox6.BackColor = System.Drawing.Color.White;
            this.pioValueTextBox6.Name = "pioValueTextBox6";
            this.pioValueTextBox6.ReadOnly = true;
            this.pioValueTextBox6.Tag = "32";
            this.toolTip.SetToolTip(this.pioValueTextBox6, resources.GetString("pioValueTextBox6.ToolTip"));
            // 
            // pioValueTextBox4
            // 
            resources.ApplyResources(this.pioValueTextBox4, "pioValueTextBox4");
            this.pioValueTextBox4.BackColor = System.Drawing.Color.White;
            this.pioValueTextBox4.Name = "pioValueTextBox4";
            this.pioValueTextBox4.ReadOnly = true;
            this.pioValueTextBox4.Tag = "8";
            this.toolTip.SetToolTip(this.pioValueTextBox4, resources.GetString("pioValueTextBox4.ToolTip"));
            // 
            // pioValueTextBox5
            // 
            resources.ApplyResources(this.pioValueTextBox5, "pioValueTextBox5");
            this.pioValueTextBox5.BackColor = System.Drawing.Color.White;
            this.pioValueTextBox5.Name = "pioValueTextBox5";
            this.pioValueTextBox5.ReadOnly = true;
            this.pioValueTextBox5.Tag = "16";
            this.toolTip.SetToolTip(this.pioValueTextBox5, resources.GetString("pioValueTextBox5.ToolTip"));
            // 
            // pioValueTextBox3
            // 
            resources.ApplyResources(this.pioValueTextBox3, "pioValueTextBox3");
            this.pioValueTextBox3.BackColor = System.Drawing.Color.White;
            this.pioValueTextBox3.Name = "pioValueTextBox3";
            this.pioValueTextBox3.ReadOnly = true;
            this.pioValueTextBox3.Tag = "4";
            this.toolTip.SetToolTip(this.pioValueTextBox3, resources.GetString("pioValueTextBox3.ToolTip"));
            // 
            // pioValueTextBox2
            // 
            resources.ApplyResources(this.pioValueTextBox2, "pioValueTextBox2");
            this.pioValueTextBox2.BackColor = System.Drawing.Color.White;
            this.pioValueTextBox2.Name = "pioValueTextBox2";
            this.pioValueTextBox2.ReadOnly = true;
            this.pioValueTextBox2.Tag = "2";
            this.toolTip.SetToolTip(this.pioValueTextBox2, resources.GetString("pioValueTextBox2.ToolTip"));
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.toolTip.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // realVoltageTextBox
            // 
            resources.ApplyResources(this.realVoltageTextBox, "realVoltageTextBox");
            this.realVoltageTextBox.BackColor = System.Drawing.Color.White;
            this.realVoltageTextBox.Name = "realVoltageTextBox";
            this.realVoltageTextBox.ReadOnly = true;
            this.realVoltageTextBox.Tag = "0";
            this.toolTip.SetToolTip(this.realVoltageTextBox, resources.GetString("realVoltageTextBox.ToolTip"));
            // 
            // pioValueTextBox1
            // 
            resources.ApplyResources(this.pioValueTextBox1, "pioValueTextBox1");
            this.pioValueTextBox1.BackColor = System.Drawing.Color.White;
            this.pioValueTextBox1.Name = "pioValueTextBox1";
            this.pioValueTextBox1.ReadOnly = true;
            this.pioValueTextBox1.Tag = "1";
            this.toolTip.SetToolTip(this.pioValueTextBox1, resources.GetString("pioValueTextBox1.ToolTip"));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.toolTip.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // realValueTextBox
            // 
            resources.ApplyResources(this.realValueTextBox, "realValueTextBox");
            this.realValueTextBox.BackColor = System.Drawing.Color.White;
            this.realValueTextBox.Name = "realValueTextBox";
            this.realValueTextBox.ReadOnly = true;
            this.realValueTextBox.Tag = "0";
            this.toolTip.SetToolTip(this.realValueTextBox, resources.GetString("realValueTextBox.ToolTip"));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.toolTip.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.toolTip.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            // 
            // projectToolStrip
            // 
            resources.ApplyResources(this.projectToolStrip, "projectToolStrip");
            this.projectToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.frameSelectBox,
            this.toolStripLabel2,
            this.baudrateSelectBox,
            this.toolStripLabel3,
            this.IcsBaudrateBox,
            this.greenLedCheckButton});
            this.projectToolStrip.Name = "projectToolStrip";
            this.toolTip.SetToolTip(this.projectToolStrip, resources.GetString("projectToolStrip.ToolTip"));
            // 
            // toolStripLabel1
            // 
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // frameSelectBox
            // 
            resources.ApplyResources(this.frameSelectBox, "frameSelectBox");
            this.frameSelectBox.AutoToolTip = true;
            this.frameSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frameSelectBox.Items.AddRange(new object[] {
            resources.GetString("frameSelectBox.Items"),
            resources.GetString("frameSelectBox.Items1"),
            resources.GetString("frameSelectBox.Items2"),
            resources.GetString("frameSelectBox.Items3")});
            this.frameSelectBox.Name = "frameSelectBox";
            this.frameSelectBox.DropDownClosed += new System.EventHandler(this.frameSelectBox_DropDownClosed);
            // 
            // toolStripLabel2
            // 
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // baudrateSelectBox
            // 
            resources.ApplyResources(this.baudrateSelectBox, "baudrateSelectBox");
            this.baudrateSelectBox.AutoToolTip = true;
            this.baudrateSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baudrateSelectBox.Items.AddRange(new object[] {
            resources.GetString("baudrateSelectBox.Items"),
            resources.GetString("baudrateSelectBox.Items1"),
            resources.GetString("baudrateSelectBox.Items2")});
            this.baudrateSelectBox.Name = "baudrateSelectBox";
            this.baudrateSelectBox.DropDownClosed += new System.EventHandler(this.baudrateSelectBox_DropDownClosed);
            // 
            // toolStripLabel3
            // 
            resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
            this.toolStripLabel3.Name = "toolStripLabel3";
            // 
            // IcsBaudrateBox
            // 
            resources.ApplyResources(this.IcsBaudrateBox, "IcsBaudrateBox");
            this.IcsBaudrateBox.AutoToolTip = true;
            this.IcsBaudrateBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.IcsBaudrateBox.Items.AddRange(new object[] {
            resources.GetString("IcsBaudrateBox.Items"),
            resources.GetString("IcsBaudrateBox.Items1")});
            this.IcsBaudrateBox.Name = "IcsBaudrateBox";
            this.IcsBaudrateBox.DropDownClosed += new System.EventHandler(this.IcsBaudrateBox_DropDownClosed);
            // 
            // greenLedCheckButton
            // 
            resources.ApplyResources(this.greenLedCheckButton, "greenLedCheckButton");
            this.greenLedCheckButton.CheckOnClick = true;
            this.greenLedCheckButton.Image = global::HeartToHeart4.Properties.Resources.LEDGreen;
            this.greenLedCheckButton.Name = "greenLedCheckButton";
            this.greenLedCheckButton.Click += new System.EventHandler(this.greenLedCheckButton_Click);
            // 
            // startupMotionGroupBox
            // 
            resources.ApplyResources(this.startupMotionGroupBox, "startupMotionGroupBox");
            this.startupMotionGroupBox.Controls.Add(this.playStartupButton);
            this.startupMotionGroupBox.Controls.Add(this.label22);
            this.startupMotionGroupBox.Controls.Add(this.startupMotionSelectBox);
            this.startupMotionGroupBox.Controls.Add(this.label10);
            this.startupMotionGroupBox.Controls.Add(this.priorityMotionListView);
            this.startupMotionGroupBox.Name = "startupMotionGroupBox";
            this.startupMotionGroupBox.TabStop = false;
            this.toolTip.SetToolTip(this.startupMotionGroupBox, resources.GetString("startupMotionGroupBox.ToolTip"));
            // 
            // playStartupButton
            // 
            resources.ApplyResources(this.playStartupButton, "playStartupButton");
            this.playStartupButton.Image = global::HeartToHeart4.Properties.Resources.DataContainer_MoveNextHS;
            this.playStartupButton.Name = "playStartupButton";
            this.toolTip.SetToolTip(this.playStartupButton, resources.GetString("playStartupButton.ToolTip"));
            this.playStartupButton.UseVisualStyleBackColor = true;
            this.playStartupButton.Click += new System.EventHandler(this.playStartupButton_Click);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            this.toolTip.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
            // 
            // startupMotionSelectBox
            // 
            resources.ApplyResources(this.startupMotionSelectBox, "startupMotionSelectBox");
            this.startupMotionSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.startupMotionSelectBox.FormattingEnabled = true;
            this.startupMotionSelectBox.Name = "startupMotionSelectBox";
            this.toolTip.SetToolTip(this.startupMotionSelectBox, resources.GetString("startupMotionSelectBox.ToolTip"));
            this.startupMotionSelectBox.DropDown += new System.EventHandler(this.lowVoltageMotionSelectBox_DropDown);
            this.startupMotionSelectBox.SelectionChangeCommitted += new System.EventHandler(this.startupMotionSelectBox_SelectionChangeCommitted);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.toolTip.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // priorityMotionListView
            // 
            resources.ApplyResources(this.priorityMotionListView, "priorityMotionListView");
            this.priorityMotionListView.AllowSameLabel = false;
            this.priorityMotionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.priorityMotionListView.GridLines = true;
            this.priorityMotionListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("priorityMotionListView.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("priorityMotionListView.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("priorityMotionListView.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("priorityMotionListView.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("priorityMotionListView.Items4"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("priorityMotionListView.Items5"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("priorityMotionListView.Items6"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("priorityMotionListView.Items7"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("priorityMotionListView.Items8"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("priorityMotionListView.Items9")))});
            this.priorityMotionListView.Name = "priorityMotionListView";
            this.priorityMotionListView.OwnerDraw = true;
            this.priorityMotionListView.ShowGroups = false;
            this.priorityMotionListView.ShowItemToolTips = true;
            this.priorityMotionListView.SmallImageList = this.imageList18;
            this.priorityMotionListView.StateImageList = this.imageList18;
            this.toolTip.SetToolTip(this.priorityMotionListView, resources.GetString("priorityMotionListView.ToolTip"));
            this.priorityMotionListView.UseCompatibleStateImageBehavior = false;
            this.priorityMotionListView.View = System.Windows.Forms.View.Details;
            this.priorityMotionListView.Scroll += new Extensions.Components.ListViewEx.EventHandler(this.priorityMotionListView_Scroll);
            this.priorityMotionListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.priorityMotionListView_DrawColumnHeader);
            this.priorityMotionListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.priorityMotionListView_DrawItem);
            this.priorityMotionListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.priorityMotionListView_MouseDown);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // imageList18
            // 
            this.imageList18.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList18, "imageList18");
            this.imageList18.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // systemGroupBox
            // 
            resources.ApplyResources(this.systemGroupBox, "systemGroupBox");
            this.systemGroupBox.Controls.Add(this.writeProjectTitleButton);
            this.systemGroupBox.Controls.Add(this.label2);
            this.systemGroupBox.Controls.Add(this.readProjectTitleButton);
            this.systemGroupBox.Controls.Add(this.projectTitleTextBox);
            this.systemGroupBox.Name = "systemGroupBox";
            this.systemGroupBox.TabStop = false;
            this.toolTip.SetToolTip(this.systemGroupBox, resources.GetString("systemGroupBox.ToolTip"));
            // 
            // writeProjectTitleButton
            // 
            resources.ApplyResources(this.writeProjectTitleButton, "writeProjectTitleButton");
            this.writeProjectTitleButton.Name = "writeProjectTitleButton";
            this.toolTip.SetToolTip(this.writeProjectTitleButton, resources.GetString("writeProjectTitleButton.ToolTip"));
            this.writeProjectTitleButton.UseVisualStyleBackColor = true;
            this.writeProjectTitleButton.Click += new System.EventHandler(this.writeProjectTitleButton_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // readProjectTitleButton
            // 
            resources.ApplyResources(this.readProjectTitleButton, "readProjectTitleButton");
            this.readProjectTitleButton.Name = "readProjectTitleButton";
            this.toolTip.SetToolTip(this.readProjectTitleButton, resources.GetString("readProjectTitleButton.ToolTip"));
            this.readProjectTitleButton.UseVisualStyleBackColor = true;
            this.readProjectTitleButton.Click += new System.EventHandler(this.readProjectTitleButton_Click);
            // 
            // projectTitleTextBox
            // 
            resources.ApplyResources(this.projectTitleTextBox, "projectTitleTextBox");
            this.projectTitleTextBox.Name = "projectTitleTextBox";
            this.projectTitleTextBox.ShortcutsEnabled = false;
            this.toolTip.SetToolTip(this.projectTitleTextBox, resources.GetString("projectTitleTextBox.ToolTip"));
            // 
            // servoConfigTab
            // 
            resources.ApplyResources(this.servoConfigTab, "servoConfigTab");
            this.servoConfigTab.Controls.Add(this.positionPanel);
            this.servoConfigTab.Controls.Add(this.sio2Label);
            this.servoConfigTab.Controls.Add(this.sio2ListView);
            this.servoConfigTab.Controls.Add(this.sio1ListView);
            this.servoConfigTab.Controls.Add(this.servoToolStrip);
            this.servoConfigTab.Controls.Add(this.sio1Label);
            this.servoConfigTab.Name = "servoConfigTab";
            this.toolTip.SetToolTip(this.servoConfigTab, resources.GetString("servoConfigTab.ToolTip"));
            this.servoConfigTab.UseVisualStyleBackColor = true;
            // 
            // positionPanel
            // 
            resources.ApplyResources(this.positionPanel, "positionPanel");
            this.positionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.positionPanel.Name = "positionPanel";
            this.positionPanel.TabStop = false;
            this.toolTip.SetToolTip(this.positionPanel, resources.GetString("positionPanel.ToolTip"));
            this.positionPanel.Click += new System.EventHandler(this.Tab_Click);
            this.positionPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBox_DragDrop);
            this.positionPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBox_DragEnter);
            this.positionPanel.DragOver += new System.Windows.Forms.DragEventHandler(this.pictureBox_DragOver);
            this.positionPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picureBox_MouseDown);
            this.positionPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.positionPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
            // 
            // sio2Label
            // 
            resources.ApplyResources(this.sio2Label, "sio2Label");
            this.sio2Label.Name = "sio2Label";
            this.toolTip.SetToolTip(this.sio2Label, resources.GetString("sio2Label.ToolTip"));
            // 
            // sio2ListView
            // 
            resources.ApplyResources(this.sio2ListView, "sio2ListView");
            this.sio2ListView.AllowDrop = true;
            this.sio2ListView.AllowSameLabel = false;
            this.sio2ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.sio2columnHeader1,
            this.sio2columnHeader2,
            this.sio2columnHeader3});
            this.sio2ListView.ContextMenuStrip = this.servoContextMenu;
            this.sio2ListView.FullRowSelect = true;
            this.sio2ListView.GridLines = true;
            this.sio2ListView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("sio2ListView.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("sio2ListView.Groups1"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("sio2ListView.Groups2"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("sio2ListView.Groups3")))});
            this.sio2ListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.sio2ListView.HideSelection = false;
            this.sio2ListView.LabelEdit = true;
            this.sio2ListView.Name = "sio2ListView";
            this.sio2ListView.OwnerDraw = true;
            this.sio2ListView.ShowGroups = false;
            this.sio2ListView.ShowItemToolTips = true;
            this.sio2ListView.SmallImageList = this.imageList18;
            this.toolTip.SetToolTip(this.sio2ListView, resources.GetString("sio2ListView.ToolTip"));
            this.sio2ListView.UseCompatibleStateImageBehavior = false;
            this.sio2ListView.View = System.Windows.Forms.View.Details;
            this.sio2ListView.Scroll += new Extensions.Components.ListViewEx.EventHandler(this.sioListView_Scroll);
            this.sio2ListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.ListView_AfterLabelEdit);
            this.sio2ListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.ListView_DrawColumnHeader);
            this.sio2ListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.ListView_DrawItem);
            this.sio2ListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_ItemChecked);
            this.sio2ListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sioListView_MouseDown);
            this.sio2ListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sioListView_MouseMove);
            this.sio2ListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sioListView_MouseUp);
            // 
            // sio2columnHeader1
            // 
            resources.ApplyResources(this.sio2columnHeader1, "sio2columnHeader1");
            // 
            // sio2columnHeader2
            // 
            resources.ApplyResources(this.sio2columnHeader2, "sio2columnHeader2");
            // 
            // sio2columnHeader3
            // 
            resources.ApplyResources(this.sio2columnHeader3, "sio2columnHeader3");
            // 
            // servoContextMenu
            // 
            resources.ApplyResources(this.servoContextMenu, "servoContextMenu");
            this.servoContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuRateCopy,
            this.menuRatePaste,
            this.menuRatePasteSelected,
            this.toolStripMenuItem1,
            this.menuRatePasteAll,
            this.menuRateSelectAll,
            this.menuRateDeselectAll});
            this.servoContextMenu.Name = "servoContextMenu";
            this.toolTip.SetToolTip(this.servoContextMenu, resources.GetString("servoContextMenu.ToolTip"));
            // 
            // menuRateCopy
            // 
            resources.ApplyResources(this.menuRateCopy, "menuRateCopy");
            this.menuRateCopy.Name = "menuRateCopy";
            // 
            // menuRatePaste
            // 
            resources.ApplyResources(this.menuRatePaste, "menuRatePaste");
            this.menuRatePaste.Name = "menuRatePaste";
            // 
            // menuRatePasteSelected
            // 
            resources.ApplyResources(this.menuRatePasteSelected, "menuRatePasteSelected");
            this.menuRatePasteSelected.Name = "menuRatePasteSelected";
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // menuRatePasteAll
            // 
            resources.ApplyResources(this.menuRatePasteAll, "menuRatePasteAll");
            this.menuRatePasteAll.Name = "menuRatePasteAll";
            // 
            // menuRateSelectAll
            // 
            resources.ApplyResources(this.menuRateSelectAll, "menuRateSelectAll");
            this.menuRateSelectAll.Name = "menuRateSelectAll";
            // 
            // menuRateDeselectAll
            // 
            resources.ApplyResources(this.menuRateDeselectAll, "menuRateDeselectAll");
            this.menuRateDeselectAll.Name = "menuRateDeselectAll";
            // 
            // sio1ListView
            // 
            resources.ApplyResources(this.sio1ListView, "sio1ListView");
            this.sio1ListView.AllowDrop = true;
            this.sio1ListView.AllowSameLabel = false;
            this.sio1ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.sio1columnHeader1,
            this.sio1columnHeader2,
            this.sio1columnHeader3});
            this.sio1ListView.ContextMenuStrip = this.servoContextMenu;
            this.sio1ListView.FullRowSelect = true;
            this.sio1ListView.GridLines = true;
            this.sio1ListView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("sio1ListView.Groups"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("sio1ListView.Groups1"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("sio1ListView.Groups2"))),
            ((System.Windows.Forms.ListViewGroup)(resources.GetObject("sio1ListView.Groups3")))});
            this.sio1ListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.sio1ListView.HideSelection = false;
            this.sio1ListView.LabelEdit = true;
            this.sio1ListView.Name = "sio1ListView";
            this.sio1ListView.OwnerDraw = true;
            this.sio1ListView.ShowGroups = false;
            this.sio1ListView.ShowItemToolTips = true;
            this.sio1ListView.SmallImageList = this.imageList18;
            this.toolTip.SetToolTip(this.sio1ListView, resources.GetString("sio1ListView.ToolTip"));
            this.sio1ListView.UseCompatibleStateImageBehavior = false;
            this.sio1ListView.View = System.Windows.Forms.View.Details;
            this.sio1ListView.Scroll += new Extensions.Components.ListViewEx.EventHandler(this.sioListView_Scroll);
            this.sio1ListView.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.ListView_AfterLabelEdit);
            this.sio1ListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.ListView_DrawColumnHeader);
            this.sio1ListView.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.ListView_DrawItem);
            this.sio1ListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ListView_ItemCheck);
            this.sio1ListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_ItemChecked);
            this.sio1ListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sioListView_MouseDown);
            this.sio1ListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sioListView_MouseMove);
            this.sio1ListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sioListView_MouseUp);
            // 
            // sio1columnHeader1
            // 
            resources.ApplyResources(this.sio1columnHeader1, "sio1columnHeader1");
            // 
            // sio1columnHeader2
            // 
            resources.ApplyResources(this.sio1columnHeader2, "sio1columnHeader2");
            // 
            // sio1columnHeader3
            // 
            resources.ApplyResources(this.sio1columnHeader3, "sio1columnHeader3");
            // 
            // servoToolStrip
            // 
            resources.ApplyResources(this.servoToolStrip, "servoToolStrip");
            this.servoToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neutralButton,
            this.toolStripSeparator4,
            this.menuPanelColor,
            this.menuAlign,
            this.menuImage});
            this.servoToolStrip.Name = "servoToolStrip";
            this.toolTip.SetToolTip(this.servoToolStrip, resources.GetString("servoToolStrip.ToolTip"));
            // 
            // neutralButton
            // 
            resources.ApplyResources(this.neutralButton, "neutralButton");
            this.neutralButton.Image = global::HeartToHeart4.Properties.Resources.Edit_UndoHS;
            this.neutralButton.Name = "neutralButton";
            this.neutralButton.Click += new System.EventHandler(this.neutralButton_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // menuPanelColor
            // 
            resources.ApplyResources(this.menuPanelColor, "menuPanelColor");
            this.menuPanelColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuForeColor,
            this.menuBackColor,
            this.menuDefaultColor});
            this.menuPanelColor.Image = global::HeartToHeart4.Properties.Resources.ColorHS;
            this.menuPanelColor.Name = "menuPanelColor";
            // 
            // menuForeColor
            // 
            resources.ApplyResources(this.menuForeColor, "menuForeColor");
            this.menuForeColor.Name = "menuForeColor";
            this.menuForeColor.Click += new System.EventHandler(this.menuForeColor_Click);
            // 
            // menuBackColor
            // 
            resources.ApplyResources(this.menuBackColor, "menuBackColor");
            this.menuBackColor.Name = "menuBackColor";
            this.menuBackColor.Click += new System.EventHandler(this.menuBackColor_Click);
            // 
            // menuDefaultColor
            // 
            resources.ApplyResources(this.menuDefaultColor, "menuDefaultColor");
            this.menuDefaultColor.Name = "menuDefaultColor";
            this.menuDefaultColor.Click += new System.EventHandler(this.menuDefaultColor_Click);
            // 
            // menuAlign
            // 
            resources.ApplyResources(this.menuAlign, "menuAlign");
            this.menuAlign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAlignLeft,
            this.menuAlignVertivalCenter,
            this.menuAlignRight,
            this.manuAlignVerticalEven,
            this.toolStripSeparator5,
            this.menuAlignTop,
            this.menuAlignHorizontalCenter,
            this.menuAlignBottom,
            this.manuAlignHorizontalEven});
            this.menuAlign.Image = global::HeartToHeart4.Properties.Resources.AlignObjectsLeftHS;
            this.menuAlign.Name = "menuAlign";
            // 
            // menuAlignLeft
            // 
            resources.ApplyResources(this.menuAlignLeft, "menuAlignLeft");
            this.menuAlignLeft.Image = global::HeartToHeart4.Properties.Resources.AlignObjectsLeftHS;
            this.menuAlignLeft.Name = "menuAlignLeft";
            this.menuAlignLeft.Click += new System.EventHandler(this.alignLeftButton_Click);
            // 
            // menuAlignVertivalCenter
            // 
            resources.ApplyResources(this.menuAlignVertivalCenter, "menuAlignVertivalCenter");
            this.menuAlignVertivalCenter.Image = global::HeartToHeart4.Properties.Resources.AlignObjectsCenteredHorizontalHS;
            this.menuAlignVertivalCenter.Name = "menuAlignVertivalCenter";
            this.menuAlignVertivalCenter.Click += new System.EventHandler(this.alignVertivalCenterButton_Click);
            // 
            // menuAlignRight
            // 
            resources.ApplyResources(this.menuAlignRight, "menuAlignRight");
            this.menuAlignRight.Image = global::HeartToHeart4.Properties.Resources.AlignObjectsRightHS;
            this.menuAlignRight.Name = "menuAlignRight";
            this.menuAlignRight.Click += new System.EventHandler(this.alignRightButton_Click);
            // 
            // manuAlignVerticalEven
            // 
            resources.ApplyResources(this.manuAlignVerticalEven, "manuAlignVerticalEven");
            this.manuAlignVerticalEven.Name = "manuAlignVerticalEven";
            this.manuAlignVerticalEven.Click += new System.EventHandler(this.alignVerticalEvenButton_Click);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // menuAlignTop
            // 
            resources.ApplyResources(this.menuAlignTop, "menuAlignTop");
            this.menuAlignTop.Image = global::HeartToHeart4.Properties.Resources.AlignObjectsTopHS;
            this.menuAlignTop.Name = "menuAlignTop";
            this.menuAlignTop.Click += new System.EventHandler(this.alignTopButton_Click);
            // 
            // menuAlignHorizontalCenter
            // 
            resources.ApplyResources(this.menuAlignHorizontalCenter, "menuAlignHorizontalCenter");
            this.menuAlignHorizontalCenter.Image = global::HeartToHeart4.Properties.Resources.AlignObjectsCenteredVerticalHS;
            this.menuAlignHorizontalCenter.Name = "menuAlignHorizontalCenter";
            this.menuAlignHorizontalCenter.Click += new System.EventHandler(this.alignHorizontalCenterbutton_Click);
            // 
            // menuAlignBottom
            // 
            resources.ApplyResources(this.menuAlignBottom, "menuAlignBottom");
            this.menuAlignBottom.Image = global::HeartToHeart4.Properties.Resources.AlignObjectsBottomHS;
            this.menuAlignBottom.Name = "menuAlignBottom";
            this.menuAlignBottom.Click += new System.EventHandler(this.alignBottomButton_Click);
            // 
            // manuAlignHorizontalEven
            // 
            resources.ApplyResources(this.manuAlignHorizontalEven, "manuAlignHorizontalEven");
            this.manuAlignHorizontalEven.Name = "manuAlignHorizontalEven";
            this.manuAlignHorizontalEven.Click += new System.EventHandler(this.alignHorizontalEvenButton_Click);
            // 
            // menuImage
            // 
            resources.ApplyResources(this.menuImage, "menuImage");
            this.menuImage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuImageLoad,
            this.menuImageDelete});
            this.menuImage.Name = "menuImage";
            // 
            // menuImageLoad
            // 
            resources.ApplyResources(this.menuImageLoad, "menuImageLoad");
            this.menuImageLoad.Image = global::HeartToHeart4.Properties.Resources.openHS;
            this.menuImageLoad.Name = "menuImageLoad";
            this.menuImageLoad.Click += new System.EventHandler(this.menuImageLoad_Click);
            // 
            // menuImageDelete
            // 
            resources.ApplyResources(this.menuImageDelete, "menuImageDelete");
            this.menuImageDelete.Image = global::HeartToHeart4.Properties.Resources.DeleteHS;
            this.menuImageDelete.Name = "menuImageDelete";
            this.menuImageDelete.Click += new System.EventHandler(this.menuImageDelete_Click);
            // 
            // sio1Label
            // 
            resources.ApplyResources(this.sio1Label, "sio1Label");
            this.sio1Label.Name = "sio1Label";
            this.toolTip.SetToolTip(this.sio1Label, resources.GetString("sio1Label.ToolTip"));
            // 
            // trimTab
            // 
            resources.ApplyResources(this.trimTab, "trimTab");
            this.trimTab.Controls.Add(this.trimToolStrip);
            this.trimTab.Controls.Add(this.trimPanel);
            this.trimTab.Name = "trimTab";
            this.toolTip.SetToolTip(this.trimTab, resources.GetString("trimTab.ToolTip"));
            this.trimTab.UseVisualStyleBackColor = true;
            this.trimTab.Click += new System.EventHandler(this.Tab_Click);
            // 
            // trimToolStrip
            // 
            resources.ApplyResources(this.trimToolStrip, "trimToolStrip");
            this.trimToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trimLoadButton,
            this.trimSaveButton,
            this.trimMargeButton,
            this.toolStripSeparator1,
            this.teachButton,
            this.trimMoveButton});
            this.trimToolStrip.Name = "trimToolStrip";
            this.toolTip.SetToolTip(this.trimToolStrip, resources.GetString("trimToolStrip.ToolTip"));
            // 
            // trimLoadButton
            // 
            resources.ApplyResources(this.trimLoadButton, "trimLoadButton");
            this.trimLoadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.trimLoadButton.Image = global::HeartToHeart4.Properties.Resources.openHS;
            this.trimLoadButton.Name = "trimLoadButton";
            this.trimLoadButton.Click += new System.EventHandler(this.trimLoadButton_Click);
            // 
            // trimSaveButton
            // 
            resources.ApplyResources(this.trimSaveButton, "trimSaveButton");
            this.trimSaveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.trimSaveButton.Image = global::HeartToHeart4.Properties.Resources.saveHS;
            this.trimSaveButton.Name = "trimSaveButton";
            this.trimSaveButton.Click += new System.EventHandler(this.trimSaveButton_Click);
            // 
            // trimMargeButton
            // 
            resources.ApplyResources(this.trimMargeButton, "trimMargeButton");
            this.trimMargeButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trimMergeFromProjectButton,
            this.trimMergeFromRcb4Button});
            this.trimMargeButton.Image = global::HeartToHeart4.Properties.Resources.RulerHS;
            this.trimMargeButton.Name = "trimMargeButton";
            // 
            // trimMergeFromProjectButton
            // 
            resources.ApplyResources(this.trimMergeFromProjectButton, "trimMergeFromProjectButton");
            this.trimMergeFromProjectButton.Image = global::HeartToHeart4.Properties.Resources.Repair;
            this.trimMergeFromProjectButton.Name = "trimMergeFromProjectButton";
            this.trimMergeFromProjectButton.Click += new System.EventHandler(this.trimMergeFromProjectButton_Click);
            // 
            // trimMergeFromRcb4Button
            // 
            resources.ApplyResources(this.trimMergeFromRcb4Button, "trimMergeFromRcb4Button");
            this.trimMergeFromRcb4Button.Name = "trimMergeFromRcb4Button";
            this.trimMergeFromRcb4Button.Click += new System.EventHandler(this.trimMergeFromRcb4Button_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // teachButton
            // 
            resources.ApplyResources(this.teachButton, "teachButton");
            this.teachButton.Image = global::HeartToHeart4.Properties.Resources.PauseRecorderHS;
            this.teachButton.Name = "teachButton";
            this.teachButton.Click += new System.EventHandler(this.teachButton_Click);
            // 
            // trimMoveButton
            // 
            resources.ApplyResources(this.trimMoveButton, "trimMoveButton");
            this.trimMoveButton.Image = global::HeartToHeart4.Properties.Resources.DataContainer_MoveNextHS;
            this.trimMoveButton.Name = "trimMoveButton";
            this.trimMoveButton.Click += new System.EventHandler(this.trimMoveButton_Click);
            // 
            // trimPanel
            // 
            resources.ApplyResources(this.trimPanel, "trimPanel");
            this.trimPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trimPanel.Name = "trimPanel";
            this.trimPanel.TabStop = false;
            this.toolTip.SetToolTip(this.trimPanel, resources.GetString("trimPanel.ToolTip"));
            this.trimPanel.Click += new System.EventHandler(this.Tab_Click);
            this.trimPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picureBox_MouseDown);
            this.trimPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.trimPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
            this.trimPanel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pictureBox_PreviewKeyDown);
            // 
            // mixingTab
            // 
            resources.ApplyResources(this.mixingTab, "mixingTab");
            this.mixingTab.Controls.Add(this.mixPortGroupBox);
            this.mixingTab.Controls.Add(this.MixingGroupBox);
            this.mixingTab.Name = "mixingTab";
            this.toolTip.SetToolTip(this.mixingTab, resources.GetString("mixingTab.ToolTip"));
            this.mixingTab.UseVisualStyleBackColor = true;
            this.mixingTab.Click += new System.EventHandler(this.Tab_Click);
            this.mixingTab.Leave += new System.EventHandler(this.mixingTab_Leave);
            // 
            // mixPortGroupBox
            // 
            resources.ApplyResources(this.mixPortGroupBox, "mixPortGroupBox");
            this.mixPortGroupBox.Controls.Add(this.mixADTrackBar);
            this.mixPortGroupBox.Controls.Add(this.label8);
            this.mixPortGroupBox.Controls.Add(this.mixAdDiffTextBox);
            this.mixPortGroupBox.Controls.Add(this.pauseButton);
            this.mixPortGroupBox.Controls.Add(this.mixAdUpDown);
            this.mixPortGroupBox.Controls.Add(this.label7);
            this.mixPortGroupBox.Controls.Add(this.label6);
            this.mixPortGroupBox.Controls.Add(this.mixAdValueTextBox);
            this.mixPortGroupBox.Controls.Add(this.mixAdRadioButton0);
            this.mixPortGroupBox.Controls.Add(this.mixAdRadioButton10);
            this.mixPortGroupBox.Controls.Add(this.mixAdRadioButton9);
            this.mixPortGroupBox.Controls.Add(this.mixAdRadioButton8);
            this.mixPortGroupBox.Controls.Add(this.mixAdRadioButton7);
            this.mixPortGroupBox.Controls.Add(this.mixAdRadioButton6);
            this.mixPortGroupBox.Controls.Add(this.mixAdRadioButton5);
            this.mixPortGroupBox.Controls.Add(this.mixAdRadioButton4);
            this.mixPortGroupBox.Controls.Add(this.mixAdRadioButton3);
            this.mixPortGroupBox.Controls.Add(this.mixAdRadioButton2);
            this.mixPortGroupBox.Controls.Add(this.mixAdRadioButton1);
            this.mixPortGroupBox.Controls.Add(this.label1);
            this.mixPortGroupBox.Name = "mixPortGroupBox";
            this.mixPortGroupBox.TabStop = false;
            this.toolTip.SetToolTip(this.mixPortGroupBox, resources.GetString("mixPortGroupBox.ToolTip"));
            // 
            // mixADTrackBar
            // 
            resources.ApplyResources(this.mixADTrackBar, "mixADTrackBar");
            this.mixADTrackBar.Maximum = 1023;
            this.mixADTrackBar.Name = "mixADTrackBar";
            this.mixADTrackBar.TickFrequency = 32;
            this.mixADTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.toolTip.SetToolTip(this.mixADTrackBar, resources.GetString("mixADTrackBar.ToolTip"));
            this.mixADTrackBar.Scroll += new System.EventHandler(this.mixADTrackBar_Scroll);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.toolTip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // mixAdDiffTextBox
            // 
            resources.ApplyResources(this.mixAdDiffTextBox, "mixAdDiffTextBox");
            this.mixAdDiffTextBox.BackColor = System.Drawing.SystemColors.Info;
            this.mixAdDiffTextBox.Name = "mixAdDiffTextBox";
            this.mixAdDiffTextBox.ReadOnly = true;
            this.toolTip.SetToolTip(this.mixAdDiffTextBox, resources.GetString("mixAdDiffTextBox.ToolTip"));
            // 
            // pauseButton
            // 
            resources.ApplyResources(this.pauseButton, "pauseButton");
            this.pauseButton.Image = global::HeartToHeart4.Properties.Resources.PauseHS;
            this.pauseButton.Name = "pauseButton";
            this.toolTip.SetToolTip(this.pauseButton, resources.GetString("pauseButton.ToolTip"));
            this.pauseButton.UseVisualStyleBackColor = true;
            this.pauseButton.Click += new System.EventHandler(this.pauseButton_Click);
            // 
            // mixAdUpDown
            // 
            resources.ApplyResources(this.mixAdUpDown, "mixAdUpDown");
            this.mixAdUpDown.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.mixAdUpDown.Name = "mixAdUpDown";
            this.toolTip.SetToolTip(this.mixAdUpDown, resources.GetString("mixAdUpDown.ToolTip"));
            this.mixAdUpDown.ValueChanged += new System.EventHandler(this.mixAdUpDown_ValueChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.toolTip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // mixAdValueTextBox
            // 
            resources.ApplyResources(this.mixAdValueTextBox, "mixAdValueTextBox");
            this.mixAdValueTextBox.BackColor = System.Drawing.Color.White;
            this.mixAdValueTextBox.Name = "mixAdValueTextBox";
            this.mixAdValueTextBox.ReadOnly = true;
            this.toolTip.SetToolTip(this.mixAdValueTextBox, resources.GetString("mixAdValueTextBox.ToolTip"));
            // 
            // mixAdRadioButton0
            // 
            resources.ApplyResources(this.mixAdRadioButton0, "mixAdRadioButton0");
            this.mixAdRadioButton0.AutoCheck = false;
            this.mixAdRadioButton0.Name = "mixAdRadioButton0";
            this.mixAdRadioButton0.Tag = "0";
            this.toolTip.SetToolTip(this.mixAdRadioButton0, resources.GetString("mixAdRadioButton0.ToolTip"));
            this.mixAdRadioButton0.UseVisualStyleBackColor = true;
            this.mixAdRadioButton0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // mixAdRadioButton10
            // 
            resources.ApplyResources(this.mixAdRadioButton10, "mixAdRadioButton10");
            this.mixAdRadioButton10.AutoCheck = false;
            this.mixAdRadioButton10.Name = "mixAdRadioButton10";
            this.mixAdRadioButton10.Tag = "10";
            this.toolTip.SetToolTip(this.mixAdRadioButton10, resources.GetString("mixAdRadioButton10.ToolTip"));
            this.mixAdRadioButton10.UseVisualStyleBackColor = true;
            this.mixAdRadioButton10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // mixAdRadioButton9
            // 
            resources.ApplyResources(this.mixAdRadioButton9, "mixAdRadioButton9");
            this.mixAdRadioButton9.AutoCheck = false;
            this.mixAdRadioButton9.Name = "mixAdRadioButton9";
            this.mixAdRadioButton9.Tag = "9";
            this.toolTip.SetToolTip(this.mixAdRadioButton9, resources.GetString("mixAdRadioButton9.ToolTip"));
            this.mixAdRadioButton9.UseVisualStyleBackColor = true;
            this.mixAdRadioButton9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // mixAdRadioButton8
            // 
            resources.ApplyResources(this.mixAdRadioButton8, "mixAdRadioButton8");
            this.mixAdRadioButton8.AutoCheck = false;
            this.mixAdRadioButton8.Name = "mixAdRadioButton8";
            this.mixAdRadioButton8.Tag = "8";
            this.toolTip.SetToolTip(this.mixAdRadioButton8, resources.GetString("mixAdRadioButton8.ToolTip"));
            this.mixAdRadioButton8.UseVisualStyleBackColor = true;
            this.mixAdRadioButton8.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // mixAdRadioButton7
            // 
            resources.ApplyResources(this.mixAdRadioButton7, "mixAdRadioButton7");
            this.mixAdRadioButton7.AutoCheck = false;
            this.mixAdRadioButton7.Name = "mixAdRadioButton7";
            this.mixAdRadioButton7.Tag = "7";
            this.toolTip.SetToolTip(this.mixAdRadioButton7, resources.GetString("mixAdRadioButton7.ToolTip"));
            this.mixAdRadioButton7.UseVisualStyleBackColor = true;
            this.mixAdRadioButton7.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // mixAdRadioButton6
            // 
            resources.ApplyResources(this.mixAdRadioButton6, "mixAdRadioButton6");
            this.mixAdRadioButton6.AutoCheck = false;
            this.mixAdRadioButton6.Name = "mixAdRadioButton6";
            this.mixAdRadioButton6.Tag = "6";
            this.toolTip.SetToolTip(this.mixAdRadioButton6, resources.GetString("mixAdRadioButton6.ToolTip"));
            this.mixAdRadioButton6.UseVisualStyleBackColor = true;
            this.mixAdRadioButton6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // mixAdRadioButton5
            // 
            resources.ApplyResources(this.mixAdRadioButton5, "mixAdRadioButton5");
            this.mixAdRadioButton5.AutoCheck = false;
            this.mixAdRadioButton5.Name = "mixAdRadioButton5";
            this.mixAdRadioButton5.Tag = "5";
            this.toolTip.SetToolTip(this.mixAdRadioButton5, resources.GetString("mixAdRadioButton5.ToolTip"));
            this.mixAdRadioButton5.UseVisualStyleBackColor = true;
            this.mixAdRadioButton5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // mixAdRadioButton4
            // 
            resources.ApplyResources(this.mixAdRadioButton4, "mixAdRadioButton4");
            this.mixAdRadioButton4.AutoCheck = false;
            this.mixAdRadioButton4.Name = "mixAdRadioButton4";
            this.mixAdRadioButton4.Tag = "4";
            this.toolTip.SetToolTip(this.mixAdRadioButton4, resources.GetString("mixAdRadioButton4.ToolTip"));
            this.mixAdRadioButton4.UseVisualStyleBackColor = true;
            this.mixAdRadioButton4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // mixAdRadioButton3
            // 
            resources.ApplyResources(this.mixAdRadioButton3, "mixAdRadioButton3");
            this.mixAdRadioButton3.AutoCheck = false;
            this.mixAdRadioButton3.Name = "mixAdRadioButton3";
            this.mixAdRadioButton3.Tag = "3";
            this.toolTip.SetToolTip(this.mixAdRadioButton3, resources.GetString("mixAdRadioButton3.ToolTip"));
            this.mixAdRadioButton3.UseVisualStyleBackColor = true;
            this.mixAdRadioButton3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // mixAdRadioButton2
            // 
            resources.ApplyResources(this.mixAdRadioButton2, "mixAdRadioButton2");
            this.mixAdRadioButton2.AutoCheck = false;
            this.mixAdRadioButton2.Name = "mixAdRadioButton2";
            this.mixAdRadioButton2.Tag = "2";
            this.toolTip.SetToolTip(this.mixAdRadioButton2, resources.GetString("mixAdRadioButton2.ToolTip"));
            this.mixAdRadioButton2.UseVisualStyleBackColor = true;
            this.mixAdRadioButton2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // mixAdRadioButton1
            // 
            resources.ApplyResources(this.mixAdRadioButton1, "mixAdRadioButton1");
            this.mixAdRadioButton1.AutoCheck = false;
            this.mixAdRadioButton1.Name = "mixAdRadioButton1";
            this.mixAdRadioButton1.Tag = "1";
            this.toolTip.SetToolTip(this.mixAdRadioButton1, resources.GetString("mixAdRadioButton1.ToolTip"));
            this.mixAdRadioButton1.UseVisualStyleBackColor = true;
            this.mixAdRadioButton1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.portRadioButton_MouseDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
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
            this.toolTip.SetToolTip(this.MixingGroupBox, resources.GetString("MixingGroupBox.ToolTip"));
            // 
            // mixSettingListView2
            // 
            resources.ApplyResources(this.mixSettingListView2, "mixSettingListView2");
            this.mixSettingListView2.AllowSameLabel = false;
            this.mixSettingListView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17});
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
            this.mixSettingListView2.SmallImageList = this.imageList18;
            this.mixSettingListView2.StateImageList = this.imageList18;
            this.toolTip.SetToolTip(this.mixSettingListView2, resources.GetString("mixSettingListView2.ToolTip"));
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
            // mixSettingListView1
            // 
            resources.ApplyResources(this.mixSettingListView1, "mixSettingListView1");
            this.mixSettingListView1.AllowSameLabel = false;
            this.mixSettingListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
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
            this.mixSettingListView1.SmallImageList = this.imageList18;
            this.mixSettingListView1.StateImageList = this.imageList18;
            this.toolTip.SetToolTip(this.mixSettingListView1, resources.GetString("mixSettingListView1.ToolTip"));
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
            this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // inputTimer
            // 
            this.inputTimer.Interval = 500;
            this.inputTimer.Tick += new System.EventHandler(this.inputTimer_Tick);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 5000;
            this.toolTip.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.toolTip.InitialDelay = 2000;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Information";
            // 
            // Rcb4ProjectConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.basePanel);
            this.Controls.Add(this.mainManuToolStrip);
            this.HideOnClose = true;
            this.Name = "Rcb4ProjectConfigForm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Rcb4ProjectConfigForm_FormClosing);
            this.Load += new System.EventHandler(this.Rcb4ProjectConfigForm_Load);
            this.Shown += new System.EventHandler(this.Rcb4ProjectConfigForm_Shown);
            this.Enter += new System.EventHandler(this.Rcb4ProjectConfigForm_Enter);
            this.Leave += new System.EventHandler(this.Rcb4ProjectConfigForm_Leave);
            this.mainManuToolStrip.ResumeLayout(false);
            this.mainManuToolStrip.PerformLayout();
            this.basePanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.projectConfigTab.ResumeLayout(false);
            this.projectConfigTab.PerformLayout();
            this.lowVoltageGroupBox.ResumeLayout(false);
            this.lowVoltageGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lowVoltageUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowVoltageUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowVoltageUpDown2)).EndInit();
            this.portsGroupBox.ResumeLayout(false);
            this.portsGroupBox.PerformLayout();
            this.projectToolStrip.ResumeLayout(false);
            this.projectToolStrip.PerformLayout();
            this.startupMotionGroupBox.ResumeLayout(false);
            this.startupMotionGroupBox.PerformLayout();
            this.systemGroupBox.ResumeLayout(false);
            this.systemGroupBox.PerformLayout();
            this.servoConfigTab.ResumeLayout(false);
            this.servoConfigTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positionPanel)).EndInit();
            this.servoContextMenu.ResumeLayout(false);
            this.servoToolStrip.ResumeLayout(false);
            this.servoToolStrip.PerformLayout();
            this.trimTab.ResumeLayout(false);
            this.trimToolStrip.ResumeLayout(false);
            this.trimToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trimPanel)).EndInit();
            this.mixingTab.ResumeLayout(false);
            this.mixPortGroupBox.ResumeLayout(false);
            this.mixPortGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mixADTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mixAdUpDown)).EndInit();
            this.MixingGroupBox.ResumeLayout(false);
            this.MixingGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
