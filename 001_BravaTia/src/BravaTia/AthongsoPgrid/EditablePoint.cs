/*
 * A CoordinatePoint with X and Y both editable in the grid; ToString shows X 10.5, Y 20 as "{10.5,
 * 20}".
 */
using System.ComponentModel;

namespace BravaTia.AthongsoPgrid
{
	public class EditablePoint : CoordinatePoint
	{
		[Browsable(false)]
		public override string Label { get; set; }

		[ReadOnly(false)]
		public override float X { get; set; }

		[ReadOnly(false)]
		public override float Y { get; set; }

		public override string ToString()
		{
			return "{" + X.ToString() + ", " + Y.ToString() + "}"; ;
		}
	}
}
