using System;

namespace BravaTia.C_TabThietke
{
    /// <summary>
    /// Frame-type picker: the frame pictures of the catalogue (DataTables.Table09, N_khungbaoanh)
    /// whose loaikb equals KindFilter (Option0 frame, Option1 inner frame in a glass).
    /// </summary>
    public class FrameStyleSelectForm : CatalogueDialog
    {
        public SwingMode KindFilter;
        public int SelectedFrameId;
        public bool IsConfirmed { get { return accepted; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = "Chọn kiểu khung bao";
            ShowRows(DataTables.Table09, "loaikb=" + (int)KindFilter, "madskhungbao ASC", "madskhungbao", "tenGroupItem", "textButtonItem");
            SetHeaders("Mã ds khung bao", "Nhóm", "Kiểu khung bao");
            SelectRow("madskhungbao", SelectedFrameId);
        }

        protected override bool Accept()
        {
            if (CurrentRow == null) return false;
            SelectedFrameId = Convert.ToInt32(CurrentRow["madskhungbao"]);
            return true;
        }
    }
}
