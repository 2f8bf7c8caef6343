/*
 * Lists door-leaf sets sorted by id, preselects one, and returns the chosen id on OK.
 */
using System;

namespace BravaTia.C_TabThietke
{
    /// <summary>
    /// Leaf-set picker: the door-leaf pictures of the catalogue (DataTables.Table14, N_Bocuaanh);
    /// OK gives the chosen madsbocua.
    /// </summary>
    public class DoorStyleSelectForm : CatalogueDialog
    {
        /// <summary>
        /// Set by the caller before showing to preselect a row; overwritten only by a successful
        /// OK.
        /// </summary>
        public int SelectedDoorId;
        public bool IsConfirmed { get { return accepted; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = "Chọn bộ cửa";
            ShowRows(DataTables.Table14, "", "madsbocua ASC", "madsbocua", "tenGroupItem", "textButtonItem");
            SetHeaders("Mã ds bộ cửa", "Nhóm", "Kiểu bộ cửa");
            SelectRow("madsbocua", SelectedDoorId);
        }

        protected override bool Accept()
        {
            // With no current row the dialog stays open.
            if (CurrentRow == null) return false;
            SelectedDoorId = Convert.ToInt32(CurrentRow["madsbocua"]);
            return true;
        }
    }
}
