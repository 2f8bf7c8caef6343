/*
 * Shows a List<CoordinatePoint> in a property grid as one collapsed caption that expands into one
 * child row per point. Each row is named by the point's Label and backed by a
 * ValuePropertyDescriptor that holds that point; any other value falls back to the base expansion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using BravaTia.C_TabThietke;
using SD = System.Drawing;
using System.Windows.Forms;

namespace BravaTia.AthongsoPgrid
{
	public class CoordinateListConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Returns the same fixed caption for every value and destination type, so the collapsed
		/// row never lists the points themselves.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			return "Danh sach toa do";
		}
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			List<CoordinatePoint> points = value as List<CoordinatePoint>;
			if (points == null)
			{
				return base.GetProperties(context, value, attributes);
			}
			int index = 1;
			List<PropertyDescriptor> descriptors = new List<PropertyDescriptor>();
			foreach (CoordinatePoint point in points)
			{
				ValuePropertyDescriptor descriptor = new ValuePropertyDescriptor(point.Label, point);
				descriptors.Add(descriptor);
				index++;
			}
			return new PropertyDescriptorCollection(descriptors.ToArray());
		}
	}
}
