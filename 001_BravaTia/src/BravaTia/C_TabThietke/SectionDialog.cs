using System;

namespace BravaTia.C_TabThietke
{
    /// <summary>
    /// Glass picker: the glass list of the catalogue (DataTables.Table31, N_danhsachkinh); OK
    /// gives the chosen madskinh as text.
    /// </summary>
    public class SectionDialog : CatalogueDialog
    {
        public string SelectedSection;
        public bool IsConfirmed { get { return accepted; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = "Chọn loại kính";
            ShowRows(DataTables.Table31, "", "madskinh ASC", "madskinh", "kihieu", "tenkinh", "chieudaykinh", "maukinh");
            SetHeaders("Mã ds kính", "Kí hiệu", "Tên kính", "Chiều dày", "Màu kính");
        }

        protected override bool Accept()
        {
            if (CurrentRow == null) return false;
            SelectedSection = CurrentRow["madskinh"].ToString();
            return true;
        }
    }
}
