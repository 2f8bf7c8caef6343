/*
 * Opens ProfilePanoPickerForm modally and, when the user confirms, returns its SelectedProfileKey
 * in place of the current value. Otherwise that value comes back unchanged, and the dialog is
 * never told what it was.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using BravaTia.C_TabThietke;

namespace BravaTia.AthongsoPgrid
{
	public class ProfileNameEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,
			object value)
		{
			using (ProfilePanoPickerForm form = new ProfilePanoPickerForm())
			{
				form.ShowDialog();
				if (form.IsConfirmed == true)
				{
					value = form.SelectedProfileKey;
				}
			}

			return value;
		}
	}
}
