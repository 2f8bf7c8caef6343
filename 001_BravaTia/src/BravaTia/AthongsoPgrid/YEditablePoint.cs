/*
 * The mirror of XEditablePoint: Y is editable and X stays read-only; ToString shows X 3, Y 7 as
 * "{3, 7}".
 */
using System.ComponentModel;

namespace BravaTia.AthongsoPgrid
{
   public class YEditablePoint : CoordinatePoint
    {
		[Browsable(false)]
		public override string Label { get; set; }

		[ReadOnly(true)]
		public override float X { get; set; }

		[ReadOnly(false)]
		public override float Y { get; set; }

		public override string ToString()
		{
			return "{" + X.ToString() + ", " + Y.ToString() + "}";
		}
	}
}
