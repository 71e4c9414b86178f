/*
 * Shows the settings of an RCB-4 project in a docked panel and, while synchronized, polls the
 * board for the live value of one chosen input port. The Load handler fills the list-view groups
 * and the port tables, and the Shown handler then refreshes every tab through ReloadProject. The
 * SYNC button sends a probe command and, if the board answers, enables inputTimer and sets
 * Rcb4Settings.IsSynchronize. A port radio button stores the RAM word address to poll in
 * portSrcAddress. On each tick the timer reads that word and a reference word 22 below it through
 * getSrcValue, and fills the text boxes of the project tab or of the mixing tab. A failed read
 * stops the timer and raises SyncChenged with false.
 */
#define SUPPORT_COLOR_TRIM

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using LanraTro;
using LanraTro.Rcb4;
using Extensions;
using Extensions.Collections;
using Extensions.Components;
using Extensions.Converter;
using Extensions.Events;
using Flowchart;
using HeartToHeart4.Dialog;
using HeartToHeart4.Properties;

namespace HeartToHeart4
{
    /// <summary>
    /// RCB-4 プロジェクト設定パネル
    /// </summary>
    public partial class Rcb4ProjectConfigForm : DockContent
    {
        /// <summary>
        /// Port name to RAM word address, in the order BAT, AD1 to AD10, PIO. A port radio button's
        /// Tag is used as an index into this collection, so the order of the Add calls in the Load
        /// handler must match the tags.
        /// </summary>
        private NameObjectCollection portSelections = new NameObjectCollection();
        /// <summary>
        /// Sensor label to a number, filled in the Load handler by pairing the sensors and
        /// addresses arrays index by index.
        /// </summary>
        private NameObjectCollection portList = new NameObjectCollection();
        /// <summary>
        /// Address the input timer polls. -1 means no port has been chosen yet, and each tick
        /// returns before sending anything.
        /// </summary>
        private int portSrcAddress = -1;
        private NameObjectCollection peripherals = new NameObjectCollection();

        private NameObjectCollection compareList = new NameObjectCollection();

        // Rcb4Config のコントロールに直接関連する属性
        private bool isHome = false;
        private ProgressDialog progressDialog;
        private ComboBox prioritySrcSelectBox;
        private NumericUpDown priorityValueUpDown;
        private NumericUpDown displayRateUpDown;
        private bool drawFlag = false;
        private Point mouseDownPoint = Point.Empty;
        private Point ptStart = Point.Empty;
        private Point ptEnd = Point.Empty;
        private string displayRateCopyBuffer = string.Empty;
        private ListViewItem lastListViewItem = null;
        private ComboBox operationComboBox;
        private NumericUpDown operationNumericUpDown;

