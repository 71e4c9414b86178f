/*
 * A WinForms panel that shows one servo position, lets the user edit it with a numeric up-down box
 * and a track bar, and can be dragged around its parent on an 8-pixel grid. Position holds the
 * value in pulse units, clamped to Minimum..Maximum. Both child controls show it as (position −
 * Offset) × Ratio, and their handlers convert back with value / Ratio + Offset before raising
 * PositionChange. Setters that write to the up-down box detach its ValueChanged handler first, so
 * updates made in code do not loop back. A left click toggles Checked, which repaints the panel
 * blue, and a context menu copies or pastes the position as text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Xml.Serialization;
using System.ComponentModel;
using LanraTro.Rcb4;
using LanraTro.Properties;

namespace LanraTro.Rcb4.CustomControls
{
    public class ServoConfigPanel : Panel
    {
        #region フィールドなど

        /// <summary>
        /// Panel上のサーボのデータ
        /// </summary>
        private ServoItem servoData = null;
        /// <summary>
        /// Panel上のドラッグ中？
        /// </summary>
        private bool isDragging = false;
        /// <summary>
        /// ドラッグのグリッド幅
        /// </summary>
        private const int grid = 8;
        /// <summary>
        /// コントロールの動作モード
        /// </summary>
        /// <remarks>サーボのコンフィグパネルは Move、 
        /// トルクオンオフのパネルにはFixが使われる</remarks>
        public enum Modes
        {
            /// <summary>
            /// コントロールを通常のモードにし、動かせるようにする
            /// </summary>
            Move,
            /// <summary>
            /// ドラッグできなくする
            /// </summary>
            Fix,
            /// <summary>
            /// 他のサーボ設定パネルが動くとそれに連動して同じ動きをするようになる。
            /// 現在未実装。
            /// </summary>
            Link,
            /// <summary>
            /// トリム値を編集するパネル。ドラッグできず、サーボのパネルの位置に従う
            /// </summary>
            Trim
        };
        /// <summary>
        /// Selection state. OnPaint reads it to choose between the blue fill and BackColor.
        /// </summary>
        bool ischecked;
        /// <summary>
        /// デフォルト値（ミドルポジション0）を表示させる領域
        /// </summary>
        Rectangle defaultValueArea;

        /// <summary>
        /// Bounds and offset in pulse units. The display range is (bound − _offset) × ratio. With
        /// the constructor defaults (offset 7500, max 15500, min −500, ratio 0.1) that gives 800
        /// and −800.
        /// </summary>
        decimal _maximum;
        decimal _minimum;
        decimal _offset;

        decimal defaultValue = 0.0m;

        Modes mode;
        int position = 0;

        /// <summary>
        /// ポジション変更を変える場合にイベントの発生を抑制するフラグ
        /// </summary>
        bool preventEventFlag = false;

        #endregion

        /// <summary>
        /// サーボに対応するIDを格納する
        /// </summary>
        [Category("Data"), XmlIgnore]
        public ServoItem ServoData
        {
            get { return servoData; }
            set { servoData = value; }
        }

        /// <summary>
        /// コンジギュレーションパネルが選択状態か
        /// </summary>
        public bool Checked
        {
            get { return ischecked; }
            set
            {
                ischecked = value;
                Invalidate();
            }
        }

        /// <summary>
        /// コンジギュレーションパネルが右クリックメニューが使えるか
        /// </summary>
        public bool EnableContextMenu
        {
            get { return contextMenu.Enabled; }
            set { contextMenu.Enabled = value; }
        }

        /// <summary>
        /// デフォルトポジション
        /// </summary>
        public decimal DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        static readonly decimal ratioMax = 100;
        static readonly decimal ratioMin = -100;
        /// <summary>
        /// Display units per pulse unit. The default 0.1 shows pulse 8500 as 100 when the offset is
        /// 7500.
        /// </summary>
        decimal ratio = new decimal(0.1);

        /// <summary>
        /// 画面上で表示する時のスケーリング
        /// </summary>
        [XmlIgnore]
        public decimal Ratio
        {
            get { return ratio; }
            set
            {
                // Clamps the ratio to ±100. Zero is turned into 0.1 because the change handlers
                // divide by the ratio.
                if (value > ratioMax)
                    ratio = ratioMax;
                else if (value < ratioMin)
                    ratio = ratioMin;
                else if (value == 0)
                    ratio = 0.1m;
                else
                    ratio = value;

                // The handler is detached because shrinking the bounds can make the up-down box
                // clamp its Value. That would raise ValueChanged and overwrite position with the
                // clamped value.
                posUpDown.ValueChanged -= posUpDown_ValueChanged;
                posUpDown.Maximum = (_maximum - _offset) * ratio;
                posUpDown.Minimum = (_minimum - _offset) * ratio;
                posUpDown.ValueChanged += posUpDown_ValueChanged;
                posScrollBar.Maximum = (int)posUpDown.Maximum;
                posScrollBar.Minimum = (int)posUpDown.Minimum;
                posUpDown.DecimalPlaces = 0;
                // The step is only widened for ratios above 1. For example, ratio 2.5 gives an
                // increment of 3, so each arrow click moves at least about one pulse unit.
                if (ratio > 1)
                    posUpDown.Increment = Math.Ceiling(Math.Abs(ratio));
                // Re-applying the stored position rebuilds both displayed values for the new
                // ratio.
                Position = position;
            }
        }

        /// <summary>
        /// パルス幅の上限
        /// </summary>
        public int Maximum
        {
            get { return (int)_maximum; }
            set
            {
                // If the new maximum is below the current minimum, it is raised to the minimum, so
                // the bounds never cross. The display bounds are then recomputed with the current
                // offset and ratio.
                if (value < _minimum)
                    _maximum = _minimum;
                else
                    _maximum = value;
                posUpDown.Maximum = (_maximum - _offset) * ratio;
                posScrollBar.Maximum = (int)posUpDown.Maximum;
            }
        }

        /// <summary>
        /// パルス幅の下限
        /// </summary>
        public int Minimum
        {
            get
            {
                return (int)_minimum;
            }
            set
            {
                // Mirrors Maximum: a minimum above the current maximum is lowered to it before the
                // display bounds are rebuilt.
                if (value > _maximum)
                    _minimum = _maximum;
                else
                    _minimum = value;
                posUpDown.Minimum = (_minimum - _offset) * ratio;
                posScrollBar.Minimum = (int)posUpDown.Minimum;
            }
        }

        /// <summary>
        /// ポジション上の値から、コントロール上の表示に移す時のオフセット
        /// </summary>
        public decimal Offset
        {
            get { return _offset; }
            // Changing the offset here does not rebuild the display bounds. Only the Maximum,
            // Minimum, Ratio and Position setters do that.
            set { _offset = value; }
        }


        [Category("Design"), Description("コントロールの編集モードを切り換えます。Fixでコントロールが動かなくなります")]
        public Modes Mode
        {
            // Only Move is tested in this class. Every other value turns off both dragging and the
            // move cursor.
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>
        /// ポジションが変化した時に発生するイベント
        /// </summary>
        public event EventHandler PositionChange;
        /// <summary>
        /// PositionChangeイベントを発生させる
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPositionChange(EventArgs e)
        {
            if (PositionChange != null)
                PositionChange(this, e);
        }

        [Category("Data")]
        public int Position
        {
            get { return position; }
            set
            {
                // Out-of-range values are clamped, not rejected. This setter does not raise
                // PositionChange itself.
                if (value > _maximum)
                    value = (int)_maximum;
                else if (value < _minimum)
                    value = (int)_minimum;


                position = value;
                posUpDown.ValueChanged -= posUpDown_ValueChanged;
                posUpDown.Value = (value - _offset) * ratio;
                posUpDown.ValueChanged += posUpDown_ValueChanged;
                // The cast truncates toward zero, so a display value of 12.7 puts the track bar at
                // 12.
                posScrollBar.Value = (int)posUpDown.Value;
            }
        }

        /// <summary>
        /// サーボ名など
        /// </summary>
        [Category("Data")]
        public string InfoText {
            get { return infoLabel.Text; }
            set { 
                infoLabel.Text=value; 
            }
        }

        #region デザイナが自動生成したコード
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.NumericUpDown posUpDown;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem menuCopyPosition;
        private System.Windows.Forms.ToolStripMenuItem menuPastePosition;
        private System.Windows.Forms.TrackBar posScrollBar;


        /// <summary>
        /// コンジギュレーションパネルのインスタンスを生成する
        /// </summary>
        public ServoConfigPanel()
        {
            InitializeComponent();
            // コンストラクタで生成した場合にはあらかじめスタイルを作っておかないといけない
            // デフォルトのスタイルをいじって仕上げていく
            // この後に、プロパティでの設定を行う
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Sets the menu font, matching the system menu font.
            this.Font = SystemInformation.MenuFont;

            // Offset must be set first because the Maximum and Minimum setters use it to compute
            // the display bounds. Maximum comes before Minimum because each setter clamps against
            // the other bound's current value.
            Offset = 20 * 375;
            Maximum = 15500;
            Minimum = -500;

            posScrollBar.AutoSize = false;
            // The track bar is sized by hand so it spans the panel width just above the bottom
            // border.
            posScrollBar.Width = Width - 2;
            posScrollBar.Height = 20;
            posScrollBar.Left = 1;
            posScrollBar.Top = Height - 1 - posScrollBar.Height;

            posUpDown.MouseDown += new MouseEventHandler(posUpDown_MouseDown);
            // The double-click area is a grid-wide strip along the left edge.
            defaultValueArea = new Rectangle(new Point(1, 1), new Size(grid, Height - 1));

        }

        /// <summary>
        /// コンジギュレーションパネルのインスタンスを生成する（コピー元の設定を引き継ぐ）
        /// </summary>
        /// <param name="panel">コピー元のパネル</param>
        public ServoConfigPanel(ServoConfigPanel panel)
        {
            InitializeComponent();
            // コンストラクタで生成した場合にはあらかじめスタイルを作っておかないといけない
            // デフォルトのスタイルをいじって仕上げていく
            // この後に、プロパティでの設定を行う
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.Font = SystemInformation.MenuFont;

            posScrollBar.AutoSize = false;
            posScrollBar.Width = this.Width-2;
            posScrollBar.Height = 20;
            posScrollBar.Left = 1;
            posScrollBar.Top = this.Height - 1 - posScrollBar.Height;

            posUpDown.MouseDown += new MouseEventHandler(posUpDown_MouseDown);

            // Only the range, ratio, colours and location are copied. Position, Mode, InfoText,
            // DefaultValue and ServoData keep their new-instance values.
            Offset = panel.Offset;
            Maximum = panel.Maximum;
            Minimum = panel.Minimum;
            // The ratio is copied through the Ratio setter, so the display ranges are rebuilt.
            Ratio = panel.ratio;

            this.ForeColor = panel.ForeColor;
            this.BackColor = panel.BackColor;
            this.Left = panel.Left;
            this.Top = panel.Top;
            defaultValueArea = new Rectangle(new Point(1, 1), new Size(grid, Height - 1));
        }

        /// <summary>
        /// デフォルト値の領域のダブルクリックでデフォルトポジションを挿入する
        /// </summary>
        void posUpDown_MouseDown(object sender, MouseEventArgs e)
        {
            // The default is written as a display value. ValueChanged then converts it, so the
            // default 0 becomes position 7500 when the offset is 7500.
            if ((e.Clicks > 1) && defaultValueArea.Contains(e.Location))
            {
                posUpDown.Value = defaultValue;
            }
        }

        /// <summary>
        /// マウスダウンイベントのオーバーライド
        /// マウスクリック時にチェック状態を反転させる。
        /// モードがMoveだったらドラッグ開始
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Other buttons return early, so a right click opens the context menu without toggling
            // selection.
            if (e.Button != MouseButtons.Left) return;
            Checked = !Checked;
            BringToFront();
            base.OnMouseDown(e);
            if (mode == Modes.Move)
            {
                isDragging = true;
                // The grab point is stored in the sender's coordinates. OnMouseMove uses it only
                // as a difference, so it stays consistent when events are forwarded from
                // infoLabel.
                currentPos = e.Location;
                Invalidate();
            }
            else
                return;
        }
        /// <summary>
        /// マウスムーブイベントのオーバーライド
        /// ドラッグ中だったら、表示を移動させる
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (isDragging)
            {
                int newX, newY;
                // Only Alt on its own skips snapping. Alt combined with another modifier still
                // snaps.
                if (ModifierKeys == Keys.Alt)
                {
                    newX = Left + (e.X - currentPos.X);
                    newY = Top + (e.Y - currentPos.Y);
                }
                else
                {
                    // Integer division snaps down to a multiple of 8. For example, Left 20 dragged
                    // by +5 gives 25 / 8 × 8 = 24. Negative coordinates truncate toward zero.
                    newX = (Left + (e.X - currentPos.X)) / grid * grid;
                    newY = (Top + (e.Y - currentPos.Y)) / grid * grid;
                }
                Left = newX;
                Top = newY;
            }
        }
        /// <summary>
        /// マウスアップイベントのオーバーライド
        /// ドラッグしていたら、表示位置を規定範囲内に収める。
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (isDragging)
            {
                // Clamps the panel inside the parent's client area. The right and bottom checks
                // run last, so a panel larger than its parent ends with a negative Left or Top.
                // This method needs a non-null Parent while dragging.
                if (Left < 0)
                    Left = 0;
                if (Top < 0)
                    Top = 0;
                if (Left + Width > Parent.ClientRectangle.Width)
                    Left = Parent.ClientRectangle.Width - Width;
                if (Top + Height > Parent.ClientRectangle.Height)
                    Top = Parent.ClientRectangle.Height - Height;
            }
            // Reset in every case, so a release without a drag leaves no stale state.
            isDragging = false;
        }
        /// <summary>
        /// マウスエンターイベントのオーバーライド
        /// マウスカーソルを移動にしておく
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            if (mode == Modes.Move)
                Cursor = Cursors.SizeAll;
        }
        /// <summary>
        /// マウスリーブイベントのオーバーライド
        /// マウスカーソルをデフォルトに戻しておく
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// 移動
        /// </summary>
        Point currentPos = Point.Empty;

        /// <summary>
        /// ペイントイベントのオーバーライド
        /// 背景や線で囲う処理をしておく
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The selected state paints the whole client area blue and recolours the label and
            // track bar to match.
            Pen pen = new Pen(ForeColor, 1.5f);
            Brush bb = new SolidBrush(BackColor);

            if (ischecked)
            {
                infoLabel.ForeColor = Color.White;
                e.Graphics.FillRectangle(Brushes.Blue, ClientRectangle);
                posScrollBar.BackColor = Color.Blue;
            }
            else
            {
                infoLabel.ForeColor = Color.Black;
                e.Graphics.FillRectangle(bb, ClientRectangle);
                posScrollBar.BackColor = BackColor;
            }
            // The track bar is repositioned on every paint, so it follows any size change of the
            // panel.
            posScrollBar.AutoSize = false;
            posScrollBar.Width = this.Width - 2;
            posScrollBar.Height = 20;
            posScrollBar.Left = 1;
            posScrollBar.Top = this.Height - 1 - posScrollBar.Height;
            e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);

            bb.Dispose();
        }

        /// <summary>
        /// Left empty because OnPaint fills the whole client rectangle itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        { }


        /// <summary>
        /// スクロールバーのスクロールで値を変更する
        /// </summary>
        private void posScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (preventEventFlag)
            {
                preventEventFlag = false;
                return;
            }
            try
            {
                preventEventFlag = true;
                // Converts the track-bar value back to pulse units.
                Position = (int)((decimal)posScrollBar.Value / ratio + _offset);
            }
            catch { }
            OnPositionChange(EventArgs.Empty);
        }

        private void posScrollBar_Scroll(object sender, EventArgs e)
        {
            try
            {
                // Converts the track-bar value back to pulse units. For example, 100 / 0.1 + 7500
                // gives 8500. Any exception is ignored, and PositionChange is raised even then.
                Position = (int)((decimal)posScrollBar.Value / ratio + _offset);
            }
            catch { }
            OnPositionChange(EventArgs.Empty);
        }


        /// <summary>
        /// コントロールの値を変更したることで、値を変更する
        /// </summary>
        private void posUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Converts the entered value back to pulse units, truncating toward zero. For
                // example, −25 / 0.1 + 7500 gives 7250. The Position setter rewrites the box with
                // its handler detached, so this does not recurse.
                Position = (int)(posUpDown.Value / ratio + _offset);
            }
            catch { }
            OnPositionChange(EventArgs.Empty);
        }

        /// <summary>
        /// ポジションをクリップボードにコピーする
        /// </summary>
        private void menuCopyPosition_Click(object sender, EventArgs e)
        {
            // Copies the position in pulse units, not the displayed value.
            Clipboard.SetDataObject(Position.ToString());
        }

        /// <summary>
        /// クリップボードのデータを貼り付け
        /// </summary>
        private void menuPastePosition_Click(object sender, System.EventArgs e)
        {
            IDataObject data = Clipboard.GetDataObject();

            if (data.GetDataPresent(DataFormats.Text))
            {
                string text = (string)data.GetData(DataFormats.Text);
                try
                {
                    // Text that is not a number is ignored. Numbers out of range are clamped by
                    // the Position setter. PositionChange is not raised on paste.
                    Position = Convert.ToInt32(text);
                }
                catch { }
            }

        }


        /// <summary>
        /// Forwarding the label's mouse events lets clicks and drags that start on the label act on
        /// the panel as a whole.
        /// </summary>
        private void infoLabel_MouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }

        private void infoLabel_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
        }

        private void infoLabel_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
        }

        private void infoLabel_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        private void posUpDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\x0d' || e.KeyChar == 27)
            {
                e.Handled = true;
            }
        }

        private void posUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            // Suppressing Enter and Escape keeps these keys from being handled as key presses by
            // the up-down box.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// 外部データによるリソースの解放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the component container, which holds the context menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup of the child controls. The up-down and track-bar ranges set here are
        /// replaced by the Maximum and Minimum setters that the constructors call. Only the track
        /// bar's Scroll event is wired, not its ValueChanged event.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.infoLabel = new System.Windows.Forms.Label();
            this.posUpDown = new System.Windows.Forms.NumericUpDown();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuCopyPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPastePosition = new System.Windows.Forms.ToolStripMenuItem();
            this.posScrollBar = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.posUpDown)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.posScrollBar)).BeginInit();
            this.SuspendLayout();
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.BackColor = System.Drawing.Color.Transparent;
            this.infoLabel.Location = new System.Drawing.Point(3, 6);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(24, 12);
            this.infoLabel.TabIndex = 0;
            this.infoLabel.Text = "info";
            this.infoLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.infoLabel_MouseMove);
            this.infoLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.infoLabel_MouseDown);
            this.infoLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.infoLabel_MouseUp);
            this.infoLabel.MouseEnter += new System.EventHandler(this.infoLabel_MouseEnter);
            // 
            // posUpDown
            // 
            this.posUpDown.DecimalPlaces = 1;
            this.posUpDown.Location = new System.Drawing.Point(75, 3);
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
            this.posUpDown.Size = new System.Drawing.Size(58, 19);
            this.posUpDown.TabIndex = 2;
            this.posUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.posUpDown.ValueChanged += new System.EventHandler(this.posUpDown_ValueChanged);
            this.posUpDown.KeyDown += new System.Windows.Forms.KeyEventHandler(this.posUpDown_KeyDown);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCopyPosition,
            this.menuPastePosition});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(207, 48);
            // 
            // menuCopyPosition
            // 
            this.menuCopyPosition.Image = global::LanraTro.Properties.Resources.CopyHS;
            this.menuCopyPosition.Name = "menuCopyPosition";
            this.menuCopyPosition.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.menuCopyPosition.Size = new System.Drawing.Size(206, 22);
            this.menuCopyPosition.Text = "ポジションをコピー";
            this.menuCopyPosition.Click += new System.EventHandler(this.menuCopyPosition_Click);
            // 
            // menuPastePosition
            // 
            this.menuPastePosition.Image = global::LanraTro.Properties.Resources.PasteHS;
            this.menuPastePosition.Name = "menuPastePosition";
            this.menuPastePosition.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.menuPastePosition.Size = new System.Drawing.Size(206, 22);
            this.menuPastePosition.Text = "ポジションを貼り付け";
            this.menuPastePosition.Click += new System.EventHandler(this.menuPastePosition_Click);
            // 
            // posScrollBar
            // 
            this.posScrollBar.AutoSize = false;
            this.posScrollBar.LargeChange = 10;
            this.posScrollBar.Location = new System.Drawing.Point(0, 22);
            this.posScrollBar.Maximum = 4000;
            this.posScrollBar.Minimum = -4000;
            this.posScrollBar.Name = "posScrollBar";
            this.posScrollBar.Size = new System.Drawing.Size(133, 20);
            this.posScrollBar.TabIndex = 3;
            this.posScrollBar.TickFrequency = 100;
            this.posScrollBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.posScrollBar.Scroll += new System.EventHandler(this.posScrollBar_Scroll);
            // 
            // ServoConfigPanel
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ContextMenuStrip = this.contextMenu;
            this.Controls.Add(this.posScrollBar);
            this.Controls.Add(this.posUpDown);
            this.Controls.Add(this.infoLabel);
            this.Size = new System.Drawing.Size(136, 44);
            ((System.ComponentModel.ISupportInitialize)(this.posUpDown)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.posScrollBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
