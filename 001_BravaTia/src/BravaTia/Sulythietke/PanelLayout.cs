/*
 * Adds, moves and deletes horizontal mullions inside door leaves, choosing a leaf by testing a
 * point against its sash outline. AddMullion and ReplaceSelected make the new mullion the selected
 * one in ModelState.ActiveSelection, which is what CommandDispatcher passes to RemoveElement.
 */
using System.Drawing;
using System.Linq;

namespace BravaTia.Sulythietke
{
    public class PanelLayout
    {
        public static void AddMullion(PointF point, ThanhphanHecua.DoorAssembly assembly)
        {
            // The profile defaults to 52 and "NepOpMD52". The checks below are independent ifs on
            // the tag of the first leaf's first frame, so a later match overrides an earlier one:
            // a tag containing both "MDK65XF" and "MDK55" ends at 50. An assembly with no leaves
            // or no frames makes the indexing throw.
            float chieudayDung = 52;
            string tendungdung = "NepOpMD52";
            var modelVersion = assembly.Leaves[0].Frames[0].Tag;
            if (modelVersion.Contains("MDK65XF"))
            {
                chieudayDung = 65;
                tendungdung = "NepOpMD65XF";
            }
            if (modelVersion.Contains("MDK65DU"))
            {
                chieudayDung = 65;
                tendungdung = "NepOpMD65DU";
            }
            if (modelVersion.Contains("MDK55"))
            {
                chieudayDung = 50;
                tendungdung = "NepOpMD55";
            }
            // A point outside the assembly bounds adds nothing and shows the trim-position warning
            // instead.
            if (assembly.Geometry.Bounds.Contains(point))
            {
                foreach (var leaf in assembly.Leaves)
                {
                    ThanhphanHecua.SashPanel daynep = leaf.Sash;
                    if (daynep.OutlinePath.IsVisible(point))
                    {
                        // All four points share the clicked Y and take their X from the sash's
                        // corner and vertex points, so the mullion runs horizontally across the
                        // leaf. Only the first leaf containing the point gets one.
                        PointF start = new PointF(daynep.TopLeft.X, point.Y);
                        PointF end = new PointF(daynep.TopRight.X, point.Y);
                        PointF p1 = new PointF(daynep.Vertex1.X, point.Y);
                        PointF p2 = new PointF(daynep.Vertex2.X, point.Y);
                        ThanhphanHecua.Mullion mullion = new ThanhphanHecua.Mullion(daynep, start, end,
                p1, p2,
            chieudayDung, tendungdung);
                        mullion.IsSelected = true;
                        leaf.Mullions.Add(mullion);
                        ModelState.ActiveSelection = mullion;
                        break;
                    }
                }
            }
            else
            {
                DrawingWarnings.WarnTrimPosition();
            }
        }
        public static void ReplaceSelected(PointF point, ThanhphanHecua.DoorAssembly assembly)
        {
            foreach (var leaf in assembly.Leaves)
            {
                if (leaf.Sash.OutlinePath.IsVisible(point))
                {
                    foreach (var mullion in leaf.Mullions)
                    {
                        if (mullion == ModelState.ActiveSelection)
                        {
                            // Keeps each point's X, moves it to the new Y, and copies the partner,
                            // thickness and code. Only leaves whose sash contains the new point
                            // are searched.
                            PointF start = new PointF(mullion.Start.X, point.Y);
                            PointF end = new PointF(mullion.End.X, point.Y);
                            PointF p1 = new PointF(mullion.MidPointA.X, point.Y);
                            PointF p2 = new PointF(mullion.MidPointB.X, point.Y);
                            ThanhphanHecua.Mullion movedMullion
                           = new ThanhphanHecua.Mullion(mullion.Partner, start, end,
                p1, p2, mullion.Thickness, mullion.Code);
                            movedMullion.IsSelected = true;
                            // The old object is replaced rather than changed, so the moved mullion
                            // ends up last in the list.
                            leaf.Mullions.Remove(mullion);
                            leaf.Mullions.Add(movedMullion);
                            ModelState.ActiveSelection = movedMullion;
                            // Breaking straight after Remove and Add stops enumerating the list
                            // that was just changed.
                            break;
                        }
                    }
                }
            }
        }
        public static void RemoveElement(ThanhphanHecua.DoorAssembly assembly, ThanhphanHecua.Mullion element)
        {
            foreach (var leaf in assembly.Leaves)
            {
                foreach (var mullion in leaf.Mullions)
                {
                    if (mullion == element)
                    {
                        leaf.Mullions.Remove(mullion);
                        ModelState.CurrentType = PartCode.Option0;
                        // Only the first match in each leaf is removed, and the break leaves the
                        // changed list before enumeration resumes. The outer loop still goes on
                        // through the remaining leaves.
                        break;
                    }
                }
            }
        }
    }
}
