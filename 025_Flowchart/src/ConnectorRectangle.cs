/*
 * Describes one connector on a block: its rectangle, the edge it belongs to, its number, a linked
 * line, a tag, a priority and a drawing status. Four colours are stored in an array indexed by the
 * ConnectStatus value. ForeColor returns the entry for the current status, so changing Status
 * alone changes the colour used for drawing. Resize and the Left/Top/Width/Height setters all edit
 * the one Rectangle field in place.
 */
#region
using System.Drawing;
#endregion

namespace Flowchart
{
	/// <summary>
	/// 接続点の矩形をあらわすオブジェクト
	/// </summary>
	public class ConnectorRectangle
	{
		private Line connectedLine;
		/// <summary>
		/// Defaults to Bottom until the owner assigns a side; ConnectPoint sets it for each new
		/// entry.
		/// </summary>
		private ConnectPositions connectPosition = ConnectPositions.Bottom;
		private int connectNumber = 0;
		private System.Drawing.Rectangle clientRectangle = new Rectangle();
		private object tag = null;
		/// <summary>
		/// Defaults to NotConnected, the zero value of the enum, so a new connector's ForeColor is
		/// LightGray.
		/// </summary>
		private ConnectStatus status;
		/// <summary>
		/// The slot order must match the ConnectStatus order (NotConnected, BeginConnect,
		/// EndConnect, Selected), because ForeColor uses the status as the index.
		/// </summary>
		private System.Drawing.Color[] statusColors = new Color[4];
		
		#region コンストラクタ
		/// <summary>
		/// ConnectorRectangleクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="rect">接続点の矩形を示すオブジェクト</param>
		public ConnectorRectangle(Rectangle rect)
				: base()
		{
			this.statusColors[0] = Color.LightGray;
			this.statusColors[1] = Color.Blue;
			this.statusColors[2] = Color.Red;
			this.statusColors[3] = Color.Black;
			this.Resize(rect);
		}
		#endregion
		
		#region プロパティ
		
		/// <summary>
		/// 接続されている線オブジェクトを取得または設定します
		/// </summary>
		public Line ConnectedLine
		{
			get{return this.connectedLine;}
			set{this.connectedLine = value;}
		}
		
		/// <summary>
		/// 接続点の位置を取得または設定します
		/// </summary>
		public ConnectPositions ConnectPosition
		{
			get{return this.connectPosition;}
			set{this.connectPosition = value;}
		}
		
		/// <summary>
		/// 接続番号を取得または設定します
		/// </summary>
		public int ConnectNumber
		{
			get{return this.connectNumber;}
			set{this.connectNumber = value;}
		}

		
		/// <summary>
		/// オブジェクトのTag情報を取得または設定します。
		/// </summary>
		public object Tag
		{
			get{return this.tag;}
			set{this.tag = value;}
		}
		
		public ConnectStatus Status
		{
			get{return this.status;}
			set{this.status = value;}
		}
		
		/// <summary>
		/// 接続点のクライアント領域を取得または設定します。
		/// </summary>
		public System.Drawing.Rectangle ClientRectangele
		{
			get{return this.clientRectangle;}
			set{this.clientRectangle = value;}
		}
		
		/// <summary>
		/// 接続点の中心座標を取得します。
		/// </summary>
		public Point Center{
			// Halves by shifting right, so a 5x5 rectangle at (18,0) has centre (20,2).
			get{return new System.Drawing.Point(Left + (Width >> 1), Top + (Height >> 1));}
		}
		
		/// <summary>
		/// 接続点のクライアント領域の左座標を取得または設定します。
		/// </summary>
		public int Left
		{
			get{return this.clientRectangle.Left;}
			// The setter writes X on the field itself; Rectangle is a struct, so changing the copy
			// returned by ClientRectangele would be lost.
			set{this.clientRectangle.X = value;}
		}
		/// <summary>
		/// 接続点のクライアント領域の上座標を取得または設定します。
		/// </summary>
		public int Top
		{
			get{return this.clientRectangle.Top;}
			set{this.clientRectangle.Y = value;}
		}
		/// <summary>
		/// 接続点のクライアント領域の横幅を取得または設定します。
		/// </summary>
		public int Width
		{
			get{return this.clientRectangle.Width;}
			set{this.clientRectangle.Width = value;}
		}
		/// <summary>
		/// 接続点のクライアント領域の縦幅を取得または設定します。
		/// </summary>
		public int Height{
			get{return this.clientRectangle.Height;}
			set{this.clientRectangle.Height = value;}
		}
		
		/// <summary>
		/// 接続点のクライアント領域の左上座標を取得または設定します。
		/// </summary>
		public System.Drawing.Point Location{
			get{return this.clientRectangle.Location;}
			set{this.clientRectangle.Location = value;}
		}
		
		/// <summary>
		/// 接続点のクライアント領域のサイズを取得または設定します。
		/// </summary>
		public System.Drawing.Size Size{
			get{return this.clientRectangle.Size;}
			set{this.clientRectangle.Size = value;}
		}
		
		/// <summary>
		/// 作業状態が「なにもしていないとき」の接続点の色を取得または設定します
		/// </summary>
		public System.Drawing.Color NotConnectedColor
		{
			get{return this.statusColors[0];}
			set{this.statusColors[0] = value;}
		}
		
		/// <summary>
		/// 作業状態が「開始点」のときの接続点の色を取得または設定します。
		/// </summary>
		public System.Drawing.Color BeginConnectColor
		{
			get{return this.statusColors[1];}
			set{this.statusColors[1] = value;}
		}
			
		/// <summary>
		/// 作業状態が「終点」のときの接続点の色を取得または設定します。
		/// </summary>
		public System.Drawing.Color EndConnectColor
		{
			get{return this.statusColors[2];}
			set{this.statusColors[2] = value;}
		}
		
		
		/// <summary>
		/// 作業状態が「選択」のときの接続点の色を取得または設定します
		/// </summary>
		public System.Drawing.Color SelectedColor
		{
			get{return this.statusColors[3];}
			set{this.statusColors[3] = value;}
		}
		
		public System.Drawing.Color ForeColor
		{
			// There is no setter; the colours change through the four named properties, and the
			// status picks one of them.
			get{return this.statusColors[(int)this.status];}
		}
		#endregion
		
		#region メソッド
		/// <summary>
		/// 接続点の矩形を指定された矩形に設定します。
		/// </summary>
		/// <param name="rect">設定する矩形</param>
		public void Resize(Rectangle rect)
		{
			// Copies the four values into the existing field rather than replacing it, so rect's
			// location and size become this connector's.
			Left = rect.Left;
			Top = rect.Top;
			Width = rect.Width;
			Height = rect.Height;
		}

		int priority;
		/// <summary>
		/// There is no range check here; ConnectPoint.PriorityList narrows the value to a byte when
		/// it reads priorities.
		/// </summary>
		public int Priority {
			get { return priority; }
			set { priority = value; }
		}
		#endregion
		
		#region 列挙型
		/// <summary>
		/// 接続点の位置を表します。
		/// </summary>
		public enum ConnectPositions{Left, Top, Right, Bottom}
		
		/// <summary>
		/// 作業状態を表します。
		/// </summary>
		public enum ConnectStatus{NotConnected, BeginConnect, EndConnect, Selected}
		#endregion
		

	}
}
