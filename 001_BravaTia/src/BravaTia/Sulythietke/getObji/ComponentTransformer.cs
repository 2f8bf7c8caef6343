/*
 * Rebuilds door assemblies (DoorAssembly2) by calling their long constructor with values taken
 * from a source assembly, changed in one of three ways. BuildComponent, ScaleComponent and
 * CloneComponent place a copy on a new outline. ApplyComponentEdit changes one part's code and
 * widths, or replaces a sub-part in place. The TransformFor methods use an integer code to pick a
 * rearranging builder that moves width pairs and codes between the second, third and fourth slots.
 * Sub-parts come from DoorPartBuilder. Hardware and sashes are refitted through
 * ComponentOperations and SegmentListEditor only after construction, because they need the new
 * assembly's InnerOuterShape.
 */
using BravaTia.Sulythietke;

namespace BravaTia.Sulythietke.getObji
{
    public class ComponentTransformer
    {
        /// <summary>
        /// Copies a source assembly onto a new outline, taking frame and depth from drawing. Each
        /// of the three sub-parts is rebuilt for the new outline only when the source has one;
        /// otherwise null goes to the constructor, so the copy lacks it too. The opening direction
        /// is replaced by motion, and side sets which side the frame part is built for. Widths,
        /// codes and the remaining settings come straight from source.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 BuildComponent(ThanhphanHecua.DoorDrawing drawing, ThanhphanHecua.DoorAssembly2 source, DuongHinhhoc.RectangleShape outline, Anchor side, SashMotion motion)
        {
            // Each of these stays null unless the matching sub-part exists on source.
            ThanhphanHecua.ShadedDoorPart thongsongGEN = null;
            ThanhphanHecua.FixedPanel thanhngangGEN = null;
            ThanhphanHecua.MaterialItem thanhdungGEN = null;
            if (source.Frame != null)
            {
                ThanhphanHecua.ShadedDoorPart cCPhai = source.Frame;
                // The frame part keeps the source's finish code, shade offset and shade width. Its
                // shape comes from the four outline corners and the drawing's IsOutward and Depth.
                thongsongGEN = DoorPartBuilder.BuildPanelOutline(drawing.Frame, outline.TopLeft, outline.TopRight, outline.BottomRight, outline.BottomLeft, side, drawing.IsOutward, cCPhai.FinishCode, cCPhai.ShadeOffset, cCPhai.ShadeWidth, drawing.Depth);
            }
            if (source.PanelStyle != null)
            {
                ThanhphanHecua.FixedPanel cCNgang = source.PanelStyle;
                // The panel part is always anchored on eBenphai, whatever side is passed in.
                thanhngangGEN = DoorPartBuilder.BuildFrameOutline(drawing.Frame, outline, Anchor.eBenphai, cCNgang.Code, cCNgang.Inset, drawing.Depth);
            }
            if (source.HandleStyle != null)
            {
                ThanhphanHecua.MaterialItem cCDung = source.HandleStyle;
                // The handle part is rebuilt on the new outline with the source's name and index.
                thanhdungGEN = DoorPartBuilder.BuildHeaderPart(outline, cCDung.Name, cCDung.Index);
            }
            // Argument order matters here and in every builder below: the four corners, then eight
            // outer and inner width pairs, then eight codes, variant, direction, layout, the three
            // sub-parts and six spacing values.
            ThanhphanHecua.DoorAssembly2 result = new ThanhphanHecua.DoorAssembly2(drawing.Frame, outline.TopLeft, outline.TopRight, outline.BottomRight, outline.BottomLeft, source.Width1, source.InnerWidth1, source.Width2, source.InnerWidth2, source.Width3, source.InnerWidth3, source.Width4, source.InnerWidth4, source.Width5, source.InnerWidth5, source.Width6, source.InnerWidth6, source.Width7, source.InnerWidth7, source.Width8, source.InnerWidth8, source.ProfileCode, source.FrameCode, source.SashCode, source.HandleCode, source.HingeCode, source.LockCode, source.GlassCode, source.TrimCode, source.Variant, motion, source.Layout, thongsongGEN, thanhngangGEN, thanhdungGEN, source.Clearance, source.Reveal, source.PrimaryCount, source.SecondaryCount, source.Spacing, source.EdgeWidth);
            // Hardware and sashes are cloned only after construction because the clones are fitted
            // to result.InnerOuterShape, which exists only once the constructor has run. They are
            // copied as they are, with no scaling.
            result.Hardware = ComponentOperations.CloneComponentsWithCaps(result.InnerOuterShape, source.Hardware);
            result.Sashes = SegmentListEditor.CloneSegments(result.InnerOuterShape, source.Sashes);
            return result;
        }
        /// <summary>
        /// Copies source onto a new outline like BuildComponent, but keeps the source's Direction.
        /// It then rescales hardware and sashes along axis so they follow the change in inner size.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 ScaleComponent(ThanhphanHecua.DoorDrawing drawing, ThanhphanHecua.DoorAssembly2 source, DuongHinhhoc.RectangleShape outline, Mode axis)
        {
            ThanhphanHecua.ShadedDoorPart thongsongGEN = null;
            ThanhphanHecua.FixedPanel thanhngangGEN = null;
            ThanhphanHecua.MaterialItem thanhdungGEN = null;
            if (source.Frame != null)
            {
                // The frame side comes from the source's own direction rather than a parameter:
                // eMqTrai gives eBenphai, and any other direction gives eBentrai.
                Anchor cHITru = Anchor.eBentrai;
                if (source.Direction == SashMotion.eMqTrai)
                {
                    cHITru = Anchor.eBenphai;
                }
                ThanhphanHecua.ShadedDoorPart cCPhai = source.Frame;
                thongsongGEN = DoorPartBuilder.BuildPanelOutline(drawing.Frame, outline.TopLeft, outline.TopRight, outline.BottomRight, outline.BottomLeft, cHITru, drawing.IsOutward, cCPhai.FinishCode, cCPhai.ShadeOffset, cCPhai.ShadeWidth, drawing.Depth);
            }
            if (source.PanelStyle != null)
            {
                ThanhphanHecua.FixedPanel cCNgang = source.PanelStyle;
                thanhngangGEN = DoorPartBuilder.BuildFrameOutline(drawing.Frame, outline, Anchor.eBenphai, cCNgang.Code, cCNgang.Inset, drawing.Depth);
            }
            if (source.HandleStyle != null)
            {
                ThanhphanHecua.MaterialItem cCDung = source.HandleStyle;
                thanhdungGEN = DoorPartBuilder.BuildHeaderPart(outline, cCDung.Name, source.HandleStyle.Index);
            }
            // The assembly must exist before the scaling below, since the factors read its
            // InnerTotalWidth, InnerTotalHeight and InnerPoint1.
            ThanhphanHecua.DoorAssembly2 result = new ThanhphanHecua.DoorAssembly2(drawing.Frame, outline.TopLeft, outline.TopRight, outline.BottomRight, outline.BottomLeft, source.Width1, source.InnerWidth1, source.Width2, source.InnerWidth2, source.Width3, source.InnerWidth3, source.Width4, source.InnerWidth4, source.Width5, source.InnerWidth5, source.Width6, source.InnerWidth6, source.Width7, source.InnerWidth7, source.Width8, source.InnerWidth8, source.ProfileCode, source.FrameCode, source.SashCode, source.HandleCode, source.HingeCode, source.LockCode, source.GlassCode, source.TrimCode, source.Variant, source.Direction, source.Layout, thongsongGEN, thanhngangGEN, thanhdungGEN, source.Clearance, source.Reveal, source.PrimaryCount, source.SecondaryCount, source.Spacing, source.EdgeWidth);
            // The three axis checks are exclusive, so at most one block runs. For any other
            // Mode value, Hardware and Sashes stay as the constructor left them.
            if (axis == Mode.Horizontal2)
            {
                // Scale factor, anchor and shift for a horizontal change. For example, an inner
                // width going from 800 to 1000 gives mq 1.25, and an inner left edge moving from X
                // 100 to X 120 gives ut 20, with pt at the new inner corner.
                float mq = result.InnerTotalWidth / source.InnerTotalWidth;
                System.Drawing.PointF pt = result.InnerPoint1;
                float ut = result.InnerPoint1.X - source.InnerPoint1.X;
                result.Hardware = ComponentOperations.TransformComponents(result.InnerOuterShape, source.Hardware, axis, mq, pt, ut);
                result.Sashes = SegmentListEditor.OffsetSegments(result.InnerOuterShape, result.InnerOuterShape, source.Sashes, axis, mq, pt, ut);
            }
            if (axis == Mode.Vertical)
            {
                // Same as the horizontal case, but using inner heights and the shift along Y.
                float mq = result.InnerTotalHeight / source.InnerTotalHeight;
                System.Drawing.PointF pt = result.InnerPoint1;
                float ut = result.InnerPoint1.Y - source.InnerPoint1.Y;
                result.Hardware = ComponentOperations.TransformComponents(result.InnerOuterShape, source.Hardware, axis, mq, pt, ut);
                result.Sashes = SegmentListEditor.OffsetSegments(result.InnerOuterShape, result.InnerOuterShape, source.Sashes, axis, mq, pt, ut);
            }
            if (axis == Mode.None2)
            {
                // Identity transform with factor 1, ModelState.OriginPoint as anchor and zero
                // shift, so hardware and sashes are rebuilt on the new inner shape without
                // scaling.
                result.Hardware = ComponentOperations.TransformComponents(result.InnerOuterShape, source.Hardware, axis, 1f, ModelState.OriginPoint, 0f);
                result.Sashes = SegmentListEditor.OffsetSegments(result.InnerOuterShape, result.InnerOuterShape, source.Sashes, axis, 1f, ModelState.OriginPoint, 0f);
            }
            return result;
        }
        /// <summary>
        /// Builds a bare copy on a new outline. The three sub-parts are always null here, and
        /// Direction and Layout come from source. Hardware and Sashes are neither passed nor
        /// assigned, so they stay whatever the constructor sets.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 CloneComponent(ThanhphanHecua.DoorDrawing drawing, ThanhphanHecua.DoorAssembly2 source, DuongHinhhoc.RectangleShape outline)
        {
            ThanhphanHecua.ShadedDoorPart thongsongGEN = null;
            ThanhphanHecua.FixedPanel thanhngangGEN = null;
            ThanhphanHecua.MaterialItem thanhdungGEN = null;
            return new ThanhphanHecua.DoorAssembly2(drawing.Frame, outline.TopLeft, outline.TopRight, outline.BottomRight, outline.BottomLeft, source.Width1, source.InnerWidth1, source.Width2, source.InnerWidth2, source.Width3, source.InnerWidth3, source.Width4, source.InnerWidth4, source.Width5, source.InnerWidth5, source.Width6, source.InnerWidth6, source.Width7, source.InnerWidth7, source.Width8, source.InnerWidth8, source.ProfileCode, source.FrameCode, source.SashCode, source.HandleCode, source.HingeCode, source.LockCode, source.GlassCode, source.TrimCode, source.Variant, source.Direction, source.Layout, thongsongGEN, thanhngangGEN, thanhdungGEN, source.Clearance, source.Reveal, source.PrimaryCount, source.SecondaryCount, source.Spacing, source.EdgeWidth);
        }
        /// <summary>
        /// Changes one part of an assembly, selected by partKey. Keys "T1" to "T8" replace one code
        /// with newCode and the matching outer and inner widths with pwT and pwK, then build a new
        /// assembly through CreateEditedAssembly. "Dodong" and "Opdoidau" instead rebuild the frame
        /// or panel sub-part, assign it onto source itself and return that same object. shapeType
        /// is used only on the CreateEditedAssembly path, where it takes the place of Layout.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 ApplyComponentEdit(ThanhphanHecua.DoorDrawing drawing, ThanhphanHecua.DoorAssembly2 source, CutPattern shapeType, HandleStyle handleStyle, string partKey, string newCode, float pwT, float pwK)
        {
            // A partKey that matches none of the keys leaves axis at None2 and every value
            // unchanged, so an unscaled copy is still built.
            Mode axis = Mode.None2;
            // Working copies of all sixteen widths and eight codes. The key checks are mutually
            // exclusive, so at most one pair and one code is overwritten below.
            float width1 = source.Width1;
            float innerWidth1 = source.InnerWidth1;
            float width2 = source.Width2;
            float innerWidth2 = source.InnerWidth2;
            float width3 = source.Width3;
            float innerWidth3 = source.InnerWidth3;
            float width4 = source.Width4;
            float innerWidth4 = source.InnerWidth4;
            float width5 = source.Width5;
            float innerWidth5 = source.InnerWidth5;
            float width6 = source.Width6;
            float innerWidth6 = source.InnerWidth6;
            float width7 = source.Width7;
            float innerWidth7 = source.InnerWidth7;
            float width8 = source.Width8;
            float innerWidth8 = source.InnerWidth8;
            string profileCode = source.ProfileCode;
            string frameCode = source.FrameCode;
            string sashCode = source.SashCode;
            string handleCode = source.HandleCode;
            string hingeCode = source.HingeCode;
            string lockCode = source.LockCode;
            string glassCode = source.GlassCode;
            string trimCode = source.TrimCode;

            // Each key sets the axis its change affects: T1 and T3 rescale by inner height, T2 and
            // T4 by inner width, and T5 to T8 not at all. For example, "T2" with pwT 60 and pwK 45
            // sets frameCode to newCode, width2 to 60, innerWidth2 to 45 and axis to Horizontal2.
            if (partKey == "T1")
            {
                profileCode = newCode;
                width1 = pwT;
                innerWidth1 = pwK;
                axis = Mode.Vertical;
            }
            if (partKey == "T2")
            {
                frameCode = newCode;
                width2 = pwT;
                innerWidth2 = pwK;
                axis = Mode.Horizontal2;
            }
            if (partKey == "T3")
            {
                sashCode = newCode;
                width3 = pwT;
                innerWidth3 = pwK;
                axis = Mode.Vertical;
            }
            if (partKey == "T4")
            {
                handleCode = newCode;
                width4 = pwT;
                innerWidth4 = pwK;
                axis = Mode.Horizontal2;
            }
            if (partKey == "T5")
            {
                hingeCode = newCode;
                width5 = pwT;
                innerWidth5 = pwK;
                axis = Mode.None2;
            }
            if (partKey == "T6")
            {
                lockCode = newCode;
                width6 = pwT;
                innerWidth6 = pwK;
                axis = Mode.None2;
            }
            if (partKey == "T7")
            {
                glassCode = newCode;
                width7 = pwT;
                innerWidth7 = pwK;
                axis = Mode.None2;
            }
            if (partKey == "T8")
            {
                trimCode = newCode;
                width8 = pwT;
                innerWidth8 = pwK;
                axis = Mode.None2;
            }

            // Rebuilds the frame part on the source's own shape and corners. The side starts as
            // eBenphai and becomes eBentrai when the drawing side type paired with handleStyle is
            // eMqPhai: Option0 pairs with SideTypeA, Option1 with SideTypeB, Option2 with
            // SideTypeC and Option3 with SideTypeD.
            if (partKey == "Dodong")
            {
                Anchor side = Anchor.eBenphai;
                if (handleStyle == HandleStyle.Option0 & drawing.SideTypeA == SashMotion.eMqPhai)
                {
                    side = Anchor.eBentrai;
                }
                if (handleStyle == HandleStyle.Option1 & drawing.SideTypeB == SashMotion.eMqPhai)
                {
                    side = Anchor.eBentrai;
                }
                if (handleStyle == HandleStyle.Option2 & drawing.SideTypeC == SashMotion.eMqPhai)
                {
                    side = Anchor.eBentrai;
                }
                if (handleStyle == HandleStyle.Option3 & drawing.SideTypeD == SashMotion.eMqPhai)
                {
                    side = Anchor.eBentrai;
                }
                // Here pwT is passed as the shade offset and pwK as the shade width, in the same
                // positions that BuildComponent fills from the old frame.
                float shadeWidth = pwK;
                 ThanhphanHecua.ShadedDoorPart  newFrame = DoorPartBuilder.BuildPanelOutline(source.ShapeSource, source.Point1, source.Point2, source.Point3, source.Point4, side, drawing.IsOutward, newCode, pwT, shadeWidth, drawing.Depth);
                // Assigning onto source changes the caller's assembly, and that same object is
                // returned rather than a new one.
                source.Frame = newFrame;
                return source;
            }
            if (partKey == "Opdoidau")
            {
                 // Rebuilds the panel part from the source's Bounds2 with newCode and with pwT as
                 // its inset, always anchored on eBenphai, and stores it on source in place.
                 ThanhphanHecua.FixedPanel  thanhngangMOI = DoorPartBuilder.BuildFrameOutline(source.ShapeSource, source.Bounds2, Anchor.eBenphai, newCode, pwT, drawing.Depth);
                source.PanelStyle = thanhngangMOI;
                return source;
            }
            return CreateEditedAssembly(width1, innerWidth1, width2, innerWidth2, width3, innerWidth3, width4, innerWidth4, width5, innerWidth5, width6, innerWidth6, width7, innerWidth7, width8, innerWidth8, profileCode, frameCode, sashCode, handleCode, hingeCode, lockCode, glassCode, trimCode, axis, source, shapeType);
        }
        /// <summary>
        /// Builds the edited assembly on the source's own ShapeSource and Point1 to Point4, using
        /// the given widths and codes, with newShapeType in place of Layout. The source's frame,
        /// panel and handle objects are passed as they are, not rebuilt. The result is marked
        /// selected, then hardware and sashes are refitted with a factor, anchor and shift chosen
        /// from axis.
        /// </summary>
        private static ThanhphanHecua.DoorAssembly2 CreateEditedAssembly(float width1, float innerWidth1, float width2, float innerWidth2, float width3, float innerWidth3, float width4, float innerWidth4, float width5, float innerWidth5, float width6, float innerWidth6, float width7, float innerWidth7, float width8, float innerWidth8, string profileCode, string frameCode, string sashCode, string handleCode, string hingeCode, string lockCode, string glassCode, string trimCode, Mode axis, ThanhphanHecua.DoorAssembly2 source, CutPattern newShapeType)
        {
            ThanhphanHecua.DoorAssembly2 result = new ThanhphanHecua.DoorAssembly2(source.ShapeSource, source.Point1, source.Point2, source.Point3, source.Point4, width1, innerWidth1, width2, innerWidth2, width3, innerWidth3, width4, innerWidth4, width5, innerWidth5, width6, innerWidth6, width7, innerWidth7, width8, innerWidth8, profileCode, frameCode, sashCode, handleCode, hingeCode, lockCode, glassCode, trimCode, source.Variant, source.Direction, newShapeType, source.Frame, source.PanelStyle, source.HandleStyle, source.Clearance, source.Reveal, source.PrimaryCount, source.SecondaryCount, source.Spacing, source.EdgeWidth);
            result.IsSelected = true;

            // These starting values are replaced for each of the three axis values that
            // ApplyComponentEdit, the only caller of this private method, can pass.
            float mq = 1f;
            System.Drawing.PointF pt = System.Drawing.PointF.Empty;
            float ut = 0f;
            if (axis == Mode.Horizontal2)
            {
                // For example, a T2 edit that takes the inner width from 900 to 880 gives mq of
                // about 0.978, and ut is how far the inner left edge moved along X.
                mq = result.InnerTotalWidth / source.InnerTotalWidth;
                pt = result.InnerPoint1;
                ut = result.InnerPoint1.X - source.InnerPoint1.X;
            }
            if (axis == Mode.Vertical)
            {
                mq = result.InnerTotalHeight / source.InnerTotalHeight;
                pt = result.InnerPoint1;
                ut = result.InnerPoint1.Y - source.InnerPoint1.Y;
            }
            if (axis == Mode.None2)
            {
                mq = 1f;
                pt = ModelState.OriginPoint;
                ut = 0f;
            }
            // Unlike ScaleComponent, this always refits. A None2 edit therefore still rebuilds
            // hardware and sashes on the new inner shape, with factor 1 and no shift.
            result.Hardware = ComponentOperations.TransformComponents(result.InnerOuterShape, source.Hardware, axis, mq, pt, ut);
            result.Sashes = SegmentListEditor.OffsetSegments(result.InnerOuterShape, result.InnerOuterShape, source.Sashes, axis, mq, pt, ut);
            return result;
        }
        /// <summary>
        /// Returns RotateVariantE's rearranged copy for code 5; any other code returns the same
        /// instance unchanged.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 TransformForCode5(ThanhphanHecua.DoorAssembly2 pccX, int code)
        {
            ThanhphanHecua.DoorAssembly2 result = pccX;
            if (code == 5)
            {
                result = RotateVariantE(pccX);
            }
            return result;
        }
        /// <summary>
        /// For code 4 returns MirrorVariantA's copy; otherwise returns the input instance itself.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 TransformForCode4(ThanhphanHecua.DoorAssembly2 pccX, int code)
        {
            ThanhphanHecua.DoorAssembly2 result = pccX;
            if (code == 4)
            {
                result = MirrorVariantA(pccX);
            }
            return result;
        }
        /// <summary>
        /// For code 5 returns MirrorVariantA's copy, otherwise the input. It behaves the same as
        /// TransformForCode5Alternate.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 TransformForCode5Mirror(ThanhphanHecua.DoorAssembly2 pccX, int code)
        {
            ThanhphanHecua.DoorAssembly2 result = pccX;
            if (code == 5)
            {
                result = MirrorVariantA(pccX);
            }
            return result;
        }
        /// <summary>
        /// Same mapping as TransformForCode5Mirror: code 5 goes to MirrorVariantA, and anything
        /// else passes through.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 TransformForCode5Alternate(ThanhphanHecua.DoorAssembly2 pccX, int code)
        {
            ThanhphanHecua.DoorAssembly2 result = pccX;
            if (code == 5)
            {
                result = MirrorVariantA(pccX);
            }
            return result;
        }
        /// <summary>
        /// Code 65 uses MirrorVariantA and code 66 uses RotateVariantE; any other code returns the
        /// input.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 TransformForCodes65And66(ThanhphanHecua.DoorAssembly2 pccX, int code)
        {
            ThanhphanHecua.DoorAssembly2 result = pccX;
            if (code == 65)
            {
                result = MirrorVariantA(pccX);
            }
            if (code == 66)
            {
                result = RotateVariantE(pccX);
            }
            return result;
        }
        /// <summary>
        /// Codes 61, 62 and 63 use RotateVariantD, code 65 uses RotateVariantA and code 66 uses
        /// MirrorVariantA. Code 64 and all other codes return the input unchanged.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 TransformForCodes61To66(ThanhphanHecua.DoorAssembly2 pccX, int code)
        {
            ThanhphanHecua.DoorAssembly2 result = pccX;
            if (code == 61 || code == 62 || code == 63)
            {
                result = RotateVariantD(pccX);
            }
            if (code == 65)
            {
                result = RotateVariantA(pccX);
            }
            if (code == 66)
            {
                result = MirrorVariantA(pccX);
            }
            return result;
        }
        /// <summary>
        /// Code 62 uses RotateVariantB, and codes 63 and 66 use RotateVariantA. Other codes pass
        /// through unchanged.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 TransformForCodes62And63(ThanhphanHecua.DoorAssembly2 pccX, int code)
        {
            ThanhphanHecua.DoorAssembly2 result = pccX;
            if (code == 62)
            {
                result = RotateVariantB(pccX);
            }
            if (code == 63 || code == 66)
            {
                result = RotateVariantA(pccX);
            }
            return result;
        }

