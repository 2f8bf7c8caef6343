using System;
using System.Windows.Forms;

namespace BravaTia.C_TabThietke
{
    /// <summary>
    /// Glass division ("Chia kính"): the four insets, the gap between pieces and the number of
    /// pieces. SelectedValues has the form "w:w1:h:h1:gap:count" that DoorEditor.SplitSelectedPiece
    /// parses.
    /// </summary>
    public class GlassGapForm : CatalogueDialog
    {
        public string SelectedValues;
        public bool Confirmed { get { return accepted; } }
        private NumericUpDown[] values;

        public GlassGapForm()
        {
            Text = "Chia kính";
            values = new[] { AddField("w", 0, -500, 500, 1), AddField("w1", 0, -500, 500, 1),
                AddField("h", 0, -500, 500, 1), AddField("h1", 0, -500, 500, 1),
                AddField("Khe hở", 0, 0, 500, 1), AddField("Số tấm", 2, 1, 50, 0) };
            HideRows();
        }

        protected override bool Accept()
        {
            SelectedValues = values[0].Value + ":" + values[1].Value + ":" + values[2].Value + ":" + values[3].Value
                + ":" + values[4].Value + ":" + values[5].Value.ToString("0");
            return true;
        }
    }
}
