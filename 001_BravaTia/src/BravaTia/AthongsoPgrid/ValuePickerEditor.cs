/*
 * Provides two modal editors that open a dialog from the property grid and return a new value only
 * when the user confirms. If the dialog is cancelled, the original value is returned unchanged.
 * ValuePickerEditor takes the picked profile as it is. LookupDialogEditor first seeds its dialog
 * with a lookup based on the current name, then wraps the confirmed text in a new ProfileName.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace BravaTia.AthongsoPgrid
{
    public class ValuePickerEditor : UITypeEditor
    {

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        { return UITypeEditorEditStyle.Modal; }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // The using block disposes the form once the modal dialog closes.
            using (var imgui = new BravaTia.C_TabThietke.ProfilePickerForm())
            {
                imgui.ShowDialog();
                if (imgui.IsConfirmed) { value = imgui.SelectedProfile; }
            }
            return value;
        }

    }


    public class LookupDialogEditor : UITypeEditor
    {

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        { return UITypeEditorEditStyle.Modal; }
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            using (var imgui = new BravaTia.C_TabThietke.LookupDialog())
            {
                // Requires the edited value to be a ProfileName, because the direct cast throws
                // for any other type.
                string company = ((ProfileName)value).Name;
                imgui.Value = BravaTia.Sql_Bll.SqlLookup.GetProfileByCompany(company);

                imgui.ShowDialog();
                if (imgui.IsConfirmed) { value = new ProfileName(imgui.Value); }
            }
            return value;
        }

    }




}
