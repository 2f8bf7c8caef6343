/*
 * Works like MullionProfileEditor but with SqlListDialog: the current text seeds a profile lookup,
 * the dialog opens preloaded with the result, and its QueryValue replaces the value only on
 * confirmation.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using BravaTia.AthongsoPgrid;
using BravaTia.C_TabThietke;
using BravaTia.Sql_Bll;

namespace BravaTia.AthongsoPgrid
{
	public class SqlListEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider,
			object value)
		{
			// value must be a string or null for this cast.
			string input = (string)value;
            using (SqlListDialog form = new SqlListDialog())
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
