/*
 * Maps ToolStrip items to key combinations and watches every key-down message in the application
 * through a message filter. The filter is added in the constructor and removed on Dispose. On a
 * match the item is clicked and the message is consumed, but only when the item is enabled and the
 * form holding its ToolStrip is the active form.
 */
#region using
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
#endregion

namespace Extensions.Components
{
	/// <summary>
	/// ToolStripItemにショートカットキーを付けます。その項目があるフォームがアクティブなときに
	/// キーが押されると、項目のクリックを実行します。
	/// </summary>
	public class ShortcutKeyProvider : Component, IMessageFilter
	{
		private const int WM_KEYDOWN = 0x0100;
		private const int WM_SYSKEYDOWN = 0x0104;

		/// <summary>
		/// Holds one key combination per item; setting keys again for an item replaces them.
		/// </summary>
		private Dictionary<ToolStripItem, Keys> shortcutKeys = new Dictionary<ToolStripItem, Keys>();

		public ShortcutKeyProvider(IContainer container)
		{
			container.Add(this);
			Application.AddMessageFilter(this);
		}

		/// <summary>
		/// 項目のショートカットキーを設定します。Keys.Noneで解除します。
		/// </summary>
		public void SetShortcutKeys(ToolStripItem item, Keys keys)
		{
			if (keys == Keys.None)
			{
				shortcutKeys.Remove(item);
			}
			else
			{
				shortcutKeys[item] = keys;
			}
		}

		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
			{
				return false;
			}
			// WParam holds the virtual key code, and the current Shift, Ctrl and Alt state is
			// added to it, so Ctrl+S compares equal to Keys.Control | Keys.S.
			Keys keys = (Keys)(int)m.WParam | Control.ModifierKeys;
			foreach (KeyValuePair<ToolStripItem, Keys> pair in shortcutKeys)
			{
				ToolStripItem item = pair.Key;
				// If two items share the same keys, only the first one the enumeration reaches is
				// clicked.
				if (pair.Value == keys && item.Enabled && item.Owner != null
					&& item.Owner.FindForm() != null && item.Owner.FindForm() == Form.ActiveForm)
				{
					item.PerformClick();
					// Returning true keeps the key from reaching the focused control.
					return true;
				}
			}
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Application.RemoveMessageFilter(this);
			}
			base.Dispose(disposing);
		}
	}
}
