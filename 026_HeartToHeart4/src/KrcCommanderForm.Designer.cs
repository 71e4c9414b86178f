namespace HeartToHeart4
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using HeartToHeart4.CustomControls;
    using WeifenLuo.WinFormsUI.Docking;

    partial class KrcCommanderForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PropertyGrid shortCutKeysPropertyGrid;
		private System.Windows.Forms.TextBox buttonTextBox;
		private KeyCheckBox RDRCheckBox;
		private KeyCheckBox S4CheckBox;
		private KeyCheckBox RULCheckBox;
		private KeyCheckBox RDCheckBox;
		private KeyCheckBox RURCheckBox;
		private KeyCheckBox RRCheckBox;
		private KeyCheckBox RLCheckBox;
		private KeyCheckBox RDLCheckBox;
		private KeyCheckBox RUCheckBox;
		private CheckBox SendCheckBox;
		private KeyCheckBox LNCheckBox;
		private KeyCheckBox LDRCheckBox;
		private KeyCheckBox LULCheckBox;
		private KeyCheckBox LDLCheckBox;
		private KeyCheckBox LURCheckBox;
		private KeyCheckBox LRCheckBox;
		private KeyCheckBox LLCheckBox;
		private KeyCheckBox LDCheckBox;
		private KeyCheckBox LUCheckBox;
		private KeyCheckBox S1CheckBox;
		private System.Windows.Forms.ToolTip toolTip;
		private KeyCheckBox S3CheckBox;
		private System.Windows.Forms.TrackBar pa4TrackBar;
		private System.Windows.Forms.TrackBar pa2TrackBar;
		private System.Windows.Forms.TrackBar pa3TrackBar;
		private System.Windows.Forms.TrackBar pa1TrackBar;
		private KeyCheckBox S2CheckBox;
		private System.Windows.Forms.Timer inputTimer;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton menuLockKey;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KrcCommanderForm));
            this.shortCutKeysPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.buttonTextBox = new System.Windows.Forms.TextBox();
            this.SendCheckBox = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pa4TrackBar = new System.Windows.Forms.TrackBar();
            this.pa2TrackBar = new System.Windows.Forms.TrackBar();
            this.pa3TrackBar = new System.Windows.Forms.TrackBar();
            this.pa1TrackBar = new System.Windows.Forms.TrackBar();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.menuLockKey = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.inputTimer = new System.Windows.Forms.Timer(this.components);
            this.RDRCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.S4CheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.RULCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.RDCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.RURCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.RRCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.RLCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.RDLCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.RUCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.LNCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.LDRCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.LULCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.LDLCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.LURCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.LRCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.LLCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.LDCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.LUCheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.S1CheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.S3CheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            this.S2CheckBox = new HeartToHeart4.CustomControls.KeyCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pa4TrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pa2TrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pa3TrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pa1TrackBar)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // shortCutKeysPropertyGrid
            // 
            resources.ApplyResources(this.shortCutKeysPropertyGrid, "shortCutKeysPropertyGrid");
            this.shortCutKeysPropertyGrid.Name = "shortCutKeysPropertyGrid";
            this.shortCutKeysPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.shortCutKeysPropertyGrid_PropertyValueChanged);
            this.shortCutKeysPropertyGrid.Enter += new System.EventHandler(this.shortCutKeysPropertyGrid_Enter);
            // 
            // buttonTextBox
            // 
            resources.ApplyResources(this.buttonTextBox, "buttonTextBox");
            this.buttonTextBox.Name = "buttonTextBox";
            // 
            // SendCheckBox
            // 
            resources.ApplyResources(this.SendCheckBox, "SendCheckBox");
            this.SendCheckBox.Name = "SendCheckBox";
            this.SendCheckBox.UseVisualStyleBackColor = true;
            this.SendCheckBox.CheckedChanged += new System.EventHandler(this.SendCheckBox_CheckedChanged);
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Shortcut";
            // 
            // pa4TrackBar
            // 
            resources.ApplyResources(this.pa4TrackBar, "pa4TrackBar");
            this.pa4TrackBar.Maximum = 127;
            this.pa4TrackBar.Name = "pa4TrackBar";
            this.pa4TrackBar.TickFrequency = 8;
            this.pa4TrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.pa4TrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // pa2TrackBar
            // 
            resources.ApplyResources(this.pa2TrackBar, "pa2TrackBar");
            this.pa2TrackBar.Maximum = 127;
            this.pa2TrackBar.Name = "pa2TrackBar";
            this.pa2TrackBar.TickFrequency = 8;
            this.pa2TrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.pa2TrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // pa3TrackBar
            // 
            resources.ApplyResources(this.pa3TrackBar, "pa3TrackBar");
            this.pa3TrackBar.Maximum = 127;
            this.pa3TrackBar.Name = "pa3TrackBar";
            this.pa3TrackBar.TickFrequency = 8;
            this.pa3TrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.pa3TrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // pa1TrackBar
            // 
            resources.ApplyResources(this.pa1TrackBar, "pa1TrackBar");
            this.pa1TrackBar.Maximum = 127;
            this.pa1TrackBar.Name = "pa1TrackBar";
            this.pa1TrackBar.TickFrequency = 8;
            this.pa1TrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.pa1TrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLockKey,
            this.toolStripSeparator1});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // menuLockKey
            // 
            this.menuLockKey.CheckOnClick = true;
            this.menuLockKey.Image = global::HeartToHeart4.Properties.Resources.CheckSpellingHS;
            resources.ApplyResources(this.menuLockKey, "menuLockKey");
            this.menuLockKey.Name = "menuLockKey";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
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
            // inputTimer
            // 
            this.inputTimer.Interval = 50;
            this.inputTimer.Tick += new System.EventHandler(this.inputTimer_Tick);
            // 
            // RDRCheckBox
            // 
            resources.ApplyResources(this.RDRCheckBox, "RDRCheckBox");
            this.RDRCheckBox.AutoCheck = false;
            this.RDRCheckBox.ButtonName = "B";
            this.RDRCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.RDRCheckBox.Name = "RDRCheckBox";
            this.RDRCheckBox.ShortCutKey = System.Windows.Forms.Keys.B;
            this.RDRCheckBox.UseVisualStyleBackColor = true;
            this.RDRCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.RDRCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.RDRCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // S4CheckBox
            // 
            resources.ApplyResources(this.S4CheckBox, "S4CheckBox");
            this.S4CheckBox.AutoCheck = false;
            this.S4CheckBox.ButtonName = "Shift4";
            this.S4CheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.S4CheckBox.Name = "S4CheckBox";
            this.S4CheckBox.ShortCutKey = System.Windows.Forms.Keys.D4;
            this.S4CheckBox.UseVisualStyleBackColor = true;
            this.S4CheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.S4CheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.S4CheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // RULCheckBox
            // 
            resources.ApplyResources(this.RULCheckBox, "RULCheckBox");
            this.RULCheckBox.AutoCheck = false;
            this.RULCheckBox.ButtonName = "C";
            this.RULCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.RULCheckBox.Name = "RULCheckBox";
            this.RULCheckBox.ShortCutKey = System.Windows.Forms.Keys.C;
            this.RULCheckBox.UseVisualStyleBackColor = true;
            this.RULCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.RULCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.RULCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // RDCheckBox
            // 
            resources.ApplyResources(this.RDCheckBox, "RDCheckBox");
            this.RDCheckBox.AutoCheck = false;
            this.RDCheckBox.ButtonName = "Cross";
            this.RDCheckBox.Image = global::HeartToHeart4.Properties.Resources.Cross16x162;
            this.RDCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.RDCheckBox.Name = "RDCheckBox";
            this.RDCheckBox.ShortCutKey = System.Windows.Forms.Keys.None;
            this.RDCheckBox.UseVisualStyleBackColor = true;
            this.RDCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.RDCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.RDCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // RURCheckBox
            // 
            resources.ApplyResources(this.RURCheckBox, "RURCheckBox");
            this.RURCheckBox.AutoCheck = false;
            this.RURCheckBox.ButtonName = "A";
            this.RURCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.RURCheckBox.Name = "RURCheckBox";
            this.RURCheckBox.ShortCutKey = System.Windows.Forms.Keys.A;
            this.RURCheckBox.UseVisualStyleBackColor = true;
            this.RURCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.RURCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.RURCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // RRCheckBox
            // 
            resources.ApplyResources(this.RRCheckBox, "RRCheckBox");
            this.RRCheckBox.AutoCheck = false;
            this.RRCheckBox.ButtonName = "Circle";
            this.RRCheckBox.Image = global::HeartToHeart4.Properties.Resources.Circle16x162;
            this.RRCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.RRCheckBox.Name = "RRCheckBox";
            this.RRCheckBox.ShortCutKey = System.Windows.Forms.Keys.None;
            this.RRCheckBox.UseVisualStyleBackColor = true;
            this.RRCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.RRCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.RRCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // RLCheckBox
            // 
            resources.ApplyResources(this.RLCheckBox, "RLCheckBox");
            this.RLCheckBox.AutoCheck = false;
            this.RLCheckBox.ButtonName = "Square";
            this.RLCheckBox.Image = global::HeartToHeart4.Properties.Resources.Square16x162;
            this.RLCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.RLCheckBox.Name = "RLCheckBox";
            this.RLCheckBox.ShortCutKey = System.Windows.Forms.Keys.None;
            this.RLCheckBox.UseVisualStyleBackColor = true;
            this.RLCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.RLCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.RLCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // RDLCheckBox
            // 
            resources.ApplyResources(this.RDLCheckBox, "RDLCheckBox");
            this.RDLCheckBox.AutoCheck = false;
            this.RDLCheckBox.ButtonName = "D";
            this.RDLCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.RDLCheckBox.Name = "RDLCheckBox";
            this.RDLCheckBox.ShortCutKey = System.Windows.Forms.Keys.D;
            this.RDLCheckBox.UseVisualStyleBackColor = true;
            this.RDLCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.RDLCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.RDLCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // RUCheckBox
            // 
            resources.ApplyResources(this.RUCheckBox, "RUCheckBox");
            this.RUCheckBox.AutoCheck = false;
            this.RUCheckBox.ButtonName = "Triangle";
            this.RUCheckBox.Image = global::HeartToHeart4.Properties.Resources.Triangle16x162;
            this.RUCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.RUCheckBox.Name = "RUCheckBox";
            this.RUCheckBox.ShortCutKey = System.Windows.Forms.Keys.None;
            this.RUCheckBox.UseVisualStyleBackColor = true;
            this.RUCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.RUCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.RUCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // LNCheckBox
            // 
            resources.ApplyResources(this.LNCheckBox, "LNCheckBox");
            this.LNCheckBox.AutoCheck = false;
            this.LNCheckBox.ButtonName = "Neutral";
            this.LNCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.LNCheckBox.Name = "LNCheckBox";
            this.LNCheckBox.ShortCutKey = System.Windows.Forms.Keys.NumPad5;
            this.LNCheckBox.UseVisualStyleBackColor = true;
            this.LNCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.LNCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.LNCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // LDRCheckBox
            // 
            resources.ApplyResources(this.LDRCheckBox, "LDRCheckBox");
            this.LDRCheckBox.AutoCheck = false;
            this.LDRCheckBox.ButtonName = "LowerRight";
            this.LDRCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.LDRCheckBox.Name = "LDRCheckBox";
            this.LDRCheckBox.ShortCutKey = System.Windows.Forms.Keys.NumPad3;
            this.LDRCheckBox.UseVisualStyleBackColor = true;
            this.LDRCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.LDRCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.LDRCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // LULCheckBox
            // 
            resources.ApplyResources(this.LULCheckBox, "LULCheckBox");
            this.LULCheckBox.AutoCheck = false;
            this.LULCheckBox.ButtonName = "UpperLeft";
            this.LULCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.LULCheckBox.Name = "LULCheckBox";
            this.LULCheckBox.ShortCutKey = System.Windows.Forms.Keys.NumPad7;
            this.LULCheckBox.UseVisualStyleBackColor = true;
            this.LULCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.LULCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.LULCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // LDLCheckBox
            // 
            resources.ApplyResources(this.LDLCheckBox, "LDLCheckBox");
            this.LDLCheckBox.AutoCheck = false;
            this.LDLCheckBox.ButtonName = "LowerLeft";
            this.LDLCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.LDLCheckBox.Name = "LDLCheckBox";
            this.LDLCheckBox.ShortCutKey = System.Windows.Forms.Keys.NumPad1;
            this.LDLCheckBox.UseVisualStyleBackColor = true;
            this.LDLCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.LDLCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.LDLCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // LURCheckBox
            // 
            resources.ApplyResources(this.LURCheckBox, "LURCheckBox");
            this.LURCheckBox.AutoCheck = false;
            this.LURCheckBox.ButtonName = "UpperRight";
            this.LURCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.LURCheckBox.Name = "LURCheckBox";
            this.LURCheckBox.ShortCutKey = System.Windows.Forms.Keys.NumPad9;
            this.LURCheckBox.UseVisualStyleBackColor = true;
            this.LURCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.LURCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.LURCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // LRCheckBox
            // 
            resources.ApplyResources(this.LRCheckBox, "LRCheckBox");
            this.LRCheckBox.AutoCheck = false;
            this.LRCheckBox.ButtonName = "Right";
            this.LRCheckBox.Image = global::HeartToHeart4.Properties.Resources.E;
            this.LRCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.LRCheckBox.Name = "LRCheckBox";
            this.LRCheckBox.ShortCutKey = System.Windows.Forms.Keys.NumPad6;
            this.LRCheckBox.UseVisualStyleBackColor = true;
            this.LRCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.LRCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.LRCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // LLCheckBox
            // 
            resources.ApplyResources(this.LLCheckBox, "LLCheckBox");
            this.LLCheckBox.AutoCheck = false;
            this.LLCheckBox.ButtonName = "Left";
            this.LLCheckBox.Image = global::HeartToHeart4.Properties.Resources.W;
            this.LLCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.LLCheckBox.Name = "LLCheckBox";
            this.LLCheckBox.ShortCutKey = System.Windows.Forms.Keys.NumPad4;
            this.LLCheckBox.UseVisualStyleBackColor = true;
            this.LLCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.LLCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.LLCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // LDCheckBox
            // 
            resources.ApplyResources(this.LDCheckBox, "LDCheckBox");
            this.LDCheckBox.AutoCheck = false;
            this.LDCheckBox.ButtonName = "Down";
            this.LDCheckBox.Image = global::HeartToHeart4.Properties.Resources.S;
            this.LDCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.LDCheckBox.Name = "LDCheckBox";
            this.LDCheckBox.ShortCutKey = System.Windows.Forms.Keys.NumPad2;
            this.LDCheckBox.UseVisualStyleBackColor = true;
            this.LDCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.LDCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.LDCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // LUCheckBox
            // 
            resources.ApplyResources(this.LUCheckBox, "LUCheckBox");
            this.LUCheckBox.AutoCheck = false;
            this.LUCheckBox.ButtonName = "Up";
            this.LUCheckBox.Image = global::HeartToHeart4.Properties.Resources.N;
            this.LUCheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.LUCheckBox.Name = "LUCheckBox";
            this.LUCheckBox.ShortCutKey = System.Windows.Forms.Keys.NumPad8;
            this.LUCheckBox.UseVisualStyleBackColor = true;
            this.LUCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.LUCheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.LUCheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // S1CheckBox
            // 
            resources.ApplyResources(this.S1CheckBox, "S1CheckBox");
            this.S1CheckBox.AutoCheck = false;
            this.S1CheckBox.ButtonName = "Shift1";
            this.S1CheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.S1CheckBox.Name = "S1CheckBox";
            this.S1CheckBox.ShortCutKey = System.Windows.Forms.Keys.D1;
            this.S1CheckBox.UseVisualStyleBackColor = true;
            this.S1CheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.S1CheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.S1CheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // S3CheckBox
            // 
            resources.ApplyResources(this.S3CheckBox, "S3CheckBox");
            this.S3CheckBox.AutoCheck = false;
            this.S3CheckBox.ButtonName = "Shift3";
            this.S3CheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.S3CheckBox.Name = "S3CheckBox";
            this.S3CheckBox.ShortCutKey = System.Windows.Forms.Keys.D3;
            this.S3CheckBox.UseVisualStyleBackColor = true;
            this.S3CheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.S3CheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.S3CheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // S2CheckBox
            // 
            resources.ApplyResources(this.S2CheckBox, "S2CheckBox");
            this.S2CheckBox.AutoCheck = false;
            this.S2CheckBox.ButtonName = "Shift2";
            this.S2CheckBox.KeyCode = HeartToHeart4.CustomControls.KeyCheckBox.KeyCodes.Neutral;
            this.S2CheckBox.Name = "S2CheckBox";
            this.S2CheckBox.ShortCutKey = System.Windows.Forms.Keys.D2;
            this.S2CheckBox.UseVisualStyleBackColor = true;
            this.S2CheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseDown);
            this.S2CheckBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            this.S2CheckBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.KeyCheckBox_MouseUp);
            // 
            // KrcCommanderForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.buttonTextBox);
            this.Controls.Add(this.RDRCheckBox);
            this.Controls.Add(this.S4CheckBox);
            this.Controls.Add(this.RULCheckBox);
            this.Controls.Add(this.RDCheckBox);
            this.Controls.Add(this.RURCheckBox);
            this.Controls.Add(this.RRCheckBox);
            this.Controls.Add(this.RLCheckBox);
            this.Controls.Add(this.RDLCheckBox);
            this.Controls.Add(this.RUCheckBox);
            this.Controls.Add(this.SendCheckBox);
            this.Controls.Add(this.LNCheckBox);
            this.Controls.Add(this.LDRCheckBox);
            this.Controls.Add(this.LULCheckBox);
            this.Controls.Add(this.LDLCheckBox);
            this.Controls.Add(this.LURCheckBox);
            this.Controls.Add(this.LRCheckBox);
            this.Controls.Add(this.LLCheckBox);
            this.Controls.Add(this.LDCheckBox);
            this.Controls.Add(this.LUCheckBox);
            this.Controls.Add(this.S1CheckBox);
            this.Controls.Add(this.S3CheckBox);
            this.Controls.Add(this.pa4TrackBar);
            this.Controls.Add(this.pa2TrackBar);
            this.Controls.Add(this.pa3TrackBar);
            this.Controls.Add(this.pa1TrackBar);
            this.Controls.Add(this.S2CheckBox);
            this.Controls.Add(this.shortCutKeysPropertyGrid);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HideOnClose = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "KrcCommanderForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KrcCommanderForm_FormClosing);
            this.Load += new System.EventHandler(this.KrcCommanderForm_Load);
            this.Shown += new System.EventHandler(this.KrcCommanderForm_Shown);
            this.Click += new System.EventHandler(this.KrcCommanderForm_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KBTCommanderForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.KBTCommanderForm_KeyUp);
            this.Leave += new System.EventHandler(this.KrcCommanderForm_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.pa4TrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pa2TrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pa3TrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pa1TrackBar)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
