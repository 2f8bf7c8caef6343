/*
 * Edits the currently selected element of a door assembly, held in ModelState.PanelPart, by
 * walking the assembly's Leaves, their Frames, each frame's Joints and the four optional corner
 * ports of each joint's Handle drawing until it reaches the port whose Hardware list holds that
 * element. Once there, it passes the work to helpers elsewhere: glass parameters, frame type, grid
 * bars, pane offsets, spacer cuts or a swap for a highlighted copy. The two move methods run in
 * two passes. First they pick a bar beside the selection, compute a snap point from the size
 * change and call DoorEditor2.SelectAt with it. Then they search again and re-select the element
 * by matching corner positions. Shared state lives in ModelState (PanelPart, HandlePart, ArcPart,
 * OriginPoint as the not-found point, CurrentType and ActiveTrim), and every method except
 * RemoveItemFromSheet reads PanelPart, so that selection must be set before those calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using BravaTia;
using BravaTia.Sulythietke;
using BravaTia.ThongsoTable;

namespace BravaTia.Sulythietke
{
    /// <summary>
    /// Has no fields of its own; inside each method the corner ports are checked in the fixed order
    /// A, B, C, D, and that order decides which port wins when more than one would match.
    /// </summary>
    public class SelectionEditor
    {
        /// <summary>
        /// Looks up the glass spec for glassIndex and passes its Thickness and FrameCode, with the
        /// matching port's ProfileCode and Variant, to DoorGeometry.ApplyElementParameters. Only
        /// joints with a non-null Handle are searched. A port is scanned only if its Bounds
        /// contains PanelPart.Point1, and within it the element is matched by reference. The first
        /// match returns from the whole method, so at most one call is made; with no match nothing
        /// changes.
        /// </summary>
        public static void ApplySettingsToSelection(int glassIndex, ThanhphanHecua.DoorAssembly assembly)
        {
            // The lookup runs before the search, so it happens even when no port turns out to hold
            // the selection.
            ThongsoTable.GlassSpec dc = ThongsoTable.ProfileLookup.GetGlassSpec(glassIndex);
            float pwdK = dc.Thickness;
            int frameCode = dc.FrameCode;
            foreach (ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (ThanhphanHecua.DoorPanel5 frame in leaf.Frames)
                {
                    foreach (ThanhphanHecua.DoorElement element in frame.Joints)
                    {
                        if (element.Handle != null)
                        {
                            ThanhphanHecua.DoorDrawing drawing = element.Handle;
                            if (drawing.CornerA != null)
                            {
                                // The bounds test is a pre-filter: a port whose Bounds does not
                                // contain Point1 is skipped even if its Hardware holds the
                                // selected element, so such an element is never updated.
                                if (drawing.CornerA.Bounds.Contains(ModelState.PanelPart.Point1))
                                {
                                    ThanhphanHecua.DoorAssembly2 portA = drawing.CornerA;
                                    foreach (ThanhphanHecua.DoorElement item in portA.Hardware)
                                    {
                                        // Reference equality, not position, picks the element; a
                                        // different object with identical geometry would not
                                        // match.
                                        if (item == ModelState.PanelPart)
                                        {
                                            DoorGeometry.ApplyElementParameters(glassIndex, pwdK, frameCode, portA.ProfileCode, portA.Variant, item);
                                            return;
                                        }
                                    }
                                }
                            }
                            // CornerB is reached only when CornerA is null or yielded no match,
                            // since a match returns at once; the same holds for CornerC and
                            // CornerD.
                            if (drawing.CornerB != null)
                            {
                                if (drawing.CornerB.Bounds.Contains(ModelState.PanelPart.Point1))
                                {
                                    ThanhphanHecua.DoorAssembly2 portB = drawing.CornerB;
                                    foreach (ThanhphanHecua.DoorElement item in portB.Hardware)
                                    {
                                        if (item == ModelState.PanelPart)
                                        {
                                          DoorGeometry.ApplyElementParameters(glassIndex, pwdK, frameCode, portB.ProfileCode, portB.Variant, item);

                                            return;
                                        }
                                    }
                                }
                            }
                            if (drawing.CornerC != null)
                            {
                                if (drawing.CornerC.Bounds.Contains(ModelState.PanelPart.Point1))
                                {
                                    ThanhphanHecua.DoorAssembly2 portC = drawing.CornerC;
                                    foreach (ThanhphanHecua.DoorElement item in portC.Hardware)
                                    {
                                        if (item == ModelState.PanelPart)
                                        {
                                            DoorGeometry.ApplyElementParameters(glassIndex, pwdK, frameCode, portC.ProfileCode, portC.Variant, item);

                                            return;
                                        }
                                    }
                                }
                            }
                            if (drawing.CornerD != null)
                            {
                                if (drawing.CornerD.Bounds.Contains(ModelState.PanelPart.Point1))
                                {
                                    ThanhphanHecua.DoorAssembly2 portD = drawing.CornerD;
                                    foreach (ThanhphanHecua.DoorElement item in portD.Hardware)
                                    {
                                        if (item == ModelState.PanelPart)
                                        {
                                            DoorGeometry.ApplyElementParameters(glassIndex, pwdK, frameCode, portD.ProfileCode, portD.Variant, item);

                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Resizes the selection horizontally. offset is the requested width minus the current
        /// ContentWidth: newWidth 900 with ContentWidth 850 gives 50, and a smaller width gives a
        /// negative offset. The first pass finds the port containing the selection's Center and
        /// asks FindSnapPointAlongX for a point shifted by offset. If it finds none, a warning is
        /// shown and nothing else happens. Otherwise SelectAt is called with that point, a second
        /// pass re-selects the element on that port by corner matching, and ArcPart.UseAltBrush is
        /// cleared at the end.
        /// </summary>
        public static void MoveSelectionHorizontally(float newWidth, PartCode partCode, ThanhphanHecua.DoorAssembly assembly)
        {
            float offset = newWidth - ModelState.PanelPart.ContentWidth;

            // OriginPoint doubles as the not-found value: it stays in snapPoint unless
            // FindSnapPointAlongX returns something else, and the test after the search compares
            // against it.
            PointF snapPoint = ModelState.OriginPoint;
            bool anchoredAtEnd = false;
            // anchoredAtEnd is true when the X of PanelPart.CornerB is within Step1 of
            // HandlePart.Point2. When true, the bar near CornerA drives the snap and the element
            // is later matched on CornerB and CornerC. Otherwise the bar near CornerB drives the
            // snap and the match is on CornerA and CornerD.
            if (GeometryHelper.IsXNear(ModelState.PanelPart.CornerB, ModelState.HandlePart.Point2, StepValues.Step1))
            {
                anchoredAtEnd = true;
            }
            bool found = false;
            foreach (ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (ThanhphanHecua.DoorPanel5 frame in leaf.Frames)
                {
                    foreach (ThanhphanHecua.DoorElement element in frame.Joints)
                    {
                        // This pass keys on ElementState == MullionStyle.Option1 rather than on a
                        // non-null Handle. It uses MainPath.IsVisible on Center, a point-in-shape
                        // test, instead of a bounding-box test on Point1.
                        if (element.ElementState == MullionStyle.Option1)
                        {
                            ThanhphanHecua.DoorDrawing drawing = element.Handle;
                            if (drawing.CornerA != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerA;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    snapPoint = FindSnapPointAlongX(pccA, offset, anchoredAtEnd);
                                    found = true;
                                    // This break leaves only the Joints loop, and the found flag
                                    // checked after it carries the exit out through the Frames and
                                    // Leaves loops. It also skips the remaining corners, so the
                                    // first port in A, B, C, D order that contains Center is used
                                    // even if FindSnapPointAlongX returns OriginPoint for it.
                                    break;
                                }
                            }
                            if (drawing.CornerB != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerB;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    snapPoint = FindSnapPointAlongX(pccA, offset, anchoredAtEnd);
                                    found = true;
                                    break;
                                }
                            }
                            if (drawing.CornerC != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerC;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    snapPoint = FindSnapPointAlongX(pccA, offset, anchoredAtEnd);
                                    found = true;
                                    break;
                                }
                            }
                            if (drawing.CornerD != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerD;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    snapPoint = FindSnapPointAlongX(pccA, offset, anchoredAtEnd);
                                    found = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (found)
                    {
                        break;
                    }
                }
                if (found)
                {
                    break;
                }
            }
            // A snap point still equal to OriginPoint means no qualifying bar was found. The user
            // is warned and the method returns before SelectAt, so the selection and ArcPart are
            // left as they were.
            if (snapPoint != ModelState.OriginPoint)
            {
                DoorEditor2.SelectAt(snapPoint, assembly);
            }
            else
            {
                DrawingWarnings.WarnGlassNotResizable();
                return;
            }

            // The second pass repeats the same walk and Center test. It matches the element by
            // corner positions rather than by reference, so it still finds it on the port if the
            // Hardware list holds a different object after SelectAt.
            bool selected = false;
            foreach (ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (ThanhphanHecua.DoorPanel5 frame in leaf.Frames)
                {
                    foreach (ThanhphanHecua.DoorElement element in frame.Joints)
                    {
                        if (element.ElementState == MullionStyle.Option1)
                        {
                            ThanhphanHecua.DoorDrawing drawing = element.Handle;
                            if (drawing.CornerA != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerA;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    SelectHorizontalItemOnPort(pccA, anchoredAtEnd);
                                    selected = true;
                                    break;
                                }
                            }
                            if (drawing.CornerB != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerB;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    SelectHorizontalItemOnPort(pccA, anchoredAtEnd);
                                    selected = true;
                                    break;
                                }
                            }
                            if (drawing.CornerC != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerC;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    SelectHorizontalItemOnPort(pccA, anchoredAtEnd);
                                    selected = true;
                                    break;
                                }
                            }
                            if (drawing.CornerD != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerD;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    SelectHorizontalItemOnPort(pccA, anchoredAtEnd);
                                    selected = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (selected)
                    {
                        break;
                    }
                }
                if (selected)
                {
                    break;
                }
            }
            // ArcPart was set to the chosen bar inside FindSnapPointAlongX. This reset runs on
            // every path that got past the not-found check, even when the re-selection pass
            // matched nothing.
            ModelState.ArcPart.UseAltBrush = false;
        }

        /// <summary>
        /// Vertical counterpart of MoveSelectionHorizontally. offset is newHeight minus
        /// ContentHeight, for example 1200 - 1150 = 50, and bars are found and re-selected along Y
        /// through FindSnapPointAlongY and SelectVerticalItemOnPort. The same two passes,
        /// OriginPoint not-found check, warning and final UseAltBrush reset apply.
        /// </summary>
        public static void MoveSelectionVertically(float newHeight, PartCode partCode, ThanhphanHecua.DoorAssembly assembly)
        {
            float offset = newHeight - ModelState.PanelPart.ContentHeight;
            PointF snapPoint = ModelState.OriginPoint;
            bool anchoredAtEnd = false;
            // Anchoring here compares the Y of PanelPart.CornerD with HandlePart.Point4 using
            // tolerance Step5; the horizontal method uses X, CornerB, Point2 and Step1. When true,
            // the bar near CornerA drives the snap and CornerC and CornerD are matched afterwards.
            // Otherwise the bar near CornerD drives it and CornerA and CornerB are matched.
            if (GeometryHelper.IsYNear(ModelState.PanelPart.CornerD, ModelState.HandlePart.Point4, StepValues.Step5))
            {
                anchoredAtEnd = true;
            }
            bool found = false;
            foreach (ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (ThanhphanHecua.DoorPanel5 frame in leaf.Frames)
                {
                    foreach (ThanhphanHecua.DoorElement element in frame.Joints)
                    {
                        if (element.ElementState == MullionStyle.Option1)
                        {
                            ThanhphanHecua.DoorDrawing drawing = element.Handle;
                            if (drawing.CornerA != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerA;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    snapPoint = FindSnapPointAlongY(pccA, offset, anchoredAtEnd);
                                    found = true;
                                    // As in the horizontal method, break exits only the Joints
                                    // loop and the found flag carries the exit outward; the first
                                    // corner whose MainPath contains Center ends the search
                                    // whether or not a bar was found on it.
                                    break;
                                }
                            }
                            if (drawing.CornerB != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerB;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    snapPoint = FindSnapPointAlongY(pccA, offset, anchoredAtEnd);
                                    found = true;
                                    break;
                                }
                            }
                            if (drawing.CornerC != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerC;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    snapPoint = FindSnapPointAlongY(pccA, offset, anchoredAtEnd);
                                    found = true;
                                    break;
                                }
                            }
                            if (drawing.CornerD != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerD;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    snapPoint = FindSnapPointAlongY(pccA, offset, anchoredAtEnd);
                                    found = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (found)
                    {
                        break;
                    }
                }
                if (found)
                {
                    break;
                }
            }
            // Same not-found test as the horizontal method; on failure, both SelectAt and the
            // re-selection pass are skipped.
            if (snapPoint != ModelState.OriginPoint)
            {
                DoorEditor2.SelectAt(snapPoint, assembly);
            }
            else
            {
                DrawingWarnings.WarnGlassNotResizable();
                return;
            }

            // The re-selection needs PanelPart.Center to still fall inside a port's MainPath.
            // Otherwise no element is highlighted and PanelPart keeps its current value.
            bool selected = false;
            foreach (ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (ThanhphanHecua.DoorPanel5 frame in leaf.Frames)
                {
                    foreach (ThanhphanHecua.DoorElement element in frame.Joints)
                    {
                        if (element.ElementState == MullionStyle.Option1)
                        {
                            ThanhphanHecua.DoorDrawing drawing = element.Handle;
                            if (drawing.CornerA != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerA;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    SelectVerticalItemOnPort(pccA, anchoredAtEnd);
                                    selected = true;
                                    break;
                                }
                            }
                            if (drawing.CornerB != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerB;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    SelectVerticalItemOnPort(pccA, anchoredAtEnd);
                                    selected = true;
                                    break;
                                }
                            }
                            if (drawing.CornerC != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerC;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    SelectVerticalItemOnPort(pccA, anchoredAtEnd);
                                    selected = true;
                                    break;
                                }
                            }
                            if (drawing.CornerD != null)
                            {
                                ThanhphanHecua.DoorAssembly2 pccA = drawing.CornerD;
                                if (pccA.MainPath.IsVisible(ModelState.PanelPart.Center))
                                {
                                    SelectVerticalItemOnPort(pccA, anchoredAtEnd);
                                    selected = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (selected)
                    {
                        break;
                    }
                }
                if (selected)
                {
                    break;
                }
            }
            ModelState.ArcPart.UseAltBrush = false;
        }
        /// <summary>
        /// Picks a bar from the port's Sashes that has Orientation Fit.Option2 and a StartPoint X
        /// within Step1 of one edge of the selection. Its Y span, from StartPoint.Y to EndPoint.Y,
        /// must also cover the selection's Center.Y. The first such bar becomes ModelState.ArcPart
        /// and yields the snap point. If none qualifies, OriginPoint is returned and ArcPart is
        /// left unchanged.
        /// </summary>
        public static PointF FindSnapPointAlongX(ThanhphanHecua.DoorAssembly2 pccA, float offset, bool anchoredAtEnd)
        {
            PointF ppubkh = ModelState.OriginPoint;
            // Anchored at the end: the bar must sit at CornerA, and the point is its centroid with
            // X reduced by offset. For a centroid at (1200, 400) and offset 50 the result is
            // (1150, 400); a negative offset moves X the other way.
            if (anchoredAtEnd)
            {
                foreach (ThanhphanHecua.DoorLeaf bar in pccA.Sashes)
                {
                    if (bar.Orientation == Fit.Option2)
                    {
                        if (
                            GeometryHelper.IsXNear(bar.StartPoint, ModelState.PanelPart.CornerA, StepValues.Step1)
                            & (bar.StartPoint.Y <= ModelState.PanelPart.Center.Y
                            & ModelState.PanelPart.Center.Y <= bar.EndPoint.Y))
                        {
                            ModelState.ArcPart = bar;
                            return new PointF(bar.ComputeCentroid().X - offset, bar.ComputeCentroid().Y);
                        }
                    }
                }
            }
            else
            {
                // Not anchored: the bar must sit at CornerB, and X comes from PivotPoint1 plus
                // offset rather than from the centroid, while Y is still the centroid's. With
                // PivotPoint1.X at 900, centroid Y at 400 and offset 50, the result is (950, 400).
                foreach (ThanhphanHecua.DoorLeaf bar in pccA.Sashes)
                {
                    if (bar.Orientation == Fit.Option2)
                    {
                        if (
                           GeometryHelper.IsXNear(ModelState.PanelPart.CornerB, bar.StartPoint, StepValues.Step1)
                           & (bar.StartPoint.Y <= ModelState.PanelPart.Center.Y
                           & ModelState.PanelPart.Center.Y <= bar.EndPoint.Y))
                        {
                            ModelState.ArcPart = bar;
                            return new PointF(bar.PivotPoint1.X + offset, bar.ComputeCentroid().Y);
                        }
                    }
                }
            }
            return ppubkh;
        }
        /// <summary>
        /// Re-selects after a horizontal move. It finds, in Hardware order, the first element whose
        /// two corners on the anchored edge lie within Step5 of the current PanelPart's. Only that
        /// edge is compared, so the element's width need not match. The found element is
        /// highlighted and becomes PanelPart; if nothing matches, PanelPart and every highlight
        /// flag stay as they were.
        /// </summary>
        public static void SelectHorizontalItemOnPort(ThanhphanHecua.DoorAssembly2 pCc, bool anchoredAtEnd)
        {
            foreach (ThanhphanHecua.DoorElement item in pCc.Hardware)
            {
                // anchoredAtEnd never changes inside the loop, so every element is compared on the
                // same pair of corners: CornerB and CornerC when true, CornerA and CornerD when
                // false.
                if (anchoredAtEnd)
                {
                    if (
                        GeometryHelper.IsNear(item.CornerB, ModelState.PanelPart.CornerB, StepValues.Step5)
                        & GeometryHelper.IsNear(item.CornerC, ModelState.PanelPart.CornerC, StepValues.Step5))
                    {
                        // Only the found element's IsHighlighted is set; nothing in this method
                        // clears the flag on the element that was selected before.
                        item.IsHighlighted = true;
                        ModelState.PanelPart = item;
                        return;
                    }
                }
                else
                {
                    if (
                        GeometryHelper.IsNear(item.CornerA, ModelState.PanelPart.CornerA, StepValues.Step5)
                        & GeometryHelper.IsNear(item.CornerD, ModelState.PanelPart.CornerD, StepValues.Step5))
                    {
                        item.IsHighlighted = true;
                        ModelState.PanelPart = item;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Y counterpart of FindSnapPointAlongX. It considers bars with Orientation Fit.Option1,
        /// uses tolerance Step5, and requires the bar's X span from StartPoint.X to EndPoint.X to
        /// cover the selection's Center.X. It sets ArcPart on a match and returns OriginPoint when
        /// no bar qualifies.
        /// </summary>
        public static PointF FindSnapPointAlongY(ThanhphanHecua.DoorAssembly2 pccA, float offset, bool anchoredAtEnd)
        {
            PointF ppubkh = ModelState.OriginPoint;
            // Anchored at the end: the bar must sit at CornerA's Y, and the point is the centroid
            // with Y reduced by offset. A centroid at (500, 1300) with offset 50 gives (500,
            // 1250).
            if (anchoredAtEnd)
            {
                foreach (ThanhphanHecua.DoorLeaf bar in pccA.Sashes)
                {
                    if (bar.Orientation == Fit.Option1)
                    {
                        if (
                            GeometryHelper.IsYNear(bar.StartPoint, ModelState.PanelPart.CornerA, StepValues.Step5)
                            & (bar.StartPoint.X <= ModelState.PanelPart.Center.X
                            & ModelState.PanelPart.Center.X <= bar.EndPoint.X))
                        {
                            ModelState.ArcPart = bar;
                            return new PointF(bar.ComputeCentroid().X, bar.ComputeCentroid().Y - offset);
                        }
                    }
                }
            }
            else
            {
                // Not anchored: the bar must sit at CornerD's Y, and Y grows by offset. Unlike the
                // X version, both coordinates come from the centroid in this branch.
                foreach (ThanhphanHecua.DoorLeaf bar in pccA.Sashes)
                {
                    if (bar.Orientation == Fit.Option1)
                    {
                        if (
                           GeometryHelper.IsYNear(ModelState.PanelPart.CornerD, bar.StartPoint, StepValues.Step5)
                           & (bar.StartPoint.X <= ModelState.PanelPart.Center.X
                           & ModelState.PanelPart.Center.X <= bar.EndPoint.X))
                        {
                            ModelState.ArcPart = bar;
                            return new PointF(bar.ComputeCentroid().X, bar.ComputeCentroid().Y + offset);
                        }
                    }
                }
            }
            return ppubkh;
        }
        /// <summary>
        /// Vertical re-selection. It compares CornerC and CornerD when anchored at the end and
        /// CornerA and CornerB otherwise, each within Step5. The first match in Hardware order is
        /// highlighted and becomes PanelPart; no match leaves the selection unchanged.
        /// </summary>
        public static void SelectVerticalItemOnPort(ThanhphanHecua.DoorAssembly2 pCc, bool anchoredAtEnd)
        {
            foreach (ThanhphanHecua.DoorElement item in pCc.Hardware)
            {
                if (anchoredAtEnd)
                {
                    if (
                        GeometryHelper.IsNear(item.CornerC, ModelState.PanelPart.CornerC, StepValues.Step5)
                        & GeometryHelper.IsNear(item.CornerD, ModelState.PanelPart.CornerD, StepValues.Step5))
                    {
                        item.IsHighlighted = true;
                        ModelState.PanelPart = item;
                        return;
                    }
                }
                else
                {
                    if (
                        GeometryHelper.IsNear(item.CornerA, ModelState.PanelPart.CornerA, StepValues.Step5)
                        & GeometryHelper.IsNear(item.CornerB, ModelState.PanelPart.CornerB, StepValues.Step5))
                    {
                        item.IsHighlighted = true;
                        ModelState.PanelPart = item;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Splits label on '_' into a profile code and a frame type: "P60_T2" gives profile code
        /// "P60" and frame type "T2". A label with no '_' throws IndexOutOfRangeException at
        /// parts[1]. totalWidth is the Thickness of the profile dimensions looked up for that code,
        /// read once before the walk.
        /// </summary>
        public static void ApplyLabelToSelection(string label, PartCode partCode, ThanhphanHecua.DoorAssembly assembly)
        {
            string[] parts = label.Split('_');
            string profileCode = parts[0];
            string frameType = parts[1];
            float totalWidth = ThongsoTable.ProfileLookup.GetProfileDimensions(profileCode).Thickness;


            foreach (ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (ThanhphanHecua.DoorPanel5 frame in leaf.Frames)
                {
                    foreach (ThanhphanHecua.DoorElement element in frame.Joints)
                    {
                        // partCode does not depend on the loop variables, so for any code other
                        // than PartCode.Option15 the walk visits every joint and changes nothing.
                        if (partCode == PartCode.Option15)
                        {
                            if (element.Handle != null)
                            {
                                ThanhphanHecua.DoorDrawing drawing = element.Handle;
                                if (drawing.CornerA != null)
                                {
                                    if (drawing.CornerA.Bounds.Contains(ModelState.PanelPart.Point1))
                                    {
                                        ThanhphanHecua.DoorAssembly2 portA = drawing.CornerA;
                                        foreach (ThanhphanHecua.DoorElement item in portA.Hardware)
                                        {
                                            // Unlike the other methods here, there is no return
                                            // after a match. The walk goes on through all corners
                                            // and joints, and ApplyFrameType runs once for every
                                            // port whose Bounds contains Point1 and whose Hardware
                                            // holds the selected element. The reveal argument is
                                            // read from the element itself, not from the label.
                                            if (item == ModelState.PanelPart)
                                            {
                                                FrameFactory.ApplyFrameType(frameType, profileCode, totalWidth, item.Reveal, item);
                                            }
                                        }
                                    }
                                }
                                if (drawing.CornerB != null)
                                {
                                    if (drawing.CornerB.Bounds.Contains(ModelState.PanelPart.Point1))
                                    {
                                        ThanhphanHecua.DoorAssembly2 portB = drawing.CornerB;
                                        foreach (ThanhphanHecua.DoorElement item in portB.Hardware)
                                        {
                                            if (item == ModelState.PanelPart)
                                            {
                                                FrameFactory.ApplyFrameType(frameType, profileCode, totalWidth, item.Reveal, item);
                                            }
                                        }
                                    }
                                }
                                if (drawing.CornerC != null)
                                {
                                    if (drawing.CornerC.Bounds.Contains(ModelState.PanelPart.Point1))
                                    {
                                        ThanhphanHecua.DoorAssembly2 portC = drawing.CornerC;
                                        foreach (ThanhphanHecua.DoorElement item in portC.Hardware)
                                        {
                                            if (item == ModelState.PanelPart)
                                            {
                                                FrameFactory.ApplyFrameType(frameType, profileCode, totalWidth, item.Reveal, item);
                                            }
                                        }
                                    }
                                }
                                if (drawing.CornerD != null)
                                {
                                    if (drawing.CornerD.Bounds.Contains(ModelState.PanelPart.Point1))
                                    {
                                        ThanhphanHecua.DoorAssembly2 portD = drawing.CornerD;
                                        foreach (ThanhphanHecua.DoorElement item in portD.Hardware)
                                        {
                                            if (item == ModelState.PanelPart)
                                            {
                                                FrameFactory.ApplyFrameType(frameType, profileCode, totalWidth, item.Reveal, item);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Parses a spec made of a profile code, a colon and a grid, such as "ZS20 : (3X2)". Spaces
        /// are removed first, giving "ZS20:(3X2)". barSize is 20, from the code with "ZS" stripped.
        /// The grid part, with its parentheses removed, splits on an upper-case 'X' into columns 3
        /// and rows 2. A lower-case 'x' leaves grid with one entry, so grid[1] throws, and
        /// non-numeric parts throw FormatException.
        /// </summary>
        public static void ApplyPositionToSelection(string spec, PartCode partCode, ThanhphanHecua.DoorAssembly assembly)
        {
            string[] parts = spec.Replace(" ", "").Split(':');
            string profileCode = parts[0];
            // Replace strips every occurrence of "ZS" in the code, not only a leading one.
            // float.Parse follows the current culture, so a decimal bar size needs that culture's
            // separator.
            float barSize = float.Parse(profileCode.Replace("ZS", ""));
            string[] grid = parts[1].Replace(")", "").Replace("(", "").Split('X');
            int columns = int.Parse(grid[0]);
            int rows = int.Parse(grid[1]);

            foreach (ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (ThanhphanHecua.DoorPanel5 frame in leaf.Frames)
                {
                    foreach (ThanhphanHecua.DoorElement element in frame.Joints)
                    {
                        // As in ApplyLabelToSelection, only PartCode.Option15 does anything; here,
                        // though, the first matching port calls AddGridBars once and returns.
                        if (partCode == PartCode.Option15)
                        {
                            if (element.Handle != null)
                            {
                                ThanhphanHecua.DoorDrawing drawing = element.Handle;
                                if (drawing.CornerA != null)
                                {
                                    if (drawing.CornerA.Bounds.Contains(ModelState.PanelPart.Point1))
                                    {
                                        ThanhphanHecua.DoorAssembly2 portA = drawing.CornerA;
                                        foreach (ThanhphanHecua.DoorElement item in portA.Hardware)
                                        {
                                            if (item == ModelState.PanelPart)
                                            {
                                                FrameFactory.AddGridBars(item, profileCode, barSize, columns, rows);
                                                return;
                                            }
                                        }
                                    }
                                }
                                if (drawing.CornerB != null)
                                {
                                    if (drawing.CornerB.Bounds.Contains(ModelState.PanelPart.Point1))
                                    {
                                        ThanhphanHecua.DoorAssembly2 portB = drawing.CornerB;
                                        foreach (ThanhphanHecua.DoorElement item in portB.Hardware)
                                        {
                                            if (item == ModelState.PanelPart)
                                            {
                                                FrameFactory.AddGridBars(item, profileCode, barSize, columns, rows);
                                                return;
                                            }
                                        }
                                    }
                                }
                                if (drawing.CornerC != null)
                                {
                                    if (drawing.CornerC.Bounds.Contains(ModelState.PanelPart.Point1))
                                    {
                                        ThanhphanHecua.DoorAssembly2 portC = drawing.CornerC;
                                        foreach (ThanhphanHecua.DoorElement item in portC.Hardware)
                                        {
                                            if (item == ModelState.PanelPart)
                                            {
                                                FrameFactory.AddGridBars(item, profileCode, barSize, columns, rows);
                                                return;
                                            }
                                        }
                                    }
                                }
                                if (drawing.CornerD != null)
                                {
                                    if (drawing.CornerD.Bounds.Contains(ModelState.PanelPart.Point1))
                                    {
                                        ThanhphanHecua.DoorAssembly2 portD = drawing.CornerD;
                                        foreach (ThanhphanHecua.DoorElement item in portD.Hardware)
                                        {
                                            if (item == ModelState.PanelPart)
                                            {
                                                FrameFactory.AddGridBars(item, profileCode, barSize, columns, rows);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Parses five colon-separated numbers: left, top, right and bottom as floats and a fifth
        /// field as an int, as in "5:10:5:10:0". All five must be present and numeric, or indexing
        /// or parsing throws before the walk starts. The selected element and the four values, each
        /// passed twice, go to PaneOffsetter.congkinh. The element it returns replaces the selected
        /// one both in the port's Hardware and in ModelState.PanelPart.
        /// </summary>
        public static void ApplyGeometryToSelection(string spec, PartCode partCode, ThanhphanHecua.DoorAssembly assembly)
        {
            string[] parts = spec.Replace(" ", "").Split(':');
            float left = float.Parse(parts[0]);
            float top = float.Parse(parts[1]);
            float right = float.Parse(parts[2]);
            float bottom = (float.Parse(parts[3]));
            int mode = (int.Parse(parts[4]));

            foreach (ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (ThanhphanHecua.DoorPanel5 frame in leaf.Frames)
                {
                    foreach (ThanhphanHecua.DoorElement element in frame.Joints)
                    {
                        // Ports are chosen here by ElementState == MullionStyle.Option1 and by
                        // Bounds containing the selection's Center, not Point1 as in the apply
                        // methods above.
                        if (element.ElementState == MullionStyle.Option1)
                        {
                            ThanhphanHecua.DoorDrawing drawing = element.Handle;
                            if (drawing.CornerA != null)
                            {
                                ThanhphanHecua.DoorAssembly2 portA = drawing.CornerA;
                                if (portA.Bounds.Contains(ModelState.PanelPart.Center))
                                {
                                    // foreach gives no position, so indexA counts along to record
                                    // where the selected element sits for the replacement below.
                                    int indexA = 0;
                                    foreach (ThanhphanHecua.DoorElement item in portA.Hardware)
                                    {
                                        if (item == ModelState.PanelPart)
                                        {
                                            ThanhphanHecua.DoorElement replacement = Sulythietke.getObji.PaneOffsetter.congkinh(item, left, top, right, bottom, left, top, right, bottom);
                                            // Writing into Hardware changes the collection being
                                            // enumerated, and the return right after means the
                                            // enumeration never resumes. Setting PanelPart makes
                                            // the selection refer to the new object instead of the
                                            // one just replaced in the list.
                                            portA.Hardware[indexA] = replacement;
                                            ModelState.PanelPart = replacement;
                                            return;
                                        }
                                        indexA++;
                                    }
                                }
                            }
                            if (drawing.CornerB != null)
                            {
                                ThanhphanHecua.DoorAssembly2 portB = drawing.CornerB;
                                if (portB.Bounds.Contains(ModelState.PanelPart.Center))
                                {
                                    int indexB = 0;
                                    foreach (ThanhphanHecua.DoorElement item in portB.Hardware)
                                    {
                                        if (item == ModelState.PanelPart)
                                        {
                                            ThanhphanHecua.DoorElement replacement = Sulythietke.getObji.PaneOffsetter.congkinh(item, left, top, right, bottom, left, top, right, bottom);
                                            portB.Hardware[indexB] = replacement;
                                            ModelState.PanelPart = replacement;
                                            return;
                                        }
                                        indexB++;
                                    }
                                }
                            }
                            if (drawing.CornerC != null)
                            {
                                ThanhphanHecua.DoorAssembly2 portC = drawing.CornerC;
                                if (portC.Bounds.Contains(ModelState.PanelPart.Center))
                                {
                                    int indexC = 0;
                                    foreach (ThanhphanHecua.DoorElement item in portC.Hardware)
                                    {
                                        if (item == ModelState.PanelPart)
                                        {
                                            ThanhphanHecua.DoorElement replacement = Sulythietke.getObji.PaneOffsetter.congkinh(item, left, top, right, bottom, left, top, right, bottom);
                                            portC.Hardware[indexC] = replacement;
                                            ModelState.PanelPart = replacement;
                                            return;
                                        }
                                        indexC++;
                                    }
                                }
                            }
                            if (drawing.CornerD != null)
                            {
                                ThanhphanHecua.DoorAssembly2 portD = drawing.CornerD;
                                if (portD.Bounds.Contains(ModelState.PanelPart.Center))
                                {
                                    int indexD = 0;
                                    foreach (ThanhphanHecua.DoorElement item in portD.Hardware)
                                    {
                                        if (item == ModelState.PanelPart)
                                        {
                                            ThanhphanHecua.DoorElement replacement = Sulythietke.getObji.PaneOffsetter.congkinh(item, left, top, right, bottom, left, top, right, bottom);
                                            portD.Hardware[indexD] = replacement;
                                            ModelState.PanelPart = replacement;
                                            return;
                                        }
                                        indexD++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses a colon-separated spec of profile code, bar width, clearance, direction and
        /// count; segments is count + 1, so count 2 gives 3 segments. It locates the port drawing
        /// equal to ModelState.ActiveTrim, asks GetNodePoints for cut points, then cuts at each
        /// point with DoorEditor2.CutAtPoint. Direction 1 cuts with Profile.Option6 and direction 2
        /// with Profile.Option7. Any other value computes the points but cuts nothing.
        /// </summary>
        public static void DrawPointsFromSpec(string spec, ThanhphanHecua.DoorAssembly assembly)
        {
            string[] parts = spec.Replace(" ", "").Split(':');

            string profileCode = parts[0];
            float barWidth = (float.Parse(parts[1]));
            float clearance = (float.Parse(parts[2]));
            int direction = int.Parse(parts[3]);
            int count = int.Parse(parts[4]);
            int segments = count + 1;
            // Stays empty when no drawing matches, in which case neither cut loop runs and the
            // call has no effect on the assembly.
            List<PointF> bcccc = new List<PointF>();

            bool found = false;
            foreach (ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (ThanhphanHecua.DoorPanel5 frame in leaf.Frames)
                {
                    foreach (ThanhphanHecua.DoorElement element in frame.Joints)
                    {
                        // Only PartCode.Option15 as the current type is handled, and
                        // PanelPart.FrameKind chooses how the drawing is reached. For
                        // DoorType.eCanhcuaN it comes directly from an Option1 element; for
                        // DoorType.eCanhcuaT it is reached through an Option2 element's Companion.
                        // Any other frame kind finds nothing.
                        if (ModelState.CurrentType == PartCode.Option15)
                        {
                            if (ModelState.PanelPart.FrameKind == DoorType.eCanhcuaN)
                            {
                                if (element.ElementState == MullionStyle.Option1)
                                {
                                    ThanhphanHecua.DoorDrawing drawing = element.Handle;
                                    if (drawing == ModelState.ActiveTrim)
                                    {
                                        // clearance is passed as the second argument of
                                        // GetNodePoints, so the spacer layout receives it as pwdK.
                                        bcccc = GetNodePoints(direction, clearance, count, segments, drawing);
                                        found = true;
                                        break;
                                    }
                                }
                            }
                            else if (ModelState.PanelPart.FrameKind == DoorType.eCanhcuaT)
                            {
                                if (element.ElementState == MullionStyle.Option2)
                                {
                                    // Only the first joint of the companion is examined; it must
                                    // itself be an Option1 element whose Handle is the active
                                    // trim. An empty Companion.Joints would throw here.
                                    ThanhphanHecua.DoorElement companion = element.Companion.Joints[0];
                                    if (companion.ElementState == MullionStyle.Option1)
                                    {
                                        ThanhphanHecua.DoorDrawing companionDrawing = companion.Handle;
                                        if (companionDrawing == ModelState.ActiveTrim)
                                        {
                                            bcccc = GetNodePoints(direction, clearance, count, segments, companionDrawing);
                                            found = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    if (found)
                    {
                        break;
                    }
                }
                if (found)
                {
                    break;
                }
            }
            // All points are computed before the first cut, so cuts made on the assembly do not
            // change which points are cut. Each point gets one CutAtPoint call with the same
            // profile code, bar width and clearance.
            if (direction == 1)
            {
                foreach (PointF point in bcccc)
                {
                    DoorEditor2.CutAtPoint(point, Profile.Option6, profileCode, barWidth, clearance, assembly);
                }
            }
            if (direction == 2)
            {
                foreach (PointF point in bcccc)
                {
                    DoorEditor2.CutAtPoint(point, Profile.Option7, profileCode, barWidth, clearance, assembly);
                }
            }
        }

        /// <summary>
        /// Scans all four corner ports of the drawing, in A, B, C, D order, for the selected
        /// element by reference. It returns the spacer points that
        /// PointLayout.CalculateSpacerPoints computes for that element. There is no early exit, so
        /// if the element sits in more than one port, the result from the last of them wins. With
        /// no match, the empty list is returned.
        /// </summary>
        public static List<PointF> GetNodePoints(int direction, float pwdK, int count, int segments, ThanhphanHecua.DoorDrawing poCc)
        {
            List<PointF> beee = new List<PointF>();
            if (poCc.CornerA != null)
            {
                foreach (ThanhphanHecua.DoorElement item in poCc.CornerA.Hardware)
                {
                    if (item == ModelState.PanelPart)
                    {
                        beee = SulyToado.PointLayout.CalculateSpacerPoints(direction, pwdK, count, segments, item);
                    }
                }
            }
            if (poCc.CornerB != null)
            {
                foreach (ThanhphanHecua.DoorElement item in poCc.CornerB.Hardware)
                {
                    if (item == ModelState.PanelPart)
                    {
                        beee = SulyToado.PointLayout.CalculateSpacerPoints(direction, pwdK, count, segments, item);
                    }
                }
            }
            if (poCc.CornerC != null)
            {
                foreach (ThanhphanHecua.DoorElement item in poCc.CornerC.Hardware)
                {
                    if (item == ModelState.PanelPart)
                    {
                        beee = SulyToado.PointLayout.CalculateSpacerPoints(direction, pwdK, count, segments, item);
                    }
                }
            }
            if (poCc.CornerD != null)
            {
                foreach (ThanhphanHecua.DoorElement item in poCc.CornerD.Hardware)
                {
                    if (item == ModelState.PanelPart)
                    {
                        beee = SulyToado.PointLayout.CalculateSpacerPoints(direction, pwdK, count, segments, item);
                    }
                }
            }
            return beee;
        }

        /// <summary>
        /// Finds target by reference in the first port whose Bounds contains target.Point1. It
        /// passes target and that port to ElementReplacer.SwapForHighlightedCopy, then returns. It
        /// reads no selection from ModelState; since item equals target at the call, the first two
        /// arguments are the same object. With no match nothing happens.
        /// </summary>
        public static void RemoveItemFromSheet(ThanhphanHecua.DoorAssembly assembly, ThanhphanHecua.DoorElement target)
        {
            foreach (ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (ThanhphanHecua.DoorPanel5 frame in leaf.Frames)
                {
                    foreach (ThanhphanHecua.DoorElement element in frame.Joints)
                    {
                        if (element.Handle != null)
                        {
                            ThanhphanHecua.DoorDrawing drawing = element.Handle;
                            if (drawing.CornerA != null)
                            {
                                if (drawing.CornerA.Bounds.Contains(target.Point1))
                                {
                                    ThanhphanHecua.DoorAssembly2 portA = drawing.CornerA;
                                    foreach (ThanhphanHecua.DoorElement item in portA.Hardware)
                                    {
                                        if (item == target)
                                        {
                                            ElementReplacer.SwapForHighlightedCopy(item, target, portA);
                                            return;
                                        }
                                    }
                                }
                            }
                            if (drawing.CornerB != null)
                            {
                                if (drawing.CornerB.Bounds.Contains(target.Point1))
                                {
                                    ThanhphanHecua.DoorAssembly2 portB = drawing.CornerB;
                                    foreach (ThanhphanHecua.DoorElement item in portB.Hardware)
                                    {
                                        if (item == target)
                                        {
                                            ElementReplacer.SwapForHighlightedCopy(item, target, portB);
                                            return;
                                        }
                                    }
                                }
                            }
                            if (drawing.CornerC != null)
                            {
                                if (drawing.CornerC.Bounds.Contains(target.Point1))
                                {
                                    ThanhphanHecua.DoorAssembly2 portC = drawing.CornerC;
                                    foreach (ThanhphanHecua.DoorElement item in portC.Hardware)
                                    {
                                        if (item == target)
                                        {
                                            ElementReplacer.SwapForHighlightedCopy(item, target, portC);
                                            return;
                                        }
                                    }
                                }
                            }
                            if (drawing.CornerD != null)
                            {
                                if (drawing.CornerD.Bounds.Contains(target.Point1))
                                {
                                    ThanhphanHecua.DoorAssembly2 portD = drawing.CornerD;
                                    foreach (ThanhphanHecua.DoorElement item in portD.Hardware)
                                    {
                                        if (item == target)
                                        {
                                            ElementReplacer.SwapForHighlightedCopy(item, target, portD);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
