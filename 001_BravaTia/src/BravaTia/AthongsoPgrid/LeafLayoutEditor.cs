/*
 * Opens DoorSetPickerForm modally with the current leafCount preselected, and on confirm replaces
 * the value with the form's DoorParams. Without confirmation, the incoming value comes back
 * unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using BravaTia.AthongsoPgrid;
using BravaTia.C_TabThietke;

namespace BravaTia.AthongsoPgrid
{
	public class LeafLayoutEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,
			object value)
		{
			using (DoorSetPickerForm form = new DoorSetPickerForm())
			{
				// The current leaf count preselects the door in the picker; a null value
				// preselects nothing.
				if (value != null)
				{
					// Casts without checking, so any non-null value must be a LeafLayout.
					int count = ((LeafLayout) value).leafCount;
					form.SelectedDoorId = count;
				}
				form.ShowDialog();
				if (form.IsConfirmed == true)
				{
					value = form.DoorParams;
				}
			}

			return value;
		}
	}
}
