/*
 * Moves a selected drawing symbol to a new point and stretches the dimension segments attached to
 * it, and picks the connecting edge of a door part for a given side. SplitSegmentAtPoint walks the
 * assembly from Leaves to Frames to Joints and stops at the first handle whose RightSketch holds a
 * symbol at the same Origin as the static SelectedSegment. It swaps that symbol for a moved copy
 * and rebuilds the sketch's segment list. It then points SelectedSegment at the copy, so later
 * calls find it at its new position. GetConnectorSegment is separate and reads no shared state: it
 * maps a style number and side to two of the part's numbered points.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BravaTia;
using SmallMsg;
namespace BravaTia.SulyBanve
{
    #region Vẽ hệ mở.
    public class ShapeEditor
    {
        /// <summary>
        /// Shared selection used by SplitSegmentAtPoint. It must be non-null before that method
        /// runs, because its Origin, MainPath and SecondPath are read. After a successful move it
        /// is replaced by the moved symbol.
        /// </summary>
        public static BravaTia.ThanhphanBanve.DoorSymbol SelectedSegment;


        /// <summary>
        /// Only the first match is handled. The method returns as soon as one symbol has been
        /// moved, so the rest of the assembly is not searched. If nothing matches, nothing changes
        /// and ModelState is left alone.
        /// </summary>
        public static void SplitSegmentAtPoint(PointF pt, BravaTia.ThanhphanHecua.DoorAssembly ppHk)
        {
            foreach (BravaTia.ThanhphanHecua.DoorAssembly3 cp in ppHk.Leaves)
            {
                foreach (BravaTia.ThanhphanHecua.DoorPanel5 ck in cp.Frames)
                {
                    foreach (BravaTia.ThanhphanHecua.DoorElement ch in ck.Joints)
                    {
                        if (ch.Handle != null)
                        {
                            BravaTia.ThanhphanHecua.DoorDrawing drawing = ch.Handle;

                            // The Joints of a sketch are searched only when that sketch has at
                            // least one segment. A sketch with symbols but no segments is skipped.
                            if (drawing.RightSketch.Segments.Count > 0)
                            {
                                foreach (BravaTia.ThanhphanBanve.DoorSymbol symbol in drawing.RightSketch.Joints)
                                {
                                    // Symbols are matched by exact PointF equality of their
                                    // Origin, not by reference. Any symbol that shares the
                                    // selected Origin counts as the selected one.
                                    if (symbol.Origin == SelectedSegment.Origin)
                                    {
                                        // The replacement keeps Side, PartCode and Scale but sits
                                        // at pt and is marked Highlighted. Returning right after
                                        // the Remove and Add means the enumeration of Joints never
                                        // resumes on the changed collection.
                                        BravaTia.ThanhphanBanve.DoorSymbol movedSymbol = new BravaTia.ThanhphanBanve.DoorSymbol(pt, symbol.Side, symbol.PartCode, symbol.Scale);
                                        movedSymbol.Highlighted = true;
                                        drawing.RightSketch.Joints.Remove(symbol);
                                        drawing.RightSketch.Joints.Add(movedSymbol);

                                        List<ThanhphanBanve.ArcSegment> segments = new List<ThanhphanBanve.ArcSegment>();
                                        foreach (ThanhphanBanve.ArcSegment ds in drawing.RightSketch.Segments)
                                        {
                                            // Vertical dimensions keep both ends on the same X.
                                            // PointA is tested first, so when both ends fall
                                            // inside the selected symbol's paths, only PointA
                                            // moves. For example, with A=(10,0), B=(10,50) and
                                            // pt=(20,5), a hit on A gives (20,5) to (20,50).
                                            if (ds.Kind == Dimension.eKichthuocDung)
                                            {
                                                if (SelectedSegment.MainPath.IsVisible(ds.PointA) || SelectedSegment.SecondPath.IsVisible(ds.PointA) || SelectedSegment.Origin == ds.PointA)
                                                {
                                                    ThanhphanBanve.ArcSegment movedStart = new ThanhphanBanve.ArcSegment(pt, new PointF(pt.X, ds.PointB.Y), ds.Radius, ds.Kind, ds.Style, ds.Accessory, ds.Weight, ds.Layer, 1);
                                                    segments.Add(movedStart);
                                                    // Each continue stops the unchanged ds from also
                                                    // being added at the bottom of the loop.
                                                    continue;
                                                }
                                                else if (SelectedSegment.MainPath.IsVisible(ds.PointB) || SelectedSegment.SecondPath.IsVisible(ds.PointB))
                                                {
                                                    ThanhphanBanve.ArcSegment movedEnd = new ThanhphanBanve.ArcSegment(new PointF(pt.X, ds.PointA.Y), pt, ds.Radius, ds.Kind, ds.Style, ds.Accessory, ds.Weight, ds.Layer, 1);
                                                    segments.Add(movedEnd);
                                                    continue;
                                                }
                                            }

                                            // Horizontal dimensions keep both ends on pt.Y. Here
                                            // PointB is tested before PointA, and, unlike the
                                            // vertical case, a match on Origin alone does not
                                            // count.
                                            if (ds.Kind == Dimension.eKichthuocNgang)
                                            {
                                                if (SelectedSegment.MainPath.IsVisible(ds.PointB) || SelectedSegment.SecondPath.IsVisible(ds.PointB))
                                                {
                                                    ThanhphanBanve.ArcSegment movedEnd = new ThanhphanBanve.ArcSegment(new PointF(ds.PointA.X, pt.Y), pt, ds.Radius, ds.Kind, ds.Style, ds.Accessory, ds.Weight, ds.Layer, 1);
                                                    segments.Add(movedEnd);
                                                    continue;
                                                }
                                                else if (SelectedSegment.MainPath.IsVisible(ds.PointA) || SelectedSegment.SecondPath.IsVisible(ds.PointA))
                                                {
                                                    ThanhphanBanve.ArcSegment movedStart = new ThanhphanBanve.ArcSegment(pt, new PointF(ds.PointB.X, pt.Y), ds.Radius, ds.Kind, ds.Style, ds.Accessory, ds.Weight, ds.Layer, 1);
                                                    segments.Add(movedStart);
                                                    continue;
                                                }
                                            }


                                            // Segments of any other kind, and those not touching
                                            // the selected symbol, are kept as they are.
                                            segments.Add(ds);
                                        }

                                        // The whole list is replaced rather than edited in place,
                                        // so this is safe to do after the foreach over Segments
                                        // has finished.
                                        drawing.RightSketch.Segments = segments;


                                        SelectedSegment = movedSymbol;
                                        BravaTia.ModelState.CurrentType = PartCode.Option36;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Returns null when pCc is null, or when the side is left or right and the style is not in
        /// that side's lists. The style lists are disjoint, so at most one branch per side assigns.
        /// </summary>
        public static BravaTia.DuongHinhhoc.LineSegment GetConnectorSegment(BravaTia.ThanhphanHecua.DoorAssembly2 pCc, Anchor side)
        {
            BravaTia.DuongHinhhoc.LineSegment segment = null;
            if (pCc != null)
            {
                int style = pCc.Style;

                if (side == Anchor.eBentrai)
                {
                    // For example, style 1 on the left gives Point1 to Point4, and on the right
                    // Point2 to Point3.
                    if (style == 1 || style == 2 || style == 7 || style == 13 || style == 17 || style == 21 || style == 23 || style == 50 || style == 70 || style == 72)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point1, pCc.Point4);

                    if (style == 3 || style == 4 || style == 6 || style == 18 || style == 27 || style == 53 || style == 63 || style == 64 || style == 66 || style == 69 || style == 74)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point5, pCc.Point4);

                    if (style == 5 || style == 9 || style == 33 || style == 68)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point7, pCc.Point4);

                    if (style == 10 || style == 12 || style == 24 || style == 34)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point1, pCc.Point12);

                    if (style == 11 || style == 15 || style == 31)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point1, pCc.Point10);

                    if (style == 20 || style == 28 || style == 30 || style == 32)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point5, pCc.Point12);

                    if (style == 29)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point7, pCc.Point10);

                    if (style == 51)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point6, pCc.Point7);

                    if (style == 52)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point9, pCc.Point4);
                }

                if (side == Anchor.eBenphai)
                {
                    if (style == 1 || style == 3 || style == 6 || style == 12 || style == 16 || style == 20 || style == 22 || style == 51 || style == 69 || style == 71)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point2, pCc.Point3);

                    if (style == 2 || style == 5 || style == 7 || style == 18 || style == 26 || style == 52 || style == 63 || style == 64 || style == 66 || style == 70 || style == 73)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point8, pCc.Point3);

                    if (style == 4 || style == 8 || style == 32 || style == 67)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point6, pCc.Point3);

                    if (style == 10 || style == 14 || style == 30)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point2, pCc.Point11);

                    if (style == 11 || style == 13 || style == 24 || style == 35)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point2, pCc.Point9);

                    if (style == 21 || style == 29 || style == 31 || style == 33)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point8, pCc.Point9);

                    if (style == 28)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point6, pCc.Point11);

                    if (style == 50)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point7, pCc.Point9);

                    if (style == 53)
                        segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point7, pCc.Point3);
                }

                // The two middle sides ignore the style: one always gives Point1 to Point2, the
                // other Point3 to Point4.
                if (side == Anchor.eGiuatren)
                    segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point1, pCc.Point2);

                if (side == Anchor.eGiuaduoi)
                    segment = new BravaTia.DuongHinhhoc.LineSegment(pCc.Point3, pCc.Point4);
            }
            return segment;
        }
    }
    #endregion

}