        private IContainer components;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton6;
        private ToolStripButton toolStripButton10;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton11;
        private ToolStripButton toolStripButton12;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStrip mainManuToolStrip;
        private ToolStripButton writeToRamButton;
        private ToolStripButton readFromRamButton;
        private ToolStripButton saveToRcb4Button;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton restartButton;
        private ToolStripButton formatButton;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton syncButton;
        private Panel basePanel;
        private TabControl tabControl;
        private TabPage projectConfigTab;
        private GroupBox startupMotionGroupBox;
        private ListViewEx priorityMotionListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private GroupBox systemGroupBox;
        private TextBox projectTitleTextBox;
        private TabPage servoConfigTab;
        private ToolStrip servoToolStrip;
        private ToolStripButton neutralButton;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripDropDownButton menuPanelColor;
        private ToolStripMenuItem menuForeColor;
        private ToolStripMenuItem menuBackColor;
        private ToolStripMenuItem menuDefaultColor;
        private ToolStripDropDownButton menuAlign;
        private ToolStripMenuItem menuAlignLeft;
        private ToolStripMenuItem menuAlignVertivalCenter;
        private ToolStripMenuItem menuAlignRight;
        private ToolStripMenuItem manuAlignHorizontalEven;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem menuAlignTop;
        private ToolStripMenuItem menuAlignHorizontalCenter;
        private ToolStripMenuItem menuAlignBottom;
        private ToolStripMenuItem manuAlignVerticalEven;
        private ListViewEx sio2ListView;
        private ColumnHeader sio2columnHeader1;
        private ColumnHeader sio2columnHeader2;
        private ColumnHeader sio2columnHeader3;
        private ListViewEx sio1ListView;
        private ColumnHeader sio1columnHeader1;
        private ColumnHeader sio1columnHeader2;
        private ColumnHeader sio1columnHeader3;
        private Label sio2Label;
        private Label sio1Label;
        private TabPage trimTab;
        private Label label2;
        private ToolStrip projectToolStrip;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox frameSelectBox;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox baudrateSelectBox;
        private ToolStripLabel toolStripLabel3;
        private ToolStripComboBox IcsBaudrateBox;
        private ToolStripButton greenLedCheckButton;
        private TabPage mixingTab;
        private GroupBox mixPortGroupBox;
        private Label label8;
        private TextBox mixAdDiffTextBox;
        private Button pauseButton;
        private NumericUpDown mixAdUpDown;
        private Label label7;
        private Label label6;
        private TextBox mixAdValueTextBox;
        private RadioButton mixAdRadioButton0;
        private RadioButton mixAdRadioButton10;
        private RadioButton mixAdRadioButton9;
        private RadioButton mixAdRadioButton8;
        private RadioButton mixAdRadioButton7;
        private RadioButton mixAdRadioButton6;
        private RadioButton mixAdRadioButton5;
        private RadioButton mixAdRadioButton4;
        private RadioButton mixAdRadioButton3;
        private RadioButton mixAdRadioButton2;
        private RadioButton mixAdRadioButton1;
        private Label label1;
        private GroupBox MixingGroupBox;
        private Label label3;
        private Label label4;
        private Label label10;
        private GroupBox portsGroupBox;
        private TextBox pioValueTextBox1;
        private Label label13;
        private TextBox realValueTextBox;
        private Label label14;
        private Label label15;
        private ComboBox startupMotionSelectBox;
        private Label label22;
        private Button writeProjectTitleButton;
        private Button readProjectTitleButton;
        private ListViewEx mixSettingListView1;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private PictureBox positionPanel;
        private PictureBox trimPanel;
        private ListViewEx mixSettingListView2;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private System.Windows.Forms.Timer inputTimer;
        private ToolTip toolTip;
        private Label label12;
        private TextBox realVoltageTextBox;
        private TextBox pioValueTextBox9;
        private TextBox pioValueTextBox10;
        private TextBox pioValueTextBox8;
        private TextBox pioValueTextBox7;
        private TextBox pioValueTextBox6;
        private TextBox pioValueTextBox4;
        private TextBox pioValueTextBox5;
        private TextBox pioValueTextBox3;
        private TextBox pioValueTextBox2;
        private RadioButton adRadioButton10;
        private RadioButton adRadioButton9;
        private RadioButton adRadioButton8;
        private RadioButton adRadioButton7;
        private RadioButton adRadioButton6;
        private RadioButton adRadioButton5;
        private RadioButton adRadioButton4;
        private RadioButton adRadioButton3;
        private RadioButton adRadioButton2;
        private RadioButton adRadioButton1;
        private RadioButton adRadioButton0;
        private RadioButton pioRadioButton;
        private ContextMenuStrip servoContextMenu;
        private ToolStripMenuItem menuRateCopy;
        private ToolStripMenuItem menuRatePaste;
        private ToolStripMenuItem menuRatePasteSelected;
        private ToolStripMenuItem menuRatePasteAll;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem menuRateSelectAll;
        private ToolStripMenuItem menuRateDeselectAll;
        private ToolStripDropDownButton menuImage;
        private ToolStripMenuItem menuImageLoad;
        private ToolStripMenuItem menuImageDelete;
        private ImageList imageList18;
        private ToolStrip trimToolStrip;
        private ToolStripButton trimLoadButton;
        private ToolStripButton trimSaveButton;
        private ToolStripDropDownButton trimMargeButton;
        private ToolStripMenuItem trimMergeFromProjectButton;
        private ToolStripMenuItem trimMergeFromRcb4Button;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton teachButton;
        private ToolStripButton trimMoveButton;
        private Button playStartupButton;
        private GroupBox lowVoltageGroupBox;
        private NumericUpDown lowVoltageUpDown3;
        private ComboBox lowVoltageMotionSelectBox1;
        private Button playButton3;
        private NumericUpDown lowVoltageUpDown1;
        private Button playButton2;
        private Button playButton1;
        private Label label16;
        private ComboBox lowVoltageMotionSelectBox2;
        private Label label5;
        private NumericUpDown lowVoltageUpDown2;
        private ComboBox lowVoltageMotionSelectBox3;
        private Label label19;
        private Label label18;
        private Label label17;
        private Label label11;
        private Label label9;
        private TrackBar mixADTrackBar;
        private ToolStripButton freeButton;
        private Label label25;
        private Label label26;
        private Label label24;
        private Label label23;
        private Label label21;
        private Label label20;
        private TextBox refValueTextBox;
        private TextBox adValueTextBox;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Rcb4ProjectConfigForm()
        {
            // The language saved in the settings sets the UI culture. Resources read after this
            // point, including those read while the controls are built, follow that culture.
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(MainForm.SystemEnv.Language);
            }
            catch
            {
                // The CultureInfo constructor threw, for example on an unknown culture name. The
                // fallback is Japanese when the thread culture is ja-JP and English otherwise.
                if (Thread.CurrentThread.CurrentCulture.ToString() == "ja-JP")
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
                    // The fallback is written back to the settings, so the stored language becomes
                    // a name the constructor accepts.
                    MainForm.SystemEnv.Language = "ja-JP";
                }
                else
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
                    MainForm.SystemEnv.Language = "en-US";
                }
            }

            // Runs after the culture is set, so the controls are built with the chosen language.
            InitializeComponent();
        }

        /// <summary>
        /// タブの選択が変更された
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the drawing state held in drawFlag, ptStart and ptEnd, so a newly selected
            // tab starts without a stored start or end point.
            drawFlag = false;
            ptStart = Point.Empty;
            ptEnd = Point.Empty;

            switch (tabControl.SelectedIndex)
            {
                // Projectタブ
                case 0:
                    // The property window is pointed at the project object only when the window is
                    // visible and a project is loaded.
                    if (MainForm.PropertyWindow.Visible && MainForm.Rcb4Settings != null)
                    {
                        MainForm.PropertyWindow.PropertyView.SelectedObject = MainForm.Rcb4Settings;
                    }
                    break;

                case 4:
                    // Index 4 refreshes the LED button from the project config.
                    ReloadConfigTab();
                    break;
            }
        }

        /// <summary>
        /// コントロールのロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rcb4ProjectConfigForm_Load(object sender, EventArgs e)
        {
            // The panel takes the menu font, and the tab control and list views take the display
            // font from the settings.
            this.Font = SystemInformation.MenuFont;
            tabControl.Font = MainForm.SystemEnv.DisplayFont;
            priorityMotionListView.Font = MainForm.SystemEnv.DisplayFont;
            mixSettingListView1.Font = MainForm.SystemEnv.DisplayFont;
            mixSettingListView2.Font = MainForm.SystemEnv.DisplayFont;
            sio1ListView.Font = MainForm.SystemEnv.DisplayFont;
            sio2ListView.Font = MainForm.SystemEnv.DisplayFont;
            priorityMotionListView.Font = MainForm.SystemEnv.DisplayFont;

            // Without a project, or with a project whose Name is empty, the handler stops here.
            // The list-view groups, the port tables and the mouse-wheel handlers are then never
            // set up.
            if (MainForm.Rcb4Settings == null)
            {
                MessageBox.Show(Resources.ProjectNotLoaded, Resources.DialogTitleError);
                return;
            }
            else if (MainForm.Rcb4Settings.Name == string.Empty)
            {
                MessageBox.Show(Resources.ErrorServoSettingInsufficient);
                return;
            }

            // リストビューのグループを初期化
            sio1ListView.Items.Clear();
            sio2ListView.Items.Clear();

            // Each group is keyed by the name of its ServoItem.Groups value, and the same four
            // groups are added to all four list views.
            sio1ListView.Groups.Add(ServoItem.Groups.Body.ToString(), Resources.GroupBody);
            sio1ListView.Groups.Add(ServoItem.Groups.Arm.ToString(), Resources.GroupArm);
            sio1ListView.Groups.Add(ServoItem.Groups.Leg.ToString(), Resources.GroupLeg);
            sio1ListView.Groups.Add(ServoItem.Groups.Ext.ToString(), Resources.GroupExt);

            sio2ListView.Groups.Add(ServoItem.Groups.Body.ToString(), Resources.GroupBody);
            sio2ListView.Groups.Add(ServoItem.Groups.Arm.ToString(), Resources.GroupArm);
            sio2ListView.Groups.Add(ServoItem.Groups.Leg.ToString(), Resources.GroupLeg);
            sio2ListView.Groups.Add(ServoItem.Groups.Ext.ToString(), Resources.GroupExt);

            mixSettingListView1.Groups.Add(ServoItem.Groups.Body.ToString(), Resources.GroupBody);
            mixSettingListView1.Groups.Add(ServoItem.Groups.Arm.ToString(), Resources.GroupArm);
            mixSettingListView1.Groups.Add(ServoItem.Groups.Leg.ToString(), Resources.GroupLeg);
            mixSettingListView1.Groups.Add(ServoItem.Groups.Ext.ToString(), Resources.GroupExt);

            mixSettingListView2.Groups.Add(ServoItem.Groups.Body.ToString(), Resources.GroupBody);
            mixSettingListView2.Groups.Add(ServoItem.Groups.Arm.ToString(), Resources.GroupArm);
            mixSettingListView2.Groups.Add(ServoItem.Groups.Leg.ToString(), Resources.GroupLeg);
            mixSettingListView2.Groups.Add(ServoItem.Groups.Ext.ToString(), Resources.GroupExt);

            // プロジェクトパネルの初期化
            this.projectTitleTextBox.Text = MainForm.Rcb4Settings.ProjectTitle;

            // 見本軌跡パネルの初期化
            positionPanel.AllowDrop = true;

            // BAT gets index 0, AD1 to AD10 get indexes 1 to 10, and PIO gets index 11. Each
            // address is 2 above the one before, except PIO, which is 4 above AD10.
            portSelections.Add("BAT", 34);
            portSelections.Add("AD1", 36);
            portSelections.Add("AD2", 38);
            portSelections.Add("AD3", 40);
            portSelections.Add("AD4", 42);
            portSelections.Add("AD5", 44);
            portSelections.Add("AD6", 46);
            portSelections.Add("AD7", 48);
            portSelections.Add("AD8", 50);
            portSelections.Add("AD9", 52);
            portSelections.Add("AD10", 54);
            portSelections.Add("PIO", 58);

            mixSettingListView1.MouseWheel += new MouseEventHandler(mixSettingListView_MouseWheel);
            mixSettingListView2.MouseWheel += new MouseEventHandler(mixSettingListView_MouseWheel);

            string[] sensors = new string[] {
                Resources.OFF,
                Resources.AD1,
                Resources.AD2,
                Resources.AD3,
                Resources.AD4,
                Resources.AD5,
                Resources.AD6,
                Resources.AD7,
                Resources.AD8,
                Resources.AD9,
                Resources.AD10,
                Resources.AD0
            };
            // This array must keep the same length and order as sensors. Entry i becomes the value
            // of sensors[i] in portList, so OFF pairs with 65535 and the last label, AD0, pairs
            // with 16418.
            int[] addresses = new int[] {
                65535,
                16420,
                16422,
                16424,
                16426,
                16428,
                16430,
                16432,
                16434,
                16436,
                16438,
                16418
            };
            // Loops over sensors.Length, so an addresses array shorter than sensors would throw
            // here.
            for (int i = 0; i < sensors.Length; i++)
            {
                portList.Add(sensors[i], addresses[i]);
            }

            priorityMotionListView.MouseWheel += new MouseEventHandler(priorityMotionListView_MouseWheel);
            sio1ListView.MouseWheel += new MouseEventHandler(sioListView_MouseWheel);
            sio2ListView.MouseWheel += new MouseEventHandler(sioListView_MouseWheel);
        }

        /// <summary>
        /// フォームのShownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rcb4ProjectConfigForm_Shown(object sender, EventArgs e)
        {
            // The reload is done on Shown rather than on Load, so it runs after the Load handler
            // has built the groups and port tables.
            ReloadProject();
        }

        /// <summary>
        /// フォームのクロージングイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rcb4ProjectConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped on closing, so no tick tries to use the board after the panel
            // has gone.
            inputTimer.Stop();
        }

        /// <summary>
        /// フォームのエンターイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rcb4ProjectConfigForm_Enter(object sender, EventArgs e)
        {
            if (MainForm.PropertyWindow.Visible && MainForm.Rcb4Settings != null)
            {
                MainForm.PropertyWindow.PropertyView.SelectedObject = MainForm.Rcb4Settings;
            }
        }

        /// <summary>
        /// フォームのリーブイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Rcb4ProjectConfigForm_Leave(object sender, EventArgs e)
        {
            // Polling also stops when focus leaves the panel. Only the SYNC button enables the
            // timer again.
            inputTimer.Stop();
        }

        /// <summary>
        /// 表示しているページをリロードする
        /// </summary>
        public void ReloadProject()
        {
            // Refreshes each tab from MainForm.Rcb4Settings in a fixed order. The project tab
            // comes first and the config refresh last.
            ReloadProjectTab();
            ReloadServoTab();
            ReloadTrimTab();
            ReloadMixingTab();
            ReloadConfigTab();
        }

        #region イベントハンドラ

        #region メニュー関連
        /// <summary>
        /// SYNCボタンのチェック状態が変化した
        /// </summary>
        public event EventHandler<TBooleanEventArgs> SyncChenged;

        /// <summary>
        /// プロジェクトが変更されたことを知らせる
        /// </summary>
        /// <param name="e"></param>
        [Category("Property"),
        Description("プロジェクト変更を知らせるメッセージ送信イベント")]
        protected virtual void OnSyncChenged(TBooleanEventArgs e)
        {
             // The event is raised with a new TBooleanEventArgs that copies only e.Checked.
             if (SyncChenged != null)
            {
                SyncChenged(this, new TBooleanEventArgs(e.Checked));
            }
        }

        /// <summary>
        /// Syncボタンのクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void syncButton_Click(object sender, EventArgs e)
        {
            // コンポートが開いていない場合は、メッセージを表示する
            if (!MainForm.Rcb4Settings.ComPort.IsOpen)
            {
                // Tells the user the COM port is closed and clears the check. The code below still
                // sends the probe.
                MessageBox.Show(Resources.ComPortClosed, Resources.DialogTitleError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                syncButton.Checked = false;
            }

            // The probe is a command built from 0x38 and two zero bytes. Only its success is used,
            // and the reply in dataBuffer is not read afterwards.
            ByteList commandBuffer = new ByteList();
            byte[] dataBuffer = new byte[4];

            // シリアル通信端子からコマンドコードバイトをもらってみる
            commandBuffer.Bytes = Command.MoveComToRam(0x38, new byte[2]);
            // When the probe succeeds, the timer follows the button, so checking starts polling
            // and unchecking stops it. When it fails, both are turned off.
            if (MainForm.SendCommand(false, commandBuffer.Bytes, ref dataBuffer))
            {
                inputTimer.Enabled = syncButton.Checked;
            }
            else
            {
                syncButton.Checked = false;
                inputTimer.Enabled = false;
            }
            // inputTimer_Tick checks this flag on each tick and disables itself when the flag is
            // false.
            MainForm.Rcb4Settings.IsSynchronize = syncButton.Checked;
        }
        #endregion

        #region タブ関連
        /// <summary>
        /// タブページまたは画像のクリック: the property window shows the project
        /// </summary>
        private void Tab_Click(object sender, EventArgs e)
        {
            if (MainForm.PropertyWindow.Visible && MainForm.Rcb4Settings != null)
            {
                MainForm.PropertyWindow.PropertyView.SelectedObject = MainForm.Rcb4Settings;
            }
        }

        /// <summary>
        /// プロジェクトタブから離れる: an open editor of the priority list keeps its value
        /// </summary>
        private void projectConfigTab_Leave(object sender, EventArgs e)
        {
            // Hands the editor fields to the normal leave handlers, so a value still being edited
            // is stored before the tab changes.
            PriorityComboBox_Leave(prioritySrcSelectBox, e);
            NumericUpDown_Leave(priorityValueUpDown, e);
        }

        /// <summary>
        /// ミキシングタブから離れる: an open editor of the mixing lists keeps its value
        /// </summary>
        private void mixingTab_Leave(object sender, EventArgs e)
        {
            MixingComboBox_Leave(operationComboBox, e);
            NumericUpDown_Leave(operationNumericUpDown, e);
        }

        /// <summary>
        /// The designer code makes no tab of index 4; the CONFIG it would show is the LED button of
        /// the project toolbar (frame time and baud rates are set by ReloadProjectTab).
        /// </summary>
        private void ReloadConfigTab()
        {
            greenLedCheckButton.Checked = (MainForm.Rcb4Settings.Config.GreenLED == LanraTro.Rcb4.Ports.CONFIG.OptEnable.Enable);
        }

        /// <summary>
        /// ポート選択: the input timer polls the word of the chosen port (Tag: index into
        /// portSelections, 11 = PIO), on the project tab and on the mixing tab alike
        /// </summary>
        private void portRadioButton_MouseDown(object sender, MouseEventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            portRadioButton_Click(radioButton, e);
            // Mono's RadioButton turns Checked over on the click that follows even with AutoCheck
            // off, so the group is checked once more after it.
            radioButton.Click -= portRadioButton_Click;
            radioButton.Click += portRadioButton_Click;
            // The Tag is parsed as an index into portSelections. For example, Tag "3" selects AD3,
            // so 40 is polled with reference word 18.
            portSrcAddress = (int)portSelections[int.Parse(radioButton.Tag.ToString())].Value;
            // The old readings are cleared on both tabs, so nothing from the previous port stays
            // on screen until the next tick.
            setProjectAdTextBoxNull();
            mixAdValueTextBox.Text = string.Empty;
            mixAdDiffTextBox.Text = string.Empty;
            ShowMixingReference();
        }

        /// <summary>
        /// AutoCheck is off on the port buttons, so they are checked here: the buttons of the
        /// polled port on both tabs.
        /// </summary>
        private void portRadioButton_Click(object sender, EventArgs e)
        {
            // Only radio buttons whose Tag equals the sender's Tag are checked, in both group
            // boxes. Choosing AD3 on either tab therefore also checks AD3 on the other.
            foreach (GroupBox group in new GroupBox[] { portsGroupBox, mixPortGroupBox })
            {
                foreach (Control control in group.Controls)
                {
                    if (control is RadioButton)
                    {
                        (control as RadioButton).Checked = (control.Tag.ToString() == (sender as Control).Tag.ToString());
                    }
                }
            }
        }
        #endregion

        #region その他

        /// <summary>
        /// 値を読み取るためのタイマーが定刻になったので値を読み取る
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inputTimer_Tick(object sender, EventArgs e)
        {
            // Synchronization was turned off somewhere else. The timer disables itself and shows a
            // message in the message window if it is visible, or in the status label otherwise.
            if (!MainForm.Rcb4Settings.IsSynchronize)
            {
                inputTimer.Enabled = false;
                if (MainForm.MessageWindow.Visible)
                {
                    MainForm.MessageWindow.AddMessage(TMessageEventArgs.MessageTypes.Message,
                        new string[] { Resources.ConfirmIsSynchronized });
                }
                else
                {
                    MainForm.StatusLabel.Text = Resources.ConfirmIsSynchronized;
                }
                return;
            }

            // No port chosen yet, so there is nothing to read.
            if (portSrcAddress == -1)   // []という値をRAMから取得できていないなあ
            {
                return;
            }

            int srcAddr = portSrcAddress;

            // Only the project tab (0) and the mixing tab (3) are served. On any other tab a tick
            // sends no command.
            switch (tabControl.SelectedIndex)
            {
                // Projectタブ
                case 0:
                    if (!projectTabGetValueFunc(srcAddr))
                    {
                        syncTimerStop();
                        return;
                    }
                    break;

                // Mixingタブ
                case 3:
                    if (!mixTabGetValueFunc(srcAddr))
                    {
                        syncTimerStop();
                        return;
                    }
                    break;
            }
        }

        /// <summary>
        /// 突然通信遮断された場合にタイマーを止めてメッセージを出す
        /// </summary>
        private void syncTimerStop()
        {
            inputTimer.Enabled = false;
            OnSyncChenged(new TBooleanEventArgs(false));
            if (MainForm.MessageWindow.Visible)
            {
                MainForm.MessageWindow.AddMessage(TMessageEventArgs.MessageTypes.Error,
                    new string[] { Resources.ComPortClosed });
            }
            else
            {
                MessageBox.Show(Resources.ComPortClosed,
                    Resources.DialogTitleError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// プロジェクトタブのデータを取得する
        /// </summary>
        /// <param name="srcAddr"></param>
        private bool projectTabGetValueFunc(int srcAddr)
        {
            short value1 = 0;
            // The first read fetches the word at the chosen port. If it fails, the readout shows
            // "-" and the caller stops polling.
            if (!getSrcValue(srcAddr, ref value1))
            {
                setProjectAdTextBoxNull();
                return false;
            }

            // For PIO, each text box whose Tag is a nonzero number shows one bit of the value.
            // Boxes whose Tag is 0 or not a number are left unchanged.
            if (pioRadioButton.Checked)
            {
                foreach (Control control in portsGroupBox.Controls)
                {
                    if (control is TextBox)
                    {
                        TextBox textBox = control as TextBox;
                        try
                        {
                            // The Tag is used as a bit mask. With Tag 4 and a value of 6 (binary
                            // 110), the masked value is 4, so the box shows "H" on lime. With a
                            // value of 1, it shows "L" on white.
                            int tag = int.Parse(textBox.Tag.ToString());
                            if (tag != 0)
                            {
                                if ((value1 & tag) == tag)
                                {
                                    textBox.Text = "H";
                                    textBox.BackColor = Color.Lime;
                                }
                                else
                                {
                                    textBox.Text = "L";
                                    textBox.BackColor = Color.White;
                                }
                            }
                        }
                        catch { }
                    }
                }
                // The AD readout has no meaning for PIO, so it is set to "-".
                setProjectAdTextBoxNull();
            }
            else
            {
                short value2 = 0;
                // The reference word lies 22 bytes below the port word. For example, AD1 at 36
                // reads its reference at 14, and BAT at 34 reads it at 12.
                int refAddr = srcAddr - 22;

                if (!getSrcValue(refAddr, ref value2))
                {
                    setProjectAdTextBoxNull();
                    return false;
                }
                else
                {
                    adValueTextBox.Text = value1.ToString("0");
                    refValueTextBox.Text = value2.ToString("0");

                    // The displayed value is the port word plus the reference word, held at 0 or
                    // more. For example, 500 and -520 give -20, which is shown as 0.
                    int realValue = value1 + value2;

                    if (realValue < 0)
                    {
                        realValue = 0;
                    }

                    realValueTextBox.Text = realValue.ToString("0");
                    decimal realVoltage = 0;

                    // The BAT scale is 5 × 49 / 10 / 1023 per count. A sum of 1023 therefore shows
                    // 24.50, while the same sum on any other port gives 5 × 1023 / 1023 = 5.00.
                    if (adRadioButton0.Checked)
                    {
                        realVoltage = (decimal)((float)realValue * 5.0 * 49.0 / 10.0 / 1023.0);
                    }
                    else
                    {
                        // This is done in decimal arithmetic. For example, 512 gives 5 × 512 /
                        // 1023, shown as 2.50.
                        realVoltage = (decimal)5 * (decimal)realValue / (decimal)1023;
                    }

                    realVoltageTextBox.Text = realVoltage.ToString("0.00");
                }
            }
            return true;
        }

        /// <summary>
        /// プロジェクトタブのADC値取得に失敗したとき表示するTextBoxをリセットする
        /// </summary>
        private void setProjectAdTextBoxNull()
        {
            adValueTextBox.Text = "-";
            refValueTextBox.Text = "-";
            realValueTextBox.Text = "-";
            realVoltageTextBox.Text = "-";
        }

        /// <summary>
        /// ミキシングタブのデータを取得する
        /// </summary>
        /// <param name="srcAddr"></param>
        private bool mixTabGetValueFunc(int srcAddr)
        {
            short refValue = 0;
            short srcValue = 0;
            int refAddr = srcAddr - 22;

            // Any address below 0x0C (12) is rejected. BAT at 34 is the lowest entry in
            // portSelections, and its reference address is exactly 12.
            if (srcAddr < 0x0C)
            {
                return false;
            }

            if (!getSrcValue(srcAddr, ref srcValue))
            {
                return false;
            }

            if (!getSrcValue(refAddr, ref refValue))
            {
                return false;
            }

            // The mixing tab shows the sum of the port and reference words as its value, and the
            // raw port word alone as the difference.
            mixAdValueTextBox.Text = Convert.ToString(srcValue + refValue);
            mixAdDiffTextBox.Text = srcValue.ToString();

            // Every successful reading also goes to the status label, with the port word as "real"
            // and the reference word as "reference".
            MainForm.StatusLabel.Text = string.Format("Get ADC value: real {0} / reference {1}", srcValue, refValue);

            return true;
        }

        /// <summary>
        /// CPUから値を取得する
        /// </summary>
        /// <param name="addr"></param>
        /// <param name="value"></param>
        private bool getSrcValue(int addr, ref short value)
        {
            ByteList commandBuffer = new ByteList();
            byte[] dataBuffer = new byte[5];

            // The read command is built from addr and a length of 2. The reply is placed in a
            // 5-byte buffer.
            commandBuffer.Bytes = Command.MoveRamToCom(addr, 2);
            if (MainForm.SendCommand(false, commandBuffer.Bytes, ref dataBuffer))
            {
                // The 16-bit result is taken from reply bytes 2 and 3. On a failed send, value
                // keeps what the caller passed in and the method returns false.
                value = (short)Extensions.Converter.ByteConverter.ByteArrayToInt16(new byte[] { dataBuffer[2], dataBuffer[3] });
                return true;
            }
            return false;
        }

        #endregion
        #endregion
    }
}
