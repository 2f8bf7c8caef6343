/*
 * Opens SqlLookupDialog preloaded with the profile lookup result for the current text, and returns
 * the dialog's QueryValue only when the user confirms. Otherwise the original text comes back, not
 * the lookup result.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using BravaTia.AthongsoPgrid;
using BravaTia.C_TabThietke;

namespace BravaTia.AthongsoPgrid
{
	public class MullionProfileEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,
			object value)
		{
			// Any non-string value fails this cast; null passes it.
			string input = (string)value;

			using (SqlLookupDialog form = new SqlLookupDialog())
			{
				form.QueryValue = BravaTia.Sql_Bll.SqlLookup.GetProfileByCompany(input);
				form.ShowDialog();
				if (form.IsConfirmed == true)
				{
					value = form.QueryValue;
				}
			}

			return value;
		}
	}
}
