/*
 * Rebuilds lists of DoorLeaf segments for a panel whose geometry has changed. OffsetSegments moves
 * segments along one axis. SplitSegments and TrimSegments re-end the segments that meet a divider
 * segment, using a neighbouring leaf's corners. CloneSegments copies a list into another outline.
 * Each method returns a new list in input order. New DoorLeaf objects copy every property of the
 * old one except the outline and the four points, while SplitSegments and TrimSegments add the
 * segments they do not re-end as the same objects.
 */
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;
using BravaTia.ThanhphanHecua;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace BravaTia.Sulythietke.getObji
{
    public class SegmentListEditor
    {
        /// <summary>
        /// Each segment's start and end are mapped through GeometryBuilder.ComputeXOnLine for
        /// Horizontal2 or ComputeYOnLine for Vertical. The two hinge points are then recomputed
        /// from the moved ends in the segment's Orientation: OffsetAlongEdge applies LeadSpan to
        /// the new start, and OffsetAlongEdgeReverse applies TrailSpan to the new end.
        /// </summary>
        public static List<DoorLeaf> OffsetSegments(DoorOutline rebatedOutline, DoorOutline outline, List<DoorLeaf> segments, Mode axis, float scale, PointF origin, float shift)
        {
            List<DoorLeaf> dsLoCuaSo = new List<DoorLeaf>();
            DoorLeaf freeSpaceNew = null;
            if (axis == Mode.Horizontal2)
            {
                foreach (DoorLeaf freeSpace in segments)
                {
                    PointF p1 = GeometryBuilder.ComputeXOnLine(scale, origin, freeSpace.StartPoint, shift);
                    PointF p2 = GeometryBuilder.ComputeXOnLine(scale, origin, freeSpace.EndPoint, shift);

                    PointF pMK1_ = PointCalculator.OffsetAlongEdge(p1, freeSpace.LeadSpan, freeSpace.Orientation);
                    PointF pMK2_ = PointCalculator.OffsetAlongEdgeReverse(p2, freeSpace.TrailSpan, freeSpace.Orientation);

                    DoorOutline _dcf = outline;
                    // Only a segment that is both rebated and vertical is attached to
                    // rebatedOutline; a horizontal rebated segment keeps the plain outline.
                    if (freeSpace.IsRebated & freeSpace.Orientation == Fit.Vertical)
                    {
                        _dcf = rebatedOutline;
                    }

                    freeSpaceNew = new DoorLeaf(_dcf, p1, p2, pMK1_, pMK2_, freeSpace.ProfileCode, freeSpace.FinishCode, freeSpace.LeafWidth, freeSpace.LeafThickness,
                        freeSpace.Orientation,
                        freeSpace.FrameKind, freeSpace.FrameWidth,
                        freeSpace.EdgeWidth, freeSpace.VisibleDepth,
                        freeSpace.IsRebated, freeSpace.RabbetDepth,
                        freeSpace.RabbetOffset, freeSpace.ExtendFirst,
                        freeSpace.OverlapLength);

                    dsLoCuaSo.Add(freeSpaceNew);
                }
            }

            if (axis == Mode.Vertical)
            {
                foreach (DoorLeaf freeSpace in segments)
                {
                    PointF p1 = GeometryBuilder.ComputeYOnLine(scale, origin, freeSpace.StartPoint, shift);
                    PointF p2 = GeometryBuilder.ComputeYOnLine(scale, origin, freeSpace.EndPoint, shift);

                    PointF pMK1_ = PointCalculator.OffsetAlongEdge(p1, freeSpace.LeadSpan, freeSpace.Orientation);
                    PointF pMK2_ = PointCalculator.OffsetAlongEdgeReverse(p2, freeSpace.TrailSpan, freeSpace.Orientation);

                    // Only the Vertical pass has this rule. A vertical segment with ExtendFirst
                    // set gets its hinge end at the moved end point itself, dropping TrailSpan and
                    // whatever OffsetAlongEdgeReverse returned.
                    if (freeSpace.ExtendFirst & freeSpace.Orientation == Fit.Vertical)
                    {
                        pMK2_ = p2;
                    }

                    DoorOutline _dcf = outline;
                    if (freeSpace.IsRebated & freeSpace.Orientation == Fit.Vertical)
                    {
                        _dcf = rebatedOutline;
                    }
                    freeSpaceNew = new DoorLeaf(_dcf, p1, p2, pMK1_, pMK2_, freeSpace.ProfileCode, freeSpace.FinishCode, freeSpace.LeafWidth, freeSpace.LeafThickness,
                        freeSpace.Orientation,
                        freeSpace.FrameKind, freeSpace.FrameWidth,
                        freeSpace.EdgeWidth, freeSpace.VisibleDepth,
                        freeSpace.IsRebated, freeSpace.RabbetDepth,
                        freeSpace.RabbetOffset, freeSpace.ExtendFirst,
                        freeSpace.OverlapLength);

                    dsLoCuaSo.Add(freeSpaceNew);
                }
            }

            // Axis 0 keeps all four points as they are and only rebinds segments to outline.
            // rebatedOutline is not used here, and a segment whose Orientation is neither Vertical
            // nor Horizontal is not added.
            if (axis == 0)
            {
                foreach (DoorLeaf freeSpace in segments)
                {
                    if (freeSpace.Orientation == Fit.Vertical)
                    {
                        PointF p1 = freeSpace.StartPoint;
                        PointF p2 = freeSpace.EndPoint;
                        PointF pMK1_ = freeSpace.HingePoint;
                        PointF pMK2_ = freeSpace.HingeEnd;

                        DoorOutline _dcf = outline;

                        freeSpaceNew = new DoorLeaf(_dcf, p1, p2, pMK1_, pMK2_, freeSpace.ProfileCode, freeSpace.FinishCode, freeSpace.LeafWidth, freeSpace.LeafThickness,
                            Fit.Vertical,
                            freeSpace.FrameKind, freeSpace.FrameWidth,
                            freeSpace.EdgeWidth, freeSpace.VisibleDepth,
                            freeSpace.IsRebated, freeSpace.RabbetDepth,
                            freeSpace.RabbetOffset, freeSpace.ExtendFirst,
                            freeSpace.OverlapLength);

                        dsLoCuaSo.Add(freeSpaceNew);
                    }
                    if (freeSpace.Orientation == Fit.Horizontal)
                    {
                        PointF p1 = freeSpace.StartPoint;
                        PointF p2 = freeSpace.EndPoint;
                        PointF pMK1_ = freeSpace.HingePoint;
                        PointF pMK2_ = freeSpace.HingeEnd;

                        DoorOutline _dcf = outline;

                        freeSpaceNew = new DoorLeaf(_dcf, p1, p2, pMK1_, pMK2_, freeSpace.ProfileCode, freeSpace.FinishCode, freeSpace.LeafWidth, freeSpace.LeafThickness,
                            Fit.Horizontal,
                            freeSpace.FrameKind, freeSpace.FrameWidth,
                            freeSpace.EdgeWidth, freeSpace.VisibleDepth,
                            freeSpace.IsRebated, freeSpace.RabbetDepth,
                            freeSpace.RabbetOffset, freeSpace.ExtendFirst,
                            freeSpace.OverlapLength);

                        dsLoCuaSo.Add(freeSpaceNew);
                    }
                }
            }
            // An axis other than Horizontal2, Vertical and 0 yields an empty list.
            return dsLoCuaSo;
        }
        /// <summary>
        /// Adjusts the segments lying across a divider. A vertical divider picks horizontal
        /// segments whose centroid Y lies strictly between the divider's start and end Y. A
        /// horizontal divider picks vertical segments by centroid X. A picked segment whose end or
        /// start meets the divider's start point is replaced by a new leaf that uses one of the
        /// neighbour's corners; everything else passes through.
        /// </summary>
        public static List<DoorLeaf> SplitSegments(DoorOutline outline, List<DoorLeaf> segments, DoorLeaf divider, DoorLeaf neighbour)
        {
            List<DoorLeaf> dsLoCuaSo = new List<DoorLeaf>();
            DoorLeaf _lo_cuaso_freespace_phai = null;
            if (divider.Orientation == Fit.Vertical)
            {
                foreach (DoorLeaf _lo_cuaso_ngang in segments)
                {
                    if (_lo_cuaso_ngang.Orientation == Fit.Horizontal)
                    {
                        // The strict bounds assume the divider's StartPoint.Y is smaller than its
                        // EndPoint.Y; with the points the other way round, no segment is picked. A
                        // segment centred exactly on a divider end is not picked either.
                        if (_lo_cuaso_ngang.ComputeCentroid().Y > divider.StartPoint.Y &
                           _lo_cuaso_ngang.ComputeCentroid().Y < divider.EndPoint.Y)
                        {
                            // When the segment's end meets the divider (within Step1 on X), its
                            // hinge end is moved to the neighbour's first corner X. The end check
                            // comes first, so a segment whose two ends both meet the divider only
                            // takes this branch.
                            if (GeometryHelper.IsXNear(_lo_cuaso_ngang.EndPoint, divider.StartPoint, StepValues.Step1) == true)
                            {
                                PointF p1 = _lo_cuaso_ngang.StartPoint;
                                PointF p2 = _lo_cuaso_ngang.EndPoint;
                                PointF pMK1_ = _lo_cuaso_ngang.HingePoint;
                                // Only the hinge end moves. With neighbour.Vertex1.X at 620 and a
                                // centroid Y of 300, it becomes (620, 300), while start, end and
                                // hinge start are kept.
                                PointF pMK2_ = new PointF(neighbour.Vertex1.X, _lo_cuaso_ngang.ComputeCentroid().Y);

                                _lo_cuaso_freespace_phai = new DoorLeaf(outline, p1, p2, pMK1_, pMK2_, _lo_cuaso_ngang.ProfileCode, _lo_cuaso_ngang.FinishCode, _lo_cuaso_ngang.LeafWidth, _lo_cuaso_ngang.LeafThickness,
                                    _lo_cuaso_ngang.Orientation,
                                    _lo_cuaso_ngang.FrameKind, _lo_cuaso_ngang.FrameWidth,
                                    _lo_cuaso_ngang.EdgeWidth, _lo_cuaso_ngang.VisibleDepth,
                                    _lo_cuaso_ngang.IsRebated, _lo_cuaso_ngang.RabbetDepth,
                                    _lo_cuaso_ngang.RabbetOffset, _lo_cuaso_ngang.ExtendFirst,
                                    _lo_cuaso_ngang.OverlapLength);

                                dsLoCuaSo.Add(_lo_cuaso_freespace_phai);
                                // continue skips the pass-through add at the loop's end, so the
                                // original segment is not also kept.
                                continue;
                            }
                            else if (GeometryHelper.IsXNear(_lo_cuaso_ngang.StartPoint, divider.StartPoint, StepValues.Step1) == true)
                            {
                                PointF p1 = _lo_cuaso_ngang.StartPoint;
                                PointF pMK1_ = _lo_cuaso_ngang.EndPoint;
                                // The locals are passed as p1, pMK1_, p2, pMK2_. The old EndPoint
                                // therefore stays in the end slot, and this point at
                                // neighbour.Vertex2.X goes into the third slot, the one other
                                // calls fill with the hinge start; the old HingePoint is dropped.
                                PointF p2 = new PointF(neighbour.Vertex2.X, _lo_cuaso_ngang.ComputeCentroid().Y);
                                PointF pMK2_ = _lo_cuaso_ngang.HingeEnd;

                                _lo_cuaso_freespace_phai = new DoorLeaf(outline, p1, pMK1_, p2, pMK2_, _lo_cuaso_ngang.ProfileCode, _lo_cuaso_ngang.FinishCode, _lo_cuaso_ngang.LeafWidth, _lo_cuaso_ngang.LeafThickness,
                                    _lo_cuaso_ngang.Orientation,
                                    _lo_cuaso_ngang.FrameKind, _lo_cuaso_ngang.FrameWidth,
                                    _lo_cuaso_ngang.EdgeWidth, _lo_cuaso_ngang.VisibleDepth,
                                    _lo_cuaso_ngang.IsRebated, _lo_cuaso_ngang.RabbetDepth,
                                    _lo_cuaso_ngang.RabbetOffset, _lo_cuaso_ngang.ExtendFirst,
                                    _lo_cuaso_ngang.OverlapLength);

                                dsLoCuaSo.Add(_lo_cuaso_freespace_phai);
                                continue;
                            }
                        }
                    }
                    // Unmatched segments, including those with the divider's own orientation, are
                    // added as the same object, so the result shares them with the input list.
                    dsLoCuaSo.Add(_lo_cuaso_ngang);
                }
            }

            // If the divider is neither Vertical nor Horizontal, both loops are skipped and the
            // result is empty.
            if (divider.Orientation == Fit.Horizontal)
            {
                foreach (DoorLeaf _lo_cuaso_ngang in segments)
                {
                    if (_lo_cuaso_ngang.Orientation == Fit.Vertical)
                    {
                        // Mirror of the vertical case: vertical segments are picked by centroid X
                        // strictly inside the divider's X range.
                        if (_lo_cuaso_ngang.ComputeCentroid().X > divider.StartPoint.X &
                            _lo_cuaso_ngang.ComputeCentroid().X < divider.EndPoint.X)
                        {
                            // The horizontal-divider case uses tolerance Step5 on Y instead of Step1
                            // on X.
                            if (GeometryHelper.IsYNear(_lo_cuaso_ngang.EndPoint, divider.StartPoint, StepValues.Step5) == true)
                            {
                                PointF p1 = _lo_cuaso_ngang.StartPoint;
                                PointF p2 = _lo_cuaso_ngang.EndPoint;
                                PointF pMK1_ = _lo_cuaso_ngang.HingePoint;
                                // The hinge end moves in Y only. A centroid X of 250 and a
                                // Vertex1.Y of 480 give (250, 480).
                                PointF pMK2_ = new PointF(_lo_cuaso_ngang.ComputeCentroid().X, neighbour.Vertex1.Y);

                                _lo_cuaso_freespace_phai = new DoorLeaf(outline, p1, p2, pMK1_, pMK2_, _lo_cuaso_ngang.ProfileCode, _lo_cuaso_ngang.FinishCode, _lo_cuaso_ngang.LeafWidth, _lo_cuaso_ngang.LeafThickness,
                                    _lo_cuaso_ngang.Orientation,
                                    _lo_cuaso_ngang.FrameKind, _lo_cuaso_ngang.FrameWidth,
                                    _lo_cuaso_ngang.EdgeWidth, _lo_cuaso_ngang.VisibleDepth,
                                    _lo_cuaso_ngang.IsRebated, _lo_cuaso_ngang.RabbetDepth,
                                    _lo_cuaso_ngang.RabbetOffset, _lo_cuaso_ngang.ExtendFirst,
                                    _lo_cuaso_ngang.OverlapLength);

                                dsLoCuaSo.Add(_lo_cuaso_freespace_phai);
                                continue;
                            }
                            else if (GeometryHelper.IsYNear(_lo_cuaso_ngang.StartPoint, divider.StartPoint, StepValues.Step5) == true)
                            {

                                PointF p1 = _lo_cuaso_ngang.StartPoint;
                                PointF pMK1_ = _lo_cuaso_ngang.EndPoint;
                                // When the start meets the divider, this branch uses the
                                // neighbour's fourth corner. The end-meets case above uses
                                // the first corner.
                                PointF p2 = new PointF(_lo_cuaso_ngang.ComputeCentroid().X, neighbour.Vertex4.Y);
                                PointF pMK2_ = _lo_cuaso_ngang.HingeEnd;

                                // Same slot order as the vertical-divider start case: the old
                                // EndPoint goes in the end slot and the Vertex4 point in the third
                                // slot.
                                _lo_cuaso_freespace_phai = new DoorLeaf(outline, p1, pMK1_, p2, pMK2_, _lo_cuaso_ngang.ProfileCode, _lo_cuaso_ngang.FinishCode, _lo_cuaso_ngang.LeafWidth, _lo_cuaso_ngang.LeafThickness,
                                    _lo_cuaso_ngang.Orientation,
                                    _lo_cuaso_ngang.FrameKind, _lo_cuaso_ngang.FrameWidth,
                                    _lo_cuaso_ngang.EdgeWidth, _lo_cuaso_ngang.VisibleDepth,
                                    _lo_cuaso_ngang.IsRebated, _lo_cuaso_ngang.RabbetDepth,
                                    _lo_cuaso_ngang.RabbetOffset, _lo_cuaso_ngang.ExtendFirst,
                                    _lo_cuaso_ngang.OverlapLength);

                                dsLoCuaSo.Add(_lo_cuaso_freespace_phai);
                                continue;
                            }
                        }
                    }
                    dsLoCuaSo.Add(_lo_cuaso_ngang);
                }
            }
            return dsLoCuaSo;
        }
        /// <summary>
        /// Works like SplitSegments, but takes the new coordinate from neighbour.StartPoint and
        /// rebuilds the matching hinge point from it with TrailSpan or LeadSpan, so both an end and
        /// its hinge point change. Unmatched segments pass through as the same objects, and a
        /// divider of neither orientation gives an empty list.
        /// </summary>
        public static List<DoorLeaf> TrimSegments(DoorOutline outline, List<DoorLeaf> segments, DoorLeaf divider, DoorLeaf neighbour)
        {
            List<DoorLeaf> dsLoCuaSo = new List<DoorLeaf>();
            DoorLeaf _lo_cuaso_freespace_trai = null;
            if (divider.Orientation == Fit.Vertical)
            {
                foreach (DoorLeaf _lo_cuaso_ngang in segments)
                {
                    if (_lo_cuaso_ngang.Orientation == Fit.Horizontal)
                    {
                        // In the vertical-divider case the segment is picked by StartPoint.Y, not
                        // by its centroid as in the horizontal case further down. The bounds are
                        // again strict and need the divider's StartPoint.Y to be below its
                        // EndPoint.Y.
                        if (_lo_cuaso_ngang.StartPoint.Y > divider.StartPoint.Y &
                           _lo_cuaso_ngang.StartPoint.Y < divider.EndPoint.Y)

                        {
                            if (GeometryHelper.IsXNear(_lo_cuaso_ngang.EndPoint, divider.StartPoint, StepValues.Step1))
                            {
                                PointF p1 = _lo_cuaso_ngang.StartPoint;
                                PointF p2 = new PointF(neighbour.StartPoint.X, _lo_cuaso_ngang.EndPoint.Y);
                                PointF pMK1_ = _lo_cuaso_ngang.HingePoint;
                                // The end X comes from neighbour.StartPoint.X, and the hinge end
                                // sits TrailSpan before it. With 500 and 40, the end is (500,
                                // EndPoint.Y) and the hinge end X is 460.
                                PointF pMK2_ = new PointF(p2.X - _lo_cuaso_ngang.TrailSpan, _lo_cuaso_ngang.HingeEnd.Y);

                                _lo_cuaso_freespace_trai = new DoorLeaf(outline, p1, p2, pMK1_, pMK2_, _lo_cuaso_ngang.ProfileCode, _lo_cuaso_ngang.FinishCode, _lo_cuaso_ngang.LeafWidth, _lo_cuaso_ngang.LeafThickness,
                                    _lo_cuaso_ngang.Orientation,
                                    _lo_cuaso_ngang.FrameKind, _lo_cuaso_ngang.FrameWidth,
                                    _lo_cuaso_ngang.EdgeWidth, _lo_cuaso_ngang.VisibleDepth,
                                    _lo_cuaso_ngang.IsRebated, _lo_cuaso_ngang.RabbetDepth,
                                    _lo_cuaso_ngang.RabbetOffset, _lo_cuaso_ngang.ExtendFirst,
                                    _lo_cuaso_ngang.OverlapLength);

                                dsLoCuaSo.Add(_lo_cuaso_freespace_trai);
                                continue;
                            }
                            else if (GeometryHelper.IsXNear(_lo_cuaso_ngang.StartPoint, divider.StartPoint, StepValues.Step1))
                            {
                                // The start moves to neighbour.StartPoint.X. The third slot gets
                                // that X plus LeadSpan at HingePoint.Y (500 + 40 = 540), while the
                                // old EndPoint and HingeEnd fill the second and fourth slots.
                                PointF p1 = new PointF(neighbour.StartPoint.X, _lo_cuaso_ngang.StartPoint.Y);
                                PointF pMK1_ = _lo_cuaso_ngang.EndPoint;
                                PointF p2 = new PointF(p1.X + _lo_cuaso_ngang.LeadSpan, _lo_cuaso_ngang.HingePoint.Y);
                                PointF pMK2_ = _lo_cuaso_ngang.HingeEnd;

                                _lo_cuaso_freespace_trai = new DoorLeaf(outline, p1, pMK1_, p2, pMK2_, _lo_cuaso_ngang.ProfileCode, _lo_cuaso_ngang.FinishCode, _lo_cuaso_ngang.LeafWidth, _lo_cuaso_ngang.LeafThickness,
                                    _lo_cuaso_ngang.Orientation,
                                    _lo_cuaso_ngang.FrameKind, _lo_cuaso_ngang.FrameWidth,
                                    _lo_cuaso_ngang.EdgeWidth, _lo_cuaso_ngang.VisibleDepth,
                                    _lo_cuaso_ngang.IsRebated, _lo_cuaso_ngang.RabbetDepth,
                                    _lo_cuaso_ngang.RabbetOffset, _lo_cuaso_ngang.ExtendFirst,
                                    _lo_cuaso_ngang.OverlapLength);

                                dsLoCuaSo.Add(_lo_cuaso_freespace_trai);
                                continue;
                            }
                        }
                    }


                    dsLoCuaSo.Add(_lo_cuaso_ngang);

                }

            }

            if (divider.Orientation == Fit.Horizontal)
            {
                foreach (DoorLeaf _lo_cuaso_ngang in segments)
                {
                    if (_lo_cuaso_ngang.Orientation == Fit.Vertical)
                    {
                        // Horizontal divider: vertical segments are picked by centroid X strictly
                        // inside the divider's X range and matched in Y with Step5.
                        if (divider.StartPoint.X < _lo_cuaso_ngang.ComputeCentroid().X &
                            _lo_cuaso_ngang.ComputeCentroid().X < divider.EndPoint.X)
                        {
                            if (GeometryHelper.IsYNear(_lo_cuaso_ngang.EndPoint, divider.StartPoint, StepValues.Step5))
                            {
                                PointF p1 = _lo_cuaso_ngang.StartPoint;
                                PointF p2 = new PointF(_lo_cuaso_ngang.EndPoint.X, neighbour.StartPoint.Y);
                                PointF pMK1_ = _lo_cuaso_ngang.HingePoint;
                                // Same rule in Y. A neighbour.StartPoint.Y of 800 and a TrailSpan
                                // of 40 give an end Y of 800 and a hinge end Y of 760.
                                PointF pMK2_ = new PointF(_lo_cuaso_ngang.HingeEnd.X, p2.Y - _lo_cuaso_ngang.TrailSpan);

                                _lo_cuaso_freespace_trai = new DoorLeaf(outline, p1, p2, pMK1_, pMK2_, _lo_cuaso_ngang.ProfileCode, _lo_cuaso_ngang.FinishCode, _lo_cuaso_ngang.LeafWidth, _lo_cuaso_ngang.LeafThickness,
                                    _lo_cuaso_ngang.Orientation,
                                    _lo_cuaso_ngang.FrameKind, _lo_cuaso_ngang.FrameWidth,
                                    _lo_cuaso_ngang.EdgeWidth, _lo_cuaso_ngang.VisibleDepth,
                                    _lo_cuaso_ngang.IsRebated, _lo_cuaso_ngang.RabbetDepth,
                                    _lo_cuaso_ngang.RabbetOffset, _lo_cuaso_ngang.ExtendFirst,
                                    _lo_cuaso_ngang.OverlapLength);

                                dsLoCuaSo.Add(_lo_cuaso_freespace_trai);
                                continue;
                            }
                            else if (GeometryHelper.IsYNear(_lo_cuaso_ngang.StartPoint, divider.StartPoint, StepValues.Step5))
                            {
                                PointF p1 = new PointF(_lo_cuaso_ngang.StartPoint.X, neighbour.StartPoint.Y);
                                PointF pMK1_ = _lo_cuaso_ngang.EndPoint;
                                // The new start Y comes from neighbour.StartPoint.Y, and the third
                                // slot sits at that Y plus LeadSpan with HingePoint.X, e.g. 800 +
                                // 40 = 840.
                                PointF p2 = new PointF(_lo_cuaso_ngang.HingePoint.X, p1.Y + _lo_cuaso_ngang.LeadSpan);
                                PointF pMK2_ = _lo_cuaso_ngang.HingeEnd;

                                _lo_cuaso_freespace_trai = new DoorLeaf(outline, p1, pMK1_, p2, pMK2_, _lo_cuaso_ngang.ProfileCode, _lo_cuaso_ngang.FinishCode, _lo_cuaso_ngang.LeafWidth, _lo_cuaso_ngang.LeafThickness,
                                    _lo_cuaso_ngang.Orientation,
                                    _lo_cuaso_ngang.FrameKind, _lo_cuaso_ngang.FrameWidth,
                                    _lo_cuaso_ngang.EdgeWidth, _lo_cuaso_ngang.VisibleDepth,
                                    _lo_cuaso_ngang.IsRebated, _lo_cuaso_ngang.RabbetDepth,
                                    _lo_cuaso_ngang.RabbetOffset, _lo_cuaso_ngang.ExtendFirst,
                                    _lo_cuaso_ngang.OverlapLength);

                                dsLoCuaSo.Add(_lo_cuaso_freespace_trai);
                                continue;
                            }
                        }
                    }


                    // Segments that are not re-ended are added unchanged, as the same objects.
                    dsLoCuaSo.Add(_lo_cuaso_ngang);

                }

            }
            return dsLoCuaSo;
        }
        /// <summary>
        /// Makes a new DoorLeaf for each segment, with the same points and properties but the given
        /// outline, keeping the input order; an empty list gives an empty list.
        /// </summary>
        public static List<DoorLeaf> CloneSegments(DoorOutline outline, List<DoorLeaf> segments)
        {
            List<DoorLeaf> dsLoCuaSo = new List<DoorLeaf>();
            foreach (DoorLeaf lo_dung in segments)
            {
                DoorLeaf _dungClone = new DoorLeaf(outline, lo_dung.StartPoint, lo_dung.EndPoint, lo_dung.HingePoint, lo_dung.HingeEnd,
                    lo_dung.ProfileCode, lo_dung.FinishCode, lo_dung.LeafWidth, lo_dung.LeafThickness,
                    lo_dung.Orientation,
                    lo_dung.FrameKind, lo_dung.FrameWidth,
                    lo_dung.EdgeWidth, lo_dung.VisibleDepth,
                    lo_dung.IsRebated, lo_dung.RabbetDepth,
                    lo_dung.RabbetOffset, lo_dung.ExtendFirst,
                    lo_dung.OverlapLength);
                dsLoCuaSo.Add(_dungClone);

            }
            return dsLoCuaSo;
        }

    }
}
