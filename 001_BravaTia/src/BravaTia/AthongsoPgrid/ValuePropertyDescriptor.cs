/*
 * A grid row descriptor that holds one fixed object and returns it for any component;
 * CoordinateListConverter makes one per point. The row's type follows the held object's runtime
 * type, so a CoordinatePoint row expands through that class's converter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BravaTia.AthongsoPgrid
{
	public partial class ValuePropertyDescriptor : PropertyDescriptor
	{
		private object propertyValue;

		public ValuePropertyDescriptor(string name, object value) : base(name, null)
		{
			propertyValue = value;
		}

		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		public override object GetValue(object component)
		{
			return propertyValue;
		}

		public override Type PropertyType
		{
			get
			{
				if (propertyValue != null)
				{
					return propertyValue.GetType();
				}
				return typeof(object);
			}
		}

		/// <summary>
		/// Returning false keeps the row drawn in normal rather than bold text.
		/// </summary>
		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}

		public override Type ComponentType
		{
			get
			{
				return typeof(object);
			}
		}

		public override bool CanResetValue(object component)
		{
			return false;
		}

		public override void ResetValue(object component)
		{
			
		}

		public override void SetValue(object component, object value)
		{
			
		}
	}
}
