/*
 * Holds a frame split line's Y position and gap for the grid. Both keep full precision and read
 * back rounded to one decimal, so a stored gap of 3.27 reads as 3.3.
 */
using System;
using System.ComponentModel;

namespace BravaTia.AthongsoPgrid
{
	public class SplitLine
	{
		private float _y;
		[Category("Thông số đường tách khung")]
		[Description("Tọa độ Y đường tách khung")]
		[DisplayName("  Y")]
		public float Y
		{
			get { return (float) Math.Round((float)_y, 1); }
			set { _y = value; }
		}

		private float gap;
		[Category("Thông số đường tách khung")]
		[Description("Khẻ hở tách khung")]
		[DisplayName("  Khe hở tách khung")]
		public float Gap
		{
			get { return (float) Math.Round(gap, 1); }
			set { gap = value; }
		}
	}
}
