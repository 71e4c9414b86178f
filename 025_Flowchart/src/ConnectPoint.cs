/*
 * Manages the set of connectors drawn around one block in the chart and keeps their rectangles
 * laid out along the block's edges. Setting Count or ConnectorSize calls Update. Update adds or
 * removes ConnectorRectangle entries to match the count, and then ReplaceRectangles repositions
 * every entry. Entry 0 sits at the top centre, entry 1 at the bottom centre, and later entries
 * form left/right pairs spaced evenly down the sides. The static methods compute the same layout
 * as new rectangles or points for a given size and count, using a fixed size of 5.
 */
#region
using System;
using System.Reflection;
using System.Collections.ObjectModel;
using System.Drawing;
using Flowchart.Resources;
#endregion

namespace Flowchart
{
	/// <summary>
	/// ブロック図（アクティビティ）に対して描画される接続領域のセット
	/// </summary>
	public class ConnectPoint
	{
		/// <summary>
		/// Starts at 0 and changes only through the Count setter; Update makes the connector list
		/// match this value.
		/// </summary>
		private int count = 0;
		
		private System.Drawing.Rectangle clientRectangle = new System.Drawing.Rectangle();
		private Collection<ConnectorRectangle> connectorRectangles = new Collection<ConnectorRectangle>();
		private int connectorSize = 5;
		
		/// <summary>
		/// Only the width and height of rect are kept, so the location stays at 0,0. Setting Count
		/// here builds the connectors; a cnt outside 2 to 10 leaves Count at 0 and the collection
		/// empty.
		/// </summary>
		public ConnectPoint(Rectangle rect, int cnt)
		{
			this.Width = rect.Width;
			this.Height = rect.Height;
			this.Count = cnt;
		}
		
		public ConnectorRectangle this[int index]
		{
			get{
				if(index > this.connectorRectangles.Count || index < 0)
					throw new ArgumentOutOfRangeException();
				return this.connectorRectangles[index];
			}
		}
		
		/// <summary>
		/// 接続点のクライアント領域を取得または設定します。
		/// </summary>
		public Rectangle ClientRectangele
		{
			get{return this.clientRectangle;}
			set{this.clientRectangle = value;}
		}
		
