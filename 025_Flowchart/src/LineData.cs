/*
 * Holds the fields of a Line that are stored for saving. Only Name, GUID, Path and ConnectMode are
 * written by XmlSerializer. The start point, end point and line type are ignored, and the
 * connected activities themselves are not stored here.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;

namespace Flowchart
{
	public class LineData
	{
		private string name;
		private Point startPoint;
		private Point endPoint;
		private Guid guid;
		private Canvas.LineTypes lineType;
		/// <summary>
		/// The same bend points as Line.Path, from which the anchors are rebuilt.
		/// </summary>
		private Point[] path;
		private Line.ConnectModes connectMode;
		//-------------------------------
		public string Name
		{
			get { return ((this.name)); }
			set { ((this.name)) = value; }
		}
		[XmlIgnore()]
		public Point StartPoint
		{
			get { return ((this.startPoint)); }
			set { ((this.startPoint)) = value; }
		}
		[XmlIgnore()]
		public Point EndPoint
		{
			get { return ((this.endPoint)); }
			set { ((this.endPoint)) = value; }
		}
		public Guid GUID
		{
			get { return ((this.guid)); }
			set { ((this.guid)) = value; }
		}
		[XmlIgnore()]
		public Canvas.LineTypes LineType
		{
			get { return ((this.lineType)); }
			set { ((this.lineType)) = value; }
		}
		public Point[] Path
		{
			get { return ((this.path)); }
			set { ((this.path)) = value; }
		}
		public Line.ConnectModes ConnectMode
		{
			get { return ((this.connectMode)); }
			set { ((this.connectMode)) = value; }
		}
	}
}
