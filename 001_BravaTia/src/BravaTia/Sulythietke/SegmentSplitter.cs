/*
 * Keeps an X-ordered list of DoorPanel2 pieces in step with door leaves: a leaf cuts a gap out of
 * the piece under its pivot, closing the gap joins the two pieces beside it, and a replacement
 * leaf can move the gap's ends to its own vertices. Each list edit makes at most one change per
 * call and then returns, and every rebuilt piece is tagged eDau_, eGiua_ or eCuoi_ from its index
 * so the first and last pieces keep their end tags. Pieces are found by index and by X
 * comparisons, so the methods rely on the shared list staying sorted by X. A separate path
 * rebuilds one handle of the PostPart frame with profile dimensions looked up for a company and
 * moves the inner edge of the joint that rests on it.
 */
using BravaTia.ThanhphanHecua;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BravaTia.Sql_Bll;
using BravaTia.ThongsoTable;

namespace BravaTia.Sulythietke
{
    public class SegmentSplitter
    {
        /// <summary>
        /// Cuts the gap for a leaf out of the piece that holds it, where pp01 to pp04 are the outer
        /// corners shared by all new pieces and the two points after them are a piece's start and
        /// end. If no piece contains the leaf's PivotPoint1.X, the list is left as it is.
        /// </summary>
        public static void SplitSegmentsAtPoint(PointF pp01, PointF pp02, PointF pp03, PointF pp04, CutPattern shape, float pwT3, float pwK3, float extraWidth, string label, DoorLeaf leaf, List<DoorPanel2> segments)
        {

            // With no pieces yet, the whole span is split in two. For example, with pp04.X = 0,
            // pp03.X = 100, Vertex4.X = 40 and Vertex3.X = 60, this gives 0..40 tagged eDau_ and
            // 60..100 tagged eCuoi_.
            if (segments.Count == 0)
            {
                PointF P1 = leaf.Vertex4;
                PointF P0 = pp04;
                var ROONG1 = new DoorPanel2( pp01,  pp02,  pp03,  pp04,  P0,  P1,  shape,  label,  pwT3,  pwK3,  extraWidth, SegmentPosition.eDau_);
                segments.Add(ROONG1);
                PointF P3 = pp03;
                PointF P2 = leaf.Vertex3;
                var ROONG2 = new DoorPanel2(pp01, pp02, pp03, pp04, P2, P3, shape, label, pwT3, pwK3, extraWidth, SegmentPosition.eCuoi_);
                segments.Add(ROONG2);
            }
            else
            {
                for (int I = 0; I < segments.Count; I++)
                {
                    var _Roong = segments[I];
                    // The test is strict on both sides, so a pivot lying exactly on a piece's end
                    // does not match that piece. Only the first match is split.
                    if (_Roong.OuterFourth.X < leaf.PivotPoint1.X & leaf.PivotPoint1.X < _Roong.OuterThird.X)
                    {
                        // The first piece keeps pp04 as its start. Its right part stays a middle
                        // piece and ends at the old piece's OuterThird.
                        if (I == 0)
                        {
                            var ROONG1 = new DoorPanel2();
                            var ROONG2 = new DoorPanel2();

                            PointF P1 = leaf.Vertex4;
                            PointF P0 = pp04;
                            ROONG1 = new DoorPanel2(pp01, pp02, pp03, pp04, P0, P1, shape, label, pwT3, pwK3, extraWidth, SegmentPosition.eDau_);

                            PointF P11 = _Roong.OuterThird;
                            PointF P22 = leaf.Vertex3;
                            ROONG2 = new DoorPanel2(pp01, pp02, pp03, pp04, P22, P11, shape, label, pwT3, pwK3, extraWidth, SegmentPosition.eGiua_);

                            // The pieces are inserted at I, so the list stays ordered by X for
                            // later index-based passes.
                            segments.RemoveAt(I);
                            segments.Insert(I, ROONG1);
                            segments.Insert(I + 1, ROONG2);
                            return;
                        }
                        // A middle piece splits into two middle pieces that keep the old piece's
                        // outer ends.
                        if (0 < I & I < segments.Count - 1)
                        {
                            var ROONG1 = new DoorPanel2();
                            var ROONG2 = new DoorPanel2();

                            PointF P1 = leaf.Vertex4;
                            PointF P0 = _Roong.OuterFourth;
                            ROONG1 = new DoorPanel2(pp01, pp02, pp03, pp04, P0, P1, shape, label, pwT3, pwK3, extraWidth, SegmentPosition.eGiua_);

                            PointF P11 = _Roong.OuterThird;
                            PointF P22 = leaf.Vertex3;
                            ROONG2 = new DoorPanel2(pp01, pp02, pp03, pp04, P22, P11, shape, label, pwT3, pwK3, extraWidth, SegmentPosition.eGiua_);

                            segments.RemoveAt(I);
                            segments.Insert(I, ROONG1);
                            segments.Insert(I + 1, ROONG2);
                            return;
                        }
                        // Continuing the example, a second leaf with its pivot at X = 80 falls in
                        // the last piece (60..100), giving 60..Vertex4 tagged eGiua_ and
                        // Vertex3..100 tagged eCuoi_. Add is used because the removed piece was
                        // last, so appending puts the new pieces at the same place.
                        if (I == segments.Count - 1)
                        {

                            var ROONG1 = new DoorPanel2();
                            var ROONG2 = new DoorPanel2();

                            PointF P1 = leaf.Vertex4;
                            PointF P0 = _Roong.OuterFourth;
                            ROONG1 = new DoorPanel2(pp01, pp02, pp03, pp04, P0, P1, shape, label, pwT3, pwK3, extraWidth, SegmentPosition.eGiua_);

                            PointF P11 = pp03;
                            PointF P22 = leaf.Vertex3;
                            ROONG2 = new DoorPanel2(pp01, pp02, pp03, pp04, P22, P11, shape, label, pwT3, pwK3, extraWidth, SegmentPosition.eCuoi_);

                            segments.RemoveAt(I);
                            segments.Add(ROONG1);
                            segments.Add(ROONG2);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverses a split. It finds the adjacent pair whose facing ends sit, within
        /// StepValues.Step1 in X, on the leaf's Vertex4 and Vertex3, and replaces the pair with one
        /// piece from the left piece's start to the right piece's end. Corners, shape and extra
        /// width come from the left piece; label and the two widths come from the arguments.
        /// </summary>
        public static void MergeCrossingSegments(DoorLeaf leaf, List<DoorPanel2> segments, string label, float pwT3, float pwK3)
        {
            for (int I = 0; I < segments.Count - 1; I++)
            {
                DoorPanel2 _Roong = segments[I];
                DoorPanel2 _Roong1 = segments[I + 1];

                // In the example, pieces 0..40 and 60..100 with a leaf at 40 and 60 match at I = 0
                // and merge into 0..100.
                if(GeometryHelper.IsXNear(_Roong.OuterThird,leaf.Vertex4,StepValues.Step1) & GeometryHelper.IsXNear(leaf.Vertex3,_Roong1.OuterFourth,StepValues.Step1))
                {
                    var ROONG = new DoorPanel2();
                    if (I == 0)
                    {
                        ROONG = new DoorPanel2(_Roong.HingeTop, _Roong.LatchTop, _Roong.LatchBottom, _Roong.HingeBottom, _Roong.OuterFourth, _Roong1.OuterThird, _Roong.Shape, label, pwT3, pwK3, _Roong.ExtraWidth, SegmentPosition.eDau_);
                    }
                    if (0 < I & I < segments.Count - 2)
                    {
                        ROONG = new DoorPanel2(_Roong.HingeTop, _Roong.LatchTop, _Roong.LatchBottom, _Roong.HingeBottom, _Roong.OuterFourth, _Roong1.OuterThird, _Roong.Shape, label, pwT3, pwK3, _Roong.ExtraWidth, SegmentPosition.eGiua_);
                    }
                    if (I == segments.Count - 2)
                    {
                        ROONG = new DoorPanel2(_Roong.HingeTop, _Roong.LatchTop, _Roong.LatchBottom, _Roong.HingeBottom, _Roong.OuterFourth, _Roong1.OuterThird, _Roong.Shape, label, pwT3, pwK3, _Roong.ExtraWidth, SegmentPosition.eCuoi_);
                    }
                    segments.RemoveAt(I);
                    segments.RemoveAt(I);
                    segments.Insert(I, ROONG);
                    return;
                }
            }
        }

        /// <summary>
        /// Moves the gap that leaf left between two adjacent pieces to the vertices of replacement.
        /// The left piece now ends at replacement.Vertex4 and the right piece starts at
        /// replacement.Vertex3. Each piece keeps its own corners, shape, label and widths, and only
        /// its end tag is set again from its index.
        /// </summary>
        public static void ReplaceCrossingSegments(DoorLeaf leaf, DoorLeaf replacement, List<DoorPanel2> segments)
        {
            for (int I = 0; I < segments.Count - 1; I++)
            {
                DoorPanel2 _Roong = segments[I];
                DoorPanel2 _Roong1 = segments[I + 1];
                DoorPanel2 ROONG1 = new DoorPanel2();
                DoorPanel2 ROONG2 = new DoorPanel2();

                if (GeometryHelper.IsXNear(_Roong.OuterThird, leaf.Vertex4, StepValues.Step1) & GeometryHelper.IsXNear(_Roong1.OuterFourth, leaf.Vertex3, StepValues.Step1))
                {
                    // With only two pieces the pair is the whole list, so they take the two end
                    // tags.
                    if (segments.Count == 2 && I == 0)
                    {
                        ROONG1 = new DoorPanel2(_Roong.HingeTop, _Roong.LatchTop, _Roong.LatchBottom, _Roong.HingeBottom, _Roong.OuterFourth, replacement.Vertex4, _Roong.Shape, _Roong.Label, _Roong.OuterWidth, _Roong.InnerWidth, _Roong.ExtraWidth, SegmentPosition.eDau_);
                        ROONG2 = new DoorPanel2(_Roong1.HingeTop, _Roong1.LatchTop, _Roong1.LatchBottom, _Roong1.HingeBottom, replacement.Vertex3, _Roong1.OuterThird, _Roong1.Shape, _Roong1.Label, _Roong1.OuterWidth, _Roong1.InnerWidth, _Roong1.ExtraWidth, SegmentPosition.eCuoi_);
                    }
                    if (segments.Count > 2)
                    {
                        if (I == 0)
                        {
                            ROONG1 = new DoorPanel2(_Roong.HingeTop, _Roong.LatchTop, _Roong.LatchBottom, _Roong.HingeBottom, _Roong.OuterFourth, replacement.Vertex4, _Roong.Shape, _Roong.Label, _Roong.OuterWidth, _Roong.InnerWidth, _Roong.ExtraWidth, SegmentPosition.eDau_);
                            ROONG2 = new DoorPanel2(_Roong1.HingeTop, _Roong1.LatchTop, _Roong1.LatchBottom, _Roong1.HingeBottom, replacement.Vertex3, _Roong1.OuterThird, _Roong1.Shape, _Roong1.Label, _Roong1.OuterWidth, _Roong1.InnerWidth, _Roong1.ExtraWidth, SegmentPosition.eGiua_);
                        }
                        if (0 < I & I < segments.Count - 2)
                        {
                            ROONG1 = new DoorPanel2(_Roong.HingeTop, _Roong.LatchTop, _Roong.LatchBottom, _Roong.HingeBottom, _Roong.OuterFourth, replacement.Vertex4, _Roong.Shape, _Roong.Label, _Roong.OuterWidth, _Roong.InnerWidth, _Roong.ExtraWidth, SegmentPosition.eGiua_);
                            ROONG2 = new DoorPanel2(_Roong1.HingeTop, _Roong1.LatchTop, _Roong1.LatchBottom, _Roong1.HingeBottom, replacement.Vertex3, _Roong1.OuterThird, _Roong1.Shape, _Roong1.Label, _Roong1.OuterWidth, _Roong1.InnerWidth, _Roong1.ExtraWidth, SegmentPosition.eGiua_);
                        }
                        if (I == segments.Count - 2)
                        {
                            ROONG1 = new DoorPanel2(_Roong.HingeTop, _Roong.LatchTop, _Roong.LatchBottom, _Roong.HingeBottom, _Roong.OuterFourth, replacement.Vertex4, _Roong.Shape, _Roong.Label, _Roong.OuterWidth, _Roong.InnerWidth, _Roong.ExtraWidth, SegmentPosition.eGiua_);
                            ROONG2 = new DoorPanel2(_Roong1.HingeTop, _Roong1.LatchTop, _Roong1.LatchBottom, _Roong1.HingeBottom, replacement.Vertex3, _Roong1.OuterThird, _Roong1.Shape, _Roong1.Label, _Roong1.OuterWidth, _Roong1.InnerWidth, _Roong1.ExtraWidth, SegmentPosition.eCuoi_);
                        }
                    }
                    // The two rebuilt pieces are inserted at I, so the list order by X is
                    // kept here.
                    segments.RemoveAt(I);
                    segments.RemoveAt(I);
                    segments.Insert(I, ROONG1);
                    segments.Insert(I + 1, ROONG2);
                    return;
                }
            }
        }

        /// <summary>
        /// Rebuilds the handle at position index in the frame equal to ModelState.PostPart, using
        /// the profile looked up for company. An index outside the handle list leaves everything as
        /// it is. Only the first such frame is changed, because the method returns after it.
        /// </summary>
        public static void UpdateSegmentThickness(int index, string company, DoorAssembly data)
        {

            string profileName = Sql_Bll.SqlLookup.GetProfileByCompany(company);
            var h = ProfileLookup.GetProfileDimensions(profileName);
            float wK1 = h.Depth;
            float wT1 = h.Thickness;

            var assemblies = data.Leaves;
            foreach (var BB in assemblies)
            {
                foreach (var CC in BB.Frames)
                {
                    if (CC == ModelState.PostPart)
                    {
                        var handles = CC.Handles;
                        for (int I = 0; I < handles.Count; I++)
                        {
                            if (I == index)
                            {
                                var segment = handles[I];
                                // Geometry, shape, extra width and edge position are kept. The
                                // profile name becomes the label, and Thickness and Depth go into
                                // the two width arguments.
                                var ROONG = new DoorPanel2(segment.HingeTop, segment.LatchTop, segment.LatchBottom, segment.HingeBottom, segment.OuterFourth, segment.OuterThird, segment.Shape, profileName, h.Thickness, h.Depth, segment.ExtraWidth, segment.EdgePosition);
                                CC.Handles.RemoveAt(I);
                                CC.Handles.Add(ROONG);
                                // The rebuilt handle was appended at the end, so sorting by
                                // OuterFirst.X puts it back in its place and gives CC.Handles a
                                // new list.
                                CC.Handles = CC.Handles.OrderBy(x => x.OuterFirst.X).ToList();
                                foreach (var O in CC.Joints)
                                {
                                    // A joint is picked when its CornerD lies within
                                    // StepValues.Step5 in Y of the frame's InnerPoint4 and its
                                    // center X lies strictly inside the old handle's OuterFirst to
                                    // OuterSecond span. Only the first such joint is rebuilt.
                                    if(GeometryHelper.IsYNear(O.CornerD, CC.InnerPoint4, StepValues.Step5) & (segment.OuterFirst.X < O.Center.X & O.Center.X < segment.OuterSecond.X))
                                    {
                                        PointF cornerC = O.CornerC;
                                        PointF cornerD = O.CornerD;
                                        // Point3 and Point4 keep their X but take their Y from the
                                        // new handle's inner edge, so the joint follows the new
                                        // thickness. Its style is set to MullionStyle.Option0, and
                                        // every other value is copied.
                                        PointF p3X2 = new PointF(O.Point3.X, ROONG.InnerSecond.Y);
                                        PointF p4X1 = new PointF(O.Point4.X, ROONG.InnerFirst.Y);

                                        var newCSur = new DoorElement(O.ShapeSource, O.CornerA, O.CornerB, cornerC, cornerD, O.Point1, O.Point2, p3X2, p4X1, O.TopThickness, O.RightThickness, O.BottomThickness
                                        , O.LeftThickness, O.InnerTopOffset, O.InnerRightOffset, O.InnerBottomOffset, O.InnerLeftOffset, O.Reveal, O.FrameKind, O.ProfileCode,
                                                                        O.ThicknessCode, O.NepWidth, O.FrameDepth, O.Material, O.DoorCode, O.CountResult, O.Height3, O.PartType, MullionStyle.Option0, O.IsVisible);

                                        CC.Joints.Remove(O);
                                        CC.Joints.Add(newCSur);
                                        // The return right after changing CC.Joints stops the
                                        // foreach before it would step the enumerator over the
                                        // changed collection.
                                        return;
                                    }
                                }

                                return;
                            }
                        }
                    }
                }
            }
        }
    }
}
