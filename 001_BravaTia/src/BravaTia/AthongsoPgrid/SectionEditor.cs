/*
 * Opens SectionDialog modally and returns its SelectedSection when the user confirms, or the
 * incoming value otherwise. The dialog starts without knowing the current value.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using BravaTia.C_TabThietke;

namespace BravaTia.AthongsoPgrid
{
	public class SectionEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,
			object value)
		{
			using (SectionDialog form = new SectionDialog())
			{
				form.ShowDialog();
				if (form.IsConfirmed == true)
				{
					value = form.SelectedSection;
				}
			}

			return value;
		}
	}
}
