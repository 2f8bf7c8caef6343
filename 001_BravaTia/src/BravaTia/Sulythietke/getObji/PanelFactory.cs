/*
 * Builds replacement DoorPanel5 objects after a slot parameter or the opening changes.
 * SetTypeParameter overrides one slot and passes everything to RebuildPanel. RebuildPanel
 * constructs the new panel, rescales the old joints and strokes into its inner shape along the
 * axis tied to that slot, and then rebuilds the handles from the new strokes. CreatePanel either
 * delegates to CreateAdjustedPanel or resizes slot 3 from the profile table. Both of those paths
 * first change the old panel's joints in place (HasScrews, Glazing) and then rescale them
 * vertically. Callers should expect the input panel's joint objects to change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;
using BravaTia.SulyToado;
namespace BravaTia.Sulythietke.getObji
{
    public class PanelFactory
    {
        /// <summary>
        /// Copies the panel's eight slot widths and style keys, overrides only the chosen slot and
        /// rebuilds; an unknown slot leaves every value as it was and uses Mode.None2.
        /// </summary>
        public static DoorPanel5 SetTypeParameter(DoorPanel5 panel,string slot , string styleCode, float pwK, float pwT) {

            Mode doiham_ = Mode.None2;
            float wT1 = panel.Width1, wK1 = panel.InnerWidth1, wT2 = panel.Width2, wK2 = panel.InnerWidth2, wT3 = panel.Width3, wK3 = panel.InnerWidth3, wT4 = panel.Width4, wK4 = panel.InnerWidth4, wT5 = panel.Width5, wK5 = panel.InnerWidth5, wT6 = panel.Width6, wK6 = panel.InnerWidth6, wT7 = panel.Width7, wK7 = panel.InnerWidth7, wT8 = panel.Width8, wK8 = panel.InnerWidth8;
            string styleKey1 = panel.StyleKey1, styleKey2 = panel.StyleKey2, styleKey3 = panel.StyleKey3, styleKey4 = panel.StyleKey4, styleKey5 = panel.StyleKey5, styleKey6 = panel.StyleKey6, styleKey7 = panel.StyleKey7, styleKey8 = panel.StyleKey8;
            // T1 and T3 set Vertical, so the rebuild scales along Y. T2 and T4 set Horizontal2 and
            // scale along X. T5 to T8 set None2, which keeps the existing geometry unscaled.
            if (slot == "T1") { styleKey1 = styleCode;wT1 = pwT;wK1 = pwK; doiham_ = Mode.Vertical;
            }
            if (slot == "T2") { styleKey2 = styleCode; wT2 = pwT; wK2 = pwK; doiham_ = Mode.Horizontal2;
            }
            if (slot == "T3") { styleKey3 = styleCode; wT3 = pwT; wK3 = pwK; doiham_ = Mode.Vertical;
            }
            if (slot == "T4") { styleKey4 = styleCode; wT4 = pwT; wK4 = pwK; doiham_ = Mode.Horizontal2;
            }
            if (slot == "T5") { styleKey5 = styleCode; wT5 = pwT; wK5 = pwK; doiham_ = Mode.None2;
            }
            if (slot == "T6")
            {    styleKey6 = styleCode; wT6 = pwT; wK6 = pwK; doiham_ = Mode.None2;
                //Chuyen S0
                if(panel.Style == 68 || panel.Style == 72 || panel.Style == 74 || panel.Style == 66 || panel.Style == 70)
                {
                    // For panel Style 66, 68, 70, 72 or 74, a T6 change is also copied into slot 5
                    // with the same style key and widths.
                    styleKey5 = styleCode; wT5 = pwT; wK5 = pwK; doiham_ = Mode.None2;
                }
            }
            if (slot == "T7")
            {    styleKey7 = styleCode; wT7 = pwT; wK7 = pwK; doiham_ = Mode.None2;
              
            }
            if (slot == "T8")
            {    styleKey8 = styleCode; wT8 = pwT; wK8 = pwK; doiham_ = Mode.None2;
            
            }
            // All values are passed by position, so this order must match RebuildPanel's parameter
            // list exactly.
            return RebuildPanel(wT1 , wK1, wT2 , wK2, wT3 , wK3, wT4 , wK4, wT5 , wK5, wT6 , wK6, wT7 , wK7, wT8 , wK8, styleKey1,  styleKey2, styleKey3, styleKey4, styleKey5, styleKey6, styleKey7, styleKey8, doiham_, panel);

        }
        //Phan Dan ban dau
        private static DoorPanel5 RebuildPanel(float wT1, float wK1, float wT2, float wK2, float wT3, float wK3, float wT4, float wK4, float wT5, float wK5,float wT6, float wK6, float wT7, float wK7, float wT8, float wK8, string styleKey1, string styleKey2, string styleKey3, string styleKey4, string styleKey5, string styleKey6, string styleKey7, string styleKey8, Mode doiham_, DoorPanel5 panel)
        {
            //1. Dan toa do 0.0
            //1.1 Xac dinh toa do diem 
            DoorPanel5 result = new DoorPanel5(panel.ShapeSource, panel.CornerA, panel.CornerB, panel.CornerC, panel.CornerD, panel.Point1, panel.Point2,
              panel.Point3, panel.Point4,
        wT1, wK1, wT2, wK2, wT3, wK3, wT4, wK4, wT5, wK5, wT6, wK6, wT7, wK7, wT8, wK8, styleKey1, styleKey2, styleKey3, styleKey4, styleKey5, styleKey6, styleKey7, styleKey8,
        panel.Placement, panel.Flipped, panel.Thickness3, panel.Index, panel.StateCode, panel.Tag, panel.Shape, panel.Offset, panel.Gap, panel.Segments, panel.Thickness2, panel.Inset);
            // Every panel rebuilt here is marked Highlighted.
            result.Highlighted = true;
            //Dan lai hinh dang O kinh
            if (panel.Handles.Count > 0)
            {
                // Paths are rebuilt only when the old panel has handles. This happens before the
                // scale is read and before the handles are rebuilt below.
                result.BuildPaths();
            }

            //1.2 Dan hinh dang O kinh
            float scale = 1f;
            // Vertical example: an old inner height of 1000 and a new one of 1200 give scale 1.2.
            // If InnerPoint1.Y moves from 50 to 60, shift is 10. An old inner size of zero gives
            // infinity.
            PointF origin = PointF.Empty; float shift = 0f;
            if (doiham_ == Mode.Vertical)
            {
                scale = result.InnerTotalHeight / panel.InnerTotalHeight;
                origin = result.InnerPoint1;
                shift = result.InnerPoint1.Y - panel.InnerPoint1.Y;
            }
            if (doiham_ == Mode.Horizontal2)
            {
                scale = result.InnerTotalWidth / panel.InnerTotalWidth;
                origin = result.InnerPoint1;
                shift = result.InnerPoint1.X - panel.InnerPoint1.X;
            }
            if (doiham_ == Mode.None2)
            {
                // None2 resets the values to identity: scale 1, origin ModelState.OriginPoint and
                // shift 0, so joints and strokes keep their coordinates.
                scale = 1f;
                origin = ModelState.OriginPoint;
                shift = 0;
            }

            //- cong kinh
            List<DoorElement> joints = ComponentOperations.TransformComponents(result.InnerOuterShape, panel.Joints, doiham_, scale, origin, shift);
            //- Ocnamgang
            List<DoorLeaf> strokes = SegmentListEditor.OffsetSegments(result.ShapeSource, result.InnerOuterShape, panel.Strokes, doiham_, scale, origin, shift);
            //- Dodoi
            List<DoorPanel2> handles = PanelLayout.BuildPanels(strokes, panel.Handles, result);

            // Joints and strokes come from the old panel, mapped into result.InnerOuterShape.
            // Handles are built from the new strokes list, so strokes must be computed before
            // BuildPanels is called.
            result.Joints = joints;//Congkinh
            result.Strokes = strokes;// OC nam
            result.Handles = handles;//Dodoi

            return result;

        }
        /// <summary>
        /// Cap nhat o kinh vao ban ve. Chieu kich cac phan
        /// </summary>
        public static DoorPanel5 CreatePanel(float phChuakhehokhong, float phKheho, bool useOffsetPanel, DoorPanel5 ikb)
        {
            DoorPanel5 result = null;
            //1. Ke truoc
            if (useOffsetPanel)
            {
                // The fixed offset of 8 becomes the new panel's Thickness3 in CreateAdjustedPanel.
                result = CreateAdjustedPanel(8f, ikb);
            }
            else
            {
                // Only slot 3 changes in this branch: Width3 takes the table's Thickness and
                // InnerWidth3 takes its Depth, both looked up by StyleKey3. The other slots are
                // copied.
                ProfileDimensions wtable = ProfileLookup.GetProfileDimensions(ikb.StyleKey3);
                float wK = wtable.Depth; float wT = wtable.Thickness;
                
                var p1 = ikb.Point1;
                var p2 = ikb.Point2;
                var p3 = ikb.Point3;
                var p4 = ikb.Point4;
                //Cua tho
                if (ikb.StateCode == 2)
                {
                    // When StateCode is 2, the inner points are recomputed from the four corners
                    // with the two gap values and Placement.eNgoai_. Otherwise Point1 to Point4
                    // are kept.
                    QuadOutline cp = GeometryBuilder.BuildRectangleQuad(ikb.Index, phChuakhehokhong, phKheho, Placement.eNgoai_, false, ikb.CornerA, ikb.CornerB, ikb.CornerC, ikb.CornerD);
                    p1 = cp.Corner1;
                    p2 = cp.Corner2;
                    p3 = cp.Corner3;
                    p4 = cp.Corner4;
                }
                // This branch passes Flipped false and Thickness3 0. CreateAdjustedPanel passes
                // true and the offset.
                result = new DoorPanel5(ikb.ShapeSource, ikb.CornerA, ikb.CornerB, ikb.CornerC, ikb.CornerD, p1, p2, p3, p4,
                    ikb.Width1, ikb.InnerWidth1, ikb.Width2, ikb.InnerWidth2, wT, wK, ikb.Width4, ikb.InnerWidth4, ikb.Width5, ikb.InnerWidth5, ikb.Width6, ikb.InnerWidth6, ikb.Width7, ikb.InnerWidth7, ikb.Width8, ikb.InnerWidth8,
                    ikb.StyleKey1, ikb.StyleKey2, ikb.StyleKey3, ikb.StyleKey4, ikb.StyleKey5, ikb.StyleKey6, ikb.StyleKey7, ikb.StyleKey8,
                    ikb.Placement, false, 0, ikb.Index, ikb.StateCode, ikb.Tag, ikb.Shape, ikb.Offset, ikb.Gap, ikb.Segments, ikb.Thickness2, ikb.Inset);
                result.Highlighted = true;
                //3. Mo lai o kinh
                foreach (var ivc in ikb.Joints)
                {
                    // Changes the old panel's joints in place: Option1 joints get HasScrews false.
                    // These same objects are the input to TransformComponents below.
                    if (ivc.ElementState == MullionStyle.Option1) ivc.Handle.HasScrews = false;
                }
                foreach (var oval in ikb.Joints)
                {
                    //Neu o duoi ban the
                    if (GeometryHelper.IsWithinTolerance(ikb.InnerPoint4.Y, oval.CornerD.Y + ikb.Thickness3, StepValues.Step2) == true)
                    {
                        // A joint whose CornerD.Y plus the old Thickness3 lies within Step2 of
                        // InnerPoint4.Y gets a fresh TrimmedPanel. That panel has all four points
                        // at the origin, zero sizes, ThicknessCode on every side and
                        // CutPattern.eVuong1.
                        oval.Glazing = new TrimmedPanel(oval.ShapeSource, ModelState.OriginPoint, ModelState.OriginPoint, ModelState.OriginPoint, ModelState.OriginPoint, 0, 0, 0, 0, oval.ThicknessCode, oval.ThicknessCode, oval.ThicknessCode, oval.ThicknessCode, CutPattern.eVuong1);
                    }
                }
              
                //4. Dan hinh dang O kinh
                float scale = result.InnerTotalHeight / (ikb.InnerTotalHeight - ikb.Thickness3);
                // The old height is measured without the old Thickness3. For example, an old inner
                // height of 1008 with Thickness3 8 and a new inner height of 1200 give scale 1.2.
                // If the old inner height equals Thickness3, the division gives infinity.
                PointF origin = result.InnerPoint1; float shift = result.InnerPoint1.Y - ikb.InnerPoint1.Y;
                // This path always rescales along Y, whatever slot changed.
                List<DoorElement> joints = ComponentOperations.TransformComponents(result.InnerOuterShape, ikb.Joints, Mode.Vertical, scale, origin, shift);

                List<DoorLeaf> strokes = SegmentListEditor.OffsetSegments(result.ShapeSource, result.InnerOuterShape, ikb.Strokes, Mode.Vertical, scale, origin, shift);

                // Handles are not rebuilt in this branch. Any handles are carried over only if the
                // DoorPanel5 constructor does so.
                result.Strokes = strokes;// OC nam
                result.Joints = joints;//Congkinh
            }
            return result;
        }
        /// <summary>
        /// Builds a copy with Flipped true and Thickness3 equal to offset, with slot 3 widths set
        /// to 0. When StateCode is 2, Point3 and Point4 are moved down to the Y of CornerC and
        /// CornerD, while their X values are kept.
        /// </summary>
        public static DoorPanel5 CreateAdjustedPanel(float offset, DoorPanel5 ikb)
        {
            var p1 = ikb.Point1;
            var p2 = ikb.Point2;
            var p3 = ikb.Point3;
            var p4 = ikb.Point4;
            //Cua tho
            if (ikb.StateCode == 2)
            {
                p3 = new System.Drawing.PointF(p3.X, ikb.CornerC.Y);
                p4 = new System.Drawing.PointF(p4.X, ikb.CornerD.Y);
            }

            DoorPanel5 result = new DoorPanel5(ikb.ShapeSource, ikb.CornerA, ikb.CornerB, ikb.CornerC, ikb.CornerD, p1, p2, p3, p4,
                ikb.Width1, ikb.InnerWidth1, ikb.Width2, ikb.InnerWidth2, 0, 0, ikb.Width4, ikb.InnerWidth4, ikb.Width5, ikb.InnerWidth5, ikb.Width6, ikb.InnerWidth6, ikb.Width7, ikb.InnerWidth7, ikb.Width8, ikb.InnerWidth8,
                ikb.StyleKey1, ikb.StyleKey2, ikb.StyleKey3, ikb.StyleKey4, ikb.StyleKey5, ikb.StyleKey6, ikb.StyleKey7, ikb.StyleKey8,
                ikb.Placement, true, offset, ikb.Index, ikb.StateCode, ikb.Tag, ikb.Shape, ikb.Offset, ikb.Gap, ikb.Segments, ikb.Thickness2, ikb.Inset);
            result.Highlighted = true;
            //2. Xoa o kinh phia tren, Cap nhat chieu dai Oc
            foreach (var ivc in ikb.Joints)
            {
                // Joints whose CornerD is within Step5 of InnerPoint4 in Y lose their Glazing, and
                // Option1 joints among them get HasScrews true. These changes are made on the old
                // panel's objects.
                if (GeometryHelper.IsYNear(ivc.CornerD, ikb.InnerPoint4, StepValues.Step5) == true)
                {
                    if (ivc.ElementState == MullionStyle.Option1)
                    {
                        ivc.Handle.HasScrews = true; //Ocvao khong ve
                    }
                    ivc.Glazing = null; //Xoa ban the
                }
            }
            //3. Dan lai do dai O kinh
            float scale = (result.InnerTotalHeight - offset) / (ikb.InnerTotalHeight - ikb.Thickness3);
            // The new height is measured without offset and the old one without the old
            // Thickness3. For example, an old inner height of 1000 with Thickness3 0, a new inner
            // height of 1000 and offset 8 give scale 0.992.
            PointF origin = result.InnerPoint1; float shift = result.InnerPoint1.Y - ikb.InnerPoint1.Y;
            List<DoorElement> joints = ComponentOperations.TransformComponents(result.InnerOuterShape, ikb.Joints, Mode.Vertical, scale, origin, shift);

            List<DoorLeaf> strokes = SegmentListEditor.OffsetSegments(result.ShapeSource, result.InnerOuterShape, ikb.Strokes, Mode.Vertical, scale, origin, shift);

            // As in CreatePanel, only strokes and joints are replaced. Handles are not rebuilt
            // here.
            result.Strokes = strokes;// OC nam
            result.Joints = joints;//Congkinh

            return result;
        }
    }
}
