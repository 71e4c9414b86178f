/*
 * Provides a PictureBox-based flowchart editor. Activities are boxes cloned from the templates in
 * LocalActivityInfo, and Lines join them; both sit in GUID-keyed collections, are edited with the
 * mouse in four edit modes, and are painted by OnPaint with lines underneath and activities on
 * top. The mouse handlers share state fields such as dragMode, mouseDownPoint, drawFlag and
 * connectPoints: OnMouseDown decides what a press hits, OnMouseMove hovers, drags, resizes, draws
 * the rubber band or previews a new line, and OnMouseUp resets that state. Many edits call Backup,
 * which stores a cloned snapshot in a bounded undo list that Undo and Redo walk through Restore.
 * The same graph is written to and read from XML, walked from its Start-flagged activity into a
 * route dictionary by Assemble, and run step by step by MotionStepPlay and MotionPlay using the
 * Start, Pause and End flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using Flowchart.Resources;
using Flowchart.Properties;
using Flowchart.Activity;
using Extensions.Collections;
using Extensions;
using Extensions.Events;
using System.Media;

namespace Flowchart
{
    /// <summary>
    /// フローチャートを作成するキャンバスコントロール
    /// </summary>
    public class Canvas
        : PictureBox
    {

        #region 列挙型

        /// <summary>
        /// マウスドラッグのモードを表す
        /// </summary>
        public enum DragModes
        {
            /// <summary>なし</summary>
            NoDrag = 0,
            /// <summary>左</summary>
            Left = 1,
            /// <summary>右</summary>
            Right = 2,
            /// <summary>上</summary>
            Top = 3,
            /// <summary>下</summary>
            Bottom = 4,
            /// <summary>左上</summary>
            LeftTop = 5,
            /// <summary>右下</summary>
            RightBottom = 6,
            /// <summary>右上</summary>
            RightTop = 7,
            /// <summary>左下</summary>
            LeftBottom = 8,
            /// <summary>ドラッグ</summary>
            Drag = 9,
            /// <summary>連結線</summary>
            Connect = 10,
        }

        /// <summary>
        /// 編集動作のモードを表す
        /// </summary>
        public enum EditModes
        {
            /// <summary>選択</summary>
            Select = 0,
            /// <summary>フラグ</summary>
            Flag = 1,
            /// <summary>連結線</summary>
            Connect = 2,
            /// <summary>分岐線</summary>
            ConnectBranch = 3,
        }

        /// <summary>
        /// 連結線の種類
        /// </summary>
        public enum LineTypes
        {
            /// <summary>直線</summary>
            Straight = 0,
            /// <summary>２回折れ曲がり</summary>
            Crank = 1,
            /// <summary>曲線</summary>
            Curve = 2,
        }

        /// <summary>
        /// 連結状態を表す
        /// </summary>
        public enum ConnectStatus
        {
            /// <summary>未接続</summary>
            NotConnected = 0,
            /// <summary>連結線の起点</summary>
            BeginConnect = 1,
            /// <summary>連結線の終点</summary>
            EndConnect = 2,
            /// <summary>選択</summary>
            Selected = 3,
        }

        #endregion


        #region メンバ

        /// <summary>
        /// Container that owns the timer and tooltip created in InitializeComponent, so Dispose
        /// releases both together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Measures time after a first click in steps of its Interval; doubleClickTimer_Tick adds
        /// each step to doubleClickTime until doubleClickInterval is passed.
        /// </summary>
        private System.Windows.Forms.Timer doubleClickTimer;
        /// <summary>
        /// Shows the BaseName and Hint of the hovered activity while showToolTip is set.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;

        private object dataPack = null;
        /// <summary>
        /// What the current press on an activity or anchor does. Hover and press choose it from the
        /// pointer's distance to the box's right and bottom edges; the drag branch of OnMouseMove
        /// acts on it, and OnMouseUp checks it before recording an undo step.
        /// </summary>
        private DragModes dragMode = DragModes.NoDrag;
        /// <summary>
        /// Picks the branch that OnMouseDown and OnMouseMove take: selecting and dragging, setting
        /// Start and End flags, or building a normal or branch line.
        /// </summary>
        private EditModes editMode = EditModes.Select;
        private LineTypes lineType = LineTypes.Straight;
        /// <summary>
        /// Activities keyed by their GUID string. Painting walks AllValues in order, so among
        /// unchecked activities a later entry paints over an earlier one.
        /// </summary>
        private NameObjectCollection activities = new NameObjectCollection();
        /// <summary>
        /// Connecting lines keyed by their GUID string. Each Line is also listed in the Lines of
        /// its From and To activities, and adding, deleting, pasting and restoring keep the three
        /// lists in step.
        /// </summary>
        private NameObjectCollection lines = new NameObjectCollection();

        /// <summary>
        /// True while a rubber-band selection is being drawn. A plain press on empty canvas sets
        /// it; OnMouseUp and the EditMode setter clear it.
        /// </summary>
        private bool drawFlag = false;
        private Font displayFont = SystemInformation.MenuFont;
        private int gridSize = 8;
        private bool showGrid = true;
        /// <summary>
        /// Corner where the rubber band began; ptEnd is the opposite corner, which follows the
        /// cursor.
        /// </summary>
        private Point ptStart = Point.Empty;
        private Point ptEnd = Point.Empty;
        /// <summary>
        /// Normalized rubber-band rectangle in client coordinates.
        /// </summary>
        private Rectangle rubberRectangle = new Rectangle();
        /// <summary>
        /// Activity under the cursor from the last hover or press. In Drag mode the selection is
        /// shifted so that this activity's center follows the pointer.
        /// </summary>
        private ActivityBase selectedActivity = null;
        /// <summary>
        /// Anchor under the cursor when no activity was. It serves as the Drag reference in the
        /// same way when selectedActivity is null.
        /// </summary>
        private AnchorPoint selectedAnchorPoint = null;
        /// <summary>
        /// Point.Empty means no press on an activity or anchor is in progress, so OnMouseMove only
        /// runs hover tests. Otherwise it holds the last grid-snapped pointer position, and resize
        /// deltas are measured from it. A press at exactly (0,0) reads as no press.
        /// </summary>
        private Point mouseDownPoint = Point.Empty;
        /// <summary>
        /// Points of a line being built in Connect or ConnectBranch mode: the start activity's
        /// center, any bends, and a last entry that OnMouseMove keeps moving to the cursor.
        /// </summary>
        private List<Point> connectPoints = new List<Point>();
        /// <summary>
        /// Activity where the line in connectPoints began; it is meaningful only while
        /// connectPoints is not empty.
        /// </summary>
        private ActivityBase startActivity = null;
        private bool showToolTip = true;
        /// <summary>
        /// Activity the tooltip text was last set for, so moving inside the same box does not reset
        /// the tooltip on every move.
        /// </summary>
        private ActivityBase lastSelectedActivity = null;
        /// <summary>
        /// Square of the system double-click size, centered on the last single click; a second
        /// click counts as a double click only inside it.
        /// </summary>
        private Rectangle doubleClickRectangle = new Rectangle();
        /// <summary>
        /// Milliseconds counted by the timer since the last single click, compared with
        /// doubleClickInterval.
        /// </summary>
        private int doubleClickTime = 0;
        private int doubleClickInterval =
            SystemInformation.DoubleClickTime;
        private EventHandler<TMessageEventArgs> messageEvent;
        private EventHandler<TSelectObjectEventArgs> selectObjectEvent;
        /// <summary>
        /// Where a Shift-press on empty canvas started panning; Point.Empty when no pan is in
        /// progress.
        /// </summary>
        private Point canvasMouseDownPoint = Point.Empty;
        /// <summary>
        /// Set by each drag or resize step in OnMouseMove and cleared in OnMouseUp.
        /// </summary>
        private bool dragged = false;
        private bool drawSelectBox;
        private Color selectedColor = Color.DarkGray;
        private Color focusedColor = Color.DarkGray;
        private Color highlightColor = Color.DimGray;
        private Color selectedHighlightColor = Color.Red;
        private Color focusedHighlightColor = Color.SlateBlue;
        /// <summary>
        /// Translucent gray (alpha 150) painted under each activity body as its drop shadow.
        /// </summary>
        private Color dropShadowColor = Color.FromArgb(150, 160, 160, 160);
        private int round = 0;
        /// <summary>
        /// Inset in pixels between an activity's bounds and its painted body, applied on each side:
        /// with 2, a 64x48 activity paints a 60x44 body.
        /// </summary>
        private int offset = 2;
        private int dropDhadowOffset = 2;
        private int iconOffset = 4;
        private Point textOffset = new Point(4, 20);
        /// <summary>
        /// Fraction of an activity's height used for the darker band at its bottom: 0.3 of 48
        /// pixels gives 14.
        /// </summary>
        private float shade = 0.3f;
        /// <summary>
        /// Height in pixels of the highlight strip painted just above the bottom inset.
        /// </summary>
        private int highlightLength = 3;
        /// <summary>
        /// Set by MotionStop; MotionPlay reads it and resets it between steps.
        /// </summary>
        private bool motionStopFlag = false;
        private Color lineColor = Color.DimGray;
        private Color selectedLineColor = Color.RoyalBlue;
        private Color branchTrueLineColor = Color.OrangeRed;
        private Color branchFalseLineColor = Color.DarkBlue;
        private Color jointColor = Color.White;
        private Color selectedJointColor = Color.OrangeRed;
        private Color arrowColor = Color.White;
        private Color branchTrueArrowColor = Color.Red;
        private Color branchFalseArrowColor = Color.White;
        /// <summary>
        /// Dash style of the 2-pixel line drawn over each line's halo.
        /// </summary>
        private DashStyle lineStyle = DashStyle.Dot;

        /// <summary>
        /// Route entries produced by AssembleActivities. Assemble clears and refills this same
        /// instance and returns it.
        /// </summary>
        private Dictionary<Guid, object> activityRouteCollection
            = new Dictionary<Guid, object>();

        /// <summary>
        /// Activity that the next step of MotionStepPlay or MotionPlay runs; ActivityBase.Empty
        /// when there is none.
        /// </summary>
        private ActivityBase activeActivity = ActivityBase.Empty;
        /// <summary>
        /// Holds the template activities by key, their image indices and the copy buffer. New,
        /// pasted, loaded and snapshot activities are all cloned from these templates.
        /// </summary>
        private ActivityInfo localActivityInfo = new ActivityInfo();
        /// <summary>
        /// Largest number of snapshots kept; 0 turns Backup off.
        /// </summary>
        private int undoBufferSize = 16;
        /// <summary>
        /// Number of snapshots up to and including the current state, so the current state is
        /// undoBufferList[undoIndex - 1].
        /// </summary>
        private int undoIndex = 0;
        /// <summary>
        /// Snapshots made by Snapshot, oldest first; the entries past undoIndex are redo states.
        /// </summary>
        private List<Dictionary<Guid, object>> undoBufferList
            = new List<Dictionary<Guid, object>>();

        #endregion


        #region 構法

        /// <summary>
        /// Sets up a double-buffered canvas that accepts drops, and records the empty starting
        /// state as the first undo snapshot.
        /// </summary>
        public Canvas()
        {
            InitializeComponent();
            // With UserPaint, AllPaintingInWmPaint and DoubleBuffer, OnPaint draws the whole scene
            // into an off-screen buffer, which avoids flicker when Invalidate runs on every mouse
            // move.
            SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer,
                true);
            AllowDrop = true;
            // This Backup puts the empty canvas into the undo list with undoIndex 1, which is the
            // floor where Undo stops.
            Backup();
        }

        /// <summary>使用中のリソースを解放する</summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the timer and tooltip it owns.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>コンポーネントの初期化</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.doubleClickTimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // doubleClickTimer
            // 
            this.doubleClickTimer.Tick += new System.EventHandler(this.doubleClickTimer_Tick);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 2000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion


        #region プロパティ

        /// <summary>アクティビティデータ</summary>
        [Category("Data")]
        [Description("Control object data on the canvas")]
        public NameObjectCollection Activities
        {
            get { return activities; }
            // Replacing the collection leaves lines and the undo list as they are. Snapshot looks
            // up every line's From and To by GUID, so those activities must be in the new
            // collection.
            set { activities = value; }
        }

        /// <summary>連結線データ</summary>
        [Category("Data")]
        [Description("Line object data on the canvas")]
        public NameObjectCollection Lines
        {
            get { return lines; }
            set { lines = value; }
        }

        /// <summary>任意のオブジェクト</summary>
        [Browsable(false)]
        public object DataPack
        {
            get { return dataPack; }
            set { dataPack = value; }
        }

        /// <summary>
        /// 表示するフォント
        /// </summary>
        [XmlIgnore]
        [Category("Appearance")]
        [Description("Display font")]
        public Font DisplayFont
        {
            get { return displayFont; }
            set { displayFont = value; }
        }

        /// <summary>編集動作のモード</summary>
        [Category("Behavior")]
        [Description("オブジェクト編集モードを切り換える")]
        public EditModes EditMode
        {
            get { return editMode; }
            set
            {
                // Switching modes abandons any rubber band in progress; connectPoints are left as
                // they are.
                drawFlag = false;
                ptStart = Point.Empty;
                ptEnd = Point.Empty;
                editMode = value;
            }
        }

        /// <summary>連結線の種類</summary>
        [Category("Line Attribute")]
        [Description("Line type")]
        public LineTypes LineType
        {
            get { return lineType; }
            set { lineType = value; }
        }

        /// <summary>グリッドの大きさ</summary>
        [Category("Appearance")]
        [Description("Grid size of canvas")]
        public int GridSize
        {
            get { return gridSize; }
            set
            {
                // Values below 1 become 1, so the grid-snapping divisions never divide by zero. A
                // size of 1 means no snapping, and OnPaint then draws the grid at 16 pixels.
                if (value <= 0) { value = 1; }
                gridSize = value;
            }
        }

        /// <summary>グリッドを表示するかどうか</summary>
        [Category("Appearance")]
        [Description("Show grid dots on canvas")]
        public bool ShowGrid
        {
            get { return showGrid; }
            set { showGrid = value; }
        }

        /// <summary>メッセージ送信イベント</summary>
        public event EventHandler<TMessageEventArgs> SendMessage
        {
            add { messageEvent += value; }
            remove { messageEvent -= value; }
        }

        /// <summary>メッセージ送信イベントを発行</summary>
        /// <param name="e">送信するメッセージ</param>
        [Category("Property")]
        [Description("メッセージを送信したときに発行されるイベント")]
        protected virtual void OnSendMessage(TMessageEventArgs e)
        {
            if (messageEvent != null)
            {
                // Subscribers receive a fresh copy of the arguments rather than e itself.
                messageEvent(this, new TMessageEventArgs(e.MessageType, e.Message));
            }
        }

        /// <summary>オブジェクト選択イベント</summary>
        public event EventHandler<TSelectObjectEventArgs> SelectedObject
        {
            add { selectObjectEvent += value; }
            remove { selectObjectEvent -= value; }
        }

        /// <summary>オブジェクト選択イベントを発行</summary>
        /// <param name="e">選択されたオブジェクト</param>
        [Category("Property")]
        [Description("オブジェクトを選択したときに発行されるイベント")]
        protected virtual void OnSelectObject(TSelectObjectEventArgs e)
        {
            if (selectObjectEvent != null)
            {
                // As with SendMessage, subscribers receive a new argument object that wraps the
                // same selected object.
                selectObjectEvent(this, new TSelectObjectEventArgs(e.SelectedObject));
            }
        }

        /// <summary>マウスカーソルを変更する</summary>
        private void ChangeCursor()
        {
            // Maps the current dragMode to a cursor: the edge modes get the matching double arrow,
            // Drag gets the four-way arrow, and everything else gets the default.
            switch (dragMode)
            {
                case DragModes.Bottom:
                    Cursor = Cursors.SizeNS;
                    break;
                case DragModes.Connect:
                    Cursor = Cursors.Default;
                    break;
                case DragModes.Drag:
                    Cursor = Cursors.SizeAll;
                    break;
                case DragModes.Left:
                    Cursor = Cursors.SizeWE;
                    break;
                case DragModes.LeftBottom:
                    Cursor = Cursors.SizeNESW;
                    break;
                case DragModes.LeftTop:
                    Cursor = Cursors.SizeNWSE;
                    break;
                case DragModes.NoDrag:
                    Cursor = Cursors.Default;
                    break;
                case DragModes.Right:
                    Cursor = Cursors.SizeWE;
                    break;
                case DragModes.RightBottom:
                    Cursor = Cursors.SizeNWSE;
                    break;
                case DragModes.RightTop:
                    Cursor = Cursors.SizeNESW;
                    break;
                case DragModes.Top:
                    Cursor = Cursors.SizeNS;
                    break;
                default:
                    Cursor = Cursors.Default;
                    break;
            }
        }

        /// <summary>
        /// 現在用意されている連結線の結合点の数
        /// </summary>
        [Browsable(false)]
        public int ConnectPoints
        {
            // Number of points in the line being built; 0 means no line is in progress.
            get { return connectPoints.Count; }
        }

        /// <summary>
        /// 詳細情報ツールチップを表示するかどうか
        /// </summary>
        [XmlIgnore]
        public bool ShowToolTip
        {
            get { return showToolTip; }
            set { showToolTip = value; }
        }


        #endregion


        #region イベントハンドラ

        /// <summary>マウスカーソルの移動</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Moves inside the square around the last single click are ignored, so small jitter
            // between the two clicks of a double click does not start a drag or change the hover
            // state.
            if (doubleClickRectangle.Contains(e.Location)) { return; }
            switch (editMode)
            {
                case EditModes.Select:
                    // A rubber band is in progress: its rectangle is rebuilt from ptStart and the
                    // cursor, and the selection is recomputed from it on every move.
                    if (drawFlag)
                    {
                        // マウスの現在位置を終点とした
                        // ラバーバンドの四角形を保持する
                        ptEnd = e.Location;
                        // The two corners are normalized so that width and height are positive:
                        // ptStart (50,80) with the cursor at (20,100) gives x 20, y 80, width 30,
                        // height 20.
                        rubberRectangle = new Rectangle(
                            ptStart.X < ptEnd.X ? ptStart.X : ptEnd.X,
                            ptStart.Y < ptEnd.Y ? ptStart.Y : ptEnd.Y,
                            Math.Abs(ptStart.X - ptEnd.X),
                            Math.Abs(ptStart.Y - ptEnd.Y));

                        // ラバーバンドの四角形に中心が
                        // 含まれているコントロールを選択する
                        foreach (ActivityBase value in activities.AllValues)
                        {
                            value.InhibitRefresh = true;
                            // With Shift held, the band only adds to the existing selection;
                            // otherwise anything whose center has left the band is unchecked
                            // again. ModifierKeys is compared for equality, so Shift together with
                            // another key counts as no Shift.
                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                value.Checked |= rubberRectangle.Contains(value.Center);
                            }
                            else
                            {
                                value.Checked = rubberRectangle.Contains(value.Center);
                            }
                            value.InhibitRefresh = false;
                        }
                        // Anchors of lines are selected by the same center-in-band test, with the
                        // same Shift rule.
                        foreach (Line line in lines.AllValues)
                        {
                            foreach (AnchorPoint anchorPoint in line.AnchorPoints)
                            {
                                if (Control.ModifierKeys == Keys.Shift)
                                {
                                    anchorPoint.Checked |=
                                        rubberRectangle.Contains(anchorPoint.Center);
                                }
                                else
                                {
                                    anchorPoint.Checked =
                                        rubberRectangle.Contains(anchorPoint.Center);
                                }
                            }
                        }
                    }
                    else if (canvasMouseDownPoint != Point.Empty)
                    {
                        // Panning works only when the parent is a Panel with AutoScroll; with any
                        // other parent a Shift-drag on empty canvas does nothing.
                        if (Parent is Panel)
                        {
                            Panel p = Parent as Panel;
                            if (p.AutoScroll)
                            {
                                dragMode = DragModes.Drag;
                                // AutoScrollPosition reads back negative values but is set with
                                // positive ones, so the new position is the negated current one
                                // minus the pointer's movement: scrolled to 100 (read as -100) and
                                // dragged 10 to the right, it becomes 90.
                                int x = e.X - canvasMouseDownPoint.X;
                                int y = e.Y - canvasMouseDownPoint.Y;
                                p.AutoScrollPosition =
                                    new Point(
                                        -p.AutoScrollPosition.X - x,
                                        -p.AutoScrollPosition.Y - y);
                            }
                        }
                    }
                    else if (mouseDownPoint == Point.Empty)
                    {
                        // マウスのドラッグモードを調べる
                        dragMode = DragModes.NoDrag;


                        // 動作モード切替処理
                        foreach (ActivityBase ctrl in activities.AllValues)
                        {
                            // No press is active, so this is the hover test. Every activity's
                            // IsMouseEnter is refreshed, and when several contain the cursor, the
                            // last one in collection order decides dragMode and selectedActivity.
                            ctrl.IsMouseEnter = ctrl.ClientRectangle.Contains(e.Location);
                            // Within 8 pixels of the right edge gives Right, within 8 of the
                            // bottom gives Bottom, both give RightBottom, and anything else gives
                            // Drag. For a box with Right 164 and Bottom 148, the point (160,145)
                            // gives RightBottom and (120,145) gives Bottom.
                            if (ctrl.IsMouseEnter)
                            {
                                // ドラッグモードを決める
                                if (ctrl.Right - e.X < 8)
                                {
                                    if (ctrl.Bottom - e.Y < 8)
                                    {
                                        dragMode = DragModes.RightBottom;
                                    }
                                    else
                                    {
                                        dragMode = DragModes.Right;
                                    }
                                }
                                else
                                {
                                    if (ctrl.Bottom - e.Y < 8)
                                    {
                                        dragMode = DragModes.Bottom;
                                    }
                                    else
                                    {
                                        dragMode = DragModes.Drag;
                                    }
                                }

                                // Hovering an activity takes precedence over anchors, so the
                                // anchor reference is cleared here.
                                selectedActivity = ctrl;
                                selectedAnchorPoint = null;
                                if (showToolTip)
                                {
                                    // The tooltip text changes only when the hovered activity
                                    // changes. The tooltip is deactivated before the new title and
                                    // hint are set and activated again afterwards.
                                    if (selectedActivity != lastSelectedActivity)
                                    {
                                        if (toolTip.Active)
                                        {
                                            toolTip.Active = false;
                                        }
                                        toolTip.ToolTipTitle =
                                            (selectedActivity as IActivity).BaseName;
                                        toolTip.SetToolTip(this,
                                            (selectedActivity as IActivity).Hint);
                                        toolTip.Active = true;
                                        lastSelectedActivity = selectedActivity;
                                    }
                                }
                            }
                        }

                        // Line anchors are tested only when no activity is under the cursor. A hit
                        // selects the Drag cursor and that anchor as the target, and the activity
                        // target is dropped in this case.
                        if (dragMode == DragModes.NoDrag)
                        {
                            foreach (Line line in lines.AllValues)
                            {
                                foreach (AnchorPoint anchorPoint in line.AnchorPoints.ToArray())
                                {
                                    Rectangle anchorRectangle = anchorPoint.ClientRectangle;
                                    if (anchorRectangle.Contains(e.Location))
                                    {
                                        dragMode = DragModes.Drag;
                                        selectedAnchorPoint = anchorPoint;
                                    }
                                }
                            }
                            selectedActivity = null;
                        }
                    }
                    else
                    {
                        // マウスドラッグによるコントロールサイズ変更の処理
                        Point currentPoint = e.Location;

                        // グリッドサイズを決める
                        int gridSize =
                            Control.ModifierKeys == Keys.Control ||
                            (Control.ModifierKeys ==
                                (Keys.Shift | Keys.Control))
                                ? 1
                                : this.gridSize;

                        // グリッドに合わせる処理
                        if (gridSize != 1)
                        {
                            // Ctrl, alone or with Shift, turns snapping off. Otherwise the point
                            // is floored to the grid: with gridSize 8, an x of 21 becomes 16.
                            currentPoint.X = currentPoint.X / gridSize * gridSize;
                            currentPoint.Y = currentPoint.Y / gridSize * gridSize;
                        }

                        // ドラッグモードに応じた処理を行う
                        switch (dragMode)
                        {
                            // Resize steps use the snapped pointer's movement since the previous
                            // step, because mouseDownPoint moves to the current point afterwards.
                            // A press at (43,40) followed by a move to (51,40) on grid 8 snaps to
                            // (48,40) and widens by 5; the next step is measured from (48,40).
                            case DragModes.RightBottom:
                                ResizeSelectedOjects(new Size(
                                    currentPoint.X - mouseDownPoint.X,
                                    currentPoint.Y - mouseDownPoint.Y));
                                break;
                            case DragModes.Right:
                                ResizeSelectedOjects(new Size(
                                    currentPoint.X - mouseDownPoint.X, 0));
                                break;
                            case DragModes.Bottom:
                                ResizeSelectedOjects(new Size(
                                    0, currentPoint.Y - mouseDownPoint.Y));
                                break;
                            // Drag uses the raw pointer, not the snapped one. The offset runs from
                            // the target's center to the cursor, and MoveSelected shifts every
                            // checked activity and anchor by it and snaps each of them to the
                            // grid.
                            case DragModes.Drag:
                                Point p = Point.Empty;
                                if (selectedActivity != null)
                                {
                                    p = selectedActivity.Center;
                                }
                                else if (selectedAnchorPoint != null)
                                {
                                    p = selectedAnchorPoint.Center;
                                }
                                MoveSelected(new Size(e.X - p.X, e.Y - p.Y));
                                break;
                        }
                        mouseDownPoint = currentPoint;
                        // After the move or resize, each checked activity's center is written into
                        // the end points of its lines' Path, so the lines follow.
                        MoveSelectedLines();
                        dragged = true;
                    }
                    ChangeCursor();
                    break;
                case EditModes.Connect:
                case EditModes.ConnectBranch:
                    // While a line is being built, its moving end snaps to the center of the
                    // activity under the cursor and otherwise follows the raw cursor. IsMouseEnter
                    // is refreshed here for highlighting.
                    Point pt = Point.Empty;
                    foreach (ActivityBase activity in activities.AllValues)
                    {
                        if (activity.ClientRectangle.Contains(e.Location))
                        {
                            pt = activity.Center;
                            activity.IsMouseEnter = true;
                        }
                        else
                        {
                            activity.IsMouseEnter = false;
                        }
                    }
                    if (pt == Point.Empty)
                    {
                        pt = e.Location;
                    }
                    // While only the start point exists, the moving end is appended; after that it
                    // is overwritten in place, so the last entry stays the live end.
                    if (connectPoints.Count == 1)
                    {
                        connectPoints.Add(pt);
                    }
                    else if (connectPoints.Count > 1)
                    {
                        connectPoints[connectPoints.Count - 1] = pt;
                    }
                    break;
            }
            this.Invalidate();
        }

        private void MoveSelectedLines()
        {
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    foreach (Line line in activity.Lines)
                    {
                        if (line.From == activity)
                        {
                            line.Path[0] = activity.Center;
                        }
                        else if (line.To == activity)
                        {
                            line.Path[line.Path.Length - 1] = activity.Center;
                        }
                    }
                }
            }
        }

        /// <summary>効果的な有効ダブルクリック時間(ms)</summary>
        [Category("Behavior")]
        [Description("Effective double click interval (ms)")]
        public int DoubleClickInterval
        {
            get { return doubleClickInterval; }
            set { doubleClickInterval = value; }
        }

        /// <summary>ダブルクリック経過判定タイマ</summary>
        private void doubleClickTimer_Tick(object sender, EventArgs e)
        {
            // Each tick adds the timer's Interval. Once the sum passes doubleClickInterval, the
            // timer stops and the count restarts at 0, and a second click no longer qualifies.
            doubleClickTime += doubleClickTimer.Interval;
            if (doubleClickTime > doubleClickInterval)
            {
                doubleClickTimer.Stop();
                doubleClickTime = 0;
            }
        }

        /// <summary>マウスキーが押された時の処理</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // クリックした回数によって有効なクリックを判定
            bool doubleClick = false;
            // Right-button presses are ignored except in Flag mode, where they set End flags.
            if (e.Button == MouseButtons.Right && editMode != EditModes.Flag)
            {
                return;
            }
            // A first click records a double-click square centered on it and starts timing: with a
            // 4 by 4 double-click size, a click at (100,100) gives the square (98,98,4,4).
            if (e.Clicks == 1)
            {
                doubleClickRectangle = new Rectangle(
                    e.X - SystemInformation.DoubleClickSize.Width / 2,
                    e.Y - SystemInformation.DoubleClickSize.Height / 2,
                    SystemInformation.DoubleClickSize.Width,
                    SystemInformation.DoubleClickSize.Height);
                doubleClickTimer.Start();
            }
            else
            {
                // A second click counts only inside that square and before the interval runs out,
                // and then it cancels any band, press or drag state. Any other extra click is
                // dropped entirely.
                if (doubleClickRectangle.Contains(e.Location) &&
                    doubleClickTime < doubleClickInterval)
                {
                    rubberRectangle = Rectangle.Empty;
                    drawFlag = false;
                    mouseDownPoint = Point.Empty;
                    dragMode = DragModes.NoDrag;
                    doubleClick = true;
                }
                else
                {
                    return;
                }
            }

            // Records whether the press landed on an activity, anchor or arrow. That decides
            // whether the empty-canvas handling below runs.
            bool hitControlObject = false;
            switch (editMode)
            {
                case EditModes.Select:
                    // A double click in Select mode works as follows. On an activity it opens its
                    // dialog, and OK records an undo step. On an anchor it selects every anchor of
                    // that line. With Alt on a line's arrow it reverses the line, on another arrow
                    // it inserts a bend, and on empty space it reports the canvas itself as the
                    // selected object.
                    if (doubleClick)
                    {
                        // ダブルクリックされた処理
                        foreach (ActivityBase ctrl in activities.AllValues)
                        {
                            Rectangle rect = ctrl.ClientRectangle;
                            if (rect.Contains(e.Location) &&
                                !hitControlObject)
                            {
                                // Exceptions from the dialog are shown in a message box instead of
                                // escaping the mouse handler, and the canvas is repainted either
                                // way.
                                try
                                {
                                    if ((ctrl as IActivity).ShowDialog() == DialogResult.OK)
                                    {
                                        Backup();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.ToString(),
                                        Messages.DiaogTitleError,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                }
                                Invalidate();
                                return;
                            }
                        }
                        foreach (Line line in lines.AllValues)
                        {
                            bool check = false;
                            foreach (AnchorPoint p in line.AnchorPoints.ToArray())
                            {
                                Rectangle r = p.ClientRectangle;
                                if (r.Contains(e.Location))
                                {
                                    check = true;
                                    // Any anchor hit selects every anchor of that line and leaves
                                    // the line loop, so the canvas is then reported as the
                                    // selected object.
                                    line.SelectAllAnchors();
                                    break;
                                }
                            }
                            if (check)
                            {
                                break;
                            }
                            Rectangle[] arrowArea = line.ArrowArea;
                            if (Control.ModifierKeys == Keys.Alt)
                            {
                                //パスの反転
                                for (int i = 0; i < arrowArea.Length; i++)
                                {
                                    if (arrowArea[i].Contains(e.Location))
                                    {
                                        line.Invert();
                                        return;
                                    }
                                }
                            }
                            else
                            {
                                //パスの分割
                                for (int i = 0; i < arrowArea.Length; i++)
                                {
                                    if (arrowArea[i].Contains(e.Location))
                                    {
                                        // A hit on arrow i inserts the new anchor at index i + 1.
                                        // It is an 8 by 8 box centered on the click: a click at
                                        // (120,60) gives (116,56,8,8).
                                        line.AnchorPoints.Insert(
                                            i + 1,
                                            new AnchorPoint(
                                                Guid.NewGuid(),
                                                new Rectangle(
                                                    e.X - 4,
                                                    e.Y - 4,
                                                    8, 8)));
                                        return;
                                    }
                                }
                            }
                        }
                        OnSelectObject(new TSelectObjectEventArgs(this));
                        Invalidate();
                        return;
                    }
                    else
                    {
                        // アクティビティをクリックした時の処理
                        List<object> objList = new List<object>();
                        // For a single click, activities are tested through InvertedAllValues, and
                        // the loop stops at the first one containing the point, so at most one
                        // activity is hit.
                        foreach (ActivityBase ctrl in activities.InvertedAllValues)
                        {
                            Rectangle rect = ctrl.ClientRectangle;
                            if (rect.Contains(e.Location))
                            {
                                mouseDownPoint = e.Location;
                                // A press on an already checked activity leaves the rest of the
                                // selection alone, so the group can be dragged together. A press
                                // on an unchecked one checks it and, unless Shift or Shift+Ctrl is
                                // held, unchecks every other activity.
                                bool already_checked = ctrl.Checked;
                                if (!already_checked)
                                {
                                    ctrl.InhibitRefresh = true;
                                    ctrl.Checked = true;
                                    ctrl.InhibitRefresh = false;
                                    if (Control.ModifierKeys != Keys.Shift &&
                                        Control.ModifierKeys !=
                                        (Keys.Shift | Keys.Control))
                                    {
                                        foreach (ActivityBase value in activities.AllValues)
                                        {
                                            if (ctrl != value)
                                            {
                                                value.InhibitRefresh = true;
                                                value.Checked = false;
                                                value.InhibitRefresh = false;
                                            }
                                        }
                                    }
                                }
                                hitControlObject = true;
                                dragMode = DragModes.NoDrag;
                                // The same 8-pixel edge rule as the hover test picks the resize or
                                // move mode for the drag that may follow.
                                if (ctrl.Right - e.X < 8)
                                {
                                    if (ctrl.Bottom - e.Y < 8)
                                    {
                                        dragMode = DragModes.RightBottom;
                                    }
                                    else
                                    {
                                        dragMode = DragModes.Right;
                                    }
                                }
                                else
                                {
                                    if (ctrl.Bottom - e.Y < 8)
                                    {
                                        dragMode = DragModes.Bottom;
                                    }
                                    else
                                    {
                                        dragMode = DragModes.Drag;
                                    }
                                }
                                selectedActivity = ctrl;
                                objList.Add(ctrl);
                                break;
                            }
                        }
                        // Only the activity that was hit is reported; because of the break,
                        // objList never holds more than one entry.
                        if (objList.Count > 0)
                        {
                            OnSelectObject(new TSelectObjectEventArgs(objList[0]));
                        }

                        // 接続線のアンカーポイントと矢印を
                        // クリックした時の処理
                        bool checkAnchor = false;
                        // Anchors and arrows are tested only when no activity was hit, so a box
                        // lying over a line takes the click.
                        if (!hitControlObject)
                        {
                            foreach (Line line in lines.AllValues)
                            {
                                foreach (AnchorPoint anchorPoint in line.AnchorPoints)
                                {
                                    Rectangle anchorRectangle =
                                        anchorPoint.ClientRectangle;
                                    if (anchorRectangle.Contains(e.Location))
                                    {
                                        mouseDownPoint = e.Location;
                                        // An unchecked anchor pressed without Shift or Shift+Ctrl
                                        // unchecks every other anchor on every line first; with
                                        // either modifier it is added to the selection.
                                        if (!anchorPoint.Checked &&
                                            Control.ModifierKeys != Keys.Shift &&
                                            Control.ModifierKeys !=
                                            (Keys.Shift | Keys.Control))
                                        {
                                            foreach (Line otherLine in lines.AllValues)
                                            {
                                                foreach (AnchorPoint otherP
                                                    in otherLine.AnchorPoints)
                                                {
                                                    if (anchorPoint != otherP)
                                                    {
                                                        otherP.Checked = false;
                                                    }
                                                }
                                            }
                                        }
                                        anchorPoint.Checked = true;
                                        hitControlObject = true;
                                        checkAnchor = true;
                                        OnSelectObject(
                                            new TSelectObjectEventArgs(anchorPoint));
                                        break;
                                    }
                                    if (checkAnchor) { break; }
                                }

                                // 接続線の矢印をクリックした時の処理
                                Rectangle[] arrow = line.ArrowArea;
                                foreach (Rectangle rectArrow in arrow)
                                {
                                    if (rectArrow.Contains(e.Location))
                                    {
                                        line.Checked = true;
                                        hitControlObject = true;
                                        OnSelectObject(new TSelectObjectEventArgs(line));
                                        break;
                                    }
                                }
                            }
                        }

                        // ドキュメント描き込みの処理
                        if (!hitControlObject)
                        {
                            // On empty canvas, without Shift or Shift+Ctrl, every activity, line
                            // and anchor is unchecked first.
                            if (Control.ModifierKeys != Keys.Shift &&
                                Control.ModifierKeys != (Keys.Shift | Keys.Control))
                            {
                                foreach (ActivityBase ctrl in activities.AllValues)
                                {
                                    if (ctrl.Checked)
                                    {
                                        ctrl.InhibitRefresh = true;
                                        ctrl.Checked = false;
                                        ctrl.InhibitRefresh = false;
                                    }
                                }
                                foreach (Line line in lines.AllValues)
                                {
                                    line.Checked = false;
                                    foreach (AnchorPoint p in line.AnchorPoints)
                                    {
                                        p.Checked = false;
                                    }
                                }
                            }
                            // A Shift press starts panning from this point, and OnMouseMove
                            // carries it out; a plain press starts a rubber band at ptStart.
                            if (!drawFlag)
                            {
                                if (Control.ModifierKeys == Keys.Shift)
                                {
                                    Cursor = Cursors.SizeAll;
                                    canvasMouseDownPoint = e.Location;
                                }
                                else
                                {
                                    // 描き込み開始座標を格納
                                    ptStart = e.Location;
                                    drawFlag = true;
                                    ptEnd = Point.Empty;
                                }
                            }
                            else
                            {
                                // 選択完了時のラバーバンドサイズを決める
                                ptEnd = e.Location;
                                // When a band is still open, the press closes it at the click
                                // point instead of starting a new one.
                                rubberRectangle = new Rectangle(
                                    ptStart.X < ptEnd.X ? ptStart.X : ptEnd.X,
                                    ptStart.Y < ptEnd.Y ? ptStart.Y : ptEnd.Y,
                                    Math.Abs(ptStart.X - ptEnd.X),
                                    Math.Abs(ptStart.Y - ptEnd.Y));
                                drawFlag = false;
                            }
                            OnSelectObject(new TSelectObjectEventArgs(this));
                        }
                    }
                    break;
                case EditModes.Connect:
                    foreach (ActivityBase ctrl in activities.AllValues)
                    {
                        Rectangle rect = ctrl.ClientRectangle;
                        if (rect.Contains(e.Location))
                        {
                            hitControlObject = true;
                            // To start a line, the activity may already have True branches but no
                            // other outgoing line; any outgoing Normal or False line makes it beep
                            // and refuse.
                            if (connectPoints.Count == 0)
                            {
                                foreach (Line line in ctrl.Lines)
                                {
                                    if (line.From == ctrl)
                                    {
                                        if (line.ConnectMode != Line.ConnectModes.True)
                                        {
                                            SystemSounds.Beep.Play();
                                            return;
                                        }
                                    }
                                }
                                // The start point is the activity's center, and OnMouseMove
                                // appends the moving end after it.
                                connectPoints.Add(ctrl.Center);
                                startActivity = ctrl;
                                break;
                            }
                            else
                            {
                                // Clicking the start activity again cancels the line with a beep.
                                if (startActivity == ctrl)
                                {
                                    SystemSounds.Beep.Play();
                                    connectPoints.Clear();
                                    break;
                                }
                                // The line is refused when the target's Lines already hold a True
                                // line coming from the start activity.
                                foreach (Line line in ctrl.Lines)
                                {
                                    if (line.ConnectMode == Line.ConnectModes.True)
                                    {
                                        if (line.From == startActivity)
                                        {
                                            SystemSounds.Beep.Play();
                                            return;
                                        }
                                    }
                                }
                                // The moving end is replaced by the target's center, so the path
                                // runs from center to center through any bends clicked along the
                                // way.
                                connectPoints[connectPoints.Count - 1] = ctrl.Center;
                                Line l = new Line(Guid.NewGuid());
                                l.Path = connectPoints.ToArray();
                                l.From = startActivity;
                                l.To = ctrl;
                                // The line is registered with both endpoints and in lines, which
                                // keeps the three lists consistent for deletion, saving and undo.
                                startActivity.Lines.Add(l);
                                ctrl.Lines.Add(l);
                                // A line drawn from a compare-group activity in Connect mode
                                // becomes its False branch; its True branch comes from
                                // ConnectBranch mode.
                                if ((startActivity as IActivity).Group ==
                                    Messages.GroupCompare)
                                {
                                    l.ConnectMode = Line.ConnectModes.False;
                                }
                                lines.Add(l.GUID.ToString(), l);
                                Backup();
                                connectPoints.Clear();
                                break;
                            }
                        }
                    }
                    if (hitControlObject == false)
                    {
                        // A click on empty canvas while a line is in progress appends a
                        // grid-snapped point, which becomes the new moving end while the previous
                        // moving end stays as a bend. Clicks on empty canvas before a line has
                        // started are ignored.
                        if (connectPoints.Count > 0)
                        {
                            Point pt = new Point(
                                e.X / gridSize * gridSize,
                                e.Y / gridSize * gridSize);
                            connectPoints.Add(pt);
                        }
                    }
                    break;
                case EditModes.ConnectBranch:
                    foreach (ActivityBase ctrl in activities.AllValues)
                    {
                        Rectangle rect = ctrl.ClientRectangle;
                        if (rect.Contains(e.Location))
                        {
                            if (connectPoints.Count == 0)
                            {
                                // Branch lines may start only from a compare-group activity that
                                // has no True branch yet; anything else beeps and stops.
                                if ((ctrl as IActivity).Group != Messages.GroupCompare)
                                {
                                    SystemSounds.Beep.Play();
                                    return;
                                }
                                foreach (Line line in ctrl.Lines)
                                {
                                    if (line.From == ctrl)
                                    {
                                        if (line.ConnectMode == Line.ConnectModes.True)
                                        {
                                            SystemSounds.Beep.Play();
                                            return;
                                        }
                                    }
                                }
                                connectPoints.Add(ctrl.Center);
                                startActivity = ctrl;
                                // hitControlObject is set only for the start click. After a branch
                                // line is completed or cancelled, connectPoints is empty, so the
                                // empty-canvas step below adds nothing.
                                hitControlObject = true;
                                break;
                            }
                            else
                            {
                                if (startActivity == ctrl)
                                {
                                    SystemSounds.Beep.Play();
                                    connectPoints.Clear();
                                    break;
                                }
                                connectPoints[connectPoints.Count - 1] = ctrl.Center;
                                Line l = new Line(Guid.NewGuid());
                                l.Path = connectPoints.ToArray();
                                l.From = startActivity;
                                l.To = ctrl;
                                // Lines made in this mode are always True branches, whatever group
                                // the start activity belongs to.
                                l.ConnectMode = Line.ConnectModes.True;
                                startActivity.Lines.Add(l);
                                ctrl.Lines.Add(l);
                                lines.Add(l.GUID.ToString(), l);
                                connectPoints.Clear();
                                Backup();
                                break;
                            }
                        }
                    }
                    if (hitControlObject == false)
                    {
                        if (connectPoints.Count > 0)
                        {
                            Point pt = new Point(
                                e.X / gridSize * gridSize,
                                e.Y / gridSize * gridSize);
                            connectPoints.Add(pt);
                        }
                    }
                    break;
                case EditModes.Flag:
                    foreach (ActivityBase ctrl in activities.AllValues)
                    {
                        Rectangle rect = ctrl.ClientRectangle;
                        if (rect.Contains(e.Location))
                        {
                            // A left click toggles Start on the activity and a right click toggles
                            // End; setting either one replaces whatever flag the activity had.
                            if (e.Button == MouseButtons.Left)
                            {
                                if (ctrl.MotionFlag != ActivityBase.MotionFlags.Start)
                                {
                                    ctrl.MotionFlag = ActivityBase.MotionFlags.Start;
                                }
                                else
                                {
                                    ctrl.MotionFlag = ActivityBase.MotionFlags.None;
                                }
                            }
                            else if (e.Button == MouseButtons.Right)
                            {
                                if (ctrl.MotionFlag != ActivityBase.MotionFlags.End)
                                {
                                    ctrl.MotionFlag = ActivityBase.MotionFlags.End;
                                }
                                else
                                {
                                    ctrl.MotionFlag = ActivityBase.MotionFlags.None;
                                }
                            }
                            // After a Start is set, any other Start or Pause is cleared; after an
                            // End is set, any other End or Pause is cleared. The clicked activity
                            // is left as the only Start or End, and toggling back to None clears
                            // nothing else.
                            foreach (ActivityBase myCtrl in activities.AllValues)
                            {
                                if (myCtrl != ctrl)
                                {
                                    switch (ctrl.MotionFlag)
                                    {
                                        case ActivityBase.MotionFlags.None:
                                            break;
                                        case ActivityBase.MotionFlags.Start:
                                            if (myCtrl.MotionFlag !=
                                                ActivityBase.MotionFlags.End &&
                                                myCtrl.MotionFlag != 
                                                ActivityBase.MotionFlags.None)
                                            {
                                                myCtrl.MotionFlag =
                                                    ActivityBase.MotionFlags.None;
                                            }
                                            break;
                                        case ActivityBase.MotionFlags.End:
                                            if (myCtrl.MotionFlag !=
                                                ActivityBase.MotionFlags.Start &&
                                                myCtrl.MotionFlag !=
                                                ActivityBase.MotionFlags.None)
                                            {
                                                myCtrl.MotionFlag =
                                                    ActivityBase.MotionFlags.None;
                                            }
                                            break;
                                        case ActivityBase.MotionFlags.Pause:
                                            break;
                                    }
                                }
                            }
                            break;
                        }
                    }
                    break;
            }
            Invalidate();
        }

        /// <summary>マウスキーが離された時の処理</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing the button ends every press state: band, press point, drag mode and
            // panning, and the cursor returns to the default shape.
            rubberRectangle = Rectangle.Empty;
            drawFlag = false;
            mouseDownPoint = Point.Empty;
            // A snapshot is only taken when a press started a drag or resize that moved. Plain
            // clicks and rubber-band selection add no undo entry.
            if (dragMode != DragModes.NoDrag && dragged)
            {
                Backup();
            }
            dragged = false;
            dragMode = DragModes.NoDrag;
            canvasMouseDownPoint = Point.Empty;
            ChangeCursor();
            this.Invalidate();
        }

        #endregion


        #region タイトル：ドローイング

        #region ドローイングプロパティ、メソッド

        #region 選択コントロールの描画プロパティ

        /// <summary>選択されたアクティビティの色</summary>
        [Category("Control Attribute")]
        [Description("Color for selected control")]
        public Color SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; }
        }

        /// <summary>フォーカスされたコントロールの色</summary>
        [Category("Control Attribute")]
        [Description("Color for focused control")]
        public Color FocusedColor
        {
            get { return focusedColor; }
            set { focusedColor = value; }
        }

        /// <summary>ハイライトコントロールの色</summary>
        [Category("Control Attribute")]
        [Description("Highlight color")]
        public Color HighlightColor
        {
            get { return highlightColor; }
            set { highlightColor = value; }
        }

        /// <summary>選択されたアクティビティをハイライトする色</summary>
        [Category("Control Attribute")]
        [Description("Highlight color for selected control")]
        public Color SelectedHighlightColor
        {
            get { return selectedHighlightColor; }
            set { selectedHighlightColor = value; }
        }

        /// <summary>フォーカスされたアクティビティをハイライトする色</summary>
        [Category("Control Attribute")]
        [Description("Highlight color for focused control")]
        public Color FocusedHighlightColor
        {
            get { return focusedHighlightColor; }
            set { focusedHighlightColor = value; }
        }

        /// <summary>コントロールオブジェクトの影の色</summary>
        [Category("Control Attribute")]
        [Description("Shadow color")]
        public Color DropShadowColor
        {
            get { return dropShadowColor; }
            set { dropShadowColor = value; }
        }

        /// <summary>アクティビティ選択時に囲み枠を描くか</summary>
        [Category("Control Attribute")]
        [Description("Does draw box if controls are selected")]
        public bool DrawSelectBox
        {
            get { return drawSelectBox; }
            set { drawSelectBox = value; }
        }


        #endregion


        #region 位置調整量プロパティ

        /// <summary>描画左上点からのコントロールを置く位置</summary>
        [Category("Offset")]
        [Description("Offset from drawing origin to control origin")]
        public int Offset
        {
            get { return offset; }
            set
            {
                // Negative insets are raised to 0, so the body then fills the full bounds.
                if (value < 0) { value = 0; }
                offset = value;
            }
        }

        /// <summary>
        /// コントロールからコントロールの影を描く位置までのオフセット
        /// </summary>
        [Category("Offset")]
        [Description("Offset from control to control's shadow")]
        public int DropDhadowOffset
        {
            get { return dropDhadowOffset; }
            set { dropDhadowOffset = value; }
        }

        /// <summary>コントロール原点からアイコンを描くオフセット</summary>
        [Category("Offset")]
        [Description("Offset from control origin to icon location")]
        public int IconOffset
        {
            get { return iconOffset; }
            set
            {
                // Negative icon offsets are raised to 0, which keeps the icon inside the body's
                // top-left corner.
                if (value < 0) { value = 0; }
                iconOffset = value;
            }
        }

        /// <summary>コントロール原点からテキストを描くオフセット</summary>
        [Category("Offset")]
        [Description("Text offset from control origin")]
        public Point TextOffset
        {
            get { return textOffset; }
            set { textOffset = value; }
        }


        #endregion


        #region 立体化のための影を描く量プロパティ

        /// <summary>影付を描く領域の高さ</summary>
        [Category("Control Attribute")]
        [Description("Height of shade area, which is percent by activity height")]
        public float Shade
        {
            get { return shade; }
            set
            {
                // Clamped to the range 0 to 1 because it is a fraction of the activity's height:
                // 0.3 on a 48-pixel activity gives a 14-pixel band.
                if (value < 0) { value = 0; }
                if (value > 1) { value = 1; }
                shade = value;
            }
        }

        /// <summary>ハイライトを描く高さ</summary>
        [Category("Control Attribute")]
        [Description("Height of highlight area")]
        public int HighlightLength
        {
            get { return highlightLength; }
            set
            {
                // Negative heights are raised to 0, which hides the highlight strip.
                if (value < 0) { value = 0; }
                highlightLength = value;
            }
        }


        #endregion


        /// <summary>コントロールの丸み半径(ピクセル)</summary>
        [Category("Control Attribute")]
        [Description("Arc radius of controls")]
        public int Round
        {
            get { return round; }
            set { round = value; }
        }


        #endregion


        #region 連結線の描画プロパティ

        /// <summary>ライン色</summary>
        [Category("Line Attribute")]
        [Description("Defalut line Color")]
        public Color LineColor
        {
            get { return lineColor; }
            set { lineColor = value; }
        }

        /// <summary>選択されたラインの色</summary>
        [Category("Line Attribute")]
        [Description("Selected Line Color")]
        public Color SelectedLineColor
        {
            get { return selectedLineColor; }
            set { selectedLineColor = value; }
        }

        /// <summary>真の方向に分岐するラインの色</summary>
        [Category("Line Attribute")]
        [Description("Color of line branches to true")]
        public Color BranchTrueLineColor
        {
            get { return branchTrueLineColor; }
            set { branchTrueLineColor = value; }
        }

        /// <summary>偽の方向に分岐するラインの色</summary>
        [Category("Line Attribute")]
        [Description("Color of line branches to fales")]
        public Color BranchFalseLineColor
        {
            get { return branchFalseLineColor; }
            set { branchFalseLineColor = value; }
        }

        /// <summary>ジョイント色</summary>
        [Category("Line Attribute")]
        [Description("Joint Color")]
        public Color JointColor
        {
            get { return jointColor; }
            set { jointColor = value; }
        }

        /// <summary>選択されたジョイントの色</summary>
        [Category("Line Attribute")]
        [Description("Selected Joint Color")]
        public Color SelectedJointColor
        {
            get { return selectedJointColor; }
            set { selectedJointColor = value; }
        }

        /// <summary>矢印の色</summary>
        [Category("Line Attribute")]
        [Description("Arrow Color")]
        public Color ArrowColor
        {
            get { return arrowColor; }
            set { arrowColor = value; }
        }

        /// <summary>真の方向に分岐する矢印の色</summary>
        [Category("Line Attribute")]
        [Description("Arrow color branches to true")]
        public Color BranchTrueArrowColor
        {
            get { return branchTrueArrowColor; }
            set { branchTrueArrowColor = value; }
        }

        /// <summary>偽の方向に分岐する矢印の色</summary>
        [Category("Line Attribute")]
        [Description("Arrow color branches to false")]
        public Color BranchFalseArrowColor
        {
            get { return branchFalseArrowColor; }
            set { branchFalseArrowColor = value; }
        }

        /// <summary>ラインの型</summary>
        [Category("Line Attribute")]
        [Description("Line Style")]
        public DashStyle LineStyle
        {
            get { return lineStyle; }
            set { lineStyle = value; }
        }


        #endregion


        #endregion


        #region ON-PAINT部

        /// <summary>ペイントメッセージ</summary>
        protected override void OnPaint(PaintEventArgs pe)
        {

            // アンチエイリアス処理を設定する
            pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // グリッドを表示する
            if (showGrid)
            {
                // Grid dots are drawn every two grid steps: gridSize 1 (no snapping) still draws
                // them every 16 pixels, and gridSize 10 every 20.
                int graphicsGridSize =
                    ((gridSize == 1) ? 8 : gridSize) * 2;
                ControlPaint.DrawGrid(pe.Graphics, ClientRectangle,
                    new Size(graphicsGridSize, graphicsGridSize),
                    Color.DarkGray);
            }

            // 接続線の描画処理
            DrawLines(pe.Graphics);

            // コントロールの描画処理
            DrawActivities(pe.Graphics);

            // ラバーバンドを描く処理
            if (rubberRectangle != Rectangle.Empty)
            {
                // Lines are drawn before activities, so the boxes cover the line ends at their
                // centers. The rubber band comes after both, as a translucent fill with a solid
                // border, and is then emptied so that it lasts only until a later move rebuilds
                // it.
                using (Pen pen = new Pen(Color.DeepSkyBlue))
                {
                    pe.Graphics.FillRectangle(new SolidBrush(
                        Color.FromArgb(50, 0x00, 128, 0xFF)),
                        rubberRectangle);
                    pe.Graphics.DrawRectangle(pen, rubberRectangle);
                }
                rubberRectangle = Rectangle.Empty;
            }

            // 連結線を描く処理
            if (connectPoints.Count > 1)
            {
                // The preview of a line under construction is drawn once it has a start and a
                // moving end: blue in Connect mode and orange in ConnectBranch, with a round start
                // cap and an arrow at the moving end.
                Pen pen = new Pen(Color.FromArgb(100, 0, 0, 0));
                switch (editMode)
                {
                    case EditModes.Connect:
                        pen = new Pen(Color.FromArgb(100, 0, 128, 0xFF));
                        break;
                    case EditModes.ConnectBranch:
                        pen = new Pen(Color.FromArgb(100, 0xFF, 128, 0));
                        break;
                }
                pen.Width = 4.5f;
                pen.LineJoin = LineJoin.Round;
                pen.StartCap = LineCap.RoundAnchor;
                pen.EndCap = LineCap.ArrowAnchor;
                // Crank has no drawing case here, so no preview appears for that line type.
                switch (lineType)
                {
                    case LineTypes.Straight:
                        pe.Graphics.DrawLines(pen, connectPoints.ToArray());
                        break;
                    case LineTypes.Curve:
                        pe.Graphics.DrawCurve(pen, connectPoints.ToArray(), 0.5f);
                        break;
                    case LineTypes.Crank:
                        break;
                }
            }
        }

        /// <summary>接続線描画処理</summary>
        private void DrawLines(Graphics g)
        {
            // One pen is reused for every line, and its color is reset for each line from the
            // selection or the ConnectMode.
            Pen pen = new Pen(lineColor);
            foreach (Line line in lines.AllValues)
            {
                // A checked line gets a wide translucent halo in the selected color. Otherwise
                // True and False branches get a halo in their own colors, and Normal lines get
                // none.
                if (line.Checked)
                {
                    using (Pen pen1 = new Pen(Color.FromArgb(50, selectedLineColor)))
                    {
                        pen1.Width = 4.5f;
                        pen1.DashStyle = DashStyle.Solid;
                        g.DrawLines(pen1, line.Path);
                    }
                    pen.Color = selectedLineColor;
                }
                else
                {
                    switch (line.ConnectMode)
                    {
                        case Line.ConnectModes.Normal:
                            pen.Color = lineColor;
                            break;
                        case Line.ConnectModes.True:
                            using (Pen pen1 = new Pen(Color.FromArgb(50, 
                                branchTrueLineColor)))
                            {
                                pen1.Width = 4.5f;
                                pen1.DashStyle = DashStyle.Solid;
                                g.DrawLines(pen1, line.Path);
                            }
                            pen.Color = branchTrueLineColor;
                            break;
                        case Line.ConnectModes.False:
                            using (Pen pen1 = new Pen(Color.FromArgb(50,
                                branchFalseLineColor)))
                            {
                                pen1.Width = 4.5f;
                                pen1.DashStyle = DashStyle.Solid;
                                g.DrawLines(pen1, line.Path);
                            }
                            pen.Color = branchFalseLineColor;
                            break;
                    }
                }
                // The line itself is 2 pixels wide in lineStyle over the halo. Crank again has no
                // case, so such lines show only their halo, if any, and their arrows.
                pen.Width = 2.0f;
                pen.DashStyle = lineStyle;
                switch (lineType)
                {
                    case LineTypes.Straight:
                        g.DrawLines(pen, line.Path);
                        break;
                    case LineTypes.Curve:
                        g.DrawCurve(pen, line.Path, 0.5f);
                        break;
                }

                // 矢印座標を求める
                Point[] ptArrowCenter = line.ArrowCenters;
                double[] angleArrow = line.ArrowAngles;

                // 矢印を描く
                for (int i = 0; i < ptArrowCenter.Length; i++)
                {
                    // Each arrow is a small triangle pointing along +x around its center, spanning
                    // x-1 to x+7 and 8 pixels tall. It is rotated by its angle in degrees about
                    // that center, filled by ConnectMode and outlined in black.
                    Point center = ptArrowCenter[i];
                    GraphicsPath gp = new GraphicsPath();
                    gp.AddPolygon(new Point[]
                    {
                        new Point(center.X - 1, center.Y + 4),
                        new Point(center.X + 7, center.Y),
                        new Point(center.X - 1, center.Y - 4),
                    });
                    Matrix m = new Matrix();
                    m.RotateAt((float)angleArrow[i], center);
                    gp.Transform(m);
                    switch (line.ConnectMode)
                    {
                        case Line.ConnectModes.Normal:
                            g.FillPath(new SolidBrush(arrowColor), gp);
                            break;
                        case Line.ConnectModes.True:
                            g.FillPath(new SolidBrush(branchTrueArrowColor), gp);
                            break;
                        case Line.ConnectModes.False:
                            g.FillPath(new SolidBrush(branchFalseArrowColor), gp);
                            break;
                    }
                    g.DrawPath(Pens.Black, gp);
                }

                // 連結線の連結点描写処理
                if (editMode == EditModes.Select)
                {
                    // Anchors are drawn only in Select mode, where they can be dragged. A checked
                    // anchor gets a translucent disc 4 pixels larger on every side beneath its
                    // solid fill.
                    foreach (AnchorPoint point in line.AnchorPoints)
                    {
                        if (point.Checked)
                        {
                            g.FillEllipse(new SolidBrush(Color.FromArgb(50, selectedJointColor)),
                                new Rectangle(
                                point.ClientRectangle.Left - 4,
                                point.ClientRectangle.Top - 4,
                                point.ClientRectangle.Width + 8,
                                point.ClientRectangle.Height + 8)
                                );
                            g.FillEllipse(new SolidBrush(selectedJointColor),
                                point.ClientRectangle);
                        }
                        else
                        {
                            g.FillEllipse(new SolidBrush(jointColor),
                                point.ClientRectangle);
                        }
                        g.DrawEllipse(Pens.Black, point.ClientRectangle);
                    }
                }
            }
        }

        /// <summary>アクティビティの描画処理</summary>
        private void DrawActivities(Graphics g)
        {
            // Checked activities are collected and painted in a second pass so they appear over
            // unchecked ones; only their drop shadow is painted in the first pass.
            List<ActivityBase> checkedList = new List<ActivityBase>();
            // 影を描くオフセット
            int shadeOffset = offset * 2;
            foreach (ActivityBase activity in activities.AllValues)
            {
                // 通常状態の描画処理
                Point logicalLocation =
                    new Point(activity.Left + offset, activity.Top + offset);
                // The body is the bounds inset by offset on each side: an activity at (100,60)
                // sized 64x48 with offset 2 gets a body at (102,62) sized 60x44. Its shadow is the
                // same shape moved by dropDhadowOffset.
                Size size =
                    new Size(activity.Width - offset * 2, activity.Height - offset * 2);
                // Height times shade, truncated: 48 x 0.3 = 14.4 gives 14.
                int shadeHeight =
                    (int)(activity.Height * shade);
                Rectangle location = new Rectangle(
                    logicalLocation.X, logicalLocation.Y,
                    size.Width, size.Height);
                g.FillRectangle(new SolidBrush(dropShadowColor), new Rectangle(
                    logicalLocation.X + dropDhadowOffset,
                    logicalLocation.Y + dropDhadowOffset,
                    size.Width,
                    size.Height));
                if (!activity.IsMouseEnter)
                {
                    if (activity.Checked)
                    {
                        checkedList.Add(activity);
                        continue;
                    }
                    g.FillRectangle(new SolidBrush(activity.BackColor), location);
                    // The shade band is black at alpha 25. It starts shadeHeight above the bottom
                    // and is shadeHeight minus twice offset high, so with the numbers above it
                    // starts at Bottom - 14 and is 10 pixels high.
                    g.FillRectangle(new SolidBrush(Color.FromArgb(25, 0, 0, 0)),
                        new Rectangle(logicalLocation.X,
                            activity.Bottom - shadeHeight,
                        activity.Width - shadeOffset, shadeHeight - shadeOffset));
                    // The highlight strip sits just above the bottom inset, at Bottom - offset -
                    // highlightLength: for Bottom 108 it covers rows 103 to 105.
                    g.FillRectangle(new SolidBrush(highlightColor),
                        new Rectangle(logicalLocation.X,
                            activity.Bottom - this.offset - highlightLength,
                        size.Width, highlightLength));
                }
                else
                {
                    if (activity.Checked)
                    {
                        checkedList.Add(activity);
                        continue;
                    }
                    // A hovered unchecked activity uses focusedColor and focusedHighlightColor
                    // instead of its own BackColor.
                    g.FillRectangle(new SolidBrush(focusedColor), location);
                    g.FillRectangle(new SolidBrush(Color.FromArgb(25, 0, 0, 0)),
                        new Rectangle(logicalLocation.X,
                            activity.Bottom - shadeHeight,
                            size.Width, shadeHeight - shadeOffset));
                    g.FillRectangle(new SolidBrush(focusedHighlightColor),
                        new Rectangle(logicalLocation.X,
                            activity.Bottom - this.offset - highlightLength,
                            size.Width, highlightLength));
                }
                g.DrawRectangle(new Pen(Brushes.Black), location);

                // フラグ表示
                switch (activity.MotionFlag)
                {
                    // With no flag, the activity's own image is drawn at its natural size. A
                    // Start, End or Pause flag replaces it with a 16x16 flag or pause icon in the
                    // same spot.
                    case ActivityBase.MotionFlags.None:
                        if (activity.Image != null)
                        {
                            g.DrawImage(activity.Image, logicalLocation.X + iconOffset,
                                logicalLocation.Y + iconOffset);
                        }
                        break;
                    case ActivityBase.MotionFlags.Start:
                        g.DrawImage(Properties.Resources.Flag_redHS,
                            new Rectangle(logicalLocation.X + iconOffset,
                            logicalLocation.Y + iconOffset, 16, 16));
                        break;
                    case ActivityBase.MotionFlags.End:
                        g.DrawImage(Properties.Resources.Flag_blueHS,
                            new Rectangle(logicalLocation.X + iconOffset,
                            logicalLocation.Y + iconOffset, 16, 16));
                        break;
                    case ActivityBase.MotionFlags.Pause:
                        g.DrawImage(Properties.Resources.DataContainer_MoveLastHS,
                            new Rectangle(logicalLocation.X + iconOffset,
                            logicalLocation.Y + iconOffset, 16, 16));
                        break;
                }
                // Hovered or checked text is drawn twice, dim gray and then white one pixel down
                // and to the right, for an embossed look; other text is drawn once in ForeColor at
                // the shifted position.
                if (activity.IsMouseEnter || activity.Checked)
                {
                    g.DrawString(activity.Text, DisplayFont, Brushes.DimGray,
                        new PointF(activity.Left + textOffset.X,
                        activity.Top + textOffset.Y));
                    g.DrawString(activity.Text, DisplayFont, Brushes.White,
                        new PointF(activity.Left + textOffset.X + 1,
                        activity.Top + textOffset.Y + 1));
                }
                else
                {
                    g.DrawString(activity.Text, DisplayFont,
                        new SolidBrush(activity.ForeColor),
                        new PointF(activity.Left + textOffset.X + 1,
                        activity.Top + textOffset.Y + 1));
                }

            }
            // Selected activities use selectedColor, or focusedColor when they are also hovered,
            // together with selectedHighlightColor. When DrawSelectBox is set they also get a
            // dashed box around their full bounds.
            foreach (ActivityBase ctrl in checkedList)
            {
                // 選択状態
                Point logicalLocation =
                    new Point(ctrl.Left + offset, ctrl.Top + offset);
                Size size =
                    new Size(ctrl.Width - offset * 2, ctrl.Height - offset * 2);
                int shadeHeight =
                    (int)(ctrl.Height * shade);
                Rectangle location = new Rectangle(
                    logicalLocation.X, logicalLocation.Y,
                    size.Width, size.Height);
                if (!ctrl.IsMouseEnter)
                {
                    g.FillRectangle(new SolidBrush(selectedColor), location);
                    g.FillRectangle(new SolidBrush(dropShadowColor),
                        new Rectangle(logicalLocation.X,
                            ctrl.Bottom - shadeHeight,
                        size.Width, shadeHeight - shadeOffset));
                    g.FillRectangle(new SolidBrush(selectedHighlightColor),
                        new Rectangle(logicalLocation.X,
                            ctrl.Bottom - offset - highlightLength,
                        size.Width, highlightLength));
                }
                else
                {
                    g.FillRectangle(new SolidBrush(focusedColor), location);
                    g.FillRectangle(new SolidBrush(dropShadowColor),
                        new Rectangle(logicalLocation.X,
                            ctrl.Bottom - shadeHeight,
                        size.Width, shadeHeight - shadeOffset));
                    g.FillRectangle(new SolidBrush(selectedHighlightColor),
                        new Rectangle(logicalLocation.X,
                            ctrl.Bottom - offset - highlightLength,
                        size.Width, highlightLength));
                }
                g.DrawRectangle(new Pen(Brushes.Black), location);
                if (drawSelectBox)
                {
                    using (Pen myPen = new Pen(Color.DimGray))
                    {
                        myPen.DashStyle = DashStyle.Dash;
                        g.DrawRectangle(myPen, ctrl.ClientRectangle);
                    }
                }
                switch (ctrl.MotionFlag)
                {
                    case ActivityBase.MotionFlags.None:
                        if (ctrl.Image != null)
                        {
                            g.DrawImage(ctrl.Image, logicalLocation.X + iconOffset,
                                logicalLocation.Y + iconOffset);
                        }
                        break;
                    case ActivityBase.MotionFlags.Start:
                        g.DrawImage(Properties.Resources.Flag_redHS,
                            new Rectangle(logicalLocation.X + iconOffset,
                            logicalLocation.Y + iconOffset, 16, 16));
                        break;
                    case ActivityBase.MotionFlags.End:
                        g.DrawImage(Properties.Resources.Flag_blueHS,
                            new Rectangle(logicalLocation.X + iconOffset,
                            logicalLocation.Y + iconOffset, 16, 16));
                        break;
                    case ActivityBase.MotionFlags.Pause:
                        g.DrawImage(Properties.Resources.DataContainer_MoveLastHS,
                            new Rectangle(logicalLocation.X + iconOffset,
                            logicalLocation.Y + iconOffset, 16, 16));
                        break;
                }
                if (ctrl.IsMouseEnter || ctrl.Checked)
                {
                    g.DrawString(ctrl.Text, displayFont, Brushes.DimGray,
                        new PointF(ctrl.Left + textOffset.X,
                        ctrl.Top + textOffset.Y));
                    g.DrawString(ctrl.Text, displayFont, Brushes.White,
                        new PointF(ctrl.Left + textOffset.X + 1,
                        ctrl.Top + textOffset.Y + 1));
                }
                else
                {
                    g.DrawString(ctrl.Text, displayFont, Brushes.Gray,
                        new PointF(ctrl.Left + textOffset.X,
                        ctrl.Top + textOffset.Y));
                    g.DrawString(ctrl.Text, displayFont,
                        new SolidBrush(ctrl.ForeColor),
                        new PointF(ctrl.Left + textOffset.X + 1,
                        ctrl.Top + textOffset.Y + 1));
                }
            }
        }

        /// <summary>
        /// コレクションコントロールを移動する
        /// </summary>
        /// <param name="size">移動量</param>
        public void MoveSelected(Size size)
        {
            // Only Ctrl alone turns snapping off here. Otherwise each moved item's new Left and
            // Top are floored to the grid: Left 100 moved by 18 on grid 8 becomes 112.
            int gridSize =
                (Control.ModifierKeys == Keys.Control) ? 1 : this.gridSize;

            // アクティビティコントロールを移動する
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    if (gridSize > 1)
                    {
                        int left = (activity.Left + size.Width) / this.gridSize *
                            this.gridSize;
                        int top = (activity.Top + size.Height) / this.gridSize *
                            this.gridSize;
                        activity.Left = left;
                        activity.Top = top;
                    }
                    else
                    {
                        activity.Left += size.Width;
                        activity.Top += size.Height;
                    }
                    // The first anchor of each outgoing line and the last anchor of each incoming
                    // line move to the activity's new center.
                    foreach (Line line in activity.Lines.ToArray())
                    {
                        if (line.From == activity)
                        {
                            line.AnchorPoints[0].Center = activity.Center;
                        }
                        else if (line.To == activity)
                        {
                            line.AnchorPoints[line.AnchorPoints.Count - 1].Center =
                                activity.Center;
                        }
                    }
                }
            }

            // 接続線コントロールの連結点を移動する
            foreach (Line line in lines.AllValues)
            {
                // Only interior anchors move with the selection, because the first and last belong
                // to the activities at the line's ends. A moved anchor whose Right or Bottom
                // passes the canvas's Right or Bottom is pulled back to it.
                for (int i = 1; i < line.AnchorPoints.Count - 1; i++)
                {
                    AnchorPoint point = line.AnchorPoints[i];
                    if (point.Checked)
                    {
                        if (gridSize > 1)
                        {
                            int left = (point.Left + size.Width) / this.gridSize *
                                this.gridSize;
                            int top = (point.Top + size.Height) / this.gridSize *
                                this.gridSize;
                            point.Left = left;
                            point.Top = top;
                        }
                        else
                        {
                            point.Left += size.Width;
                            point.Top += size.Height;
                        }
                        if (point.Right > this.Right)
                        {
                            point.Right = Right;
                        }
                        if (point.Bottom > this.Bottom)
                        {
                            point.Bottom = this.Bottom;
                        }
                    }
                }
            }
            this.Invalidate();
        }

        /// <summary>
        /// Places every checked activity at a fixed coordinate instead of shifting it: a nonzero X
        /// sets Left and a nonzero Y sets Top. A value of 0 means "leave that axis", so a target of
        /// exactly 0 cannot be set. The Align methods use it, and the ends of attached lines follow
        /// the new centers.
        /// </summary>
        public void MoveSelected(Point p)
        {
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    if (p.X != 0)
                    {
                        activity.Left = p.X;
                    }
                    if (p.Y != 0)
                    {
                        activity.Top = p.Y;
                    }
                    foreach (Line line in activity.Lines)
                    {
                        if (line.From == activity)
                        {
                            line.AnchorPoints[0].Center = activity.Center;
                        }
                        else if (line.To == activity)
                        {
                            line.AnchorPoints[line.AnchorPoints.Count - 1].Center =
                                activity.Center;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 選択コントロールのサイズ変更処理
        /// </summary>
        /// <param name="size">移動量</param>
        private void ResizeSelectedOjects(Size size)
        {
            // Adds the same width and height change to every checked activity, so a group resizes
            // together, and moves the ends of attached lines to the new centers.
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    activity.Width += size.Width;
                    activity.Height += size.Height;
                    foreach (Line line in activity.Lines)
                    {
                        if (line.From == activity)
                        {
                            line.AnchorPoints[0].Center = activity.Center;
                        }
                        else if (line.To == activity)
                        {
                            line.AnchorPoints[line.AnchorPoints.Count - 1].Center =
                                activity.Center;
                        }
                    }
                }
            }
        }

        #endregion

        #region タイトル: 編集機能

        #region 編集機能メソッド

        /// <summary>全て選択する</summary>
        public void SelectAll()
        {
            // Only activities are checked; lines and anchors keep their state.
            foreach (ActivityBase activity in activities.AllValues)
            {
                activity.InhibitRefresh = true;
                activity.Checked = true;
                activity.InhibitRefresh = false;
            }
            this.Invalidate();
        }

        /// <summary>全ての選択を解除する</summary>
        public void DeSelectAll()
        {
            foreach (ActivityBase activity in activities.AllValues)
            {
                activity.InhibitRefresh = true;
                activity.Checked = false;
                activity.InhibitRefresh = false;
            }
            foreach (Line line in lines.AllValues)
            {
                line.Checked = false;
            }
            // While a line is being built, this steps back one point instead of abandoning it.
            // With a start, a bend and the moving end (3 points), the end is dropped, and a
            // synthetic move at the cursor overwrites the bend with a new moving end. With 2 or
            // fewer points the line is abandoned.
            if (connectPoints.Count > 2)
            {
                connectPoints.RemoveAt(connectPoints.Count - 1);
                Point p = PointToClient(Cursor.Position);
                MouseEventArgs e = new MouseEventArgs(MouseButtons.Left,0,
                    p.X, p.Y, 0);
                OnMouseMove(e);
            }
            else
            {
                connectPoints.Clear();
            }
            this.Invalidate();
        }

        /// <summary>選択状態を反転する</summary>
        public void InvertSelection()
        {
            foreach (ActivityBase activity in activities.AllValues)
            {
                // Every activity's Checked flag is flipped with InhibitRefresh set, as in
                // SelectAll; lines and anchors are not touched.
                activity.InhibitRefresh = true;
                activity.Checked = !activity.Checked;
                activity.InhibitRefresh = false;
            }
            this.Invalidate();
        }

        /// <summary>選択されているオブジェクトをすべて削除する</summary>
        public void DeleteSelected()
        {
            // Checked activities are collected by GUID first, so the collection is not changed
            // while it is being enumerated.
            List<Guid> checkedGuids = new List<Guid>();
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    checkedGuids.Add(activity.GUID);
                }
            }
            foreach (Guid guid in checkedGuids)
            {
                string g = guid.ToString();
                ActivityBase activity = activities[g] as ActivityBase;
                // The lines attached to each removed activity are taken out of lines as well.
                activity.Disconnect();
                foreach (Line line in activity.Lines)
                {
                    lines.Remove(line.GUID.ToString());
                }
                activities.Remove(g);
            }
            // When any activity was deleted, the method stops here with one undo step, so checked
            // lines and anchors are deleted only by a call with no activity checked.
            if (checkedGuids.Count != 0)
            {
                Backup();
                Invalidate();
                return;
            }
            foreach (Line line in lines.AllValues)
            {
                if (line.Checked)
                {
                    checkedGuids.Add(line.GUID);
                }
            }
            // A checked line is removed from both endpoints' Lines and from lines, which keeps the
            // three in step.
            foreach (Guid guid in checkedGuids)
            {
                Line line = lines[guid.ToString()] as Line;
                line.To.Lines.Remove(line);
                line.From.Lines.Remove(line);
                lines.Remove(line.GUID.ToString());
            }
            foreach (Line line in lines.AllValues)
            {
                // Each remaining line then drops its checked anchors, and one undo step covers the
                // whole deletion.
                line.DeleteSelectedAnchors();
            }
            Invalidate();
            Backup();
        }

        /// <summary>選択されているコントロールの文字色を変更</summary>
        public void SetForeColor(Color color)
        {
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    activity.ForeColor = color;
                }
            }
        }

        /// <summary>選択されているコントロールの背景色を変更</summary>
        public void SetBackColor(Color color)
        {
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    activity.BackColor = color;
                }
            }
        }

        /// <summary>選択オブジェクトのクリップボードにコピー</summary>
        public void Copy()
        {
            // The copy buffer lives in LocalActivityInfo and holds the live objects themselves.
            // Paste later clones from the templates and reads these objects' properties at that
            // time.
            localActivityInfo.CopyBuffer.Clear();
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    localActivityInfo.CopyBuffer.Add(activity);
                }
            }
            foreach (Line line in lines.AllValues)
            {
                // A line is copied only when both of its ends are checked; Paste relies on this
                // when it looks up the new ends by their old GUIDs.
                if (line.From.Checked && line.To.Checked)
                {
                    localActivityInfo.CopyBuffer.Add(line);
                }
            }
        }

        /// <summary>選択オブジェクトのクリップボードに切り取り</summary>
        public void Cut()
        {
            // Copy runs before DeleteSelected, so the buffer still references the objects that are
            // removed.
            Copy();
            DeleteSelected();
        }

        /// <summary>クリップボードから貼り付け</summary>
        public void Paste()
        {
            // An empty buffer leaves the canvas untouched.
            if (localActivityInfo.CopyBuffer.Count == 0)
            {
                return;
            }
            // Pasted items become the only selection.
            DeSelectAll();
            Dictionary<Guid, ActivityBase> guidDictionary =
                new Dictionary<Guid, ActivityBase>();

            // 貼り付け開始位置を求める
            Point copiedLocation = new Point(int.MaxValue, int.MaxValue);
            // The reference corner is the top-left of the copied activity nearest the origin by
            // x²+y²: (100,40) scores 11600 and (30,200) scores 40900, so (100,40) is chosen.
            foreach (object obj in localActivityInfo.CopyBuffer)
            {
                if (obj is ActivityBase)
                {
                    ActivityBase activity = obj as ActivityBase;
                    float copied =
                        (float)copiedLocation.X * (float)copiedLocation.X +
                        (float)copiedLocation.Y * (float)copiedLocation.Y;
                    float act =
                        (float)activity.X * (float)activity.X +
                        (float)activity.Y * (float)activity.Y;
                    if (copied > act)
                    {
                        copiedLocation.X = activity.X;
                        copiedLocation.Y = activity.Y;
                    }
                }
            }
            // The shift is the cursor minus that corner, so the reference activity's top-left
            // lands on the cursor and the other items keep their relative places.
            Point mousePoint = PointToClient(Cursor.Position);
            mousePoint.X -= copiedLocation.X;
            mousePoint.Y -= copiedLocation.Y;
            foreach (object obj in localActivityInfo.CopyBuffer)
            {
                if (obj is ActivityBase)
                {
                    ActivityBase activity = obj as ActivityBase;
                    try
                    {
                        // Each pasted activity is cloned from the template registered under its
                        // BaseName, not from the copied object, and then gets a new GUID.
                        // guidDictionary maps each old GUID to its new clone so that the lines can
                        // be rewired.
                        object genObj =
                            localActivityInfo.Items[(activity as IActivity).BaseName];
                        ActivityBase c =
                            (ActivityBase)(genObj as IActivity).Clone();
                        c.GUID = Guid.NewGuid();
                        guidDictionary.Add(activity.GUID, c);
                        c.MyCanvas = this;
                        c.InhibitRefresh = true;
                        c.BackColor = activity.BackColor;
                        c.ForeColor = activity.ForeColor;
                        c.ClientRectangle = activity.ClientRectangle;
                        c.Left += mousePoint.X;
                        c.Top += mousePoint.Y;
                        c.Checked = true;
                        c.Image = activity.Image;
                        c.Mode = activity.Mode;
                        c.MotionFlag = ActivityBase.MotionFlags.None;
                        // The name is BaseName plus the activity count plus one; with three
                        // activities already on the canvas the suffix is 4.
                        c.Name = (c as IActivity).BaseName +
                            (activities.Count + 1).ToString();
                        c.Text = activity.Text;
                        // The copied code replaces what the step's constructor wrote.
                        c.ProgramCode.Clear();
                        c.ProgramCode.AddRange(
                            activity.ProgramCode.ToStringArray());
                        c.Hint = activity.Hint;
                        c.InhibitRefresh = false;
                        activities.Add(c.GUID.ToString(), c);
                    }
                    catch
                    {
                        // On any failure the rest of the paste is abandoned, leaving the
                        // activities pasted so far and no lines.
                        MessageBox.Show(string.Format(
                            Messages.InvalidXmlData, activity.Name));
                        return;
                    }
                }
            }
            foreach (object obj in localActivityInfo.CopyBuffer)
            {
                if (obj is Line)
                {
                    Line line = obj as Line;
                    // Each copied line is recreated with shifted path points and joined to the
                    // clones at both ends.
                    Line l = new Line();
                    l.Checked = true;
                    l.ConnectMode = line.ConnectMode;
                    List<Point> pointList = new List<Point>();
                    for (int i = 0; i < line.Path.Length; i++)
                    {
                        Point p = new Point(
                            line.Path[i].X + mousePoint.X,
                            line.Path[i].Y + mousePoint.Y);
                        pointList.Add(p);
                    }
                    l.Path = pointList.ToArray();
                    l.From = guidDictionary[line.From.GUID];
                    guidDictionary[line.From.GUID].Lines.Add(l);
                    l.To = guidDictionary[line.To.GUID];
                    guidDictionary[line.To.GUID].Lines.Add(l);
                    l.GUID = Guid.NewGuid();
                    lines.Add(l.GUID.ToString(), l);
                }
            }
            Invalidate();
        }

        /// <summary>選択リサイズ</summary>
        public void ResizeSelected(Size size)
        {
            // Gives every checked activity the same absolute size, moves the ends of attached
            // lines to the new centers, and records one undo step.
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    activity.Size = size;
                    foreach (Line line in activity.Lines)
                    {
                        if (line.From == activity)
                        {
                            line.AnchorPoints[0].Center = activity.Center;
                        }
                        else if (line.To == activity)
                        {
                            line.AnchorPoints[line.AnchorPoints.Count - 1].Center =
                                activity.Center;
                        }
                    }
                }
            }
            Backup();
            Invalidate();
        }

        /// <summary>
        /// 実行の順を基準におき、対象が後ろのオブジェクトを選択する
        /// </summary>
        public void SelectNext()
        {
            bool selected = false;
            ActivityBase firstActivity = null;
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.MotionFlag == ActivityBase.MotionFlags.Start)
                {
                    firstActivity = activity;
                }
                // The first checked activity found passes its selection to the target of its first
                // outgoing line, and the method then returns. A checked activity with no such line
                // is simply unchecked, and the scan goes on.
                if (activity.Checked)
                {
                    foreach (Line line in activity.Lines)
                    {
                        if (line.From == activity)
                        {
                            if (line.To != null)
                            {
                                activity.Checked = false;
                                line.To.Checked = true;
                                selected = true;
                                break;
                            }
                        }
                    }
                    activity.Checked = false;
                }
                if (selected)
                {
                    Invalidate();
                    return;
                }
            }
            // If nothing was passed on, the last Start-flagged activity seen is checked, so the
            // next call walks on from the start.
            if (firstActivity != null)
            {
                firstActivity.Checked = true;
            }
        }

        /// <summary>
        /// 実行の順を基準におき、対象が前のオブジェクトを選択する
        /// </summary>
        public void SelectPrevious()
        {
            bool selected = false;
            // Mirrors SelectNext through incoming lines, with no fallback when nothing gets
            // selected.
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    foreach (Line line in activity.Lines)
                    {
                        if (line.To == activity)
                        {
                            if (line.From != null)
                            {
                                activity.Checked = false;
                                line.From.Checked = true;
                                selected = true;
                                break;
                            }
                        }
                    }
                }
                if (selected)
                {
                    Invalidate();
                    break;
                }
            }
        }

        /// <summary>
        /// 選択中コントロールのダイアログを開く
        /// </summary>
        public void OpenDialog()
        {
            // Opens the dialog of the first checked activity in collection order only; exceptions
            // are shown in a message box.
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    try
                    {
                        (activity as IActivity).ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString(),
                            Messages.DiaogTitleError,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                    return;
                }
            }
        }

        /// <summary>対象を先頭移動する</summary>
        public void MoveToFirst()
        {
            // Only the first checked entry in collection order is passed to ToFirst; the rest of
            // the selection keeps its place.
            for (int i = 0; i < activities.Count; i++)
            {
                if ((activities[i].Value as ActivityBase).Checked)
                {
                    activities.ToFirst(i);
                    break;
                }
            }
            this.Invalidate();
        }

        /// <summary>対象を末尾移動する</summary>
        public void MoveToLast()
        {
            // Only the first checked entry in collection order is passed to ToLast.
            for (int i = 0; i < activities.Count; i++)
            {
                if ((activities[i].Value as ActivityBase).Checked)
                {
                    activities.ToLast(i);
                    break;
                }
            }
            this.Invalidate();
        }
        #endregion


        #region タイトル:整列メソッド

        /// <summary>アクティビティ等を上方へ揃える</summary>
        public void AlignTop()
        {
            // Every checked activity takes the smallest Top among them: tops 40 and 72 both become
            // 40. With nothing checked, int.MaxValue is passed on, but there is nothing to move.
            int top = int.MaxValue;
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    if (activity.Top < top) { top = activity.Top; }
                }
            }
            MoveSelected(new Point(0, top));
            Invalidate();
        }

        /// <summary>アクティビティ等を下方へ揃える</summary>
        public void AlignBottom()
        {
            // Every checked activity takes the largest Top among the checked ones.
            int bottom = 0;
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    if (activity.Top > bottom) { bottom = activity.Top; }
                }
            }
            MoveSelected(new Point(0, bottom));
            Invalidate();
        }

        /// <summary>アクティビティ等を上下に揃える</summary>
        public void AlignVerticalCenter()
        {
            // Checked tops are averaged with integer division: 40, 50 and 61 give 151 / 3 = 50,
            // and all move to Top 50.
            int targetCenter = 0;
            int sumItem = 0;
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    targetCenter += activity.Top;
                    sumItem++;
                }
            }
            if (sumItem == 0) { return; }
            targetCenter /= sumItem;
            MoveSelected(new Point(0, targetCenter));
            Invalidate();
        }

        /// <summary>アクティビティ等を左へ揃える</summary>
        public void AlignLeft()
        {
            // Every checked activity takes the smallest Left among them.
            int left = int.MaxValue;
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    if (activity.Left < left) { left = activity.Left; }
                }
            }
            MoveSelected(new Point(left, 0));
            Invalidate();
        }

        /// <summary>アクティビティ等を右へ揃える</summary>
        public void AlignRight()
        {
            // Every checked activity takes the largest Left among the checked ones.
            int right = 0;
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    if (activity.Left > right)
                    {
                        right = activity.Left;
                    }
                }
            }
            MoveSelected(new Point(right, 0));
            Invalidate();
        }

        /// <summary>アクティビティ等を左右中央に揃える</summary>
        public void AlignHorizontalCenter()
        {
            // Checked lefts are averaged with integer division, and every checked activity moves
            // to that Left.
            int targetCenter = 0;
            int sumItem = 0;
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    targetCenter += activity.Left;
                    sumItem++;
                }
            }
            if (sumItem == 0) { return; }
            targetCenter /= sumItem;
            MoveSelected(new Point(targetCenter, 0));
            Invalidate();
        }

        /// <summary>アクティビティ等を左右均等に揃える</summary>
        public void AlignVerticalEven()
        {
            // Spaces the checked activities' Left values evenly between the smallest and the
            // largest. With fewer than three there is nothing to distribute, so it returns.
            int item = 0;
            List<int> indexList = new List<int>();
            List<int> posList = new List<int>();
            Dictionary<int, ActivityBase> pairCtrlList =
                new Dictionary<int, ActivityBase>();
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    indexList.Add(item);
                    posList.Add(activity.Left);
                    pairCtrlList.Add(item, activity);
                    item++;
                }
            }
            if (item < 3) { return; }

            // バブルソート
            for (int i = 0; i < item - 1; i++)
            {
                // Sorts the positions in ascending order and swaps the matching entries in
                // indexList, so each position keeps its activity; pairCtrlList maps those indices
                // back to activities.
                for (int j = i + 1; j < item; j++)
                {
                    if (posList[i] > posList[j])
                    {
                        int wk = posList[i];
                        posList[i] = posList[j];
                        posList[j] = wk;
                        wk = indexList[i];
                        indexList[i] = indexList[j];
                        indexList[j] = wk;
                    }
                }
            }

            int left = posList[0];
            int right = posList[item - 1];
            // The interval uses integer division, so the last item may stop short of the old
            // maximum. Lefts 0, 5, 10 and 11 give interval 3 and new lefts 0, 3, 6 and 9, while
            // lefts 10, 50 and 100 give 10, 55 and 100.
            int interval = (right - left) / (item - 1);
            for (int i = 0; i < item; i++)
            {
                ActivityBase control = pairCtrlList[indexList[i]];
                control.Left = i * interval + left;
                // The ends of attached lines move to each repositioned activity's new center.
                foreach (Line line in control.Lines)
                {
                    if (line.From == control)
                    {
                        line.AnchorPoints[0].Center = control.Center;
                    }
                    else if (line.To == control)
                    {
                        line.AnchorPoints[line.AnchorPoints.Count - 1].Center =
                            control.Center;
                    }
                }
            }
        }

        /// <summary>アクティビティ等を上下均等に揃える</summary>
        public void AlignHorizontalEven()
        {
            // Works like AlignVerticalEven but on Top values.
            int item = 0;
            List<int> indexList = new List<int>();
            List<int> posList = new List<int>();
            Dictionary<int, ActivityBase> pairCtrlList =
                new Dictionary<int, ActivityBase>();
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.Checked)
                {
                    indexList.Add(item);
                    posList.Add(activity.Top);
                    pairCtrlList.Add(item, activity);
                    item++;
                }
            }
            if (item < 3) { return; }
            // バブルソート
            for (int i = 0; i < item - 1; i++)
            {
                for (int j = i + 1; j < item; j++)
                {
                    if (posList[i] > posList[j])
                    {
                        int wk = posList[i];
                        posList[i] = posList[j];
                        posList[j] = wk;
                        wk = indexList[i];
                        indexList[i] = indexList[j];
                        indexList[j] = wk;
                    }
                }
            }

            int top = posList[0];
            int bottom = posList[item - 1];
            int interval = (bottom - top) / (item - 1);
            for (int i = 0; i < item; i++)
            {
                ActivityBase activity = pairCtrlList[indexList[i]];
                activity.Top = i * interval + top;
                foreach (Line line in activity.Lines)
                {
                    if (line.From == activity)
                    {
                        line.AnchorPoints[0].Center = activity.Center;
                    }
                    else if (line.To == activity)
                    {
                        line.AnchorPoints[line.AnchorPoints.Count - 1].Center = 
                            activity.Center;
                    }
                }
            }
        }

        #endregion


        #endregion


        #region Task:作画メソッド

        /// <summary>指定した旗の立ったオブジェクトを探す</summary>
        /// <param name="flag">旗の種類</param>
        /// <returns>オブジェクト</returns>
        public ActivityBase FindFlag(ActivityBase.MotionFlags flag)
        {
            // Returns the first activity in collection order that carries the flag, or
            // ActivityBase.Empty, which callers compare against instead of null.
            foreach (ActivityBase ctrl in activities.AllValues)
            {
                if (ctrl.MotionFlag == flag)
                {
                    return ctrl;
                }
            }
            return ActivityBase.Empty;
        }

        /// <summary>アクティビティリストを作成する</summary>
        /// <param name="activity">スタート地点となるオブジェクト</param>
        public void AssembleActivities(ActivityBase activity)
        {
            // Marks the activity on screen as visited and lets the window repaint through DoEvents
            // before walking further.
            activity.Checked = true;
            Application.DoEvents();
            // Reaching an activity whose GUID is already a key adds a LoopBack route with that
            // activity as DestGUID, and this branch of the walk ends there.
            if (activityRouteCollection.ContainsKey(activity.GUID))
            {
                Activity.ActivityRoute route = new Activity.ActivityRoute();
                route.GUID = Guid.NewGuid();
                route.DestGUID = activity.GUID;
                route.Name = "LoopBack";
                activityRouteCollection.Add(route.GUID, route);
                return;
            }
            // An activity without program code stops the walk at that point after showing a
            // message, and nothing beyond it is visited.
            if (activity.ProgramCode.Count == 0)
            {
                MessageBox.Show(
                    string.Format(Messages.NotFoundPrograms, activity.Text),
                    Messages.DialogTitleConfirm,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            Activity.ActivityRoute r = new Activity.ActivityRoute(activity);
            activityRouteCollection.Add(r.GUID, r);
            // Outgoing lines that are not True branches are followed first and True branches
            // second, so the routes of the Normal and False paths are added before those of the
            // True path.
            foreach (Line line in activity.Lines)
            {
                if (line.From == activity)
                {
                    if (line.ConnectMode != Line.ConnectModes.True)
                    {
                        AssembleActivities(line.To);
                    }
                }
            }
            foreach (Line line in activity.Lines)
            {
                if (line.From == activity)
                {
                    if (line.ConnectMode == Line.ConnectModes.True)
                    {
                        AssembleActivities(line.To);
                    }
                }
            }
            // An activity with no outgoing line to a target ends its path with an End route.
            bool noLine = true;
            foreach (Line line in activity.Lines)
            {
                if (line.From == activity)
                {
                    if (line.To != null)
                    {
                        noLine = false;
                        break;
                    }
                }
            }
            if (noLine)
            {
                Activity.ActivityRoute end = new Activity.ActivityRoute();
                end.GUID = Guid.NewGuid();
                end.Name = "End";
                activityRouteCollection.Add(end.GUID, end);
            }
        }

        /// <summary>アクティビティーを実行</summary>
        public Dictionary<Guid, object> Assemble()
        {
            // Requires a Start-flagged activity. Without one, it reports the error both in a
            // message box and through SendMessage, and returns null.
            ActivityBase startActivity = null;

            // スタートフラグのアクティビティーを探索
            startActivity = FindFlag(ActivityBase.MotionFlags.Start);
            if (startActivity == ActivityBase.Empty)
            {
                MessageBox.Show(Messages.NoStartFlag, Messages.DiaogTitleError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                OnSendMessage(new TMessageEventArgs(
                    TMessageEventArgs.MessageTypes.Error,
                    Messages.NoStartFlag));
                return null;
            }
            // Clearing the selection first means the checkmarks set by AssembleActivities show
            // only the visited path. The returned dictionary is the field itself, which the next
            // call clears and refills.
            DeSelectAll();
            activityRouteCollection.Clear();
            AssembleActivities(startActivity);
            return activityRouteCollection;
        }

        /// <summary>対話実行</summary>
        public void MotionStepPlay()
        {
            // Runs one activity per call, resuming from the Pause-flagged activity when there is
            // one and otherwise from Start.
            motionStopFlag = false;
            this.DeSelectAll();

            // 作画の終点フラグのアクティビティーを探索
            activeActivity = FindFlag(ActivityBase.MotionFlags.Pause);

            // スタートフラグのアクティビティーを探索
            if (activeActivity == ActivityBase.Empty)
            {
                activeActivity = FindFlag(ActivityBase.MotionFlags.Start);
            }
            if (activeActivity == ActivityBase.Empty)
            {
                MessageBox.Show(Messages.NoStartFlag,
                    Messages.DialogTitleWarning,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            if (activeActivity.MotionFlag == ActivityBase.MotionFlags.End)
            {
                activeActivity.Run();
            }
            else
            {
                // A None or Pause activity is marked Pause while it runs, while Start keeps its
                // flag. The activity that Run returns becomes current, the old one's program lines
                // go out as OutputProgram messages, a paused old one returns to None, and an
                // unflagged next one becomes Pause. With Start A leading to B, the first call runs
                // A and pauses B; the second call finds B, runs it and clears its Pause.
                ActivityBase.MotionFlags oldFlag =
                    activeActivity.MotionFlag;
                ActivityBase old = activeActivity;

                // アクティビティーの遷移を行う
                if (activeActivity.MotionFlag ==
                    ActivityBase.MotionFlags.None ||
                    activeActivity.MotionFlag ==
                    ActivityBase.MotionFlags.Pause)
                {
                    activeActivity.MotionFlag =
                        ActivityBase.MotionFlags.Pause;
                }
                activeActivity = activeActivity.Run();
                foreach (string s in old.ProgramCode)
                {
                    OnSendMessage(new TMessageEventArgs(
                        TMessageEventArgs.MessageTypes.OutputProgram, s));
                }
                if (oldFlag == ActivityBase.MotionFlags.Pause)
                {
                    old.MotionFlag = ActivityBase.MotionFlags.None;
                }
                if (activeActivity != ActivityBase.Empty)
                {
                    if (activeActivity.MotionFlag ==
                        ActivityBase.MotionFlags.None)
                    {
                        activeActivity.MotionFlag = ActivityBase.MotionFlags.Pause;
                    }
                }
            }
        }

        /// <summary>作画実行</summary>
        public void MotionPlay(bool repeat, bool restart)
        {
        // Runs activities until Run returns Empty, an End activity has run, or MotionStop is
        // called. With restart set it resumes from a Pause flag first, and with repeat set it
        // starts over from here after each full pass.
        play:
            motionStopFlag = false;
            this.DeSelectAll();

            if (restart)
            {
                // 作画の終点フラグのアクティビティーを探索
                activeActivity = FindFlag(ActivityBase.MotionFlags.Pause);

                // スタートフラグのアクティビティーを探索
                if (activeActivity == ActivityBase.Empty)
                {
                    activeActivity = FindFlag(ActivityBase.MotionFlags.Start);
                }
            }
            else
            {
                // スタートフラグのアクティビティーを探索
                activeActivity = FindFlag(ActivityBase.MotionFlags.Start);
            }
            if (activeActivity == ActivityBase.Empty)
            {
                MessageBox.Show(Messages.NoStartFlag,
                    Messages.DialogTitleWarning,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            // Each step yields to the message loop with DoEvents, so painting and a MotionStop
            // click can happen. A stop marks the current unflagged activity Pause and turns repeat
            // off, so a later run with restart resumes there.
            while (activeActivity != ActivityBase.Empty)
            {
                if (activeActivity.MotionFlag == ActivityBase.MotionFlags.End)
                {
                    // 終点の場合
                    activeActivity.Run();
                    break;
                }
                else
                {
                    Application.DoEvents();
                    if (motionStopFlag)
                    {
                        motionStopFlag = false;
                        repeat = false;
                        if (activeActivity.MotionFlag ==
                            ActivityBase.MotionFlags.None)
                        {
                            activeActivity.MotionFlag =
                                ActivityBase.MotionFlags.Pause;
                        }
                        break;
                    }
                    // The flag handling matches MotionStepPlay, so the activity about to run
                    // carries Pause unless it has Start or End.
                    ActivityBase.MotionFlags oldFlag =
                        activeActivity.MotionFlag;
                    ActivityBase old = activeActivity;

                    // アクティビティーの遷移を行う
                    if (activeActivity.MotionFlag ==
                        ActivityBase.MotionFlags.None ||
                        activeActivity.MotionFlag ==
                        ActivityBase.MotionFlags.Pause)
                    {
                        activeActivity.MotionFlag =
                            ActivityBase.MotionFlags.Pause;
                    }
                    activeActivity = activeActivity.Run();
                    foreach (string s in old.ProgramCode)
                    {
                        OnSendMessage(new TMessageEventArgs(
                            TMessageEventArgs.MessageTypes.OutputProgram, s));
                    }
                    if (oldFlag == ActivityBase.MotionFlags.Pause)
                    {
                        old.MotionFlag = ActivityBase.MotionFlags.None;
                    }
                    if (activeActivity != ActivityBase.Empty)
                    {
                        if (activeActivity.MotionFlag ==
                            ActivityBase.MotionFlags.None)
                        {
                            activeActivity.MotionFlag = ActivityBase.MotionFlags.Pause;
                        }
                    }
                }
            }

            // 連続再生
            if (repeat)
            {
                // Only a stop clears repeat, so a repeating run goes on until MotionStop is
                // called.
                goto play;
            }
        }

        /// <summary>作画中断</summary>
        public void MotionStop()
        {
            // Only sets the flag; the running MotionPlay sees it at its next check after DoEvents.
            motionStopFlag = true;
        }

        /// <summary>非再生状態へ変更する</summary>
        public void DePause()
        {
            // Clears every Pause flag, so the next step or restart begins again from Start.
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.MotionFlag == ActivityBase.MotionFlags.Pause)
                {
                    activity.MotionFlag = ActivityBase.MotionFlags.None;
                }
            }
        }

        #endregion


        #region ドラッグアンドドロップ部

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            // Only text data is accepted, because the text is a key into LocalActivityInfo.Items.
            if (drgevent.Data.GetDataPresent(DataFormats.Text))
            {
                drgevent.Effect = DragDropEffects.Copy;
            }
            else
            {
                drgevent.Effect = DragDropEffects.None;
            }
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            if (drgevent.Data.GetDataPresent(DataFormats.Text))
            {
                drgevent.Effect = DragDropEffects.Copy;
            }
            else
            {
                drgevent.Effect = DragDropEffects.None;
            }
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            // ドロップされた座標を求める
            Point dropPoint =
                PointToClient(
            new Point(drgevent.X, drgevent.Y));

            // オブジェクトを生成する
            string Key = (string)drgevent.Data.GetData(DataFormats.Text);
            // Drop coordinates arrive in screen space, hence the PointToClient call above; keys
            // that are not in Items are ignored.
            if (LocalActivityInfo.Items.Contains(Key))
            {
                GenerateActivity(Key, dropPoint);
            }
        }

        #endregion


        #region タイトル: 動態管理

        /// <summary>
        /// Adds a 64x48 activity cloned from the template under key, with its top-left at p and the
        /// given program lines, and returns it. If the template is not an ActivityBase it returns
        /// ActivityBase.Empty. The first activity on an empty canvas gets the Start flag, and no
        /// undo step is recorded.
        /// </summary>
        public ActivityBase GenerateActivity(string key,Point p,
            params string[] programCodes)
        {
            // オブジェクトを生成する
            object genObj =
                localActivityInfo.Items[key];
            if (genObj is ActivityBase)
            {
                ActivityBase c =
                    (ActivityBase)(genObj as IActivity).Clone();
                c.MyCanvas = this;
                if (activities.Count == 0)
                {
                    c.MotionFlag = ActivityBase.MotionFlags.Start;
                }
                // The name is key plus the current count, so the key Move on a canvas with three
                // activities gives Move3; Text starts out equal to it.
                c.Name = key + activities.Count.ToString();
                c.Text = c.Name;
                c.Width = 64;
                c.Height = 48;
                c.GUID = Guid.NewGuid();
                c.Location = new Point(p.X, p.Y);
                try
                {
                    // ProgramCode is set after the image lookup inside the same try, so if the
                    // lookup throws, the clone keeps the ProgramCode it came with and has no
                    // image.
                    int imageIndex =
                        (int)this.LocalActivityInfo.ImagePath[(c as IActivity).BaseName];
                    c.Image = this.LocalActivityInfo.SmallImageList.Images[imageIndex];
                    c.ProgramCode = new StringList();
                    c.ProgramCode.AddRange(programCodes);
                }
                catch
                {
                    c.Image = null;
                }
                activities.Add(c.GUID.ToString(), c);
                return c;
            }
            return ActivityBase.Empty;
        }

        /// <summary>
        /// Drop variant: centers the 64x48 box on p, so a drop at (200,100) gives Location
        /// (168,76), and records an undo step.
        /// </summary>
        private void GenerateActivity(string key, Point p)
        {
            // オブジェクトを生成する
            object genObj =
                localActivityInfo.Items[key];
            if (genObj is ActivityBase)
            {
                ActivityBase c =
                    (ActivityBase)(genObj as IActivity).Clone();
                c.MyCanvas = this;
                if (activities.Count == 0)
                {
                    c.MotionFlag = ActivityBase.MotionFlags.Start;
                }
                c.Name = key + activities.Count;
                c.Text = c.Name;
                c.Width = 64;
                c.Height = 48;
                c.GUID = Guid.NewGuid();
                c.Location = new Point(p.X - c.Width / 2,
                    p.Y - c.Height / 2);
                try
                {
                    int imageIndex =
                        (int)this.LocalActivityInfo.ImagePath[(c as IActivity).BaseName];
                    c.Image = this.LocalActivityInfo.SmallImageList.Images[imageIndex];
                }
                catch
                {
                    c.Image = null;
                }
                activities.Add(c.GUID.ToString(), c);
                Backup();
            }
        }

        /// <summary>オブジェクトの情報</summary>
        [Category("Data")]
        [Description("Information of available activities")]
        public Flowchart.Activity.ActivityInfo LocalActivityInfo
        {
            get { return localActivityInfo; }
            set { localActivityInfo = value; }
        }

        /// <summary>
        /// Clears the canvas, then reads the file as CanvasData; if that throws, it rereads the
        /// file as the older plain ArrayList of ActivityData and LineData. A successful load
        /// empties the undo list and makes the loaded chart its first snapshot.
        /// </summary>
        public bool LoadXml(string filename)
        {
            bool ret = false;
            activities.Clear();
            lines.Clear();
            XmlSerializer serializer =
                new XmlSerializer(typeof(CanvasData),
                new Type[] { typeof(ActivityData), 
                    typeof(LineData), typeof(ArrayList) });
            CanvasData canvasData = new CanvasData();
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // DTD processing is prohibited and no resolver is set, so the reader does not fetch
            // external resources named in the file.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;


            // ファイルから読み込んでコントロールリストを復元する
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    canvasData = (CanvasData)serializer.Deserialize(
                        XmlReader.Create(fs, readerSettings));
                    // DeSerializeMotion2 returns true unless it throws, so the fallback runs only
                    // when deserializing or rebuilding raises an exception.
                    ret = DeSerializeMotion2(canvasData);
                    if (ret)
                    {
                        undoBufferList.Clear();
                        Backup();
                    }
                }
                catch
                {
                    ret = false;
                }
            }
            if (ret) { return true; }
            ArrayList arList;
            serializer = 
                new XmlSerializer(typeof(ArrayList), 
                new Type[] { typeof(ActivityData), 
                    typeof(LineData) });
            // ファイルから読み込んでコントロールリストを復元する
            using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    arList = (ArrayList)serializer.Deserialize(
                        XmlReader.Create(fs, readerSettings));
                    ret = DeSerializeMotion1(arList);
                    if (ret)
                    {
                        undoBufferList.Clear();
                        Backup();
                    }
                }
                catch (Exception e)
                {
                    // Only the second attempt reports failure, first with the localized message
                    // and then with the exception text.
                    MessageBox.Show(
                        string.Format(Messages.InvalidXmlData, filename));
                    ret = false;
                    MessageBox.Show(e.ToString());
                }
            }
            Invalidate();
            return ret;
        }

        /// <summary>
        /// Restores the canvas size, name, back color and grid size, then rebuilds lines before
        /// activities so that each activity can look up the lines it lists by GUID.
        /// </summary>
        private bool DeSerializeMotion2(CanvasData canvasData)
        {
            this.Size = canvasData.Size;
            this.Name = canvasData.Name;
            this.BackColor = ColorTranslator.FromHtml(canvasData.BackColorText);
            gridSize = canvasData.GridSize;
            foreach (object obj in canvasData.Lines)
            {
                if (obj is LineData)
                {
                    LineData lineData = obj as LineData;
                    Line newLine = new Line();
                    newLine.GUID = lineData.GUID;
                    newLine.Path = lineData.Path;
                    newLine.ConnectMode = lineData.ConnectMode;
                    lines.Add(newLine.GUID.ToString(), newLine);
                }
            }
            foreach (object obj in canvasData.Activities)
            {
                if (obj is ActivityData)
                {
                    new StringList();
                    ActivityData data = obj as ActivityData;
                    // Each activity is cloned from the template for its BaseName and then
                    // overwritten with the saved values.
                    object newObj = localActivityInfo.Items[data.BaseName];
                    try
                    {
                        ActivityBase newActivity =
                            (ActivityBase)(newObj as IActivity).Clone();
                        newActivity.MyCanvas = this;
                        newActivity.MotionFlag = data.MotionFlag;
                        newActivity.Name = data.Name;
                        // A missing or empty saved Text falls back to Name, and a missing Hint
                        // becomes an empty string.
                        if (data.Text == null)
                        {
                            newActivity.Text = data.Name;
                        }
                        else
                        {
                            if (data.Text == string.Empty)
                            {
                                newActivity.Text = data.Name;
                            }
                            else
                            {
                                newActivity.Text = data.Text;
                            }
                        }
                        newActivity.Size = data.Size;
                        newActivity.GUID = data.GUID;
                        newActivity.Location = data.Location;
                        if (data.Hint == null)
                        {
                            newActivity.Hint = string.Empty;
                        }
                        else
                        {
                            newActivity.Hint = data.Hint;
                        }
                        try
                        {
                            // For saved back colors, a missing value or one equal to the HTML form
                            // of SystemColors.Control becomes WhiteSmoke, an unparsable one
                            // becomes Gainsboro, and any other is used as saved.
                            if (data.BackColorText == null)
                            {
								// 設定が存在しない場合
                                newActivity.BackColor =
									Color.WhiteSmoke; 
							}
							else
							{								
								if (data.BackColorText !=
									ColorTranslator.ToHtml(SystemColors.Control))
								{
									// 他と異なる設定の場合
									newActivity.BackColor = 
										ColorTranslator.FromHtml(
										data.BackColorText);
								}
								else
								{
									// 他と同じ設定の場合デフォルト色を白系へ
									newActivity.BackColor =
										Color.WhiteSmoke;
								}
							}
                        }
						catch
						{
							newActivity.BackColor = Color.Gainsboro;
						}
                        newActivity.ProgramCode = data.ProgramCode;
                        
                        try
                        {
                            int imageIndex =
                                (int)LocalActivityInfo.ImagePath[
                                (newActivity as IActivity).BaseName];
                            newActivity.Image = 
                                LocalActivityInfo.SmallImageList.Images[imageIndex];
                        }
                        catch
                        {
                            newActivity.Image = null;
                        }

                        // ConnectedGuids and ConnectTypes are parallel comma lists: entry i names
                        // a line and says whether this activity is its BeginConnect (From) or
                        // EndConnect (To) end.
                        StringList connectedTypeList = new StringList();
                        connectedTypeList.CommaText = data.ConnectTypes;
                        StringList connectedGuidList = new StringList();
                        connectedGuidList.AllowEmptyEntry = false;
                        connectedGuidList.CommaText = data.ConnectedGuids;
                        for (int i = 0; i < connectedGuidList.Count; i++)
                        {
                            Guid guid = new Guid(connectedGuidList[i]);
                            Line lineRefered = lines[guid.ToString()] as Line;
                            ConnectStatus status = (ConnectStatus)Enum.Parse(typeof(ConnectStatus),
                                connectedTypeList[i].ToString());
                            switch (status)
                            {
                                case ConnectStatus.BeginConnect:
                                    lineRefered.From = newActivity;
                                    newActivity.Lines.Add(lineRefered);
                                    break;
                                case ConnectStatus.EndConnect:
                                    lineRefered.To = newActivity;
                                    newActivity.Lines.Add(lineRefered);
                                    break;
                            }
                        }
                        activities.Add(newActivity.GUID.ToString(), newActivity);
                    }
                    catch (InvalidCastException ex)
                    {
                        // A template whose clone is not an ActivityBase is reported and that
                        // activity is skipped. Other exceptions go up to LoadXml and trigger the
                        // old-format attempt.
                        MessageBox.Show(ex.ToString());
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the older format, in which lines carry only StartPoint and EndPoint and branch
        /// kinds come from each activity's PriorityList at the same index as its connection.
        /// </summary>
        private bool DeSerializeMotion1(ArrayList objectData)
        {
            foreach (object obj in objectData)
            {
                if (obj is LineData)
                {
                    LineData lineData = obj as LineData;
                    Line newLine = new Line();
                    newLine.GUID = lineData.GUID;
                    newLine.Path =
                        new Point[] { lineData.StartPoint, lineData.EndPoint };
                    lines.Add(newLine.GUID.ToString(), newLine);
                }
            }
            foreach (object obj in objectData)
            {
                if (obj is ActivityData)
                {
                    new StringList();
                    ActivityData data = obj as ActivityData;
                    object newObj = localActivityInfo.Items[data.BaseName];
                    try
                    {
                        ActivityBase newActivity =
                            (ActivityBase)(newObj as IActivity).Clone();
                        newActivity.MyCanvas = this;
                        newActivity.MotionFlag = data.MotionFlag;
                        newActivity.Name = data.Name;
                        if (data.Text == null)
                        {
                            newActivity.Text = data.Name;
                        }
                        else
                        {
                            if (data.Text == string.Empty)
                            {
                                newActivity.Text = data.Name;
                            }
                            else
                            {
                                newActivity.Text = data.Text;
                            }
                        }
                        newActivity.Size = data.Size;
                        newActivity.GUID = data.GUID;
                        newActivity.Location = data.Location;
                        try
                        {
                            if (data.BackColorText == null)
                            {
                                // 設定が存在しない場合
                                newActivity.BackColor = Color.WhiteSmoke;
                            }
                            else
                            {
                                if (data.BackColorText !=
                                    ColorTranslator.ToHtml(SystemColors.Control))
                                {
                                    // 他と異なる設定の場合
                                    newActivity.BackColor =
                                        ColorTranslator.FromHtml(
                                        data.BackColorText);
                                }
                                else
                                {
                                    // 他と同じ設定の場合デフォルト色を白系へ
                                    newActivity.BackColor =
                                        Color.WhiteSmoke;
                                }
                            }
                        }
                        catch
                        {
                            newActivity.BackColor = Color.Gainsboro;
                        }
                        newActivity.ProgramCode = data.ProgramCode;

                        try
                        {
                            int imageIndex =
                                (int)LocalActivityInfo.ImagePath[
                                (newActivity as IActivity).BaseName];
                            newActivity.Image =
                                LocalActivityInfo.SmallImageList.Images[imageIndex];
                        }
                        catch
                        {
                            newActivity.Image = null;
                        }

                        StringList connectedTypeList = new StringList();
                        connectedTypeList.CommaText = data.ConnectTypes;
                        StringList connectedGuidList = new StringList();
                        connectedGuidList.CommaText = data.ConnectedGuids;
                        ByteList priorities = new ByteList();
                        priorities.CommaText = data.PriorityList.CommaText;
                        for (int i = 0; i < connectedGuidList.Count; i++)
                        {
                            Guid guid = new Guid(connectedGuidList[i]);
                            // Entries holding an empty GUID are skipped.
                            if (guid != Guid.Empty)
                            {
                                ConnectStatus status = (ConnectStatus)Enum.Parse(
                                    typeof(ConnectStatus),
                                    connectedTypeList[i].ToString());
                                Line lineRefered = lines[guid.ToString()] as Line;
                                switch (status)
                                {
                                    case ConnectStatus.BeginConnect:
                                        // On the BeginConnect side, priority 1 makes the line a
                                        // False branch, 4 makes it a True branch, and any other
                                        // value makes it Normal.
                                        switch (priorities[i])
                                        {
                                            case 1:
                                                lineRefered.ConnectMode =
                                                    Line.ConnectModes.False;
                                                break;
                                            case 4:
                                                lineRefered.ConnectMode =
                                                    Line.ConnectModes.True;
                                                break;
                                            default:
                                                lineRefered.ConnectMode =
                                                    Line.ConnectModes.Normal;
                                                break;
                                        }
                                        // The two-point path is rebuilt with this activity's
                                        // center at its own end: the From end replaces point 0 and
                                        // the To end replaces point 1.
                                        lineRefered.Path =
                                            new Point[]
                                        {
                                            newActivity.Center,
                                            lineRefered.Path[1]
                                        };
                                        lineRefered.From = newActivity;
                                        newActivity.Lines.Add(lineRefered);
                                        break;
                                    case ConnectStatus.EndConnect:
                                        lineRefered.Path =
                                            new Point[]
                                        {
                                            lineRefered.Path[0],
                                            newActivity.Center
                                        };
                                        lineRefered.To = newActivity;
                                        newActivity.Lines.Add(lineRefered);
                                        break;
                                }
                            }
                        }
                        activities.Add(newActivity.GUID.ToString(), newActivity);
                    }
                    catch (InvalidCastException ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the canvas settings, every activity with its template BaseName, and every line
        /// into a CanvasData document, the format that LoadXml tries first.
        /// </summary>
        public void SaveXml(string filename)
        {
            CanvasData canvasData = new CanvasData();
            canvasData.Name = Name;
            canvasData.Size = new Size(Width, Height);
            canvasData.BackColorText = ColorTranslator.ToHtml(BackColor);
            canvasData.GridSize = gridSize;

            foreach (ActivityBase activity in activities.AllValues)
            {
                ActivityData data = new ActivityData();
                data.Name = activity.Name;
                if (activity.Text == null)
                {
                    data.Text = data.Name;
                }
                // An empty Text is saved as the Name.
                if (activity.Text == string.Empty)
                {
                    data.Text = data.Name;
                }
                else
                {
                    data.Text = activity.Text;
                }
                data.GUID = activity.GUID;
                data.Location = activity.Location;
                data.MotionFlag = activity.MotionFlag;
                data.Size = activity.Size;
                data.BackColorText = ColorTranslator.ToHtml(activity.BackColor);
                data.BaseName = (activity as IActivity).BaseName;
                data.Description = (activity as IActivity).Description;
                data.Group = (activity as IActivity).Group;
                data.Hint = activity.Hint;
                data.ProgramCode = new StringList();
                foreach (string s in activity.ProgramCode)
                {
                    data.ProgramCode.Add(s);
                }
                StringList guidList = new StringList();
                StringList typeList = new StringList();
                // For each attached line, its GUID and whether this activity is its From or To end
                // are added at the same index, matching the pairwise reading in
                // DeSerializeMotion2.
                foreach (Line line in activity.Lines)
                {
                    guidList.Add(line.GUID.ToString());
                    if (line.From == activity)
                    {
                        typeList.Add(ConnectStatus.BeginConnect.ToString());
                    }
                    else if (line.To == activity)
                    {
                        typeList.Add(ConnectStatus.EndConnect.ToString());
                    }
                }
                data.ConnectedGuids = guidList.CommaText;
                data.ConnectTypes = typeList.CommaText;
                canvasData.Activities.Add(data);
            }
            foreach (Line line in lines.AllValues)
            {
                LineData lineData = new LineData();
                lineData.GUID = line.GUID;
                lineData.Path = line.Path;
                lineData.ConnectMode = line.ConnectMode;
                canvasData.Lines.Add(lineData);
            }
            XmlSerializer serializer =
                new XmlSerializer(typeof(CanvasData),
                new Type[] { typeof(ActivityData), 
                    typeof(LineData),typeof(ArrayList)});
            // FileMode.Create replaces an existing file; serialization errors are shown in a
            // message box rather than thrown.
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                try
                {
                    serializer.Serialize(fs, canvasData);
                }
                catch
                {
                    MessageBox.Show(
                        string.Format(Messages.InvalidXmlData, filename));
                }
            }
        }

        #endregion


        #region メンバー: スタック処理


        /// <summary>最大スタックバッファ数</summary>
        [Category("Data")]
        [Description("Maximum undo/redo count")]
        public int UndoBufferSize
        {
            // Lowering the size does not trim the list straight away: each later Backup drops at
            // most one oldest entry.
            get { return undoBufferSize; }
            set { undoBufferSize = value; }
        }

        /// <summary>スタック処理の位置</summary>
        [Browsable(false)]
        public int UndoIndex
        {
            get { return undoIndex; }
            set { undoIndex = value; }
        }

        /// <summary>処理リスト</summary>
        [Browsable(false)]
        public List<Dictionary<Guid, object>> UndoBufferList
        {
            get { return undoBufferList; }
            set { undoBufferList = value; }
        }

        #endregion


        #region  ロジック： スタック処理

        /// <summary>当該コントロール群をスタックする</summary>
        public void Backup()
        {
            // Drops the redo states after undoIndex, appends a fresh Snapshot, drops the oldest
            // entry if the list is over undoBufferSize, and points undoIndex at the new end. With
            // 16 kept and undoIndex 16, an edit appends a 17th, removes the first and leaves
            // undoIndex at 16. After two Undos (undoIndex 14), the next edit first removes entries
            // 14 and 15.
            if (undoBufferSize == 0) { return; }
            Dictionary<Guid, object> backup = Snapshot();
            if (undoBufferList.Count > undoIndex)
            {
                undoBufferList.RemoveRange(undoIndex, undoBufferList.Count - undoIndex);
            }
            undoBufferList.Add(backup);
            if (undoBufferList.Count > undoBufferSize)
            {
                undoBufferList.RemoveAt(0);
            }
            undoIndex = undoBufferList.Count;
        }

        /// <summary>当該コントロール群の複製</summary>
        private Dictionary<Guid, object> Snapshot()
        {
            // Clones each activity from its template and copies its state, keeping its GUID, so
            // the snapshot's objects are separate from the live ones. Lines are recreated to point
            // at the cloned activities, found by GUID, which requires both ends of every line to
            // be in activities.
            Dictionary<Guid, object> backup = new Dictionary<Guid, object>();
            foreach (ActivityBase activity in activities.AllValues)
            {
                object genObj =
                    localActivityInfo.Items[(activity as IActivity).BaseName];
                ActivityBase newActivity = (ActivityBase)(genObj as IActivity).Clone();
                newActivity.GUID = activity.GUID;
                newActivity.MyCanvas = this;
                newActivity.InhibitRefresh = true;
                newActivity.BackColor = activity.BackColor;
                newActivity.ForeColor = activity.ForeColor;
                newActivity.ClientRectangle = activity.ClientRectangle;
                newActivity.Left = activity.Left;
                newActivity.Top = activity.Top;
                newActivity.Checked = activity.Checked;
                newActivity.Image = activity.Image;
                newActivity.Mode = activity.Mode;
                newActivity.MotionFlag = activity.MotionFlag;
                newActivity.Name = activity.Name;
                newActivity.Text = activity.Text;
                newActivity.Hint = activity.Hint;
                newActivity.ProgramCode.Clear();
                newActivity.ProgramCode.AddRange(
                    activity.ProgramCode.ToStringArray());
                newActivity.InhibitRefresh = false;
                backup.Add(newActivity.GUID, newActivity);
            }
            foreach (Line line in lines.AllValues)
            {
                Line newLine = new Line();
                newLine.Checked = line.Checked;
                newLine.ConnectMode = line.ConnectMode;
                newLine.Path = line.Path;
                newLine.From = backup[line.From.GUID] as ActivityBase;
                newLine.To = backup[line.To.GUID] as ActivityBase;
                newLine.GUID = line.GUID;
                backup.Add(newLine.GUID, newLine);
            }
            return backup;
        }

        /// <summary>当該コントロール群をスタックから座標を復元する</summary>
        private void Restore(int trackBackPoint)
        {
            // The activity and line objects stored in the snapshot become the live objects on the
            // canvas; the snapshot is then given a copy of them (at the end), so that later edits
            // leave it as it was.
            Dictionary<Guid, object> restoreData =
                undoBufferList[trackBackPoint - 1];
            activities.Clear();
            foreach (object obj in restoreData.Values)
            {
                if (obj is ActivityBase)
                {
                    ActivityBase activity = obj as ActivityBase;
                    activities.Add(activity.GUID.ToString(), activity);
                }
            }
            lines.Clear();
            foreach (object obj in restoreData.Values)
            {
                if (obj is Line)
                {
                    Line line = obj as Line;
                    // Activities are put in place before lines, so each restored line can add
                    // itself to its endpoints' Lines; the Contains checks keep a line from being
                    // listed twice.
                    if (line.To != null)
                    {
                        if (!line.To.Lines.Contains(line))
                        {
                            line.To.Lines.Add(line);
                        }
                    }
                    if (line.From != null)
                    {
                        if (!line.From.Lines.Contains(line))
                        {
                            line.From.Lines.Add(line);
                        }
                    }
                    lines.Add(line.GUID.ToString(), line);
                }
            }
            undoBufferList[trackBackPoint - 1] = Snapshot();
        }

        /// <summary>アンドゥ</summary>
        public void Undo()
        {
            // undoIndex 1 is the oldest kept state, so Undo stops there with a beep. From
            // undoIndex 3 it restores undoBufferList[1] and sets undoIndex to 2.
            if (undoBufferList.Count == 0 || undoIndex == 1)
            {
                SystemSounds.Beep.Play();
                return;
            }
            Restore(undoIndex - 1);
            undoIndex = (undoIndex-1) <= 1 ? 1 : undoIndex-1;
            Invalidate();
        }

        /// <summary>リドゥ</summary>
        public void Redo()
        {
            // From undoIndex 2 with three snapshots, Redo restores undoBufferList[2] and sets
            // undoIndex to 3; at the end of the list it beeps instead.
            if (undoBufferList.Count == 0 || undoIndex >= undoBufferList.Count)
            {
                SystemSounds.Beep.Play();
                return;
            }
            Restore(undoIndex + 1);
            undoIndex = (undoIndex+1) > undoBufferList.Count ? 
                undoBufferList.Count : undoIndex+1;
            Invalidate();
        }

        /// <summary>現在位置の情報を返す</summary>
        public string GetCanvasInfomation()
        {
            // Returns the ProgramCode text of the first activity in collection order that lies
            // under the cursor, or an empty string when none does.
            Point mousePoint = PointToClient(Cursor.Position);
            string info = string.Empty;
            foreach (ActivityBase activity in activities.AllValues)
            {
                if (activity.ClientRectangle.Contains(mousePoint))
                {
                    info = activity.ProgramCode.ToString();
                    break;
                }

            }
            return info;
        }

        #endregion

    }

}
