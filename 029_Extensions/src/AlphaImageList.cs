/*
 * Adds one picture per call to a WinForms ImageList. An Icon is added as given. A picture file is
 * added at 16 or 32 pixels square: a .ico file is opened at that size, and any other file is
 * loaded and redrawn into a new Bitmap of that size.
 */
#region using
using System;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace Extensions
{
	/// <summary>
	/// アイコンの大きさです。SmallIconは16×16、LargeIconは32×32です。
	/// </summary>
	public enum IconSize
	{
		SmallIcon,
		LargeIcon,
	}

	/// <summary>
	/// アルファチャンネルを保ったままImageListへ画像を追加します。1回の呼び出しで1枚追加します。
	/// </summary>
	public static class AlphaImageList
	{
		/// <summary>
		/// アイコンを追加します。
		/// </summary>
		public static void AddFromImage(Icon icon, ImageList list)
		{
			list.Images.Add(icon);
		}

		/// <summary>
		/// .icoまたは.pngファイルの絵を指定の大きさで追加します。
		/// selected、openIcon、linkOverlayはシェルのアイコン状態の指定で、
		/// ここではファイルの絵をそのまま使うため、どれも使いません。
		/// </summary>
		public static void AddIconOfFile(string file, IconSize size, bool selected, bool openIcon, bool linkOverlay, ImageList list)
		{
			// Any size other than SmallIcon gives 32, so LargeIcon means 32×32.
			int pixels = size == IconSize.SmallIcon ? 16 : 32;
			// The extension test ignores case, so "A.ICO" also takes the icon path; .png and every
			// other extension take the image path.
			if (string.Equals(System.IO.Path.GetExtension(file), ".ico", StringComparison.OrdinalIgnoreCase))
			{
				using (Icon icon = new Icon(file, pixels, pixels))
				{
					list.Images.Add(icon);
				}
			}
			else
			{
				// The loaded image is disposed once the scaled Bitmap copy is made; the Bitmap
				// itself goes to the list and is not disposed here.
				using (Image image = Image.FromFile(file))
				{
					list.Images.Add(new Bitmap(image, pixels, pixels));
				}
			}
		}
	}
}
