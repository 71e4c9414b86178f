/*
 * Draws a servo's name beside a check box and flips the check on each click. Clicks and callers
 * both go through Checked, which ignores a repeated value, repaints unless InhibitRefresh is set,
 * then raises CheckedChenged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LanraTro.Rcb4;

namespace LanraTro.Rcb4.CustomControls
{
	/// <summary>
	/// A servo's name with a check box; a click toggles the check.
	/// </summary>
	public class ServoCheckPanel : Panel
	{
		private ServoItem servoData;
		private bool isChecked;
		private bool inhibitRefresh;

		/// <summary>
		/// Raised when Checked changes.
		/// </summary>
		public event EventHandler CheckedChenged;

		public ServoCheckPanel(ServoItem servo)
		{
			this.servoData = servo;
			this.DoubleBuffered = true;
			this.Size = new Size(80, 20);
		}

		public ServoItem ServoData
		{
			get { return servoData; }
			set { servoData = value; Invalidate(); }
		}

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				if (!inhibitRefresh)
					Invalidate();
				if (CheckedChenged != null)
					CheckedChenged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// While set, changes of Checked do not repaint the panel.
		/// </summary>
		public bool InhibitRefresh
		{
			get { return inhibitRefresh; }
			set { inhibitRefresh = value; }
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Checked = !Checked;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// The 12-pixel box is centred vertically: at the default height of 20, its top is (20
			// - 12) / 2 = 4.
			Rectangle box = new Rectangle(2, (Height - 12) / 2, 12, 12);
			ControlPaint.DrawCheckBox(e.Graphics, box, isChecked ? ButtonState.Checked : ButtonState.Normal);
			// A null ServoData draws only the box, with no name.
			string text = servoData == null ? string.Empty : servoData.Name;
			// The name starts 2 pixels right of the box and is centred vertically by the font
			// height.
			TextRenderer.DrawText(e.Graphics, text, Font, new Point(box.Right + 2, (Height - Font.Height) / 2), ForeColor);
			if (isChecked)
				ControlPaint.DrawFocusRectangle(e.Graphics, ClientRectangle);
		}
	}
}
