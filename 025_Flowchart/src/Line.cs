/*
 * Models a connector between two activities as a list of anchor points, with the first and last
 * anchors as the ends and the rest as bends. Path converts between anchors and plain points, and
 * the editing methods rebuild the anchors through it. The arrow properties give, for each segment
 * between neighbouring anchors, its midpoint and its direction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Flowchart.Activity;

namespace Flowchart
{
	public class Line
	{
		/// <summary>
		/// 直線の種類
		/// </summary>
		public enum ConnectModes
		{
			/// <summary>
			/// True and False mark a connector as one outcome of a branch, while Normal is a plain
			/// flow.
			/// </summary>
			Normal,
			True,
			False,
		}
		/// <summary>
		/// 固有の GUID
		/// </summary>
		private System.Guid guid;
		/// <summary>
		/// チェックされているか
		/// </summary>
		private bool _checked;
		private Line.ConnectModes connectMode;
		/// <summary>
		/// 結合する前のActivity
		/// </summary>
		private ActivityBase from;
		/// <summary>
		/// 結合した先のActivity
		/// </summary>
		private ActivityBase to;
		/// <summary>
		/// 折れ曲がっている座標
		/// </summary>
		private List<AnchorPoint> anchorPoints = new List<AnchorPoint>();
		public Line()
		{
		}
		public Line(System.Guid guid)
		{
			this.guid = guid;
		}
		public System.Guid GUID
		{
			get { return ((this.guid)); }
			set { ((this.guid)) = value; }
		}
		public bool Checked
		{
			get { return ((this._checked)); }
			set { ((this._checked)) = value; }
		}
		public Line.ConnectModes ConnectMode
		{
			get { return ((this.connectMode)); }
			set { ((this.connectMode)) = value; }
		}
		/// <summary>
		/// 折れ曲がっている座標配列
		/// </summary>
		public Point[] Path
		{
			get
			{
				List<System.Drawing.Point> points = new List<System.Drawing.Point>();
				foreach (AnchorPoint anchor in this.anchorPoints)
				{
					points.Add(anchor.Center);
				}
				return points.ToArray();
			}
			set
			{
				// An empty array is ignored, so the existing anchors stay.
				if (value.Length > 0)
				{
					this.anchorPoints.Clear();
					for (int index = 0; index < value.Length; index++)
					{
						// Each point gets a new anchor with a fresh Guid and an 8 by 8 rectangle
						// whose top-left corner is 4 up and left of the point; for example,
						// (100,50) gives the rectangle (96,46,8,8).
						this.anchorPoints.Add(new AnchorPoint(
							System.Guid.NewGuid(),
							new System.Drawing.Rectangle(
								value[index].X - 4,
								value[index].Y - 4,
								8,
								8
								)));
					}
				} // if
			}
		}
		[System.Xml.Serialization.XmlIgnore()]
		public List<AnchorPoint> AnchorPoints
		{
			get
			{
				return this.anchorPoints;
			}
		}
		/// <summary>
		/// 各区間の中点にある矢印の領域配列
		/// </summary>
		public Rectangle[] ArrowArea
		{
			get
			{
				List<System.Drawing.Rectangle> rectangles = new List<System.Drawing.Rectangle>();
				// With n anchors there are n-1 segments, and an arrow is placed at each midpoint;
				// for example, anchors (0,0) and (10,5) give a midpoint of (5,2) by integer
				// division.
				for (int index = 0; index < this.anchorPoints.Count - 1; index++)
				{
					Point point1 = this.anchorPoints[index].Center;
					Point point2 = this.anchorPoints[index + 1].Center;
					int x = point1.X + (point2.X - point1.X) / 2;
					int y = point1.Y + (point2.Y - point1.Y) / 2;
					rectangles.Add(new System.Drawing.Rectangle(x - 4, y - 4, 8, 8)); ;
				}
				return rectangles.ToArray();
			}
		}
		/// <summary>
		/// 各区間の中点にある矢印の中心座標配列
		/// </summary>
		public Point[] ArrowCenters
		{
			get
			{
				List<System.Drawing.Point> points = new List<System.Drawing.Point>();
				for (int index = 0; index < this.anchorPoints.Count - 1; index++)
				{
					Point point1 = this.anchorPoints[index].Center;
					Point point2 = this.anchorPoints[index + 1].Center;
					points.Add(new Point(point1.X + (point2.X - point1.X) / 2, point1.Y + (point2.Y - point1.Y) / 2));
				}
				return points.ToArray();
			}
		}
		public double[] ArrowAngles
		{
			get
			{
				List<System.Double> angles = new List<System.Double>();
				// 各区間の角度を算出する
				for (int index = 0; index < this.ArrowCenters.Length; index++)
				{
					Point point1 = this.anchorPoints[index].Center;
					Point point2 = this.anchorPoints[index + 1].Center;
					// Angle in degrees from -180 to 180; with screen Y growing downward, a segment
					// from (0,0) to (0,10) gives 90.
					double angle = Math.Atan2((double)(point2.Y - point1.Y), (double)(point2.X - point1.X)) * 180.0 / Math.PI;
					angles.Add(angle);
				}
				return angles.ToArray();
			}
		}
		public ActivityBase From
		{
			get
			{
				return this.from;
			}
			set
			{
				this.from = value;
			}
		}
		public ActivityBase To
		{
			get
			{
				return this.to;
			}
			set
			{
				this.to = value;
			}
		}
		public void SelectAllAnchors()
		{
			// Skips the first and last anchors, so the end points attached to activities stay
			// unselected and survive DeleteSelectedAnchors.
			for (int index = 1; index < this.anchorPoints.Count - 1; index++)
			{
				this.anchorPoints[index].Checked = true;
			}
		}
		public void DeleteSelectedAnchors()
		{
			List<System.Drawing.Point> newPath = new List<System.Drawing.Point>();
			// Keeps unchecked anchors in order. When every anchor is checked the list is empty,
			// and the Path setter then leaves the anchors unchanged.
			for (int index = 0; index < this.anchorPoints.Count; index++)
			{
				if (!this.anchorPoints[index].Checked)
				{
					newPath.Add(this.anchorPoints[index].Center);
				}
			}
			// Rebuilding through Path gives every kept anchor a new Guid and a new unchecked
			// state.
			this.Path = newPath.ToArray();
		}
		/// <summary>
		/// 始点と終点を入れ替える
		/// 流れが逆行する
		/// </summary>
		public void Invert()
		{
			// 始点と終点を入れ替え
			ActivityBase tmp = this.to;
			this.to = this.from;
			this.from = tmp;
			// アンカーポイントを反転
			List<System.Drawing.Point> pnts = new List<Point>();
			// Reversing the points keeps the drawn route matching the swapped From and To.
			pnts.AddRange(this.Path);
			pnts.Reverse();
			this.Path = pnts.ToArray();
		}
	}

}
