using System;
using BravaTia.AthongsoPgrid;

namespace BravaTia.C_TabThietke
{
    /// <summary>
    /// Leaf-layout picker: the door-leaf sets of the catalogue (DataTables.Table13,
    /// N_danhsachbocua), the one numbered SelectedDoorId preselected; OK gives a LeafLayout for the
    /// chosen set.
    /// </summary>
    public class DoorSetPickerForm : CatalogueDialog
    {
        public int SelectedDoorId;
        public LeafLayout DoorParams;
        public bool IsConfirmed { get { return accepted; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = "Chọn kiểu cánh cửa";
            ShowRows(DataTables.Table13, "", "madsbocua ASC", "madsbocua", "mieuta");
            SetHeaders("Mã ds bộ cửa", "Miêu tả");
            SelectRow("madsbocua", SelectedDoorId);
        }

        protected override bool Accept()
        {
            if (CurrentRow == null) return false;
            SelectedDoorId = Convert.ToInt32(CurrentRow["madsbocua"]);
            DoorParams = new LeafLayout();
            DoorParams.leafCount = SelectedDoorId;
            return true;
        }
    }
}
