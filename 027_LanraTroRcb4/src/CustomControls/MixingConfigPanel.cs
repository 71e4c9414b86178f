using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanraTro.Rcb4.CustomControls
{
	/// <summary>
	/// A servo's mixing settings: two sources with a signed rate each. MixingData is
	/// [source 1 (2 bytes LE), rate 1, source 2 (2 bytes LE), rate 2], written to DestAddress.
	/// The box edits the rate of the shown channel; a click on the panel toggles Checked.
	/// </summary>
	public class MixingConfigPanel : Panel
	{
		/// <summary>
		/// Move panels may be placed by the user, Fix panels stay where they are put.
		/// </summary>
		public enum Modes
		{
			Move,
			Fix,
		}

		public enum MixingChannels
		{
			Mix1,
			Mix2,
		}

		private byte[] mixingData = { 0xFF, 0xFF, 0x01, 0xFF, 0xFF, 0x01 };
		private int destAddress;
		private Modes mode = Modes.Fix;
		private MixingChannels mixingChannel = MixingChannels.Mix1;
		private bool isChecked;
		private string infoText = string.Empty;
		private NumericUpDown rateUpDown = new NumericUpDown();
		private bool showing;

		/// <summary>
		/// Raised when the user changes a rate.
		/// </summary>
		public event EventHandler ValueChange;

		public MixingConfigPanel()
		{
			this.DoubleBuffered = true;
			this.Size = new Size(90, 40);
			rateUpDown.Minimum = sbyte.MinValue;
			rateUpDown.Maximum = sbyte.MaxValue;
			rateUpDown.Bounds = new Rectangle(2, 18, 60, 20);
			rateUpDown.ValueChanged += rateUpDown_ValueChanged;
			Controls.Add(rateUpDown);
			ShowRate();
		}

		public string InfoText
		{
			get { return infoText; }
			set { infoText = value; Invalidate(); }
		}

		/// <summary>
		/// The six mixing bytes; the array is kept, not copied.
		/// </summary>
		public byte[] MixingData
		{
			get { return mixingData; }
			set { mixingData = value; ShowRate(); }
		}

		/// <summary>
		/// RAM address MixingData belongs at.
		/// </summary>
		public int DestAddress
		{
			get { return destAddress; }
			set { destAddress = value; }
		}

		public Modes Mode
		{
			get { return mode; }
			set { mode = value; }
		}

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				Invalidate();
			}
		}

		/// <summary>
		/// The channel whose rate the box shows.
		/// </summary>
		public MixingChannels MixingChannel
		{
			get { return mixingChannel; }
			set { mixingChannel = value; ShowRate(); Invalidate(); }
		}

		private int RateIndex
		{
			get { return mixingChannel == MixingChannels.Mix1 ? 2 : 5; }
		}

		private void ShowRate()
		{
			showing = true;
			rateUpDown.Value = (sbyte)mixingData[RateIndex];
			showing = false;
		}

		private void rateUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (showing)
				return;
			mixingData[RateIndex] = (byte)(sbyte)rateUpDown.Value;
			if (ValueChange != null)
				ValueChange(this, EventArgs.Empty);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Checked = !Checked;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			TextRenderer.DrawText(e.Graphics, infoText, Font, new Point(2, 2), ForeColor);
			if (isChecked)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.Highlight, ButtonBorderStyle.Solid);
		}

		/// <summary>
		/// Status text: name, channel, source address and rate of both channels.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0} [{1}] Mix1: 0x{2:X4} x {3}, Mix2: 0x{4:X4} x {5}", infoText, mixingChannel,
				mixingData[0] | (mixingData[1] << 8), (sbyte)mixingData[2],
				mixingData[3] | (mixingData[4] << 8), (sbyte)mixingData[5]);
		}
	}
}
