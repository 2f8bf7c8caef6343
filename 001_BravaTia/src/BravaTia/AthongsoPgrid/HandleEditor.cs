/*
 * Opens FrameStyleSelectForm modally, filtered to SwingMode.Option0, and returns its
 * SelectedFrameId when the user confirms. Closing without confirming returns the incoming value
 * unchanged; AltHandleEditor differs only in using Option1.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using BravaTia.C_TabThietke;

namespace BravaTia.AthongsoPgrid
{
	public class HandleEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,
			object value)
		{
			using (FrameStyleSelectForm form = new FrameStyleSelectForm())
			{
				form.KindFilter = SwingMode.Option0;
				form.ShowDialog();
				if (form.IsConfirmed == true)
				{
					value = form.SelectedFrameId;
				}
			}

			return value;
		}
	}
}
