/*
 * A labelled X/Y point that a property grid expands with read-only coordinates and a hidden label;
 * its empty ToString leaves the collapsed row blank.
 */
using System.ComponentModel;

namespace BravaTia.AthongsoPgrid
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class CoordinatePoint
	{
		[Browsable(false)]
		public virtual string Label { get; set; }

		[ReadOnly(true)]
		public virtual float X { get; set; }

		[ReadOnly(true)]
		public virtual float Y { get; set; }

		public override string ToString()
		{
			return "";
		}
	}
}
