/*
 * Resolves a cursor point to one part of a door assembly drawing by walking a nested shape tree:
 * leaves, sash outlines, frames, joints, corner assemblies A to D, their sashes, hardware and
 * grips. At each level it asks a shape's path whether it contains the point. Nothing is returned;
 * each method writes its result into static ModelState slots, mainly CurrentType plus one or more
 * part references, and sets highlight or selection flags on what it hit. Searches stop at the
 * first match, so the order of checks decides which overlapping shape wins. Set helpers replace
 * one selection, Add helpers append to ModelState lists.
 */
using BravaTia.ThanhphanBanve;
using System;
using System.Linq;

namespace BravaTia.Sulythietke
{
    /// <summary>
    /// Holds only static methods and no fields of its own. All shared state lives in ModelState and
    /// in the flags of the parts that get hit, so every caller reads and overwrites the same
    /// selection. No method here sets any of those flags back to false.
    /// </summary>
    public class HitTester
    {
        /// <summary>
        /// Finds the first frame under the cursor, inside a leaf whose sash outline contains it.
        /// The frame is accepted only if its InnerShape passes the wide clearance test for the
        /// given fit. A hit stores the frame in PostPart and sets CurrentType to eKhungbaoN_. Any
        /// other mode, or no accepted frame, leaves PostPart null and CurrentType as it was.
        /// </summary>
        public static void HitTestFrames(HingeCount mode, System.Drawing.PointF cursor, Fit fit, ThanhphanHecua.DoorAssembly assembly)
        {
            // Cleared first so a caller can read a null PostPart as a miss; CurrentType is not
            // cleared here.
            ModelState.PostPart = null;
            // Only mode Option1 searches; every other mode returns right after the reset above.
            if (mode == HingeCount.Option1)
            {
                foreach (ThanhphanHecua.DoorAssembly3 b in assembly.Leaves)
                {
                    // A leaf's frames are tested only when the cursor lies inside that leaf's sash
                    // outline, so leaves the point is not in are skipped as a whole.
                    if (b.Sash.OutlinePath.IsVisible(cursor))
                    {
                        foreach (ThanhphanHecua.DoorPanel5 e in b.Frames)
                        {
                            if (e.MainPath.IsVisible(cursor))
                            {
                                // A frame under the cursor that fails the clearance check does not
                                // end the search; later frames in the same leaf, and frames of
                                // later leaves, are still tried.
                                if (ClearanceChecker.IsClearOfWideObstacle(fit, cursor, e.InnerShape))
                                {
                                    ModelState.PostPart = e;
                                    ModelState.CurrentType = PartCode.eKhungbaoN_;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Narrows the search to joints of the leaf and frame under the cursor. A joint counts only
        /// if its path contains the point and its BuiltShape passes the narrow clearance test.
        /// ElementState then picks the branch: Option0 selects the joint itself, Option1 looks into
        /// hardware on the corners of its Handle drawing, and Option2 goes through the first joint
        /// of its Companion. A miss leaves PanelPart null while CurrentType keeps its earlier
        /// value.
        /// </summary>
        public static void HitTestItems(HingeCount mode, Fit fit, System.Drawing.PointF cursor, ThanhphanHecua.DoorAssembly assembly)
        {
            // Only PanelPart is reset, so after a miss PostPart and ActiveTrim can still hold
            // values from an earlier hit.
            ModelState.PanelPart = null;
            if (mode == HingeCount.Option1)
            {
                foreach (ThanhphanHecua.DoorAssembly3 b in assembly.Leaves)
                {
                    if (b.Sash.OutlinePath.IsVisible(cursor))
                    {
                        foreach (ThanhphanHecua.DoorPanel5 e in b.Frames)
                        {
                            if (e.MainPath.IsVisible(cursor))
                            {
                                // Joints are tried in list order and the first accepted part ends
                                // the method. A joint whose own branch finds nothing lets the loop
                                // move on to the next joint.
                                foreach (ThanhphanHecua.DoorElement h in e.Joints)
                                {
                                    if (h.MainPath.IsVisible(cursor))
                                    {
                                        if (ClearanceChecker.IsClearOfNarrowObstacle(fit, cursor, h.BuiltShape))
                                        {
                                            // A plain joint records itself in PanelPart and its
                                            // frame in PostPart, under the same code HitTestFrames
                                            // uses for a frame hit.
                                            if (h.ElementState == MullionStyle.Option0)
                                            {
                                                ModelState.PanelPart = h;
                                                ModelState.CurrentType = PartCode.eKhungbaoN_;
                                                ModelState.PostPart = e;
                                                return;
                                            }
                                            else if (h.ElementState == MullionStyle.Option1)
                                            {
                                                // Handle is read without a null check, so an Option1
                                                // joint is expected to carry a drawing; only its
                                                // four corners may be null.
                                                ThanhphanHecua.DoorDrawing m = h.Handle;
                                                // Corners are searched A, B, C, D, so hardware in an
                                                // earlier corner wins when pieces overlap. Each
                                                // piece must pass the narrow clearance test on its
                                                // own BuiltShape as well; the joint's earlier check
                                                // does not carry over.
                                                if (m.CornerA != null)
                                                {
                                                    foreach (ThanhphanHecua.DoorElement l in m.CornerA.Hardware)
                                                    {
                                                        if (l.MainPath.IsVisible(cursor))
                                                        {
                                                            if (ClearanceChecker.IsClearOfNarrowObstacle(fit, cursor, l.BuiltShape))
                                                            {
                                                                // A hardware hit replaces the joint in PanelPart
                                                                // with the hardware piece and records the owning
                                                                // drawing in ActiveTrim. PostPart is not written on
                                                                // this path.
                                                                ModelState.PanelPart = l;
                                                                ModelState.CurrentType = PartCode.Option24;
                                                                ModelState.ActiveTrim = m;
                                                                return;
                                                            }
                                                        }
                                                    }
                                                }

                                                // Same test as corner A; reached only when no
                                                // hardware in corner A accepted the point.
                                                if (m.CornerB != null)
                                                {
                                                    foreach (ThanhphanHecua.DoorElement k in m.CornerB.Hardware)
                                                    {
                                                        if (k.MainPath.IsVisible(cursor))
                                                        {
                                                            if (ClearanceChecker.IsClearOfNarrowObstacle(fit, cursor, k.BuiltShape))
                                                            {
                                                                ModelState.PanelPart = k;
                                                                ModelState.CurrentType = PartCode.Option24;
                                                                ModelState.ActiveTrim = m;
                                                                return;
                                                            }
                                                        }
                                                    }
                                                }

                                                if (m.CornerC != null)
                                                {
                                                    foreach (ThanhphanHecua.DoorElement j in m.CornerC.Hardware)
                                                    {
                                                        if (j.MainPath.IsVisible(cursor))
                                                        {
                                                            if (ClearanceChecker.IsClearOfNarrowObstacle(fit, cursor, j.BuiltShape))
                                                            {
                                                                ModelState.PanelPart = j;
                                                                ModelState.CurrentType = PartCode.Option24;
                                                                ModelState.ActiveTrim = m;
                                                                return;
                                                            }
                                                        }
                                                    }
                                                }

                                                if (m.CornerD != null)
                                                {
                                                    foreach (ThanhphanHecua.DoorElement i in m.CornerD.Hardware)
                                                    {
                                                        if (i.MainPath.IsVisible(cursor))
                                                        {
                                                            if (ClearanceChecker.IsClearOfNarrowObstacle(fit, cursor, i.BuiltShape))
                                                            {
                                                                ModelState.PanelPart = i;
                                                                ModelState.CurrentType = PartCode.Option24;
                                                                ModelState.ActiveTrim = m;
                                                                return;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // This is a separate if, not an else-if. Still, an
                                            // Option1 joint that found no hardware cannot match
                                            // it, so for a given joint at most one branch does any
                                            // work.
                                            if (h.ElementState == MullionStyle.Option2)
                                            {
                                                // Only the first joint of the companion frame is
                                                // inspected. Companion must be non-null and hold at
                                                // least one joint, since indexing an empty list
                                                // throws.
                                                ThanhphanHecua.DoorElement m = h.Companion.Joints[0];
                                                // Only corners A and B of the companion joint's
                                                // drawing are searched. Hits are reported as
                                                // Option29 instead of Option24, which lets a caller
                                                // tell a hardware hit reached through the companion
                                                // from a direct one.
                                                if (m.ElementState == MullionStyle.Option1)
                                                {
                                                    ThanhphanHecua.DoorDrawing n = m.Handle;
                                                    if (n.CornerA != null)
                                                    {
                                                        foreach (ThanhphanHecua.DoorElement l in n.CornerA.Hardware)
                                                        {
                                                            if (l.MainPath.IsVisible(cursor))
                                                            {
                                                                if (ClearanceChecker.IsClearOfNarrowObstacle(fit, cursor, l.BuiltShape))
                                                                {
                                                                    ModelState.PanelPart = l;
                                                                    ModelState.CurrentType = PartCode.Option29;
                                                                    // ActiveTrim receives the companion joint's drawing,
                                                                    // not anything owned by the joint that was
                                                                    // originally hit.
                                                                    ModelState.ActiveTrim = n;
                                                                    return;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    if (n.CornerB != null)
                                                    {
                                                        foreach (ThanhphanHecua.DoorElement k in n.CornerB.Hardware)
                                                        {
                                                            if (k.MainPath.IsVisible(cursor))
                                                            {
                                                                if (ClearanceChecker.IsClearOfNarrowObstacle(fit, cursor, k.BuiltShape))
                                                                {
                                                                    ModelState.PanelPart = k;
                                                                    ModelState.CurrentType = PartCode.Option29;
                                                                    ModelState.ActiveTrim = n;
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
                    }
                }
            }
        }
        
        /// <summary>
        /// Multi-select counterpart of the press handler, active only for mode Option1 with profile
        /// Option11. Leaves are appended to ModelState.FrameList through AddHitHandle, joints to
        /// ModelState.PanelList through AddHitItem. The count checks keep one list empty while the
        /// other is in use, so a selection never mixes leaves and joints. Once a leaf has been
        /// added, FrameList.Count is 1 and every joint test below is skipped while FrameList holds
        /// it.
        /// </summary>
        public static void SelectFrameAtPoint(HingeCount mode, Profile profile, System.Drawing.PointF cursor, ThanhphanHecua.DoorAssembly assembly)
        {
            // The non-short-circuit & on two bools evaluates both comparisons but yields the same
            // result as &&.
            if (mode == HingeCount.Option1 & profile == Profile.Option11)
            {
                foreach (ThanhphanHecua.DoorAssembly3 b in assembly.Leaves)
                {
                    if (b.Sash.OutlinePath.IsVisible(cursor))
                    {
                        foreach (ThanhphanHecua.DoorPanel5 e in b.Frames)
                        {
                            // The frame must contain the point, but unlike HandlePointerPress its
                            // CombinedPath and handles are not tested here; only strokes and
                            // joints can be collected.
                            if (e.MainPath.IsVisible(cursor))
                            {
                                //Nhan bo thanh khoa sulythietke
                                if(ModelState.PanelList.Count == 0)
                                {
                                    // Stroke leaves on the frame itself are checked before any
                                    // joint, and only while no joint has been collected.
                                    foreach (ThanhphanHecua.DoorLeaf i in e.Strokes)
                                    {
                                        if (i.OutlinePath.IsVisible(cursor))
                                        {
                                            // The first leaf found is added and the method
                                            // returns, so one press adds at most one item to a
                                            // list.
                                            AddHitHandle(leaf:i, profile:profile);
                                            return;
                                        }
                                    }
                                }

                                
                                // For each joint, adding the joint itself is tried before its
                                // corner sashes. The two checks are independent, so a joint under
                                // the cursor whose state is not 0, 4 or 5 falls through to the
                                // sash search.
                                foreach (ThanhphanHecua.DoorElement k in e.Joints)
                                {
                                    //Nhan bo thanh
                                    if (ModelState.FrameList.Count == 0 && k.MainPath.IsVisible(cursor))
                                    {
                                        if (k.ElementState == MullionStyle.Option0 || k.ElementState == MullionStyle.Option4 || k.ElementState == MullionStyle.Option5)
                                        {
                                            AddHitItem(partCode: PartCode.Option13, element: k);
                                            // PostPart is overwritten with the current frame even
                                            // though the joint goes into a list, so it refers to
                                            // the frame of the most recently added joint.
                                            ModelState.PostPart = e;
                                            return;
                                        }
                                    }

                                    if (ModelState.PanelList.Count == 0)
                                    {
                                        if (k.ElementState == MullionStyle.Option1)
                                        {
                                            // Handle is read without a null check. Corners are
                                            // then visited A, C, B, D, which differs from the A,
                                            // B, C, D order of HitTestItems; with overlapping
                                            // sashes the earlier corner in this order wins.
                                            ThanhphanHecua.DoorDrawing l = k.Handle;
                                            //Nhan bo thanh khoa sulythietke
                                            if (l.CornerA != null)
                                            {
                                                ThanhphanHecua.DoorAssembly2 l0 = l.CornerA;
                                                // InnerPath works as a coarse filter: the corner's
                                                // sashes are tested only when the point is inside
                                                // it, and a null Sashes list is skipped.
                                                if (l0.InnerPath.IsVisible(cursor))
                                                {
                                                    if (l0.Sashes != null)
                                                    {
                                                        foreach (ThanhphanHecua.DoorLeaf i in l0.Sashes)
                                                        {
                                                            if (i.LeafPath.IsVisible(cursor))
                                                            {
                                                                // Nothing checks whether the leaf is already in
                                                                // FrameList, so pressing the same sash twice adds it
                                                                // twice.
                                                                AddHitHandle(leaf:i, profile:profile);
                                                                return;
                                                            }
                                                        }
                                                    }
                                                }

                                            }

                                            if (l.CornerC != null)
                                            {
                                                ThanhphanHecua.DoorAssembly2 l0 = l.CornerC;
                                                //Nhan bo thanh khoa sulythietke
                                                if (l0.InnerPath.IsVisible(cursor))
                                                {
                                                    if (l0.Sashes != null)
                                                    {
                                                        foreach (ThanhphanHecua.DoorLeaf j in l0.Sashes)
                                                        {
                                                            if (j.LeafPath.IsVisible(cursor))
                                                            {
                                                                 AddHitHandle(leaf:j, profile:profile);
                                                                return;
                                                            }
                                                        }
                                                    }
                                                }

                                            }

                                            if (l.CornerB != null)
                                            {
                                                ThanhphanHecua.DoorAssembly2 l0 = l.CornerB;
                                                //Nhan bo thanh khoa sulythietke
                                                if (l0.InnerPath.IsVisible(cursor))
                                                {
                                                    if (l0.Sashes != null)
                                                    {
                                                        foreach (ThanhphanHecua.DoorLeaf i in l0.Sashes)
                                                        {
                                                            if (i.LeafPath.IsVisible(cursor))
                                                            {
                                                                 AddHitHandle(leaf:i, profile:profile);
                                                                return;
                                                            }
                                                        }
                                                    }
                                                }

                                            }

                                            if (l.CornerD != null)
                                            {
                                                ThanhphanHecua.DoorAssembly2 l0 = l.CornerD;
                                                //Nhan bo thanh khoa sulythietke
                                                if (l0.InnerPath.IsVisible(cursor))
                                                {
                                                    if (l0.Sashes != null)
                                                    {
                                                        foreach (ThanhphanHecua.DoorLeaf i in l0.Sashes)
                                                        {
                                                            if (i.LeafPath.IsVisible(cursor))
                                                            {
                                                                 AddHitHandle(leaf:i, profile:profile);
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
                }
            }
        }

        /// <summary>
        /// Main press handler; it runs at most one of three blocks chosen by mode and profile. Mode
        /// Option1 with profile Option11, Option12 or Option8 walks a long priority list from
        /// assembly-level trims down to hardware grips and ends with Option0 on a miss. Mode
        /// Option0 with profile Option12 tests bands along each sash's top and bottom edges. Mode
        /// Option0 with profile Option11 selects a whole sash or an assembly-level panel. Other
        /// combinations change nothing.
        /// </summary>
        public static void HandlePointerPress(HingeCount mode, Profile profile,
                                System.Drawing.PointF cursor, ThanhphanHecua.DoorAssembly assembly)
        {

            // Each of the three blocks needs a distinct mode and profile pair. This block needs
            // mode Option1 and the later two need Option0, so neither can run after this one.
            if (mode == HingeCount.Option1 & (profile == Profile.Option11 || profile == Profile.Option12 ||
                        profile == Profile.Option8))
            {
                //Nhan zonekhac
                foreach (ThanhphanHecua.DoorProfile q in assembly.Trims)
                {
                    // Assembly-level trims come first and are tested before the bounds check
                    // below, so a trim can be hit even outside assembly.Geometry.Bounds.
                    if (q.ProfilePath.IsVisible(cursor))
                    {
                        ModelState.CurrentType = PartCode.Option1;
                        // A trim hit fills only SashPart and CurrentType; no highlight flag is set
                        // on the trim.
                        ModelState.SashPart = q;
                        return;
                    }
                }

                //Nhan zone bas
                foreach (ThanhphanHecua.DoorAssembly3 r in assembly.Leaves)
                {
                    // Within each leaf the Handle is tested before the Lock, and either may be
                    // null. A handle hit sets IsSelected and ActiveSash, a lock hit sets
                    // Highlighted and GlassPart.
                    if (r.Handle != null)
                    {
                        if (r.Handle.Outline.IsVisible(cursor))
                        {
                            ModelState.CurrentType = PartCode.Option35;
                            r.Handle.IsSelected = true;
                            ModelState.ActiveSash = r.Handle;
                            return;
                        }
                    }

                    if (r.Lock != null)
                    {
                        if (r.Lock.Outline.IsVisible(cursor))
                        {
                            ModelState.CurrentType = PartCode.Option34;
                            r.Lock.Highlighted = true;
                            ModelState.GlassPart = r.Lock;
                            return;
                        }
                    }

                }


                //Xác đinh nông cần di chuoij chuot có nằm trong khung bao truc hay ko

                if (assembly.Geometry.Bounds.Contains(cursor) == false)
                {
                    // Past this point only parts inside the assembly's bounds are considered. A
                    // point outside them ends the press with Option0, after trims, handles and
                    // locks have already been tested.
                    ModelState.CurrentType = PartCode.Option0;
                    return;
                }

                //Nhan khung khoang cách
                foreach (ThanhphanHecua.DoorAssembly3 m in assembly.Leaves)
                {
                    // Sketch symbols are searched before any other part of the leaf. The search
                    // covers every frame and joint of the leaf without first testing the frame's
                    // or joint's own path.
                    if (m.Sash.OutlinePath.IsVisible(cursor))
                    {
                        foreach (ThanhphanHecua.DoorPanel5 l in m.Frames)
                        {
                            foreach (ThanhphanHecua.DoorElement k in l.Joints)
                            {
                                // Only Option1 joints carry the drawing whose RightSketch is
                                // searched; RightSketch is read without a null check.
                                if (k.ElementState == MullionStyle.Option1)
                                {
                                    ThanhphanHecua.DoorDrawing i = k.Handle;
                                    if (i.RightSketch.Joints.Count >0)
                                    {
                                        // Walks RightSketch.Joints from the last index down to
                                        // zero, so when symbols overlap the one latest in the list
                                        // wins. With three symbols, indices 2, 1, 0 are tried in
                                        // that order.
                                        for (var j = i.RightSketch.Joints.Count - 1; j >= 0; j--)
                                        {
                                            ThanhphanBanve.DoorSymbol h = i.RightSketch.Joints[j];

                                            // A symbol counts as hit if any one of its four paths
                                            // contains the point.
                                            if (h.MainPath.IsVisible(cursor) || h.SecondPath.IsVisible(cursor)
                                                || h.ThirdPath.IsVisible(cursor) || h.FourthPath.IsVisible(cursor))
                                            {
                                                h.Highlighted = true;
                                                // The hit symbol is stored in
                                                // SulyBanve.ShapeEditor.SelectedSegment rather than
                                                // in a ModelState slot.
                                                SulyBanve.ShapeEditor.SelectedSegment = h;
                                                ModelState.CurrentType = PartCode.Option36;
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                //Khung khung
                foreach (ThanhphanHecua.DoorAssembly3 r in assembly.Leaves)
                {
                    // Leaf-level parts are tried in a fixed order: sliding panels, mullions, then
                    // frames and everything inside them. A panel therefore wins over a mullion or
                    // frame it overlaps.
                    if (r.Sash.OutlinePath.IsVisible(cursor))
                    {
                        foreach (ThanhphanHecua.SlidingLeaf d in r.Panels)
                        {
                            // A panel under the cursor whose Orientation is neither Option2 nor
                            // Option1 is not a hit, and the loop moves on to the next panel.
                            if (d.ClipPath.IsVisible(cursor))
                            {
                                if (d.Orientation == Fit.Option2)
                                {
                                    ModelState.CurrentType = PartCode.Option8;
                                    ModelState.FramePartB = d;
                                    // The highlight is applied only under profile Option11. Under
                                    // Option12 and Option8 the part is recorded in ModelState
                                    // without a visual flag, and the same rule holds for mullions
                                    // below.
                                    if (profile == Profile.Option11)
                                    {
                                        d.IsHighlighted = true;
                                    }
                                    return;
                                }
                                else if (d.Orientation == Fit.Option1)
                                {
                                    ModelState.CurrentType = PartCode.Option7;
                                    ModelState.FramePartB = d;
                                    if (profile == Profile.Option11)
                                    {
                                        d.IsHighlighted = true;
                                    }
                                    return;
                                }
                            }
                        }

                        foreach (ThanhphanHecua.Mullion b in r.Mullions)
                        {
                            if (b.FramePath.IsVisible(cursor))
                            {
                                // A mullion hit goes to ActiveSelection with code Option3.
                                ModelState.CurrentType = PartCode.Option3;
                                ModelState.ActiveSelection = b;
                                if (profile == Profile.Option11)
                                {
                                    b.IsSelected = true;
                                }
                                return;
                            }
                        }

                        foreach (ThanhphanHecua.DoorPanel5 j in r.Frames)
                        {
                            // A frame is entered only when its MainPath contains the point; inside
                            // it, CombinedPath, handles, strokes and joints are tried in that
                            // order.
                            if (j.MainPath.IsVisible(cursor))
                            {
                                //Nhan khung bao sulythietke
                                if (j.CombinedPath.IsVisible(cursor))
                                {
                                    // A point in CombinedPath selects the whole frame: the frame
                                    // is highlighted, each of its FlatPanel sashes is selected if
                                    // the list is non-empty, and both the frame and its leaf are
                                    // recorded.
                                    j.Highlighted = true;
                                    if (j.Sashes != null && j.Sashes.Count >0)
                                    {
                                        foreach (ThanhphanHecua.FlatPanel i in j.Sashes)
                                        {
                                            i.IsSelected = true;
                                        }
                                    }
                                    ModelState.PostPart = j;
                                    ModelState.ActiveFrame = r;
                                    ModelState.CurrentType = PartCode.eKhungbaoN_;
                                    return;
                                }

                                // khung bao khoi tab

                                if (j.Handles.Count > 0)
                                {
                                    // The handles act as one group. If any handle's OuterPath
                                    // contains the point, every handle of the frame is highlighted
                                    // and the frame is selected. With three handles and the cursor
                                    // over the second, the flag turns true at the second and all
                                    // three get highlighted.
                                    bool h = false;
                                    foreach (ThanhphanHecua.DoorPanel2 i in j.Handles)
                                    {
                                        if (i.OuterPath.IsVisible(cursor))
                                        {
                                            h = true;
                                            break;
                                        }
                                    }

                                    // The flag is needed because the first loop breaks on the
                                    // first hit and the second loop must then cover all handles,
                                    // including those before the hit.
                                    if (h == true)
                                    {
                                        foreach (ThanhphanHecua.DoorPanel2 i in j.Handles)
                                        {
                                            i.IsHighlighted = true;
                                        }
                                        ModelState.PostPart = j;
                                        j.Highlighted = true;
                                        ModelState.ActiveFrame = r;
                                        ModelState.CurrentType = PartCode.eKhungbaoN_;
                                        return;
                                    }
                                }

                                //Nhan de cat
                                if (j.Strokes.Count > 0)
                                {
                                    foreach (ThanhphanHecua.DoorLeaf i in j.Strokes)
                                    {
                                        if (i.OutlinePath.IsVisible(cursor))
                                        {
                                            // The frame goes into PostPart before SetHitHandle,
                                            // which fills ArcPart and the orientation code but
                                            // never touches PostPart.
                                            ModelState.PostPart = j;
                                            SetHitHandle(leaf:i, profile:profile);
                                            return;
                                        }
                                    }
                                }

                                foreach (ThanhphanHecua.DoorElement k in j.Joints)
                                {

                                    // Inside a joint under the cursor the order is grips,
                                    // fittings, labels, rails, dividers, bars, and last the joint
                                    // itself according to its state. The first match wins.
                                    if ( k.MainPath.IsVisible(cursor))
                                    {
                                        //NHAN THẺ KHÓA
                                        if(k.Grips.Count >0)
                                        {
                                            foreach(ThanhphanHecua.EdgePanelComponent ii in k.Grips)
                                            {
                                                if(ii.FramePath.IsVisible (cursor))
                                                {
                                                    // A grip on the joint is handed to SetHitAnchor
                                                    // together with the joint, which becomes PanelPart.
                                                    SetHitAnchor(anchor:ii, element:k);
                                                    return;
                                                }                                               
                                            }
                                        }


                                        //Nhan convitu
                                        if(k.Fittings.Count > 0)
                                        {
                                            foreach(ThanhphanHecua.PanelComponent jj in k.Fittings)
                                            {
                                                if(jj.Outline.IsVisible (cursor))
                                                {
                                                    jj.IsHighlighted = true;
                                                    ModelState.SashFramePart = jj;
                                                    ModelState.PanelPart = k;
                                                    // A fitting's code follows its Orientation: Option2
                                                    // gives Option20 and any other value gives Option21.
                                                    // The owning joint is stored in PanelPart alongside
                                                    // it.
                                                    if(jj.Orientation == Fit.Option2)
                                                    {
                                                        ModelState.CurrentType = PartCode.Option20;
                                                        return;
                                                    }
                                                    else
                                                    {
                                                        ModelState.CurrentType = PartCode.Option21;
                                                        return;
                                                    }
                                                }
                                            }
                                        }

                                        if(k.Labels.Count > 0)
                                        {
                                            foreach(ThanhphanHecua.ConnectorShape i in k.Labels)
                                            {
                                                if(i.Region.IsVisible (cursor))
                                                {
                                                    i.Highlighted = true;
                                                    // Labels, rails, dividers and bars each store the
                                                    // hit piece in their own slot and the owning joint
                                                    // in PanelPart, each with its own code.
                                                    ModelState.CornerPart = i;
                                                    ModelState.PanelPart = k;
                                                    ModelState.CurrentType = PartCode.Option22;
                                                    return;
                                                }
                                            }
                                        }

                                        if(k.Rails.Count > 0)
                                        {
                                            foreach(ThanhphanHecua.DoorFrame i in k.Rails)
                                            {
                                                if(i.Outline.IsVisible (cursor))
                                                {
                                                    i.IsSelected = true;
                                                    ModelState.JoinPart = i;
                                                    ModelState.PanelPart = k;
                                                    ModelState.CurrentType = PartCode.Option23;
                                                    return;
                                                }
                                            }
                                        }

                                        foreach(ThanhphanHecua.PolylineComponent i in k.Dividers)
                                        {
                                            if(i.Path.IsVisible (cursor))
                                            {
                                                i.IsHighlighted = true;
                                                ModelState.MullionPart = i;
                                                ModelState.PanelPart = k;
                                                ModelState.CurrentType = PartCode.Option16;
                                                return;
                                            }
                                        }

                                        foreach(ThanhphanHecua.OffsetOutline i in k.Bars)
                                        {
                                            if(i.Path.IsVisible (cursor))
                                            {
                                                i.Highlighted = true;
                                                ModelState.TrimPartA = i;
                                                ModelState.PanelPart = k;
                                                ModelState.CurrentType = PartCode.Option17;
                                                return;
                                            }
                                        }

                                        // Only states Option0, Option4 and Option5 make the joint
                                        // itself selectable. Other states fall through to the
                                        // Option2 and Option1 branches below.
                                        if(k.ElementState == MullionStyle.Option0 || k.ElementState == MullionStyle.Option4 || k.ElementState == MullionStyle.Option5)
                                        {
                                            SetHitItem( partCode: PartCode.Option13, element: k);
                                            ModelState.PostPart = j;
                                            return;
                                        }

                                        if(k.ElementState == MullionStyle.Option2)
                                        {
                                            // An Option2 joint delegates to its Companion frame,
                                            // which is read here without a null check.
                                            ThanhphanHecua.DoorPanel5 xn = k.Companion;
                                            foreach(ThanhphanHecua.DoorElement i in  xn.Joints)
                                            {
                                                // Only Option1 joints of the companion are searched,
                                                // and for each only corners A and B. Each corner is
                                                // tried in the order CombinedPath, sashes, hardware.
                                                if(i.ElementState == MullionStyle.Option1)
                                                {
                                                    ThanhphanHecua.DoorDrawing im = i.Handle;
                                                    if(im.CornerA != null)
                                                    {
                                                        ThanhphanHecua.DoorAssembly2 imA = im.CornerA;
                                                        if(imA.CombinedPath.IsVisible (cursor))
                                                        {
                                                            // Option30 and Option31 mark corners A and B reached
                                                            // through a companion, apart from the Option25 to
                                                            // Option28 codes used when the joint itself is
                                                            // Option1.
                                                            SetHitPanel( partCode: PartCode.Option30, pCc: imA, drawing:im, element:i);
                                                            return;
                                                        }

                                                        //Xac dinhcacthanhbas
                                                        if(imA.InnerPath.IsVisible (cursor))
                                                        {
                                                            if(imA.Sashes != null)
                                                            {
                                                                foreach(ThanhphanHecua.DoorLeaf leaf in  imA.Sashes)
                                                                {
                                                                    // Companion sashes are matched on SecondaryPath,
                                                                    // while the direct Option1 branch below uses
                                                                    // LeafPath. HandlePart is not written on this path.
                                                                    if(leaf.SecondaryPath.IsVisible (cursor))
                                                                    {
                                                                        SetHitHandle( leaf: leaf, profile: profile);
                                                                        return;
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        //Damaychung
                                                        foreach(ThanhphanHecua.DoorElement imn in imA.Hardware)
                                                        {
                                                            // Hardware is hit by its MainPath. Grips on that
                                                            // hardware are checked first; if none matches, the
                                                            // hardware itself is selected as Option15 with the
                                                            // drawing in ActiveTrim.
                                                            if(imn.MainPath.IsVisible (cursor))
                                                            {
                                                                if(imn.Grips.Count >0)
                                                                {
                                                                    foreach(ThanhphanHecua.EdgePanelComponent ii in imn.Grips)
                                                                    {
                                                                        if(ii.FramePath.IsVisible (cursor))
                                                                        {
                                                                            SetHitAnchor( anchor: ii, element: imn);
                                                                            return;
                                                                        }
                                                                    }
                                                                }

                                                                SetHitItem( partCode: PartCode.Option15, element: imn);
                                                                ModelState.ActiveTrim = im;
                                                                return;                                                                
                                                            }
                                                        }                                                      
                                                    }
                                                    
                                                    if(im.CornerB != null)
                                                    {
                                                        ThanhphanHecua.DoorAssembly2 imB = im.CornerB;
                                                        if(imB.CombinedPath.IsVisible (cursor))
                                                        {
                                                            SetHitPanel(partCode: PartCode.Option31, pCc: imB, drawing: im, element: i);
                                                            return;
                                                        }

                                                        if(imB.InnerPath.IsVisible (cursor))
                                                        {
                                                            if(imB.Sashes != null)
                                                            {
                                                                foreach(ThanhphanHecua.DoorLeaf leaf in imB.Sashes)
                                                                {
                                                                    if(leaf.SecondaryPath.IsVisible (cursor))
                                                                    {
                                                                        SetHitHandle( leaf: leaf, profile: profile);
                                                                        return;
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        foreach(ThanhphanHecua.DoorElement imm in imB.Hardware)
                                                        {
                                                            if(imm.MainPath.IsVisible (cursor))
                                                            {
                                                                if(imm.Grips.Count > 0)
                                                                {
                                                                    foreach(ThanhphanHecua.EdgePanelComponent ii in imm.Grips)
                                                                    {
                                                                        if(ii.FramePath.IsVisible (cursor))
                                                                        {
                                                                            SetHitAnchor( anchor: ii, element: imm);
                                                                            return;
                                                                        }
                                                                    }
                                                                }

                                                                SetHitItem(partCode: PartCode.Option15, element: imm);
                                                                ModelState.ActiveTrim = im;
                                                                return;                                                                
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // The companion frame itself is tried only after all
                                            // of its Option1 corners. A hit records it in PostPart
                                            // and reports eKhungbaoT, the only place this method
                                            // uses that code.
                                            if(xn.CombinedPath.IsVisible (cursor))
                                            {
                                                ModelState.PostPart = xn;
                                                k.Companion.Highlighted = true;
                                                ModelState.CurrentType = PartCode.eKhungbaoT;
                                                return;
                                            }

                                            // Last fallback for an Option2 joint: an Option0 joint
                                            // of the companion under the cursor is selected as
                                            // Option14. Failing that, control reaches the Option1
                                            // test below, which cannot match, and the next joint
                                            // is tried.
                                            foreach(ThanhphanHecua.DoorElement imm in xn.Joints)
                                            {
                                                if(imm.MainPath.IsVisible (cursor))
                                                {
                                                    if(imm.ElementState == MullionStyle.Option0)
                                                    {
                                                        SetHitItem( partCode: PartCode.Option14, element: imm);
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                        
                                        // Corners of an Option1 joint are searched A, D, B, C. A
                                        // hit on a corner's CombinedPath gives Option25, Option28,
                                        // Option26 or Option27 respectively.
                                        if(k.ElementState == MullionStyle.Option1)
                                        {
                                            ThanhphanHecua.DoorDrawing im = k.Handle;
                                            //Nhan canha
                                            if(im.CornerA != null)
                                            {
                                                ThanhphanHecua.DoorAssembly2 imA = im.CornerA;
                                                if(imA.CombinedPath.IsVisible (cursor))
                                                {
                                                    SetHitPanel( partCode: PartCode.Option25, pCc: imA, drawing: im, element: k);
                                                    return;
                                                }

                                                //Nhận phan thanhbá
                                                if(imA.InnerPath.IsVisible (cursor))
                                                {
                                                    if(imA.Sashes != null)
                                                    {
                                                        foreach(ThanhphanHecua.DoorLeaf i in imA.Sashes)
                                                        {
                                                            if(i.LeafPath.IsVisible (cursor))
                                                            {
                                                                // HandlePart is written before SetHitHandle, which
                                                                // never touches it, so the owning corner is kept
                                                                // next to the leaf in ArcPart.
                                                                ModelState.HandlePart = imA;
                                                                SetHitHandle( leaf: i, profile: profile);
                                                                return;
                                                            }
                                                        }
                                                    }
                                                }


                                                //Nhan may dang chung
                                                foreach(ThanhphanHecua.DoorElement imn in imA.Hardware)
                                                {
                                                    if(imn.MainPath.IsVisible (cursor))
                                                    {
                                                        if(imn.Grips.Count > 0)
                                                        {
                                                            foreach(ThanhphanHecua.EdgePanelComponent imm in imn.Grips)
                                                            {
                                                                if(imm.FramePath.IsVisible (cursor))
                                                                {
                                                                    // A grip hit records only the grip and its hardware
                                                                    // element; ActiveTrim and HandlePart are not written
                                                                    // on that path.
                                                                    SetHitAnchor( anchor: imm, element: imn);
                                                                    return;
                                                                }
                                                            }
                                                        }

                                                        // Hardware without a grip hit is selected with
                                                        // SetHitItem, then the corner and drawing are
                                                        // recorded next to it.
                                                        SetHitItem( partCode: PartCode.Option15, element: imn);
                                                        ModelState.HandlePart = imA;
                                                        ModelState.ActiveTrim = im;
                                                        return;
                                                    }
                                                }
                                            }
                                            
                                            //Nhancanh c
                                            if(im.CornerD != null)
                                            {
                                                ThanhphanHecua.DoorAssembly2 imD = im.CornerD;
                                                if(imD.CombinedPath.IsVisible (cursor))
                                                {
                                                    SetHitPanel( partCode: PartCode.Option28, pCc: imD, drawing: im, element: k);
                                                    return;
                                                }

                                                if(imD.InnerPath.IsVisible (cursor))
                                                {
                                                    if(imD.Sashes != null)
                                                    {
                                                        foreach(ThanhphanHecua.DoorLeaf i in imD.Sashes)
                                                        {
                                                            if(i.LeafPath.IsVisible (cursor))
                                                            {
                                                                ModelState.HandlePart = imD;
                                                                SetHitHandle( leaf: i, profile: profile);
                                                                return;
                                                            }
                                                        }
                                                    }
                                                }

                                                foreach(ThanhphanHecua.DoorElement imm in imD.Hardware)
                                                {
                                                    if(imm.MainPath.IsVisible (cursor))
                                                    {
                                                        if(imm.Grips.Count > 0)
                                                        {
                                                            foreach(ThanhphanHecua.EdgePanelComponent jk in imm.Grips)
                                                            {
                                                                if(jk.FramePath.IsVisible (cursor))
                                                                {
                                                                    SetHitAnchor( anchor: jk, element: imm);
                                                                    return;
                                                                }
                                                            }
                                                        }

                                                        SetHitItem( partCode: PartCode.Option15, element: imm);
                                                        ModelState.ActiveTrim= im;
                                                        ModelState.HandlePart = imD;
                                                        return;
                                                    }
                                                }
                                            }

                                            //Nhan canhb
                                            if(im.CornerB != null)
                                            {
                                                ThanhphanHecua.DoorAssembly2 imB = im.CornerB;
                                                if(imB.CombinedPath.IsVisible (cursor))
                                                {
                                                    // SetHitPanel writes HandlePart as well, so this
                                                    // assignment stores the same corner twice.
                                                    ModelState.HandlePart = imB;
                                                    SetHitPanel( partCode: PartCode.Option26, pCc: imB, drawing: im, element: k);
                                                    return;
                                                }

                                                if(imB.InnerPath.IsVisible (cursor))
                                                {
                                                    if(imB.Sashes != null)
                                                    {
                                                        foreach(ThanhphanHecua.DoorLeaf i in imB.Sashes)
                                                        {
                                                            if(i.LeafPath.IsVisible (cursor))
                                                            {
                                                                // For corner B a sash hit goes straight to
                                                                // SetHitHandle without writing HandlePart first,
                                                                // unlike corners A, C and D.
                                                                SetHitHandle( leaf: i, profile: profile);
                                                                return;
                                                            }
                                                        }
                                                    }
                                                }

                                                foreach(ThanhphanHecua.DoorElement imm in imB.Hardware)
                                                {
                                                    if(imm.MainPath.IsVisible (cursor))
                                                    {
                                                        if(imm.Grips.Count > 0)
                                                        {
                                                            foreach(ThanhphanHecua.EdgePanelComponent jk in imm.Grips)
                                                            {
                                                                if(jk.FramePath.IsVisible (cursor))
                                                                {
                                                                    SetHitAnchor( anchor: jk, element: imm);
                                                                    return;
                                                                }
                                                            }
                                                        }

                                                        SetHitItem( partCode: PartCode.Option15, element: imm);
                                                        ModelState.ActiveTrim= im;
                                                        ModelState.HandlePart = imB;
                                                        return;
                                                    }
                                                }
                                            }

                                            if(im.CornerC != null)
                                            {
                                                ThanhphanHecua.DoorAssembly2 imC = im.CornerC;

                                                if(imC.CombinedPath.IsVisible (cursor))
                                                {
                                                    SetHitPanel( partCode: PartCode.Option27, pCc: imC, drawing: im, element: k);
                                                    return;
                                                }

                                                if(imC.InnerPath.IsVisible (cursor))
                                                {
                                                    if(imC.Sashes != null)
                                                    {
                                                        foreach(ThanhphanHecua.DoorLeaf i in imC.Sashes)
                                                        {
                                                            if(i.LeafPath.IsVisible (cursor))
                                                            {
                                                                ModelState.HandlePart = imC;
                                                                SetHitHandle( leaf: i, profile: profile);
                                                                return;
                                                            }
                                                        }
                                                    }
                                                }

                                                foreach(ThanhphanHecua.DoorElement imm in imC.Hardware)
                                                {
                                                    if(imm.MainPath.IsVisible (cursor))
                                                    {
                                                        if(imm.Grips.Count > 0)
                                                        {
                                                            foreach(ThanhphanHecua.EdgePanelComponent jk in imm.Grips)
                                                            {
                                                                if(jk.FramePath.IsVisible (cursor))
                                                                {
                                                                    SetHitAnchor( anchor: jk, element: imm);
                                                                    return;
                                                                }
                                                            }
                                                        }

                                                        ModelState.HandlePart = imC;
                                                        SetHitItem( partCode: PartCode.Option15, element: imm);
                                                        ModelState.ActiveTrim= im;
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
                // Reached when no part matched in any leaf; any hit returns before this line.
                ModelState.CurrentType = PartCode.Option0;
            }

            // nhan khung làm viec |

            if (mode == HingeCount.Option0 & profile == Profile.Option12)
            {
                // Band test for the sash edges. The top edge is hit when cursor Y lies strictly
                // within DefaultMargin of Vertex1.Y and cursor X lies strictly between Vertex1.X
                // and Vertex2.X. With Vertex1 at (100, 50), Vertex2.X at 300 and a margin of 5,
                // the point (200, 53) gives Option4, while (200, 55) misses because the bounds are
                // exclusive.
                foreach (ThanhphanHecua.DoorAssembly3 m in assembly.Leaves)
                {
                    ThanhphanHecua.SashPanel l = m.Sash;
                    if (cursor.Y > l.Vertex1.Y - DefaultDimensions.DefaultMargin
                        & cursor.Y < l.Vertex1.Y + DefaultDimensions.DefaultMargin)
                    {
                        if (cursor.X > l.Vertex1.X & cursor.X < l.Vertex2.X)
                        {
                            ModelState.ActiveFrame = m;
                            ModelState.CurrentType = PartCode.Option4;
                            return;
                        }
                    }
                    // The bottom edge takes Y from Vertex4 and spans Vertex4.X to Vertex3.X,
                    // reporting Option5. The top edge is tested first, so where the two bands
                    // overlap Option4 wins.
                    if (cursor.Y > l.Vertex4.Y - DefaultDimensions.DefaultMargin
                        & cursor.Y < l.Vertex4.Y + DefaultDimensions.DefaultMargin)
                    {
                        if (cursor.X > l.Vertex4.X & cursor.X < l.Vertex3.X)
                        {
                            ModelState.ActiveFrame = m;
                            ModelState.CurrentType = PartCode.Option5;
                            return;
                        }
                    }
                    // Option0 is written after every leaf that misses, so a later leaf can still
                    // override it. With no leaves at all, CurrentType is left untouched.
                    ModelState.CurrentType = PartCode.Option0;
                }
            }

            // nhan khung truc H X |
            if (mode == HingeCount.Option0 & profile == Profile.Option11)
            {
                // Block for mode Option0 with profile Option11. A point inside a sash outline
                // selects the whole sash, stores its leaf in ActiveFrame and reports Option2.
                foreach (ThanhphanHecua.DoorAssembly3 m in assembly.Leaves)
                {
                    if (m.Sash.OutlinePath.IsVisible(cursor))
                    {
                        // Always true here, because the enclosing block already requires profile
                        // Option11.
                        if (profile == Profile.Option11)
                        {
                            m.Sash.IsSelected = true;
                            ModelState.ActiveFrame = m;
                            ModelState.CurrentType = PartCode.Option2;
                            return;
                        }
                    }
                    else
                    {
                        // When the point is outside this leaf's sash, the assembly-level Panels
                        // are tested instead of the leaf's own. This runs once per leaf that
                        // misses, so the same panels may be tested several times.
                        foreach (ThanhphanHecua.SlidingLeaf l in assembly.Panels)
                        {
                            if (l.ClipPath.IsVisible(cursor))
                            {
                                l.IsHighlighted = true;
                                ModelState.FramePartA = l;
                                ModelState.CurrentType = PartCode.Option6;
                                return;
                            }
                        }
                        // A later leaf whose sash contains the point still overrides the Option0
                        // written here, since the loop continues.
                        ModelState.CurrentType = PartCode.Option0;
                    }
                }
            }
        }

        /// <summary>
        /// Has no mode or profile gate, and ends with CurrentType Option0 unless a hit returns
        /// first. It selects a whole frame by CombinedPath or by its handle group, as
        /// HandlePointerPress does but without writing ActiveFrame. Otherwise it looks for corner
        /// assemblies of joints under the cursor and sends every corner hit through SetHitFrame
        /// with the frame's State.
        /// </summary>
        public static void HitTestPanels(System.Drawing.PointF cursor, ThanhphanHecua.DoorAssembly assembly)
        {
            foreach (ThanhphanHecua.DoorAssembly3 b in assembly.Leaves)
            {
                if (b.Sash.OutlinePath.IsVisible(cursor))
                {
                    foreach (ThanhphanHecua.DoorPanel5 e in b.Frames)
                    {
                        if (e.MainPath.IsVisible(cursor))
                        {
                            //Nhan khung bao sulythietke
                            if (e.CombinedPath.IsVisible(cursor))
                            {
                                // Unlike the matching step in HandlePointerPress, PostPart is set
                                // before the highlight and ActiveFrame is not written.
                                ModelState.PostPart = e;
                                e.Highlighted = true;
                                if (e.Sashes != null && e.Sashes.Count > 0)
                                {
                                    foreach (ThanhphanHecua.FlatPanel i in e.Sashes)
                                    {
                                        i.IsSelected = true;
                                    }
                                }
                                ModelState.CurrentType = PartCode.eKhungbaoN_;
                                return;
                            }

                            // khung bao khoi tab

                            if (e.Handles.Count > 0)
                            {
                                bool h = false;
                                foreach (ThanhphanHecua.DoorPanel2 i in e.Handles)
                                {
                                    if (i.OuterPath.IsVisible(cursor))
                                    {
                                        h = true;
                                        break;
                                    }
                                }

                                if (h == true)
                                {
                                    foreach (ThanhphanHecua.DoorPanel2 i in e.Handles)
                                    {
                                        i.IsHighlighted = true;
                                    }
                                    ModelState.PostPart = e;
                                    e.Highlighted = true;
                                    ModelState.CurrentType = PartCode.eKhungbaoN_;
                                    return;
                                }
                            }

                            foreach (ThanhphanHecua.DoorElement j in e.Joints)
                            {

                                if (j.MainPath.IsVisible(cursor))
                                {
                                    // Companion joints come first. For each one with a Handle
                                    // drawing, only corners A and B are searched, and only by
                                    // CombinedPath; SetHitFrame receives the companion joint k,
                                    // not j.
                                    if (j.Companion != null)
                                    {
                                        foreach (ThanhphanHecua.DoorElement k in j.Companion.Joints)
                                        {
                                            //Nhan khoang cach
                                            if (k.Handle != null)
                                            {
                                                ThanhphanHecua.DoorDrawing l = k.Handle;
                                                if (l.CornerA != null)
                                                {
                                                    ThanhphanHecua.DoorAssembly2 lA = l.CornerA;
                                                    if (lA.CombinedPath.IsVisible(cursor))
                                                    {
                                                        SetHitFrame( element: k, drawing: l, pCanhcua: lA, joint: e.State);
                                                        return;
                                                    }
                                                }
                                                if (l.CornerB != null)
                                                {
                                                    ThanhphanHecua.DoorAssembly2 lB = l.CornerB;
                                                    if (lB.CombinedPath.IsVisible(cursor))
                                                    {
                                                        SetHitFrame( element: k, drawing: l, pCanhcua: lB, joint: e.State);
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The joint's own drawing is searched A, C, B, D. A hit on a
                                    // corner's CombinedPath and a hit on any of its hardware
                                    // pieces give the same result: SetHitFrame gets the joint and
                                    // the corner, never the hardware element.
                                    if (j.Handle != null)
                                    {
                                        ThanhphanHecua.DoorDrawing l = j.Handle;
                                        if (l.CornerA != null)
                                        {
                                            ThanhphanHecua.DoorAssembly2 lA = l.CornerA;
                                            if (lA.CombinedPath.IsVisible(cursor))
                                            {
                                                SetHitFrame( element: j, drawing: l, pCanhcua: lA, joint: e.State);
                                                return;
                                            }

                                            foreach (ThanhphanHecua.DoorElement k in lA.Hardware)
                                            {
                                                if (k.MainPath.IsVisible(cursor))
                                                {
                                                    SetHitFrame( element: j, drawing: l, pCanhcua: lA, joint: e.State);
                                                    return;
                                                }
                                            }
                                        }

                                        if (l.CornerC != null)
                                        {
                                            ThanhphanHecua.DoorAssembly2 lC = l.CornerC;
                                            if (lC.CombinedPath.IsVisible(cursor))
                                            {
                                                SetHitFrame( element: j, drawing: l, pCanhcua: lC, joint: e.State);
                                                return;
                                            }

                                            foreach (ThanhphanHecua.DoorElement k in lC.Hardware)
                                            {
                                                if (k.MainPath.IsVisible(cursor))
                                                {
                                                    SetHitFrame( element: j, drawing: l, pCanhcua: lC, joint: e.State);
                                                    return;
                                                }
                                            }


                                        }

                                        if (l.CornerB != null)
                                        {
                                            ThanhphanHecua.DoorAssembly2 lB = l.CornerB;
                                            if (lB.CombinedPath.IsVisible(cursor))
                                            {
                                                SetHitFrame( element: j, drawing: l, pCanhcua: lB, joint: e.State);
                                                return;
                                            }

                                            foreach (ThanhphanHecua.DoorElement k in lB.Hardware)
                                            {
                                                if (k.MainPath.IsVisible(cursor))
                                                {
                                                    SetHitFrame( element: j, drawing: l, pCanhcua: lB, joint: e.State);
                                                    return;
                                                }
                                            }
                                        }

                                        if (l.CornerD != null)
                                        {
                                            ThanhphanHecua.DoorAssembly2 lD = l.CornerD;
                                            if (lD.CombinedPath.IsVisible(cursor))
                                            {
                                                SetHitFrame( element: j, drawing: l, pCanhcua: lD, joint: e.State);
                                                return;
                                            }

                                            foreach (ThanhphanHecua.DoorElement k in lD.Hardware)
                                            {
                                                if (k.MainPath.IsVisible(cursor))
                                                {
                                                    SetHitFrame( element: j, drawing: l, pCanhcua: lD, joint: e.State);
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

            // Written on every path that does not return with a hit, including an assembly with no
            // leaves.
            ModelState.CurrentType = PartCode.Option0;
        }
        
        /// <summary>
        /// Records a single corner hit: the joint in PanelPart, its drawing in ActiveTrim, the
        /// corner in HandlePart, and the given code. Only that corner is marked selected; the other
        /// corners of the drawing are left as they are, unlike in SetHitFrame.
        /// </summary>
        public static void SetHitPanel(PartCode partCode, ThanhphanHecua.DoorAssembly2 pCc, 
                                    ThanhphanHecua.DoorDrawing drawing, ThanhphanHecua.DoorElement element)
        {
            ModelState.PanelPart = element;
            ModelState.ActiveTrim = drawing;
            ModelState.HandlePart = pCc;
            ModelState.CurrentType = partCode;
            pCc.IsSelected = true;
        }

        /// <summary>
        /// Selects one element. When it has a Bracket, the bracket is selected through SetSelected
        /// and the element's own highlight is left alone; otherwise the element itself is
        /// highlighted. Either way the element replaces PanelPart.
        /// </summary>
        public static void SetHitItem(PartCode partCode, ThanhphanHecua.DoorElement element)
        {
            if (element.Bracket != null)
            {
                element.Bracket.SetSelected(true);
            }
            else
            {
                element.IsHighlighted = true;
            }

            ModelState.PanelPart = element;
            ModelState.CurrentType = partCode;
        }

        /// <summary>
        /// List form of SetHitItem with the same highlight rule. The element is appended to
        /// PanelList and PanelPart is untouched. Nothing checks for duplicates, so adding the same
        /// element twice leaves two entries.
        /// </summary>
        public static void AddHitItem(PartCode partCode, ThanhphanHecua.DoorElement element)
        {
            if (element.Bracket != null)
            {
                element.Bracket.SetSelected(true);
            }
            else
            {
                element.IsHighlighted = true;
            }

            ModelState.PanelList.Add(element);
            ModelState.CurrentType = partCode;
        }

        /// <summary>
        /// Orientation Option2 gives Option19 and Option1 gives Option18. Any other orientation
        /// keeps the previous CurrentType, while ArcPart is still replaced. The alternate brush is
        /// turned on only under profile Option11.
        /// </summary>
        public static void SetHitHandle(ThanhphanHecua.DoorLeaf leaf, Profile profile)
        {
            if (leaf.Orientation == Fit.Option2)
            {
                ModelState.CurrentType = PartCode.Option19;
            }
            else if (leaf.Orientation == Fit.Option1)
            {
                ModelState.CurrentType = PartCode.Option18;
            }
            ModelState.ArcPart = leaf;
            if (profile == Profile.Option11)
            {
                leaf.UseAltBrush = true;
            }
        }

        /// <summary>
        /// Appends the leaf to FrameList, but ArcPart and CurrentType follow only the first entry.
        /// Adding leaf A then leaf B gives counts 1 then 2: the first call sets ArcPart to A with
        /// its orientation code, the second leaves both unchanged. The brush flag is set before the
        /// list changes, and only under profile Option11.
        /// </summary>
        public static void AddHitHandle(ThanhphanHecua.DoorLeaf leaf, Profile profile)
        {
            if (profile == Profile.Option11)
            {
                leaf.UseAltBrush = true;
            }
            ModelState.FrameList.Add(leaf);
            if (ModelState.FrameList.Count ==1)
            {
                // A count of 1 right after Add means the list was empty before, so index 0 is the
                // leaf just added.
                ThanhphanHecua.DoorLeaf first = ModelState.FrameList[0];
                ModelState.ArcPart = first;
                if (first.Orientation == Fit.Option2)
                {
                    ModelState.CurrentType = PartCode.Option19;
                }
                else if (first.Orientation == Fit.Option1)
                {
                    ModelState.CurrentType = PartCode.Option18;
                }
            }
        }

        /// <summary>
        /// Records the joint, drawing and hit corner, and picks the code from the element's
        /// FrameKind. It then selects every non-null corner of the drawing, not only the one hit. A
        /// FrameKind other than eKhungbaoN_ or eKhungbaoT leaves CurrentType unchanged.
        /// </summary>
        public static void SetHitFrame(ThanhphanHecua.DoorElement element, ThanhphanHecua.DoorDrawing drawing,
                    ThanhphanHecua.DoorAssembly2 pCanhcua, Joint joint)
        {
            ModelState.PanelPart = element;
            ModelState.ActiveTrim = drawing;
            ModelState.HandlePart = pCanhcua;
            if (element.FrameKind == DoorType.eKhungbaoN_)
            {
                ModelState.CurrentType = PartCode.Option24;
            }
            else if (element.FrameKind == DoorType.eKhungbaoT)
            {
                ModelState.CurrentType = PartCode.Option29;
            }

            if (drawing.CornerA != null)
            {
                drawing.CornerA.IsSelected = true;
                // Hardware is highlighted only when joint is Joint.Option15, and only in corners A
                // and B. Corners C and D are marked selected without touching their hardware.
                if (joint == Joint.Option15)
                {
                    foreach (ThanhphanHecua.DoorElement i in drawing.CornerA.Hardware)
                    {
                        i.IsHighlighted = true;
                    }
                }
            }

            if (drawing.CornerB != null)
            {
                drawing.CornerB.IsSelected = true;
                if (joint == Joint.Option15)
                {
                    foreach (ThanhphanHecua.DoorElement i in drawing.CornerB.Hardware)
                    {
                        i.IsHighlighted = true;
                    }
                }
            }

            if (drawing.CornerC != null)
            {
                drawing.CornerC.IsSelected = true;
            }

            if (drawing.CornerD != null)
            {
                drawing.CornerD.IsSelected = true;
            }
        }

        /// <summary>
        /// Lighter form of the joint search in HandlePointerPress, with the same mode and profile
        /// gate. PostPart and ActiveFrame are written for every frame under the cursor before its
        /// joints are tested, so they stay set even when the method ends with Option0. Labels,
        /// dividers and bars are tested without first checking the joint's path, and here they do
        /// not write PanelPart.
        /// </summary>
        public static void HitTestFrameParts(HingeCount mode, 
                Profile profile, System.Drawing.PointF cursor, ThanhphanHecua.DoorAssembly assembly)
        {
            if (mode == HingeCount.Option1 & (profile == Profile.Option11 || profile == Profile.Option12 ||
                    profile == Profile.Option8))
            {
                foreach (ThanhphanHecua.DoorAssembly3 b in assembly.Leaves)
                {
                    if (b.Sash.OutlinePath.IsVisible(cursor))
                    {
                        foreach (ThanhphanHecua.DoorPanel5 e in b.Frames)
                        {
                            if (e.MainPath.IsVisible(cursor))
                            {
                                // If several frames contain the point, each overwrites PostPart
                                // and ActiveFrame in turn until a part hit returns.
                                ModelState.PostPart = e;
                                ModelState.ActiveFrame = b;

                                foreach (ThanhphanHecua.DoorElement k in e.Joints)
                                {
                                    //ZONE MỞ RỘNG

                                    if (k.Labels.Count > 0)
                                    {
                                        foreach (ThanhphanHecua.ConnectorShape l in k.Labels)
                                        {
                                            if (l.Region.IsVisible(cursor))
                                            {
                                                l.Highlighted = true;
                                                ModelState.CornerPart = l;
                                                ModelState.CurrentType = PartCode.Option22;
                                                return;
                                            }
                                        }
                                    }

                                    foreach (ThanhphanHecua.PolylineComponent m in k.Dividers)
                                    {
                                        if (m.Path.IsVisible(cursor))
                                        {
                                            m.IsHighlighted = true;
                                            ModelState.MullionPart = m;
                                            ModelState.CurrentType = PartCode.Option16;
                                            return;
                                        }
                                    }

                                    foreach (ThanhphanHecua.OffsetOutline n in k.Bars)
                                    {
                                        if (n.Path.IsVisible(cursor))
                                        {
                                            n.Highlighted = true;
                                            ModelState.TrimPartA = n;
                                            ModelState.CurrentType = PartCode.Option17;
                                            return;
                                        }
                                    }

                                    // Only selecting the joint itself requires its MainPath to
                                    // contain the point. States other than 0, 4 and 5 are ignored
                                    // here.
                                    if (k.MainPath.IsVisible(cursor))
                                    {
                                        if (k.ElementState == MullionStyle.Option0 || k.ElementState == MullionStyle.Option4
                                            || k.ElementState == MullionStyle.Option5)
                                        {
                                            SetHitItem( partCode: PartCode.Option13, element: k);
                                            ModelState.PostPart = e;
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached when no label, divider, bar or joint matched; PostPart and ActiveFrame
                // written above stay in place.
                ModelState.CurrentType = PartCode.Option0;
            }
        }
        
        /// <summary>
        /// Highlights the grip and records it together with its owning element. Orientation Option2
        /// gives Option32 and every other value gives Option33, since an else follows the test.
        /// SetHitHandle, by contrast, leaves the code unchanged for other orientations.
        /// </summary>
        public static void SetHitAnchor(ThanhphanHecua.EdgePanelComponent anchor, ThanhphanHecua.DoorElement element)
        {
            anchor.IsHighlighted = true;
            ModelState.ConnectorPart = anchor;
            ModelState.PanelPart = element;
            if(anchor.Orientation == Fit.Option2)
            {
                ModelState.CurrentType = PartCode.Option32;
            }
            else
            {
                ModelState.CurrentType = PartCode.Option33;
            }
        }

    }
}
