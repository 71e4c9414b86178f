/*
 * Carries one on/off flag to event handlers; the constructor sets it and Checked reads it.
 */
#region using
using System;
#endregion

namespace Extensions.Events
{
	/// <summary>
	/// オンとオフの状態を伝えるイベントデータです。
	/// </summary>
	public class TBooleanEventArgs : EventArgs
	{
		private bool check;

		public bool Checked
		{
			get { return this.check; }
		}

		public TBooleanEventArgs(bool value)
		{
			this.check = value;
		}
	}
}
