/*
 * Defines the base object for each activity drawn on a flowchart canvas. It keeps the activity's
 * bounds, colours, text, selection and motion flags, and the list of Line objects attached to it.
 * Position and size setters clamp against the owning Canvas and the minimum and maximum sizes.
 * Setting Checked or MotionFlag redraws the canvas unless InhibitRefresh is set. Run walks the
 * outgoing lines to pick the next activity, so flowchart execution goes from activity to activity
 * through the Line objects.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using Extensions.Collections;

namespace Flowchart.Activity
{
	/// <summary>
	/// フローチャート上に配置される Activity の基底クラス
	/// </summary>
	public class ActivityBase
	{

		/// <summary>
		/// デザインかfixかを切り替えるフラグの型定義
		/// </summary>
		public enum Modes
		{
			/// <summary>
			/// Design allows editing; per the Mode description, Fix stops the control from moving.
			/// </summary>
			Design,
			Move,
			Fix,
		}

		[Category("Data"), Description("コントロールのスタートフラグ")]
		public enum MotionFlags
		{
			/// <summary>
			/// End is -1 and None is 0, so a default-initialised field reads as None.
			/// </summary>
			End = -1,
			None = 0,
			Start = 1,
			Pause = 2,
		}

		/// <summary>
		/// Always null, so every comparison with Empty in this code is a null check.
		/// </summary>
		public static ActivityBase Empty
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// デザインかfixかを切り替えるフラグ
		/// </summary>
		private ActivityBase.Modes mode;
		[Category("Design"), Description("コントロールの編集モードを切り換えます。Fixでコントロールが動かなくなります")]
		public Modes Mode
		{
			get { return ((this.mode)); }
			set { ((this.mode)) = value; }
		}

		/// <summary>
		/// 親コントロール
		/// </summary>
		private Canvas myCanvas = new Canvas();
		/// <summary>
		/// Hidden from the property grid; it is initialised to a new Canvas, so the setters only
		/// skip clamping or redrawing when a caller assigns null.
		/// </summary>
		[Browsable(false)]
		public Canvas MyCanvas
		{
			get { return ((this.myCanvas)); }
			set { ((this.myCanvas)) = value; }
		}
		// IActivity {
		private System.Guid guid = Guid.NewGuid();
		[Category("Design"), Description("コントロール固有の識別番号です")]
		public System.Guid GUID
		{
			get { return ((this.guid)); }
			set { ((this.guid)) = value; }
		}
		private int imageIndex;
		/// <summary>
		/// Excluded from XML serialization along with InhibitRefresh, so these values are not kept
		/// when saved.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public int ImageIndex
		{
			get { return ((this.imageIndex)); }
			set { ((this.imageIndex)) = value; }
		}
		private string path;
		[Category("Data"), Description("このコントロールを持つDLLファイルへのパス")]
		public string Path
		{
			get { return ((this.path)); }
			set { ((this.path)) = value; }
		}
		private StringList programCode = new StringList();
		[Category("Data"), Description("保存されているプログラムコード")]
		public StringList ProgramCode
		{
			get { return programCode; }
			set { programCode = value; }
		}
		// } IActivity
		/// <summary>
		/// 再表示の抑止
		/// </summary>
		private bool inhibitRefresh = false;
		/// <summary>
		/// Lets a caller change Checked or MotionFlag on many activities and refresh the canvas
		/// once afterwards, instead of redrawing on every assignment.
		/// </summary>
		[Browsable(false), XmlIgnore()]
		public bool InhibitRefresh
		{
			get { return ((this.inhibitRefresh)); }
			set { ((this.inhibitRefresh)) = value; }
		}
		//--------------------
		// フラグ アイコン
		private Image startFlagImage = Flowchart.Properties.Resources.Flag_redHS;
		private Image endFlagImage = Flowchart.Properties.Resources.Flag_blueHS;
		private Image pauseFlagImage = Flowchart.Properties.Resources.DataContainer_MoveLastHS;
		private ActivityBase.MotionFlags motionFlag;
		[Category("Data"), Description("コントロールのスタート・エンド・ポーズフラグ状態を変える")]
		public ActivityBase.MotionFlags MotionFlag
		{
			get { return ((this.motionFlag)); }
			// Redraws the whole canvas so the start, end or pause flag image follows the new
			// state.
			set
			{
				((this.motionFlag)) = value;
				// 再描画
				if (this.myCanvas != null && !this.inhibitRefresh)
				{
					this.myCanvas.Refresh();
				}
			}
		}
		//--------------------
		/// <summary>
		/// 座標
		/// </summary>
		private Rectangle clientRectangle;
		public int Left
		{
			get
			{
				return this.clientRectangle.Left;
			}
			// Clamps X into the range 0 to canvas width minus this Width; for example, with canvas
			// width 500 and Width 64, a value of 480 becomes 436. Width must be set before Left
			// for the clamp to use the final size.
			set
			{
				if (value < 0)
				{
					value = 0;
				}
				else if (this.myCanvas != null)
				{
					if (value > this.myCanvas.Width - this.Width)
					{
						value = this.myCanvas.Width - this.Width;
					}
				}
				this.clientRectangle.X = value;
			}
		}
		/// <summary>
		/// Computed from Left plus Width, which gives the same value as the rectangle's Right.
		/// </summary>
		public int Right
		{
			get
			{
				return this.clientRectangle.Left + this.clientRectangle.Width;
			}
		}
		public int Top
		{
			get
			{
				return this.clientRectangle.Top;
			}
			// Same clamping as Left, using the canvas height and Height.
			set
			{
				if (value < 0)
				{
					value = 0;
				}
				else if (this.myCanvas != null)
				{
					if (value > this.myCanvas.Height - this.Height)
					{
						value = this.myCanvas.Height - this.Height;
					}
				}
				this.clientRectangle.Y = value;
			}
		}
		public int Bottom
		{
			get
			{
				return this.clientRectangle.Bottom;
			}
		}
		public int X
		{
			get
			{
				return this.clientRectangle.Left;
			}
		}
		public int Y
		{
			get
			{
				return this.clientRectangle.Top;
			}
		}
		/// <summary>
		/// With these defaults Width and Height are clamped to the range 24 to 128.
		/// </summary>
		private Size maximumSize = new Size(128, 128);
		public Size MaximumSize
		{
			get { return ((this.maximumSize)); }
			set { ((this.maximumSize)) = value; }
		}
		private Size minimumSize = new Size(24, 24);
		public Size MinimumSize
		{
			get { return ((this.minimumSize)); }
			set { ((this.minimumSize)) = value; }
		}
		public int Width
		{
			get
			{
				return this.clientRectangle.Width;
			}
			// A value above the maximum is cut to it and a value below the minimum is raised to
			// it; for example, 200 becomes 128 and 10 becomes 24 with the defaults.
			set
			{
				if (value > this.maximumSize.Width)
				{
					value = this.maximumSize.Width;
				}
				else if (value < this.minimumSize.Width)
				{
					value = this.minimumSize.Width;
				}
				this.clientRectangle.Width = value;
			}
		}
		public int Height
		{
			get
			{
				return this.clientRectangle.Height;
			}
			set
			{
				if (value > this.maximumSize.Height)
				{
					value = this.maximumSize.Height;
				}
				else if (value < this.minimumSize.Height)
				{
					value = this.minimumSize.Height;
				}
				this.clientRectangle.Height = value;
			}
		}
		public Size Size
		{
			get
			{
				return new Size(this.Width, this.Height);
			}
			// Unlike the Width and Height setters, this writes straight into the rectangle, so no
			// minimum or maximum clamp applies.
			set
			{
				this.clientRectangle.Width = value.Width;
				this.clientRectangle.Height = value.Height;
			}
		}
		/// <summary>
		/// Replaces the bounds without any clamping against the canvas or the size limits.
		/// </summary>
		public Rectangle ClientRectangle
		{
			get { return ((this.clientRectangle)); }
			set { ((this.clientRectangle)) = value; }
		}
		public Point Location
		{
			get
			{
				return new Point(this.Left, this.Top);
			}
			// Goes through Left and Top, so the point is clamped to the canvas using the current
			// Width and Height.
			set
			{
				this.Left = value.X;
				this.Top = value.Y;
			}
		}
		public Point Center
		{
			get
			{
				// Uses integer division; with Left 10 and Width 25 the centre X is 22.
				return new Point(this.Left + this.Width / 2, this.Top + this.Height / 2);
			}
		}
		/// <summary>
		/// 付属する線のリスト
		/// </summary>
		private List<Line> lines = new List<Line>();
		public List<Line> Lines
		{
			get { return ((this.lines)); }
			set { ((this.lines)) = value; }
		}
		/// <summary>
		/// 選択されているか
		/// </summary>
		private bool isChecked;
		/// <summary>
		/// Setting it redraws the canvas unless refreshes are inhibited.
		/// </summary>
		public bool Checked
		{
			get { return ((this.isChecked)); }
			set
			{
				((this.isChecked)) = value;
				if (this.myCanvas != null && !this.inhibitRefresh)
				{
					this.myCanvas.Refresh();
				}
			}
		}
		/// <summary>
		/// マウスが上に乗っかっているか
		/// </summary>
		private bool isMouseEnter;
		public bool IsMouseEnter
		{
			get { return ((this.isMouseEnter)); }
			set { ((this.isMouseEnter)) = value; }
		}
		/// <summary>
		/// 描画するイメージ
		/// </summary>
		private Image image;
		public Image Image
		{
			get { return ((this.image)); }
			set { ((this.image)) = value; }
		}
		//-----
		/// <summary>
		/// 文字の色
		/// </summary>
		private Color foreColor = Color.Black;
		public Color ForeColor
		{
			get { return foreColor; }
			set { foreColor = value; }
		}
		/// <summary>
		/// 背景の色
		/// </summary>
		private Color backColor = Color.WhiteSmoke;
		public Color BackColor
		{
			get { return ((this.backColor)); }
			set { ((this.backColor)) = value; }
		}
		//==================================================
		/// <summary>
		/// ユーザー定義の名前
		/// </summary>
		private string name = string.Empty;
		public string Name
		{
			get { return ((this.name)); }
			set { ((this.name)) = value; }
		}
		/// <summary>
		/// コントロールに表示する文字
		/// </summary>
		private string text = string.Empty;
		public string Text
		{
			get { return ((this.text)); }
			set { ((this.text)) = value; }
		}
		/// <summary>
		/// 説明文（未設定の場合は IActivity の説明を返す）
		/// </summary>
		private string hint = string.Empty;
		public string Hint
		{
			get
			{
				if (this.hint != string.Empty)
				{
					return this.hint;
				}
				else
				{
					// Falls back to the IActivity description, so the runtime type must implement
					// IActivity for an empty hint.
					return (this as IActivity).Description;
				}
			}
			set
			{
				this.hint = value;
			}
		}
		/// <summary>
		/// デフォルトのコンストラクタ
		/// </summary>
		public ActivityBase()
		{
		}//--------
		/// <summary>
		/// GUIDを指定してのコンストラクタ
		/// </summary>
		public ActivityBase(System.Guid guid)
		{
			// Used when restoring an activity, so it keeps its saved identity instead of the new
			// Guid made by the field initialiser.
			this.guid = guid;
		}
		/// <summary>
		/// 接続線を切り離す
		/// </summary>
		public void Disconnect()
		{
			// 接続されているラインを切る
			foreach (Line line in this.Lines)
			{
				// Removes each line from the other endpoint's list only; this activity's own Lines
				// list is left unchanged, so the foreach does not modify the list it walks.
				if (line.To != null && line.To != this)
				{
					line.To.Lines.Remove(line);
				}
				if (line.From != null && line.From != this)
				{
					line.From.Lines.Remove(line);
				}
			}
		}//------------
		/// <summary>
		/// 子コントロールからの続きを走らせる場合の
		/// 走行プログラム
		/// </summary>
		public virtual ActivityBase Run()
		{
			// 繋がったlinesを順に辿る
			foreach (Line line in this.Lines)
			{
				// 自分から出ている線を探す
				if (line.From == this)
				{
					// The first outgoing line with a target decides the next activity; any other
					// outgoing lines are ignored.
					if (line.To != null)
					{
						return line.To;
					}
				}
			}
			// Null when there is no outgoing line with a target, which ends the walk.
			return ActivityBase.Empty;
		}//------------------------
		/// <summary>
		/// 子コントロールを実行する場合の
		/// 実行プログラム
		/// </summary>
		public virtual ActivityBase Run(ActivityBase activity)
		{
			// Returns the argument as given; a null argument yields null.
			if (activity != null)
			{
				return activity;
			}
			else
			{
				return ActivityBase.Empty;
			}
		}
		//-------------
		/// <summary>
		/// シリアライザがスキーマを取得する為のメソッド
		/// 未サポートなのでnull
		/// </summary>
		public XmlSchema GetSchema()
		{
			return null;
		}//-------------
		/// <summary>
		/// Bounds check in which the Right and Bottom edges also count as inside, unlike
		/// Rectangle.Contains.
		/// </summary>
		public bool QuickContains(Point p)
		{
			// Left上枠より左座標
			if (p.X < this.clientRectangle.Left)
			{
				return false;
			}
			// Right上枠より右座標
			if (p.X > this.clientRectangle.Right)
			{
				return false;
			}
			// Top上枠より上座標
			if (p.Y < this.clientRectangle.Top)
			{
				return false;
			}
			// Bottom上枠より下座標
			if (p.Y > this.clientRectangle.Bottom)
			{
				return false;
			}
			return true;
		}//--------------
	}
}
