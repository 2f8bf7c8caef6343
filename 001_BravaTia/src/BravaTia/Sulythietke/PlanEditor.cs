/*
 * Static routines that edit a door assembly around one selected joint, sharing their selection
 * through ModelState. InsertCounterpart finds the joint that is the same object as
 * ModelState.PanelPart, builds a DoorPanel5 from that joint's four points and the door set's
 * MaterialProfile, attaches it as the joint's Companion and stores it in ModelState.PostPart.
 * ApplyProfile, CopyElement and OffsetElement then find the joint whose Companion is
 * ModelState.PostPart, swap that companion for a panel returned by getObji.PanelFactory, and write
 * the new panel back to both places so the next call still finds it. ReplaceSegment finds a joint
 * by a given companion and replaces the joint itself. Every method searches Leaves, then Frames,
 * then Joints, stops at the first match, and changes nothing when no joint matches.
 */
using BravaTia.DuongHinhhoc;
using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;
using System.Collections.Generic;
using System.Drawing;

namespace BravaTia.Sulythietke {
    public class PlanEditor {
        /// <summary>
        /// Matching is by reference against ModelState.PanelPart; if no joint matches,
        /// ModelState.PostPart keeps its previous value.
        /// </summary>
        public static void InsertCounterpart(int doorSetId, DoorAssembly assembly) {
            MaterialProfile specs = ProfileLookup.GetDoorSetDetails(doorSetId);//lấy thông số kỹ thuật của hệ cửa
            foreach (var dc in assembly.Leaves) {
                var sash = dc.Sash;
                foreach (var e in dc.Frames) {
                    foreach (var h in e.Joints) {
                        if (ModelState.PanelPart == h) {
                            PointF k = h.Point1;
                            PointF m = h.Point2;
                            PointF o = h.Point3;
                            PointF p = h.Point4;
                            // This offset is applied to all four sides of the joint's rectangle;
                            // it stays -2 unless the door set's SheetHeight is exactly 3, when the
                            // door set's wall thickness is used instead.
                            float r = -2;
                            bool s = false;
                            Placement w = e.Placement;
                            // Only in the SheetHeight 3 case is the panel placement flipped
                            // against the frame's: eNgoai_ becomes eTrong_, and any other value
                            // becomes eNgoai_; otherwise w keeps the frame's placement.
                            if (specs.SheetHeight == 3) {
                                r = WallThicknessLookup.GetWallThickness(doorSetId);
                                if (e.Placement == Placement.eNgoai_) {
                                    w = Placement.eTrong_;
                                } else {
                                    w = Placement.eNgoai_;
                                }
                            }
                            // The rectangle is always offset with Placement.eNgoai_ and s false,
                            // whatever w holds; w only reaches the panel constructor.
                            RectangleShape hh = SulyDuonghinhhoc.PolygonFactory.OffsetRectangle(k, m, o, p, r, r, r, r,
                                             Placement.eNgoai_, s);
                            // Corners are reread in top-left, top-right, bottom-right, bottom-left
                            // order, so the panel's two point sets both receive the offset
                            // rectangle.
                            k = hh.TopLeft; m = hh.TopRight; o = hh.BottomRight; p = hh.BottomLeft;
                            // Besides the four time/cost weight pairs in order, the first and
                            // third pairs are passed again in the later weight slots.
                            DoorPanel5 panel = new DoorPanel5(
                               h.ShapeSource, k, m, o, p, k, m, o, p,
                               specs.TimeWeight1, specs.CostWeight1, specs.TimeWeight2,
                               specs.CostWeight2, specs.TimeWeight3, specs.CostWeight3,
                               specs.TimeWeight4, specs.CostWeight4,
                               specs.TimeWeight1, specs.CostWeight1,
                               specs.TimeWeight1, specs.CostWeight1,
                               specs.TimeWeight3, specs.CostWeight3,
                               specs.TimeWeight3, specs.CostWeight3,
                               specs.Description, specs.Category, specs.Subcategory,
                            specs.Unit, specs.Supplier, specs.Grade,
                            specs.Coating, specs.Packaging,
                               w, false, 0, doorSetId, specs.SheetHeight,
                               specs.Finish,
                               specs.Shape,
                               specs.Waste,
                               specs.Scrap,
                               specs.Quantity,
                               specs.Diameter,
                               specs.Height

                               );
                            panel.Highlighted = true;

                            // The element takes the panel's inner shape and points, repeats
                            // EdgeOffset, Inset, Bevel and Polish for both groups of four values,
                            // and keeps the joint's ProfileCode and DoorCode and the frame's
                            // State.
                            DoorElement element = new DoorElement(
                                panel.InnerOuterShape, panel.InnerPoint1,
                                panel.InnerPoint2, panel.InnerPoint3,
                                panel.InnerPoint4, panel.InnerPoint1,
                                panel.InnerPoint2, panel.InnerPoint3,
                                panel.InnerPoint4,
                                specs.EdgeOffset, specs.Inset, specs.Bevel, specs.Polish,
                                specs.EdgeOffset, specs.Inset, specs.Bevel, specs.Polish,
                                specs.Spacing,
                                DoorType.eKhungbaoT, h.ProfileCode,
                                specs.Remark, specs.MinLength, specs.MaxLength,
                                specs.Material, h.DoorCode,
                                specs.Sequence, specs.Height, e.State,
                                MullionStyle.Option0, true
                                );
                            // The new element becomes the panel's only joint, and the panel starts
                            // with no strokes.
                            panel.Joints = new List<DoorElement> { element };
                            panel.Strokes = new List<DoorLeaf>();
                            h.ElementState = MullionStyle.Option2;
                            h.Companion = panel;
                            h.Glazing = null;
                            // Setting PostPart is what lets ApplyProfile, CopyElement and
                            // OffsetElement locate this joint afterwards.
                            ModelState.PostPart = panel;
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Spaces are removed before splitting on '-', so "A12 - true" gives ["A12", "true"]: part
        /// 0 is the profile code and part 1 the apply-all flag. A spec without '-' yields one part,
        /// and reading parts[1] throws IndexOutOfRangeException.
        /// </summary>
        public static void ApplyProfile(string typeKey, string profileSpec, DoorAssembly assembly) {
            string[] parts = profileSpec.Replace(" ", "").Split('-');
            string profileCode = parts[0];
            string applyAll = parts[1];
            ProfileDimensions dimensions = ProfileLookup.GetProfileDimensions(profileCode);
            float depth = dimensions.Depth;
            float thickness = dimensions.Thickness;
            DoorPanel5 result = null;
            foreach (var dc in assembly.Leaves) {
                var sash = dc.Sash;
                foreach (var e in dc.Frames) {
                    foreach (var h in e.Joints) {
                        if (h.Companion != null) {
                            DoorPanel5 companion = h.Companion;
                            if (companion == ModelState.PostPart) {
                                // The flag is compared as an exact, case-sensitive string; with
                                // "false" only the given typeKey is set.
                                if (applyAll == "false") {
                                    result = getObji.PanelFactory.SetTypeParameter(companion, typeKey, profileCode,
                                       depth, thickness);
                                }
                                // With "true" typeKey is ignored and keys T1 through T8 are set in
                                // turn, each call receiving the panel returned by the previous
                                // one.
                                if (applyAll == "true") {
                                    result = companion;
                                    for (int i = 1; i <= 8; i++) {
                                        string key = "T" + i.ToString();
                                        result = getObji.PanelFactory.SetTypeParameter(
                                            result, key, profileCode,
                                        depth, thickness
                                            );
                                    }
                                }
                                // If the flag is neither "true" nor "false", result is still null
                                // here, so both the joint's Companion and ModelState.PostPart
                                // become null.
                                h.Companion = result;
                                ModelState.PostPart = result;
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The factory receives the assembly's offsets, the open flag and the current companion;
        /// the leaf containing the matched joint then gets the same open flag through
        /// FrameEditor.SetOpenState.
        /// </summary>
        public static void CopyElement(bool open, DoorAssembly assembly) {
            foreach (var dc in assembly.Leaves) {
                var sash = dc.Sash;
                foreach (var e in dc.Frames) {
                    foreach (var h in e.Joints) {
                        if (h.Companion != null) {
                            DoorPanel5 companion = h.Companion;
                            if (companion == ModelState.PostPart) {
                                DoorPanel5 result = getObji.PanelFactory.CreatePanel(
                                    assembly.OffsetX,
                                    assembly.OffsetY,
                                    open,
                                    companion
                                    );
                                h.Companion = result;
                                ModelState.PostPart = result;
                                FrameEditor.SetOpenState(dc, open);
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Cao is passed unchanged to CreateAdjustedPanel, and the returned panel replaces the
        /// companion in both the joint and ModelState.PostPart.
        /// </summary>
        public static void OffsetElement(float Cao, DoorAssembly assembly) {
            foreach (var dc in assembly.Leaves) {
                var sash = dc.Sash;
                foreach (var e in dc.Frames) {
                    foreach (var h in e.Joints) {
                        if (h.Companion != null) {
                            DoorPanel5 companion = h.Companion;
                            if (companion == ModelState.PostPart) {
                                DoorPanel5 result = getObji.PanelFactory.CreateAdjustedPanel(Cao, companion);
                                h.Companion = result;
                                ModelState.PostPart = result;
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the other editors, this matches the joint by the given target panel rather than
        /// by ModelState.PostPart, and ModelState.PostPart is not touched.
        /// </summary>
        public static void ReplaceSegment(DoorAssembly assembly, DoorPanel5 target) {
            foreach (var dc in assembly.Leaves) {
                var sash = dc.Sash;
                foreach (var e in dc.Frames) {
                    foreach (var h in e.Joints) {
                        if (h.Companion != null) {
                            DoorPanel5 companion = h.Companion;
                            if (h.Companion == target) {
                                // The replacement is built from the joint's own shape, corners,
                                // points, thicknesses, offsets and codes, with
                                // MullionStyle.Option0 as the style argument.
                                DoorElement replacement = new DoorElement(
                                    h.ShapeSource,
                                    h.CornerA,
                                    h.CornerB,
                                    h.CornerC,
                                    h.CornerD,
                                    h.Point1,
                                    h.Point2,
                                    h.Point3,
                                    h.Point4,
                                    h.TopThickness,
                                    h.RightThickness,
                                    h.BottomThickness,
                                    h.LeftThickness,
                                    h.InnerTopOffset,
                                    h.InnerRightOffset,
                                    h.InnerBottomOffset,
                                    h.InnerLeftOffset,
                                    h.Reveal,
                                    h.FrameKind,
                                    h.ProfileCode,
                                    h.ThicknessCode,
                                    h.NepWidth,
                                    h.FrameDepth,
                                    h.Material,
                                    h.DoorCode,
                                    h.SlotCount,
                                    h.Height3,
                                    h.PartType,
                                    MullionStyle.Option0,
                                    h.IsVisible
                                    );
                                // The collection being enumerated is changed here; the return
                                // right after stops the foreach before it advances again. The
                                // replacement is added rather than inserted at the removed joint's
                                // position.
                                e.Joints.Remove(h);
                                e.Joints.Add(replacement);
                                // Resetting CurrentType to PartCode.Option0 happens only when a
                                // joint was replaced.
                                ModelState.CurrentType = PartCode.Option0;
                                return;
                            }
                        }
                    }
                }
            }
        }
    }
}
