/*
 * A ListView that raises Scroll after the control has handled a horizontal, vertical or
 * mouse-wheel scroll message. It can also cancel a label edit whose new text matches another
 * item's text.
 */
#region using
using System.Windows.Forms;
#endregion

namespace Extensions.Components
{
	/// <summary>
	/// スクロールを通知し、同じラベルへの変更を拒めるListViewです。
	/// </summary>
	public class ListViewEx : ListView
	{
		/// <summary>
		/// Win32 message ids for scroll-bar and mouse-wheel input.
		/// </summary>
		private const int WM_HSCROLL = 0x0114;
		private const int WM_VSCROLL = 0x0115;
		private const int WM_MOUSEWHEEL = 0x020A;

		public delegate void EventHandler(ListViewEx.ScrollDirections scrollDirection);

		public enum ScrollDirections
		{
			Horizontal,
			Vertical,
		}

		private bool allowSameLabel = true;

		/// <summary>
		/// スクロールした後に発生します。
		/// </summary>
		public event ListViewEx.EventHandler Scroll;

		/// <summary>
		/// falseのとき、ほかの項目と同じテキストへのラベル編集を取り消します。
		/// </summary>
		public bool AllowSameLabel
		{
			get { return allowSameLabel; }
			set { allowSameLabel = value; }
		}

		protected override void OnAfterLabelEdit(LabelEditEventArgs e)
		{
			// A null Label means no new text was entered, so there is nothing to compare.
			if (!allowSameLabel && e.Label != null)
			{
				foreach (ListViewItem item in Items)
				{
					// The edited item is skipped by index, so keeping its own text is allowed; the
					// match is case-sensitive.
					if (item.Index != e.Item && item.Text == e.Label)
					{
						e.CancelEdit = true;
						break;
					}
				}
			}
			base.OnAfterLabelEdit(e);
		}

		protected override void WndProc(ref Message m)
		{
			// The base handles the message first, so the event comes after the list has scrolled.
			base.WndProc(ref m);
			if (Scroll != null && (m.Msg == WM_HSCROLL || m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL))
			{
				// A mouse-wheel message is reported as Vertical.
				Scroll(m.Msg == WM_HSCROLL ? ScrollDirections.Horizontal : ScrollDirections.Vertical);
			}
		}
	}
}
