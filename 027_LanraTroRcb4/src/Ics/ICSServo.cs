using System;

namespace LanraTro.Rcb4.Ics
{
	/// <summary>
	/// An ICS servo.
	/// </summary>
	public class ICSServo : ICSBase
	{
		private decimal displayRate = 1.0M;

		public ICSServo()
		{
		}

		public ICSServo(string name, int deviceNumber, int start, int datacount) : base(name, deviceNumber, start, datacount)
		{
		}

		/// <summary>
		/// Scale of the servo's panel on screen.
		/// </summary>
		public decimal DisplayRate
		{
			get { return displayRate; }
			set { displayRate = value; }
		}
	}
}
