/*
 * Orders ListView items by the text of the sub-item at Column, using string.Compare under the
 * current culture. Column 0 is the item's own text.
 */
#region using
using System.Collections;
using System.Windows.Forms;
#endregion

namespace Extensions.Components
{
	/// <summary>
	/// ListViewの項目を指定した列のテキストで並べる比較子です。
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		/// <summary>
		/// 列の比べ方です。
		/// </summary>
		public enum ComparerMode
		{
			/// <summary>テキストとして比べます。</summary>
			String,
		}

		private int column;
		private ComparerMode[] columnModes = new ComparerMode[0];

		/// <summary>
		/// 比べる列の番号です。
		/// </summary>
		public int Column
		{
			get { return column; }
			set { column = value; }
		}

		/// <summary>
		/// 列ごとの比べ方です。
		/// </summary>
		public ComparerMode[] ColumnModes
		{
			get { return columnModes; }
			set { columnModes = value; }
		}

		public int Compare(object x, object y)
		{
			return string.Compare(GetText(x as ListViewItem), GetText(y as ListViewItem));
		}

		private string GetText(ListViewItem item)
		{
			// A non-item, or a column past the item's sub-items, counts as empty, so such items
			// sort before any item with text.
			if (item == null || column >= item.SubItems.Count)
			{
				return string.Empty;
			}
			return item.SubItems[column].Text;
		}
	}
}