        /// <summary>
        /// Codes 21 and 24 use RotateVariantC, and codes 22, 23 and 25 use MirrorVariantB. Other
        /// codes return the input.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 TransformForCodes21To25(ThanhphanHecua.DoorAssembly2 pccX, int code)
        {
            ThanhphanHecua.DoorAssembly2 result = pccX;
            if (code == 21 || code == 24)
            {
                result = RotateVariantC(pccX);
            }
            if (code == 22 || code == 23 || code == 25)
            {
                result = MirrorVariantB(pccX);
            }
            return result;
        }
        /// <summary>
        /// Same code groups as TransformForCodes21To25, mapped to different builders. Codes 21 and
        /// 24 swap the second and fourth slots through RotateWrapper, while 22, 23 and 25 go
        /// through CloneCanvas.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 TransformForCodes21To25Swapped(ThanhphanHecua.DoorAssembly2 pccX, int code)
        {
            ThanhphanHecua.DoorAssembly2 result = pccX;
            if (code == 21 || code == 24)
            {
                result = RotateWrapper(pccX);
            }
            if (code == 22 || code == 23 || code == 25)
            {
                result = CloneCanvas(pccX);
            }
            return result;
        }
        /// <summary>
        /// Only code 51 produces a new assembly, with the second and fourth slots swapped through
        /// RotateWrapper. The else branch returns the input directly.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 TransformForCode51(ThanhphanHecua.DoorAssembly2 pccX, int code)
        {
            ThanhphanHecua.DoorAssembly2 result = pccX;
            if (code == 51)
            {
                result = RotateWrapper(pccX);
            }
            else
            {
                return pccX;
            }
            return result;
        }
        /// <summary>
        /// Codes 32 and 42 swap the second and fourth slots, and codes 33, 34, 43 and 44 go through
        /// CloneCanvas. Code 52 also swaps, while 51 or any other code returns the input. No
        /// earlier check can match 51 or 52, so the early returns give the same result as assigning
        /// result.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 TransformForCodes32To52(ThanhphanHecua.DoorAssembly2 pccX, int code)
        {
            ThanhphanHecua.DoorAssembly2 result = pccX;
            if (code == 32 || code == 42)
            {
                result = RotateWrapper(pccX);
            }
            if (code == 33 || code == 34 || code == 43 || code == 44)
            {
                result = CloneCanvas(pccX);
            }
            if (code == 51)
            {
                return pccX;
            }
            if (code == 52)
            {
                return RotateWrapper(pccX);
            }
            return result;
        }
        /// <summary>
        /// Codes 33 and 43 swap through RotateWrapper, and codes 34 and 44 go through CloneCanvas.
        /// Code 52 or any other code returns the input.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 TransformForCodes33And34(ThanhphanHecua.DoorAssembly2 pccX, int code)
        {
            ThanhphanHecua.DoorAssembly2 result = pccX;
            if (code == 33 || code == 43)
            {
                result = RotateWrapper(pccX);
            }
            if (code == 34 || code == 44)
            {
                result = CloneCanvas(pccX);
            }
            if (code == 52)
            {
                return pccX;
            }
            return result;
        }
        /// <summary>
        /// Codes 34, 44 and 52 swap the second and fourth slots through RotateWrapper; all other
        /// codes return the input.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 TransformForCode52Switch(ThanhphanHecua.DoorAssembly2 pccX, int code)
        {
            ThanhphanHecua.DoorAssembly2 result = pccX;
            if (code == 34 || code == 44 || code == 52)
            {
                result = RotateWrapper(pccX);
            }
            return result;
        }
        /// <summary>
        /// Forwards to CopyCanvas. In this and every rearranging builder below, slot one and slots
        /// five to eight pass through unchanged, and each moved code travels with its width pair.
        /// Each result is a new instance whose Hardware and Sashes are neither passed nor assigned.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 CloneCanvas(ThanhphanHecua.DoorAssembly2 pccX)
        {
            return CopyCanvas(pccX);
        }
        /// <summary>
        /// Builds a new assembly from the source's Bounds2 corners with the same settings and
        /// sub-part objects. The fourth width pair and the HandleCode slot are taken from the
        /// second slot (Width2, InnerWidth2, FrameCode), so slots two and four end up equal.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 CopyCanvas(ThanhphanHecua.DoorAssembly2 pCanhcua)
        {
            return new ThanhphanHecua.DoorAssembly2(pCanhcua.ShapeSource, pCanhcua.Bounds2.TopLeft, pCanhcua.Bounds2.TopRight, pCanhcua.Bounds2.BottomRight, pCanhcua.Bounds2.BottomLeft, pCanhcua.Width1, pCanhcua.InnerWidth1, pCanhcua.Width2, pCanhcua.InnerWidth2, pCanhcua.Width3, pCanhcua.InnerWidth3, pCanhcua.Width2, pCanhcua.InnerWidth2, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width6, pCanhcua.InnerWidth6, pCanhcua.Width7, pCanhcua.InnerWidth7, pCanhcua.Width8, pCanhcua.InnerWidth8, pCanhcua.ProfileCode, pCanhcua.FrameCode, pCanhcua.SashCode, pCanhcua.FrameCode, pCanhcua.HingeCode, pCanhcua.LockCode, pCanhcua.GlassCode, pCanhcua.TrimCode, pCanhcua.Variant, pCanhcua.Direction, pCanhcua.Layout, pCanhcua.Frame, pCanhcua.PanelStyle, pCanhcua.HandleStyle, pCanhcua.Clearance, pCanhcua.Reveal, pCanhcua.PrimaryCount, pCanhcua.SecondaryCount, pCanhcua.Spacing, pCanhcua.EdgeWidth);
        }
        /// <summary>
        /// Takes the fourth width pair and code from the fifth slot (Width5, InnerWidth5,
        /// HingeCode), so slots four and five match. Widths 10, 20, 30, 40, 50 in slots one to five
        /// come out as 10, 20, 30, 50, 50.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 MirrorVariantA(ThanhphanHecua.DoorAssembly2 pCanhcua)
        {
            return new ThanhphanHecua.DoorAssembly2(pCanhcua.ShapeSource, pCanhcua.Bounds2.TopLeft, pCanhcua.Bounds2.TopRight, pCanhcua.Bounds2.BottomRight, pCanhcua.Bounds2.BottomLeft, pCanhcua.Width1, pCanhcua.InnerWidth1, pCanhcua.Width2, pCanhcua.InnerWidth2, pCanhcua.Width3, pCanhcua.InnerWidth3, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width6, pCanhcua.InnerWidth6, pCanhcua.Width7, pCanhcua.InnerWidth7, pCanhcua.Width8, pCanhcua.InnerWidth8, pCanhcua.ProfileCode, pCanhcua.FrameCode, pCanhcua.SashCode, pCanhcua.HingeCode, pCanhcua.HingeCode, pCanhcua.LockCode, pCanhcua.GlassCode, pCanhcua.TrimCode, pCanhcua.Variant, pCanhcua.Direction, pCanhcua.Layout, pCanhcua.Frame, pCanhcua.PanelStyle, pCanhcua.HandleStyle, pCanhcua.Clearance, pCanhcua.Reveal, pCanhcua.PrimaryCount, pCanhcua.SecondaryCount, pCanhcua.Spacing, pCanhcua.EdgeWidth);
        }
        /// <summary>
        /// Fills the third slot from the fifth and the fourth from the second. For example, widths
        /// 10, 20, 30, 40, 50 come out as 10, 20, 50, 20, 50, with SashCode replaced by HingeCode
        /// and HandleCode by FrameCode.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 MirrorVariantB(ThanhphanHecua.DoorAssembly2 pCanhcua)
        {
            return new ThanhphanHecua.DoorAssembly2(pCanhcua.ShapeSource, pCanhcua.Bounds2.TopLeft, pCanhcua.Bounds2.TopRight, pCanhcua.Bounds2.BottomRight, pCanhcua.Bounds2.BottomLeft, pCanhcua.Width1, pCanhcua.InnerWidth1, pCanhcua.Width2, pCanhcua.InnerWidth2, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width2, pCanhcua.InnerWidth2, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width6, pCanhcua.InnerWidth6, pCanhcua.Width7, pCanhcua.InnerWidth7, pCanhcua.Width8, pCanhcua.InnerWidth8, pCanhcua.ProfileCode, pCanhcua.FrameCode, pCanhcua.HingeCode, pCanhcua.FrameCode, pCanhcua.HingeCode, pCanhcua.LockCode, pCanhcua.GlassCode, pCanhcua.TrimCode, pCanhcua.Variant, pCanhcua.Direction, pCanhcua.Layout, pCanhcua.Frame, pCanhcua.PanelStyle, pCanhcua.HandleStyle, pCanhcua.Clearance, pCanhcua.Reveal, pCanhcua.PrimaryCount, pCanhcua.SecondaryCount, pCanhcua.Spacing, pCanhcua.EdgeWidth);
        }
        /// <summary>
        /// Only the third slot changes, taking its width pair and code from the fifth. The fourth
        /// keeps its own Width4, InnerWidth4 and HandleCode, so 10, 20, 30, 40, 50 becomes 10, 20,
        /// 50, 40, 50.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 MirrorVariantC(ThanhphanHecua.DoorAssembly2 pCanhcua)
        {
            return new ThanhphanHecua.DoorAssembly2(pCanhcua.ShapeSource, pCanhcua.Bounds2.TopLeft, pCanhcua.Bounds2.TopRight, pCanhcua.Bounds2.BottomRight, pCanhcua.Bounds2.BottomLeft, pCanhcua.Width1, pCanhcua.InnerWidth1, pCanhcua.Width2, pCanhcua.InnerWidth2, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width4, pCanhcua.InnerWidth4, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width6, pCanhcua.InnerWidth6, pCanhcua.Width7, pCanhcua.InnerWidth7, pCanhcua.Width8, pCanhcua.InnerWidth8, pCanhcua.ProfileCode, pCanhcua.FrameCode, pCanhcua.HingeCode, pCanhcua.HandleCode, pCanhcua.HingeCode, pCanhcua.LockCode, pCanhcua.GlassCode, pCanhcua.TrimCode, pCanhcua.Variant, pCanhcua.Direction, pCanhcua.Layout, pCanhcua.Frame, pCanhcua.PanelStyle, pCanhcua.HandleStyle, pCanhcua.Clearance, pCanhcua.Reveal, pCanhcua.PrimaryCount, pCanhcua.SecondaryCount, pCanhcua.Spacing, pCanhcua.EdgeWidth);
        }
        /// <summary>
        /// Forwards to RotateVariantA, the one builder here that exchanges two slots both ways.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 RotateWrapper(ThanhphanHecua.DoorAssembly2 ccX)
        {
            return RotateVariantA(ccX);
        }
        /// <summary>
        /// Exchanges the second and fourth slots, widths and codes together: FrameCode and
        /// HandleCode trade places, as do Width2/InnerWidth2 and Width4/InnerWidth4. Applying it
        /// twice gives back the original slot values, so 10, 20, 30, 40, 50 becomes 10, 40, 30, 20,
        /// 50.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 RotateVariantA(ThanhphanHecua.DoorAssembly2 pCanhcua)
        {
            return new ThanhphanHecua.DoorAssembly2(pCanhcua.ShapeSource, pCanhcua.Bounds2.TopLeft, pCanhcua.Bounds2.TopRight, pCanhcua.Bounds2.BottomRight, pCanhcua.Bounds2.BottomLeft, pCanhcua.Width1, pCanhcua.InnerWidth1, pCanhcua.Width4, pCanhcua.InnerWidth4, pCanhcua.Width3, pCanhcua.InnerWidth3, pCanhcua.Width2, pCanhcua.InnerWidth2, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width6, pCanhcua.InnerWidth6, pCanhcua.Width7, pCanhcua.InnerWidth7, pCanhcua.Width8, pCanhcua.InnerWidth8, pCanhcua.ProfileCode, pCanhcua.HandleCode, pCanhcua.SashCode, pCanhcua.FrameCode, pCanhcua.HingeCode, pCanhcua.LockCode, pCanhcua.GlassCode, pCanhcua.TrimCode, pCanhcua.Variant, pCanhcua.Direction, pCanhcua.Layout, pCanhcua.Frame, pCanhcua.PanelStyle, pCanhcua.HandleStyle, pCanhcua.Clearance, pCanhcua.Reveal, pCanhcua.PrimaryCount, pCanhcua.SecondaryCount, pCanhcua.Spacing, pCanhcua.EdgeWidth);
        }
        /// <summary>
        /// The second slot takes the fourth's values and the fourth takes the fifth's. Widths 10,
        /// 20, 30, 40, 50 become 10, 40, 30, 50, 50, with HandleCode in the FrameCode slot and
        /// HingeCode in the HandleCode slot.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 RotateVariantB(ThanhphanHecua.DoorAssembly2 pCanhcua)
        {
            return new ThanhphanHecua.DoorAssembly2(pCanhcua.ShapeSource, pCanhcua.Bounds2.TopLeft, pCanhcua.Bounds2.TopRight, pCanhcua.Bounds2.BottomRight, pCanhcua.Bounds2.BottomLeft, pCanhcua.Width1, pCanhcua.InnerWidth1, pCanhcua.Width4, pCanhcua.InnerWidth4, pCanhcua.Width3, pCanhcua.InnerWidth3, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width6, pCanhcua.InnerWidth6, pCanhcua.Width7, pCanhcua.InnerWidth7, pCanhcua.Width8, pCanhcua.InnerWidth8, pCanhcua.ProfileCode, pCanhcua.HandleCode, pCanhcua.SashCode, pCanhcua.HingeCode, pCanhcua.HingeCode, pCanhcua.LockCode, pCanhcua.GlassCode, pCanhcua.TrimCode, pCanhcua.Variant, pCanhcua.Direction, pCanhcua.Layout, pCanhcua.Frame, pCanhcua.PanelStyle, pCanhcua.HandleStyle, pCanhcua.Clearance, pCanhcua.Reveal, pCanhcua.PrimaryCount, pCanhcua.SecondaryCount, pCanhcua.Spacing, pCanhcua.EdgeWidth);
        }
        /// <summary>
        /// Moves three slots at once: the second takes the fourth, the third takes the fifth and
        /// the fourth takes the second. Widths 10, 20, 30, 40, 50 become 10, 40, 50, 20, 50, with
        /// codes following the same pattern.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 RotateVariantC(ThanhphanHecua.DoorAssembly2 pCanhcua)
        {
            return new ThanhphanHecua.DoorAssembly2(pCanhcua.ShapeSource, pCanhcua.Bounds2.TopLeft, pCanhcua.Bounds2.TopRight, pCanhcua.Bounds2.BottomRight, pCanhcua.Bounds2.BottomLeft, pCanhcua.Width1, pCanhcua.InnerWidth1, pCanhcua.Width4, pCanhcua.InnerWidth4, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width2, pCanhcua.InnerWidth2, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width6, pCanhcua.InnerWidth6, pCanhcua.Width7, pCanhcua.InnerWidth7, pCanhcua.Width8, pCanhcua.InnerWidth8, pCanhcua.ProfileCode, pCanhcua.HandleCode, pCanhcua.HingeCode, pCanhcua.FrameCode, pCanhcua.HingeCode, pCanhcua.LockCode, pCanhcua.GlassCode, pCanhcua.TrimCode, pCanhcua.Variant, pCanhcua.Direction, pCanhcua.Layout, pCanhcua.Frame, pCanhcua.PanelStyle, pCanhcua.HandleStyle, pCanhcua.Clearance, pCanhcua.Reveal, pCanhcua.PrimaryCount, pCanhcua.SecondaryCount, pCanhcua.Spacing, pCanhcua.EdgeWidth);
        }
        /// <summary>
        /// The second slot takes the fifth and the fourth takes the second. Widths 10, 20, 30, 40,
        /// 50 become 10, 50, 30, 20, 50, with HingeCode in the FrameCode slot and FrameCode in the
        /// HandleCode slot.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 RotateVariantD(ThanhphanHecua.DoorAssembly2 pCanhcua)
        {
            return new ThanhphanHecua.DoorAssembly2(pCanhcua.ShapeSource, pCanhcua.Bounds2.TopLeft, pCanhcua.Bounds2.TopRight, pCanhcua.Bounds2.BottomRight, pCanhcua.Bounds2.BottomLeft, pCanhcua.Width1, pCanhcua.InnerWidth1, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width3, pCanhcua.InnerWidth3, pCanhcua.Width2, pCanhcua.InnerWidth2, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width6, pCanhcua.InnerWidth6, pCanhcua.Width7, pCanhcua.InnerWidth7, pCanhcua.Width8, pCanhcua.InnerWidth8, pCanhcua.ProfileCode, pCanhcua.HingeCode, pCanhcua.SashCode, pCanhcua.FrameCode, pCanhcua.HingeCode, pCanhcua.LockCode, pCanhcua.GlassCode, pCanhcua.TrimCode, pCanhcua.Variant, pCanhcua.Direction, pCanhcua.Layout, pCanhcua.Frame, pCanhcua.PanelStyle, pCanhcua.HandleStyle, pCanhcua.Clearance, pCanhcua.Reveal, pCanhcua.PrimaryCount, pCanhcua.SecondaryCount, pCanhcua.Spacing, pCanhcua.EdgeWidth);
        }
        /// <summary>
        /// Only the second slot changes, taking Width5, InnerWidth5 and HingeCode. Slots three and
        /// four keep their values, so 10, 20, 30, 40, 50 becomes 10, 50, 30, 40, 50.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 RotateVariantE(ThanhphanHecua.DoorAssembly2 pCanhcua)
        {
            return new ThanhphanHecua.DoorAssembly2(pCanhcua.ShapeSource, pCanhcua.Bounds2.TopLeft, pCanhcua.Bounds2.TopRight, pCanhcua.Bounds2.BottomRight, pCanhcua.Bounds2.BottomLeft, pCanhcua.Width1, pCanhcua.InnerWidth1, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width3, pCanhcua.InnerWidth3, pCanhcua.Width4, pCanhcua.InnerWidth4, pCanhcua.Width5, pCanhcua.InnerWidth5, pCanhcua.Width6, pCanhcua.InnerWidth6, pCanhcua.Width7, pCanhcua.InnerWidth7, pCanhcua.Width8, pCanhcua.InnerWidth8, pCanhcua.ProfileCode, pCanhcua.HingeCode, pCanhcua.SashCode, pCanhcua.HandleCode, pCanhcua.HingeCode, pCanhcua.LockCode, pCanhcua.GlassCode, pCanhcua.TrimCode, pCanhcua.Variant, pCanhcua.Direction, pCanhcua.Layout, pCanhcua.Frame, pCanhcua.PanelStyle, pCanhcua.HandleStyle, pCanhcua.Clearance, pCanhcua.Reveal, pCanhcua.PrimaryCount, pCanhcua.SecondaryCount, pCanhcua.Spacing, pCanhcua.EdgeWidth);
        }
        /// <summary>
        /// Sets all sixteen outer and inner widths to pWT and all eight codes to newCode; for
        /// example, pWT 50 makes every width 50. Corners come from Bounds2, and variant, direction,
        /// layout, sub-parts and spacing values come from the source.
        /// </summary>
        public static ThanhphanHecua.DoorAssembly2 SetAllTransforms(ThanhphanHecua.DoorAssembly2 pCanhcua, float pWT, string newCode)
        {
            return new ThanhphanHecua.DoorAssembly2(pCanhcua.ShapeSource, pCanhcua.Bounds2.TopLeft, pCanhcua.Bounds2.TopRight, pCanhcua.Bounds2.BottomRight, pCanhcua.Bounds2.BottomLeft, pWT, pWT, pWT, pWT, pWT, pWT, pWT, pWT, pWT, pWT, pWT, pWT, pWT, pWT, pWT, pWT, newCode, newCode, newCode, newCode, newCode, newCode, newCode, newCode, pCanhcua.Variant, pCanhcua.Direction, pCanhcua.Layout, pCanhcua.Frame, pCanhcua.PanelStyle, pCanhcua.HandleStyle, pCanhcua.Clearance, pCanhcua.Reveal, pCanhcua.PrimaryCount, pCanhcua.SecondaryCount, pCanhcua.Spacing, pCanhcua.EdgeWidth);
        }
    }
}
