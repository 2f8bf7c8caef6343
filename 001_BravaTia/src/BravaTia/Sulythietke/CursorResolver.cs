/*
 * Maps a mouse position over a door drawing to a PartCode and stores it in the shared
 * ModelState.CurrentMode, which is this code's only output. ResolveCursor walks the assembly's
 * trims, leaves, mullions, panels, frames and their sub-parts in a fixed priority order and stops
 * at the first shape containing the point. ResolveCorner and ResolveGrips handle the repeated
 * corner and grip tests and return true once they have set a mode. Only two combinations of
 * moveState and clickState are handled; for any other pair CurrentMode is left unchanged.
 */
using BravaTia.ThanhphanHecua;
using BravaTia.ThanhphanBanve;
using System.Collections.Generic;
using System.Drawing;

namespace BravaTia.Sulythietke
{
   /// <summary>
   /// Has no instance state, so callers use only the static ResolveCursor.
   /// </summary>
   internal class CursorResolver
    {
        //Bắt sự kiện khi move chuột quanh các đoạn để bắt điểm hiện con trỏ chuyển động khi sửa kích thược
        public static void ResolveCursor(PointF point, Profile moveState, HingeCount clickState, BravaTia.ThanhphanHecua.DoorAssembly assembly)
        {
            if (moveState == Profile.Option12 & clickState == HingeCount.Option1)
            {
                // Trims are tested before any leaf, so a point on a trim always gives Option1,
                // even if a leaf shape also contains it.
                foreach (BravaTia.ThanhphanHecua.DoorProfile trim in assembly.Trims)
                {
                    if (trim.ProfilePath.IsVisible(point))
                    {
                        ModelState.CurrentMode = PartCode.Option1;
                        return;
                    }
                }
                foreach (BravaTia.ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
                {
                    // Everything inside a leaf is tested only when the point lies within that
                    // leaf's sash frame path.
                    if (leaf.Sash.FramePath.IsVisible(point))
                    {
                        foreach (BravaTia.ThanhphanHecua.Mullion mullion in leaf.Mullions)
                        {
                            if (mullion.FramePath.IsVisible(point))
                            {
                                ModelState.CurrentMode = PartCode.Option3;
                                return;
                            }
                        }
                        foreach (BravaTia.ThanhphanHecua.SlidingLeaf panel in leaf.Panels)
                        {
                            // A panel the point misses writes Option0 but does not return, so
                            // later panels, frames or the final reset can still set another mode.
                            if (panel.ClipPath.IsVisible(point))
                            {
                                // A hit on a panel whose Orientation is neither Option2 nor
                                // Option1 sets nothing and moves on to the next panel.
                                if (panel.Orientation == Fit.Option2)
                                {
                                    ModelState.CurrentMode = PartCode.Option8;
                                    return;
                                }
                                if (panel.Orientation == Fit.Option1)
                                {
                                    ModelState.CurrentMode = PartCode.Option7;
                                    return;
                                }
                            }
                            else
                            {
                                ModelState.CurrentMode = PartCode.Option0;
                            }
                        }
                        foreach (BravaTia.ThanhphanHecua.DoorPanel5 frame in leaf.Frames)
                        {
                            // Within a frame, the order is handle sketch symbols, then strokes,
                            // then the joint elements' own contents.
                            if (frame.MainPath.IsVisible(point))
                            {
                                foreach (BravaTia.ThanhphanHecua.DoorElement joint in frame.Joints)
                                {
                                    if (joint.Handle != null)
                                    {
                                        BravaTia.ThanhphanHecua.DoorDrawing drawing = joint.Handle;
                                        // Only joints that carry a Handle with at least one
                                        // right-sketch symbol are tested; a point on either of a
                                        // symbol's two paths gives Option36.
                                        if (drawing.RightSketch.Joints.Count > 0)
                                        {
                                            foreach (BravaTia.ThanhphanBanve.DoorSymbol symbol in drawing.RightSketch.Joints)
                                            {
                                                if (symbol.MainPath.IsVisible(point) || symbol.SecondPath.IsVisible(point))
                                                {
                                                    ModelState.CurrentMode = PartCode.Option36;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                                foreach (BravaTia.ThanhphanHecua.DoorLeaf stroke in frame.Strokes)
                                {
                                    // As with panels, a stroke hit whose Orientation matches
                                    // neither value falls through to the next stroke.
                                    if (stroke.OutlinePath.IsVisible(point))
                                    {
                                        if (stroke.Orientation == Fit.Option2)
                                        {
                                            ModelState.CurrentMode = PartCode.Option19;
                                            return;
                                        }
                                        if (stroke.Orientation == Fit.Option1)
                                        {
                                            ModelState.CurrentMode = PartCode.Option18;
                                            return;
                                        }
                                    }
                                }
                                // This second pass over frame.Joints tests each element's own
                                // MainPath, unlike the first pass, which looked only at handle
                                // sketches.
                                foreach (BravaTia.ThanhphanHecua.DoorElement element in frame.Joints)
                                {
                                    if (element.MainPath.IsVisible(point))
                                    {
                                        foreach (BravaTia.ThanhphanHecua.PanelComponent fitting in element.Fittings)
                                        {
                                            if (fitting.Outline.IsVisible(point))
                                            {
                                                if (fitting.Orientation == Fit.Option2)
                                                {
                                                    ModelState.CurrentMode = PartCode.Option20;
                                                    return;
                                                }
                                                // Any fitting Orientation other than Option2 gives
                                                // Option21, so there is no fall-through case here.
                                                ModelState.CurrentMode = PartCode.Option21;
                                                return;
                                            }
                                        }
                                        foreach (BravaTia.ThanhphanHecua.ConnectorShape label in element.Labels)
                                        {
                                            if (label.Region.IsVisible(point))
                                            {
                                                ModelState.CurrentMode = PartCode.Option22;
                                                return;
                                            }
                                        }
                                        // ResolveGrips returns true only after it has set a mode;
                                        // on false the element's corners are tried next.
                                        if (ResolveGrips(point, element.Grips))
                                            return;
                                        if (element.ElementState == MullionStyle.Option2)
                                        {
                                            // Requires Companion to be non-null with at least one
                                            // joint, because Joints[0] is read without a check.
                                            BravaTia.ThanhphanHecua.DoorPanel5 companion = element.Companion;
                                            if (companion.Joints[0].ElementState == MullionStyle.Option1)
                                            {
                                                BravaTia.ThanhphanHecua.DoorDrawing drawing = companion.Joints[0].Handle;
                                                // Only corners A and B of the companion's handle are
                                                // tested, while an element in state Option1 tests
                                                // all four of its own corners below.
                                                if (ResolveCorner(point, drawing.CornerA))
                                                    return;
                                                if (ResolveCorner(point, drawing.CornerB))
                                                    return;
                                            }
                                        }
                                        if (element.ElementState == MullionStyle.Option1)
                                        {
                                            // With ElementState Option1 the element's Handle must
                                            // be non-null, because its corners are read directly;
                                            // missing corners are absorbed by ResolveCorner's null
                                            // check.
                                            BravaTia.ThanhphanHecua.DoorDrawing drawing = element.Handle;
                                            if (ResolveCorner(point, drawing.CornerA))
                                                return;
                                            if (ResolveCorner(point, drawing.CornerB))
                                                return;
                                            if (ResolveCorner(point, drawing.CornerC))
                                                return;
                                            if (ResolveCorner(point, drawing.CornerD))
                                                return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached only when no test above returned, so an unmatched point resets the mode
                // to Option0.
                ModelState.CurrentMode = PartCode.Option0;
            }
            // This branch uses no shapes. It tests thin bands along two edges of each leaf's sash,
            // built from the sash vertices and DefaultDimensions.DefaultMargin.
            if (moveState == Profile.Option12 & clickState == HingeCount.Option0)
            {
                foreach (BravaTia.ThanhphanHecua.DoorAssembly3 leaf in assembly.Leaves)
                {
                    BravaTia.ThanhphanHecua.SashPanel sash = leaf.Sash;
                    // All bounds are strict. For example, with Vertex1 = (100, 50), Vertex2.X =
                    // 300 and a margin of 5, the point (150, 53) matches because 45 < 53 < 55 and
                    // 100 < 150 < 300. A point with Y = 55 or X = 100 does not match.
                    if (point.Y > sash.Vertex1.Y - DefaultDimensions.DefaultMargin & point.Y < sash.Vertex1.Y + DefaultDimensions.DefaultMargin & point.X > sash.Vertex1.X & point.X < sash.Vertex2.X)
                    {
                        ModelState.CurrentMode = PartCode.Option4;
                        return;
                    }
                    // The same band test runs along the Vertex4–Vertex3 edge. Because the Vertex1
                    // band is tested first, it wins if the two bands overlap.
                    if (point.Y > sash.Vertex4.Y - DefaultDimensions.DefaultMargin & point.Y < sash.Vertex4.Y + DefaultDimensions.DefaultMargin & point.X > sash.Vertex4.X & point.X < sash.Vertex3.X)
                    {
                        ModelState.CurrentMode = PartCode.Option5;
                        return;
                    }
                }
                // Set when no leaf's band contains the point.
                ModelState.CurrentMode = PartCode.Option0;
            }
        }

        /// <summary>
        /// Tests one corner: first its sashes' secondary paths, then its hardware grips. It returns
        /// true only when it has written a mode, which lets the caller stop at the first hit.
        /// </summary>
        private static bool ResolveCorner(PointF point, BravaTia.ThanhphanHecua.DoorAssembly2 corner)
        {
            // Corners may be absent; a null corner is treated as a miss rather than an error.
            if (corner == null)
                return false;
            // The corner's inner path acts as a gate, so no sash or grip inside it is tested
            // unless the point lies within the corner.
            if (!corner.InnerPath.IsVisible(point))
                return false;
            foreach (BravaTia.ThanhphanHecua.DoorLeaf sash in corner.Sashes)
            {
                if (sash.SecondaryPath.IsVisible(point))
                {
                    // A sash hit with an Orientation that is neither value sets nothing, and the
                    // loop goes on to the next sash.
                    if (sash.Orientation == Fit.Option2)
                    {
                        ModelState.CurrentMode = PartCode.Option19;
                        return true;
                    }
                    if (sash.Orientation == Fit.Option1)
                    {
                        ModelState.CurrentMode = PartCode.Option18;
                        return true;
                    }
                }
            }
            foreach (BravaTia.ThanhphanHecua.DoorElement part in corner.Hardware)
            {
                // Parts without grips are skipped before ResolveGrips is called, so an empty part
                // never changes the result.
                if (part.Grips.Count > 0 && ResolveGrips(point, part.Grips))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Sets Option32 or Option33 for the first grip whose frame path contains the point. It
        /// returns false, leaving CurrentMode untouched, when there are no grips or none contains
        /// the point.
        /// </summary>
        private static bool ResolveGrips(PointF point, IEnumerable<BravaTia.ThanhphanHecua.EdgePanelComponent> grips)
        {
            foreach (BravaTia.ThanhphanHecua.EdgePanelComponent grip in grips)
            {
                if (grip.FramePath.IsVisible(point))
                {
                    if (grip.Orientation == Fit.Option2)
                    {
                        ModelState.CurrentMode = PartCode.Option32;
                        return true;
                    }
                    // Every Orientation other than Option2 gives Option33.
                    ModelState.CurrentMode = PartCode.Option33;
                    return true;
                }
            }
            return false;
        }
    }
}
