/*
 * Holds one cutting layout: the sheets used and left over, the panel lines, the placed pieces, and
 * how much of one sheet's area those pieces cover.
 */
using System.Collections.Generic;
using BravaTia.eTamkinhvaKhokinh;

namespace BravaTia.fSulyCatkinh
{
    public class CutPlan
    {
        public List<Panel2> Sheets;
        public List<Panel2> RemainingSheets;
        public List<DottedLine> Panels;
        public List<Component> Pieces;
        public float Utilization;

        public CutPlan()
        {
        }

        public CutPlan(List<Panel2> sheets, List<Panel2> remainingSheets,
            List<DottedLine> panels, List<Component> pieces, Panel2 sheet)
        {
            Sheets = sheets;
            RemainingSheets = remainingSheets;
            Panels = panels;
            Pieces = pieces;
            float usedArea = 0f;
            foreach (Component o in pieces)
            {
                usedArea += o.Area;
            }

            // Utilization is the total piece area divided by the given sheet's area, so pieces of
            // area 2 and 3 on a sheet of area 10 give 0.5.
            Utilization = usedArea / sheet.Area;
        }
    }
}
