using System;

namespace BravaTia.C_TabThietke
{
    /// <summary>
    /// Frame-glass plus/minus ("Cộng trừ kính"): four edge offsets in PaneOffsetter.congkinh's
    /// order (top, right, bottom, left). Result has the form "top:right:bottom:left:1" that
    /// DoorDesignUpdater.ReplaceWithCircle parses (mode 1 applies the offsets).
    /// </summary>
    public class ResultDialog : GlassOffsetDialog
    {
        public string Result { get { return offsetText; } }
        public bool IsConfirmed { get { return accepted; } }
    }

    /// <summary>
    /// Door-glass plus/minus: the same four offsets, for SelectionEditor.ApplyGeometryToSelection.
    /// </summary>
    public class PrimaryPickerDialog : GlassOffsetDialog
    {
        public string strValue { get { return offsetText; } }
        public bool isClickOk { get { return accepted; } }
    }

    public class GlassOffsetDialog : CatalogueDialog
    {
        protected string offsetText;
        private System.Windows.Forms.NumericUpDown[] offsets;

        public GlassOffsetDialog()
        {
            Text = "Cộng trừ kính";
            offsets = new[] { AddField("Trên", 0, -500, 500, 1), AddField("Phải", 0, -500, 500, 1),
                AddField("Dưới", 0, -500, 500, 1), AddField("Trái", 0, -500, 500, 1) };
            HideRows();
        }

        protected override bool Accept()
        {
            offsetText = "";
            foreach (var field in offsets) offsetText += field.Value.ToString() + ":";
            offsetText += "1";
            return true;
        }
    }
}
