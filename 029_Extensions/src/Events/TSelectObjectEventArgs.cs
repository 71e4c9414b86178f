/*
 * Carries one selected object, which may be null, to event handlers; the constructor sets it and
 * it is read-only afterwards.
 */
#region using
using System;
#endregion

namespace Extensions.Events
{
	/// <summary>
	/// 選択されたオブジェクトを伝えるイベントデータです。
	/// </summary>
	public class TSelectObjectEventArgs : EventArgs
	{
		private object selectedObject;

		public object SelectedObject
		{
			get { return this.selectedObject; }
		}

		public TSelectObjectEventArgs(object o)
		{
			this.selectedObject = o;
		}
	}
}
