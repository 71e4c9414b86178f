using System;
using System.Collections.Generic;

namespace LanraTro.Rcb4.Ports
{
	/// <summary>
	/// A named block of board memory: its start address and a copy of its bytes.
	/// </summary>
	[Serializable]
	public class PortBase
	{
		private string name = string.Empty;
		private int address;
		private List<byte> data = new List<byte>();

		/// <summary>
		/// Empty block.
		/// </summary>
		public PortBase()
		{
		}

		/// <summary>
		/// Block named name at address start, datacount bytes of 0.
		/// </summary>
		public PortBase(string name, int start, int datacount)
		{
			this.name = name;
			this.address = start;
			this.data.AddRange(new byte[datacount]);
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// Start address of the block.
		/// </summary>
		public int Address
		{
			get { return address; }
			set { address = value; }
		}

		/// <summary>
		/// The bytes; setting replaces the whole content.
		/// </summary>
		public byte[] Bytes
		{
			get { return data.ToArray(); }
			set
			{
				data.Clear();
				if (value != null) data.AddRange(value);
			}
		}

		public byte this[int index]
		{
			get { return data[index]; }
			set { data[index] = value; }
		}

		public void AddRange(byte[] bytes)
		{
			data.AddRange(bytes);
		}

		public byte[] ToByteArray()
		{
			return data.ToArray();
		}
	}
}
