/*
 * Holds the data saved for a canvas, which can be written with XmlSerializer: its name, size, grid
 * size, background colour as text, and untyped lists of lines and activities.
 */
using System.Xml.Serialization;
using System.Drawing;
using System.Collections;

namespace Flowchart
{
	/// <summary>
	/// Because Lines and Activities are untyped ArrayLists, these declarations let XmlSerializer
	/// write and read ActivityData and LineData elements in them.
	/// </summary>
	[XmlInclude(typeof(Activity.ActivityData))]
	[XmlInclude(typeof(LineData))]
	public class CanvasData
	{
		private Size size;
		private int gridSize;
		private string name = string.Empty;
		private ArrayList lines = new ArrayList();
		private ArrayList activities = new ArrayList();
		private string backColorText = string.Empty;
		//------------------------------
		public CanvasData()
		{
		}//----------------------------
		public string Name
		{
			get { return ((this.name)); }
			set { ((this.name)) = value; }
		}
		public Size Size
		{
			get { return ((this.size)); }
			set { ((this.size)) = value; }
		}
		public int GridSize
		{
			get { return ((this.gridSize)); }
			set { ((this.gridSize)) = value; }
		}
		public ArrayList Lines
		{
			get { return ((this.lines)); }
			set { ((this.lines)) = value; }
		}
		public ArrayList Activities
		{
			get { return ((this.activities)); }
			set { ((this.activities)) = value; }
		}
		public string BackColorText
		{
			get { return ((this.backColorText)); }
			set { ((this.backColorText)) = value; }
		}
	}
}
