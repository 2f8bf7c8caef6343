using System;
using System.Windows.Forms;

namespace BravaTia.C_TabThietke
{
    /// <summary>
    /// Decorative-bar picker ("Nan trang trí"): a bar from the catalogue (DataTables.Table34,
    /// N_Nantt) and the number of vertical and horizontal bars. SelectedPart has the form
    /// "profile:(verticalXhorizontal)" that FrameFactory.AddGridBars' callers parse, e.g.
    /// "ZS20:(3X2)".
    /// </summary>
    public class PartSelectionDialog : CatalogueDialog
    {
        public string SelectedPart;
        public bool IsConfirmed { get { return accepted; } }
        private NumericUpDown verticalCount;
        private NumericUpDown horizontalCount;

        public PartSelectionDialog()
        {
            verticalCount = AddField("Số nan đứng", 1, 0, 50, 0);
            horizontalCount = AddField("Số nan ngang", 1, 0, 50, 0);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = "Chọn nan trang trí";
            ShowRows(DataTables.Table34, "", "");
        }

        protected override bool Accept()
        {
            if (CurrentRow == null) return false;
            SelectedPart = CurrentRow["maProfile"] + ":(" + verticalCount.Value.ToString("0") + "X" + horizontalCount.Value.ToString("0") + ")";
            return true;
        }
    }
}
