/*
 * Turns a frame and its door leaves into ordered panel objects. Leaves flagged to extend split the
 * frame's quad outline, the pieces are sorted by X, and each piece is matched by position to a
 * template panel for its label and widths. A second pass rebuilds each panel on the frame's
 * corners and snaps the outer points of the first and last panels to the frame's edges.
 */
using BravaTia.SulyToado;
using BravaTia.ThanhphanHecua;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace BravaTia.Sulythietke.getObji
{
    public class PanelLayout
    {
        public static List<DoorPanel2> BuildPanels(List<DoorLeaf> leaves, List<DoorPanel2> templates, DoorPanel5 frame)
        {
            List<DoorPanel2> splitPanels = new List<DoorPanel2>();
            List<DoorLeaf> extendedLeaves = new List<DoorLeaf>();
            // Only leaves with ExtendFirst set take part in splitting; the others are ignored.
            foreach (DoorLeaf leaf in leaves)
                if (leaf.ExtendFirst)
                    extendedLeaves.Add(leaf);
            // Sorting by pivot X feeds the splitter leaves in ascending X order.
            extendedLeaves = extendedLeaves.OrderBy(o => o.PivotPoint2.X).ToList();
            QuadOutline outline = ShapeOutlineBuilder.BuildOutline(frame);
            PointF corner1 = outline.Corner1;
            PointF corner2 = outline.Corner2;
            PointF corner3 = outline.Corner3;
            PointF corner4 = outline.Corner4;
            // Each call appends into splitPanels, so the list grows across iterations; with no
            // qualifying leaves it stays empty and an empty list is returned.
            foreach (DoorLeaf o in extendedLeaves)
                SegmentSplitter.SplitSegmentsAtPoint(corner1,
                    corner2,
                    corner3,
                    corner4,
                    frame.Shape,
                    frame.Width3,
                    frame.InnerWidth3,
                    frame.Thickness2,
                    frame.StyleKey3,
                    o, splitPanels);
            splitPanels = splitPanels.OrderBy(o => o.OuterFirst.X).ToList();

            List<DoorPanel2> panels = new List<DoorPanel2>();
            // Panels are paired with templates by index after the OuterFirst.X sort, so templates
            // must be in the same left-to-right order and hold at least as many entries as
            // splitPanels, or templates[i] throws.
            for (int i = 0; i < splitPanels.Count; i++)
            {
                DoorPanel2 k = splitPanels[i];
                float outerWidth = templates[i].OuterWidth;
                float innerWidth = templates[i].InnerWidth;
                float extraWidth = templates[i].ExtraWidth;
                string label = templates[i].Label;
                DoorPanel2 o = new DoorPanel2(k.HingeTop, k.LatchTop, k.LatchBottom, k.HingeBottom, k.OuterFourth, k.OuterThird, k.Shape, label, outerWidth, innerWidth, extraWidth, k.EdgePosition);
                panels.Add(o);
            }
            return panels;
        }
        public static List<DoorPanel2> AdjustEndpoints(List<DoorPanel2> panels, DoorPanel5 frame)
        {
            List<DoorPanel2> result = new List<DoorPanel2>();
            QuadOutline outline = ShapeOutlineBuilder.BuildOutline(frame);
            PointF corner1 = outline.Corner1;
            PointF corner2 = outline.Corner2;
            PointF corner3 = outline.Corner3;
            PointF corner4 = outline.Corner4;
            for (int i = 0; i < panels.Count; i++)
            {
                DoorPanel2 k = panels[i];
                PointF outerThird = k.OuterThird;
                PointF outerFourth = k.OuterFourth;
                // With a single panel both edits apply, so it spans from corner4 to corner3.
                if (i == 0) outerFourth = corner4;
                if (i == panels.Count - 1) outerThird = corner3;

                DoorPanel2 adjusted = new DoorPanel2(corner1,
                    corner2, corner3,
                    corner4,
                    outerFourth,
                    outerThird,
                    frame.Shape, k.Label,
                    k.OuterWidth, k.InnerWidth, k.ExtraWidth, k.EdgePosition);
                result.Add(adjusted);
            }
                
            return result;
        }
        public static List<DoorPanel2> ReapplyEndpoints(List<DoorPanel2> panels, DoorPanel5 frame)
        {
            return AdjustEndpoints(panels, frame);
        }
    }
}
