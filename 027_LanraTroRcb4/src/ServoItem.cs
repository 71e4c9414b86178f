using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using LanraTro.Rcb4.Ics;

namespace LanraTro.Rcb4
{
	/// <summary>
	/// A servo of the project. Data is the image of its 20-byte RAM slot at RamAddress: +2 trim,
	/// +4 position, +8 frames, +14 mixing 1 source, +16 mixing 1 rate, +17 mixing 2 source,
	/// +19 mixing 2 rate (16-bit values little-endian).
	/// </summary>
	public class ServoItem : ICSServo
	{
		/// <summary>
		/// Where the servo is listed.
		/// </summary>
		public enum Groups
		{
			Body,
			Arm,
			Leg,
			Ext,
		}

		/// <summary>RAM address of slot 0.</summary>
		public const int SlotBase = 0x90;
		/// <summary>Bytes per slot.</summary>
		public const int SlotSize = 20;

		private string name = string.Empty;
		private int id;
		private Point location = Point.Empty;
		private Color foreColor = SystemColors.ControlText;
		private Color backColor = SystemColors.Control;
		private Groups group = Groups.Body;

		public ServoItem() : this(string.Empty, 0)
		{
		}

		/// <param name="name">display name, also the key in Rcb4.ServoConfigParams</param>
		/// <param name="deviceNumber">ICS id, 0 to 34</param>
		public ServoItem(string name, byte deviceNumber) : base("Servo", deviceNumber, SlotBase + SlotSize * deviceNumber, SlotSize)
		{
			this.name = name;
			this.id = deviceNumber;
			Position = 7500;
			Data.Bytes = Replace(Data.Bytes, 14, new byte[] { 0xFF, 0xFF, 0x01, 0xFF, 0xFF, 0x01 });
		}

		private static byte[] Replace(byte[] b, int index, byte[] part)
		{
			Array.Copy(part, 0, b, index, part.Length);
			return b;
		}

		private int Word(int offset)
		{
			return Data[offset] | (Data[offset + 1] << 8);
		}

		private void SetWord(int offset, int value)
		{
			Data[offset] = (byte)value;
			Data[offset + 1] = (byte)(value >> 8);
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public int ID
		{
			get { return id; }
			set { id = value; }
		}

		/// <summary>
		/// Start of the servo's RAM slot.
		/// </summary>
		[XmlIgnore]
		public int RamAddress
		{
			get { return SlotBase + SlotSize * DeviceNumber; }
		}

		[XmlIgnore]
		public int Trim
		{
			get { return (short)Word(2); }
			set { SetWord(2, value); }
		}

		/// <summary>
		/// 7500 is neutral.
		/// </summary>
		[XmlIgnore]
		public int Position
		{
			get { return (short)Word(4); }
			set { SetWord(4, value); }
		}

		[XmlIgnore]
		public byte Frames
		{
			get { return Data[8]; }
			set { Data[8] = value; }
		}

		[XmlIgnore]
		public int Mixing1Address
		{
			get { return Word(14); }
		}

		[XmlIgnore]
		public byte Mixing1Rate
		{
			get { return Data[16]; }
		}

		[XmlIgnore]
		public int Mixing2Address
		{
			get { return Word(17); }
		}

		[XmlIgnore]
		public byte Mixing2Rate
		{
			get { return Data[19]; }
		}

		public Point Location
		{
			get { return location; }
			set { location = value; }
		}

		[XmlIgnore]
		public Color ForeColor
		{
			get { return foreColor; }
			set { foreColor = value; }
		}

		[XmlIgnore]
		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; }
		}

		/// <summary>
		/// ForeColor as ARGB, for the project file.
		/// </summary>
		[Browsable(false)]
		public int ForeColorArgb
		{
			get { return foreColor.ToArgb(); }
			set { foreColor = Color.FromArgb(value); }
		}

		/// <summary>
		/// BackColor as ARGB, for the project file.
		/// </summary>
		[Browsable(false)]
		public int BackColorArgb
		{
			get { return backColor.ToArgb(); }
			set { backColor = Color.FromArgb(value); }
		}

		public Groups Group
		{
			get { return group; }
			set { group = value; }
		}

		public override string ToString()
		{
			return name;
		}
	}
}
