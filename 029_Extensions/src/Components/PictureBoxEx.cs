/*
 * A PictureBox used as a layout base. In Design mode it paints a gray one-pixel dot every GridSize
 * pixels over the image; in Edit mode it paints only the image. Changing GridSize or Mode
 * invalidates the control so the grid is redrawn.
 */
#region using
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace Extensions.Components
{
	/// <summary>
	/// 部品を並べる下地にするPictureBoxです。Designモードでは格子点を描きます。
	/// </summary>
	public class PictureBoxEx : PictureBox
	{
		public enum Modes
		{
			Design,
			Edit,
		}

		private int gridSize = 8;
		private string imageFile = string.Empty;
		private Modes mode = Modes.Edit;

		/// <summary>
		/// Registering with the container lets the container dispose this control along with
		/// itself.
		/// </summary>
		public PictureBoxEx(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>
		/// Designモードで描く格子の間隔(ピクセル)です。
		/// </summary>
		public int GridSize
		{
			get { return gridSize; }
			set { gridSize = value; Invalidate(); }
		}

		/// <summary>
		/// 表示する画像ファイルです。空でない名前を設定するとその画像を読み込みます。
		/// 空のときは今の画像をそのまま残します。
		/// </summary>
		public string ImageFile
		{
			get { return imageFile; }
			set
			{
				// null becomes "", and an empty name keeps the current Image. A non-empty name
				// loads that file and throws if it cannot be read.
				imageFile = value ?? string.Empty;
				if (imageFile.Length != 0)
				{
					Image = Image.FromFile(imageFile);
				}
			}
		}

		public Modes Mode
		{
			get { return mode; }
			set { mode = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
			// A GridSize of 1 or less draws nothing, which also keeps the loop step positive. With
			// GridSize 8 on a 20×20 box, dots land at 0, 8 and 16 on each axis.
			if (mode == Modes.Design && gridSize > 1)
			{
				for (int x = 0; x < Width; x += gridSize)
				{
					for (int y = 0; y < Height; y += gridSize)
					{
						pe.Graphics.FillRectangle(Brushes.Gray, x, y, 1, 1);
					}
				}
			}
		}
	}
}
