/*
 * Event data for a selection. The selected item is held as a plain object, so handlers must cast
 * it themselves. The parameterless constructor leaves it null, so handlers should check for null.
 */
#region
using System;
#endregion

namespace Flowchart.Events
{
	/// <summary>
	/// アクティビティが選択された時に発生するイベントを処理するデータを提供するクラスです。
	/// </summary>
	public class TSelectObjectEventArgs:EventArgs
	{
		private object selectedObject;
		
		/// <summary>
		/// 選択されたアクティビティを取得または設定します
		/// </summary>
		public object SelectedObject{
			get{return this.selectedObject;}
			set{this.selectedObject = value;}
		}
		
		/// <summary>
		/// 選択されたオブジェクトを渡してTSelectObjectEventArgsの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="o">選択されたオブジェクト</param>
		public TSelectObjectEventArgs(object o)
			: base()
		{
			this.selectedObject = o;
		}
		
		public TSelectObjectEventArgs()
		{
			this.selectedObject = null;
		}
	}
}
