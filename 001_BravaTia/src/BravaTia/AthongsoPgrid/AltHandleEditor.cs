/*
 * Opens FrameStyleSelectForm as a modal dialog from a property grid, filtered to
 * SwingMode.Option1, and returns the chosen frame id. If the user closes it without confirming,
 * the incoming value comes back unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using BravaTia.C_TabThietke;

namespace BravaTia.AthongsoPgrid
{
	public class AltHandleEditor : UITypeEditor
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
				form.KindFilter = SwingMode.Option1;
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
