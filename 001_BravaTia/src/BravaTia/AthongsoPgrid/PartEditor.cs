/*
 * Opens PartSelectionDialog modally and returns its SelectedPart when the user confirms; any other
 * close returns the value it was given. The current value is not passed to the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using BravaTia.C_TabThietke;

namespace BravaTia.AthongsoPgrid
{
	public class PartEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,
			object value)
		{
			using (PartSelectionDialog form = new PartSelectionDialog())
			{
				form.ShowDialog();
				if (form.IsConfirmed == true)
				{
					value = form.SelectedPart;
				}
			}

			return value;
		}
	}
}
