/*
 * Lists profiles sorted by code, preselects profileCode and writes the chosen code back into it on
 * OK.
 */
using System;

namespace BravaTia.C_TabThietke
{
    /// <summary>
    /// Profile picker over the loaded profile catalogue (DataTables.Table15, N_profile): the code
    /// passed in is preselected, and OK gives back the chosen row's maProfile.
    /// </summary>
    public class ProfileListDialog : CatalogueDialog
    {
        /// <summary>
        /// Shared by every subclass: their setters write the code to preselect, and Accept
        /// overwrites it with the chosen one.
        /// </summary>
        protected string profileCode = "";

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = "Chọn Profile";
            ShowRows(DataTables.Table15, "", "maProfile ASC", "maProfile", "macongty", "tenProfile", "tenkieu", "mahe");
            SetHeaders("Mã Profile", "Mã côngty", "Tên Profile", "Kiểu", "Mã hệ");
            SelectRow("maProfile", profileCode);
        }

        protected override bool Accept()
        {
            if (CurrentRow == null) return false;
            profileCode = (string)CurrentRow["maProfile"];
            return true;
        }
    }

    /// <summary>
    /// The subclasses below only rename access to profileCode and accepted; paired properties such
    /// as QueryValue and strMaprofile read and write the same field.
    /// </summary>
    public class SqlListDialog : ProfileListDialog
    {
        public bool IsConfirmed { get { return accepted; } }
        public bool isClickOk { get { return accepted; } }
        public string QueryValue { get { return profileCode; } set { profileCode = value; } }
        public string strMaprofile { get { return profileCode; } set { profileCode = value; } }
    }

    public class SqlLookupDialog : ProfileListDialog
    {
        public bool IsConfirmed { get { return accepted; } }
        public string QueryValue { get { return profileCode; } set { profileCode = value; } }
    }

    public class LookupDialog : ProfileListDialog
    {
        public bool IsConfirmed { get { return accepted; } }
        public bool isClickOk { get { return accepted; } }
        /// <summary>
        /// Value, like strMaprofile, reads and writes profileCode.
        /// </summary>
        public string Value { get { return profileCode; } set { profileCode = value; } }
        public string strMaprofile { get { return profileCode; } set { profileCode = value; } }
    }

    public class ProfilePickerForm : ProfileListDialog
    {
        public bool IsConfirmed { get { return accepted; } }
        /// <summary>
        /// Setting this before showing preselects that profile.
        /// </summary>
        public string SelectedProfile { get { return profileCode; } set { profileCode = value; } }
    }
}
