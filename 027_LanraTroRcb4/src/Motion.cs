using System;
using Extensions.Collections;

namespace LanraTro.Rcb4
{
	/// <summary>
	/// A motion of the project: its ROM address, its compiled lines and the button or analog
	/// trigger that starts it.
	/// </summary>
	public class Motion
	{
		private string name = string.Empty;
		private int address;
		private long buttonData;
		private Command.CalcResultTypes compareType = Command.CalcResultTypes.Equals;
		private StringList motionData = new StringList();

		public Motion()
		{
		}

		/// <param name="name">motion name</param>
		/// <param name="address">ROM start address, 0xB80 + 0x800 * slot</param>
		public Motion(string name, int address)
		{
			this.name = name;
			this.address = address;
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// ROM start address.
		/// </summary>
		public int Address
		{
			get { return address; }
			set { address = value; }
		}

		/// <summary>
		/// Trigger: button word in bits 0-15, PA1 to PA4 in the bytes from bit 16 up; 0 for none.
		/// </summary>
		public long ButtonData
		{
			get { return buttonData; }
			set { buttonData = value; }
		}

		/// <summary>
		/// Button word of the trigger, 0 for none.
		/// </summary>
		public int ButtonValue
		{
			get { return (int)(buttonData & 0xFFFF); }
		}

		/// <summary>
		/// Analog port of the trigger, 1 to 4 (PA1 to PA4), 0 for none.
		/// </summary>
		public int ADPort
		{
			get
			{
				for (int i = 1; i <= 4; i++)
					if (((buttonData >> (8 + 8 * i)) & 0xFF) != 0) return i;
				return 0;
			}
		}

		/// <summary>
		/// Analog threshold of the trigger, 0 to 127.
		/// </summary>
		public int AdValue
		{
			get { return ADPort == 0 ? 0 : (int)((buttonData >> (8 + 8 * ADPort)) & 0xFF); }
		}

		public Command.CalcResultTypes CompareType
		{
			get { return compareType; }
			set { compareType = value; }
		}

		/// <summary>
		/// Compiled lines, comma text of bytes, written to ROM at Address in order.
		/// </summary>
		public StringList MotionData
		{
			get { return motionData; }
			set { motionData = value; }
		}
	}
}
