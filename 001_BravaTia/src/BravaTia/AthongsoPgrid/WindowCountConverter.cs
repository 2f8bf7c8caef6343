/*
 * Supplies the drop-down for ChonSlOcua_ by reading lst_SoluongOc from the WindowCountSettings
 * being edited. For any other instance it falls back to the base, which offers no list.
 */
using System.ComponentModel;

namespace BravaTia.AthongsoPgrid
{
	public class WindowCountConverter : TypeConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			WindowCountSettings settings = context.Instance as WindowCountSettings;
			if (settings != null)
			{
				return new StandardValuesCollection(settings.lst_SoluongOc);
			}
			return base.GetStandardValues(context);
		}
	}
}