		/// <summary>
		/// 接続点のクライアント領域の左座標を取得または設定します。
		/// </summary>
		public int Left
		{
			get{return this.clientRectangle.Left;}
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
		
		public Collection<ConnectorRectangle> ConnectorRectangles
		{
			get{return this.connectorRectangles;}
			set{this.connectorRectangles = value;}
		}
		
		
		
		/// <summary>
		/// The getter casts each Priority to byte, so values above 255 wrap (300 becomes 44). The
		/// setter needs exactly one entry per connector, in collection order, or it throws
		/// ArgumentException.
		/// </summary>
		public byte[] PriorityList{
			get{
				int l = this.connectorRectangles.Count;
				byte[] result = new byte[l];
				for(int i = 0; i < result.Length; i++){
					result[i] = (byte)this.connectorRectangles[i].Priority;
				}
				return result;
			}
			set{
				if(value.Length == this.connectorRectangles.Count){
					for(int i = 0; i < this.connectorRectangles.Count; i++){
						this.connectorRectangles[i].Priority = value[i];
					}
				}
				else{
					throw new ArgumentException(Messages.InvalidArgument, MethodBase.GetCurrentMethod().Name);
				}
			}
		}
		
		/// <summary>
		/// 接続点の個数を取得または設定します。
		/// </summary>
		public int Count
		{
			get{
				return this.count;
			}
			set{
				// Values outside 2 to 10 are ignored without error. Odd values round down, so 3
				// gives 2 and 9 gives 8, which keeps the side connectors in left/right pairs.
				// Update runs only when the value actually changes.
				if(value > 1 && value <=10){
					value = (value % 2 == 0)? value: value - 1;
					if(this.count != value){
						this.count = value;
						this.Update();
					}
				}
			}
		}
		
		/// <summary>
		/// 接続点領域を表す RectangleStructure の一辺の長さを取得または設定します。
		/// </summary>
		public int ConnectorSize
		{
			get{
				return this.connectorSize;
			}
			set{
				// The size must be positive and smaller than both the width and the height; any
				// other value is ignored silently and leaves the layout as it was.
				if(value > 0 && value < this.Width && value < this.Height){
					this.connectorSize = value;
					this.Update();
				}
			}
		}
		
		/// <summary>
		/// Existing connectors keep their state. Entries are only appended or removed at the end,
		/// and then every entry is repositioned for the current size.
		/// </summary>
		public void Update()
		{
			if(this.count > this.connectorRectangles.Count){
				int l = this.count - this.connectorRectangles.Count;
				for(int i = 0; i < l; i++){
					connectorRectangles.Add(new ConnectorRectangle(new System.Drawing.Rectangle(0, 0, connectorSize, connectorSize)));
					int n = this.connectorRectangles.Count - 1;
					this.connectorRectangles[n].ConnectNumber = n;
					// Index 0 goes to the top and 1 to the bottom. After that even indices go left
					// and odd indices go right, so (2,3), (4,5) and so on face each other.
					if(n == 0){
						this.connectorRectangles[n].ConnectPosition = ConnectorRectangle.ConnectPositions.Top;
					}
					else if(n == 1){
						this.connectorRectangles[n].ConnectPosition = ConnectorRectangle.ConnectPositions.Bottom;
                    }
                    else if(n % 2 == 0){
						this.connectorRectangles[n].ConnectPosition = ConnectorRectangle.ConnectPositions.Left;
					}
					else{
						this.connectorRectangles[n].ConnectPosition = ConnectorRectangle.ConnectPositions.Right;
					}
				}
				this.ReplaceRectangles(this.clientRectangle);
			}
			else if(this.count < this.connectorRectangles.Count){
				int l = this.connectorRectangles.Count - this.count;
				for(int i = 0; i < l; i++){
					this.connectorRectangles.RemoveAt(this.connectorRectangles.Count - 1);
				}
				this.ReplaceRectangles(this.clientRectangle);
			}
			else{
				this.ReplaceRectangles(this.clientRectangle);
			}
		}
		
		/// <summary>
		/// パーツに接続する各接続可能領域を指定された矩形に沿って等間隔で配置します。
		/// </summary>
		/// <param name="rect">配置の基準となる矩形</param>
		
		public void ReplaceRectangles(Rectangle rect)
		{
			// Example: width 40, height 60, count 6, size 5 gives centerX 20, centerY 60/3 = 20
			// and centralize 2. Top is at (18,0) and bottom at (18,54). Side pairs are at y 18 and
			// 38, with left x 0 and right x 34. Only rect's width and height are used, and at
			// least two entries must exist.
			int centerX = rect.Width / 2;
			int centerY = rect.Height / ((this.count - 2) / 2 + 1);
			int centralize = this.connectorSize / 2;
			
			this.connectorRectangles[0].Resize(new Rectangle(centerX - centralize, 0 , this.connectorSize, this.connectorSize));
			this.connectorRectangles[1].Resize(new Rectangle(centerX - centralize, rect.Height - this.connectorSize - 1, connectorSize, connectorSize));
			// Entries i and i+1 form a left/right pair at height centerY*(i/2) minus half the
			// size. The pair at i=2 sits 1 step down and the pair at i=4 sits 2 steps down.
			for(int i = 2; i < this.connectorRectangles.Count; i += 2){
				this.connectorRectangles[i].Resize(new Rectangle(0, centerY * (i / 2) - centralize, connectorSize, connectorSize));
				this.connectorRectangles[i + 1].Resize(new Rectangle(rect.Width - this.connectorSize - 1, centerY * (i / 2) - centralize, connectorSize, connectorSize));
			}
		}
		
		/// <summary>
		/// A static version that returns new rectangles and changes no instance. Here centerY
		/// counts the divisions, and the loop adds centerY-1 side pairs. Count 7 gives (5/2)+1 = 3,
		/// so it yields the same 6 rectangles as count 6.
		/// </summary>
		public static Collection<Rectangle> GetConnectorRectangles(Rectangle rect, int count)
		{
			int centerX = rect.Width / 2;
			int centerY = (count - 2) / 2 + 1;
			int divider = rect.Height / centerY;
			int connectorSize = 5;
			int centralize = connectorSize / 2;
			
			Collection<Rectangle> connectorPosition = new Collection<Rectangle>();
			
			
			connectorPosition.Add(new Rectangle(centerX - centralize, 0 , connectorSize, connectorSize));
			connectorPosition.Add(new Rectangle(centerX - centralize, rect.Height - connectorSize - 1, connectorSize, connectorSize));
			for(int i = 0; i < centerY - 1; i++){
				connectorPosition.Add(new Rectangle(0, divider * (i + 1) - centralize, connectorSize, connectorSize));
				connectorPosition.Add(new Rectangle(rect.Width - connectorSize - 1, divider * (i + 1) - centralize, connectorSize, connectorSize));
			}
			return connectorPosition;
		}
		
		/// <summary>
		/// Returns points, not rectangles. The top and bottom points are at x width/2, 2 in from
		/// their edges. Side points are at x 2 and width-2. For height 60 and count 6, the y values
		/// are 2, 58, 20 and 40.
		/// </summary>
		public static Collection<Point> GetConnectorPosition(Rectangle rect, int count)
		{
			int centerX = rect.Width / 2;
			int centerY = (count - 2) / 2 + 1;
			int divider = rect.Height / centerY;
			int connectorSize = 5;
			int centralize = connectorSize / 2;
			
			Collection<Point> connectorPosition = new Collection<Point>();
			
			
			connectorPosition.Add(new Point(centerX, centralize));
			connectorPosition.Add(new Point(centerX, rect.Height - centralize));
			for(int i = 0; i < centerY - 1; i++){
				connectorPosition.Add(new Point(centralize, divider * (i + 1)));
				connectorPosition.Add(new Point(rect.Width - centralize, divider * (i + 1)));
			}
			return connectorPosition;
		}
	}
}
