using System;
using LanraTro.Rcb4.Ports;

namespace LanraTro.Rcb4.Ics
{
	/// <summary>
	/// A device on an ICS bus with the image of its RAM block.
	/// </summary>
	public class ICSBase
	{
		/// <summary>
		/// What the board does with the device. Stop (0) leaves it out of every table; Normal
		/// servos take part in motions; Extern devices have a RAM slot but are driven from
		/// elsewhere; Free servos are limp.
		/// </summary>
		public enum Modes
		{
			Stop = 0,
			Normal,
			Extern,
			Free,
		}

		/// <summary>
		/// The bus the device hangs on.
		/// </summary>
		public enum Ports
		{
			SIO1 = 0,
			SIO2,
		}

		private PortBase data = new PortBase();
		private Modes mode = Modes.Normal;
		private Ports port = Ports.SIO1;
		private byte deviceNumber;

		public ICSBase()
		{
		}

		/// <param name="name">block name</param>
		/// <param name="deviceNumber">ICS id</param>
		/// <param name="start">RAM address of the block</param>
		/// <param name="datacount">bytes in the block</param>
		public ICSBase(string name, int deviceNumber, int start, int datacount)
		{
			this.deviceNumber = (byte)deviceNumber;
			this.data = new PortBase(name, start, datacount);
		}

		/// <summary>
		/// The device's RAM block.
		/// </summary>
		public PortBase Data
		{
			get { return data; }
			set { data = value; }
		}

		public Modes Mode
		{
			get { return mode; }
			set { mode = value; }
		}

		public Ports Port
		{
			get { return port; }
			set { port = value; }
		}

		/// <summary>
		/// ICS id, 0 to 34.
		/// </summary>
		public byte DeviceNumber
		{
			get { return deviceNumber; }
			set { deviceNumber = value; }
		}
	}
}
