/*
 * Turns the outline points of one panel shape into a cut list of up to eight pieces, each a
 * Component with a length, two end angles, a Fit and a shared quantity. ComputePieces picks one
 * branch by shapeType. Each branch measures straight runs between consecutive outline points, and
 * arc lengths on the circle ptam/R or center2/R2. It measures the end angles at each corner with
 * the paired pK point and fills the matching numbered piece. Pieces a branch does not touch keep
 * length 0 and are dropped. Afterwards omitPiece3 can remove piece 3, the remaining pieces are
 * gathered in order 1 to 8, and the list goes through ProfileAggregator.SwapDimensions before it
 * is returned.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.eProfilevaPhoi;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
	/// <summary>
	/// Holds no state; all work happens in the single static method, so calls are independent of
	/// each other.
	/// </summary>
	public class PanelPieceCalculator
	{
		/// <summary>
		/// p1 to p12 are outline points and pK1 to pK12 are companion points used at the corner of
		/// the same number. pT7 and pT9 split a run in shapes 3 and 2. ptam with R and RK, and
		/// center2 with R2, describe the circles used by the arc shapes (61 and up). pieceName1 to
		/// pieceName8 name pieces 1 to 8 in that order. A shapeType with no branch leaves every
		/// length at 0, so an empty list reaches SwapDimensions and is returned.
		/// </summary>
		public static List<Component> ComputePieces(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF p10, PointF p11, PointF p12, PointF pK1, PointF pK2, PointF pK3, PointF pK4, PointF pK5, PointF pK6, PointF pK7, PointF pK8, PointF pK9, PointF pK10, PointF pK11, PointF pK12, PointF pT7, PointF pT9, string pieceName1, string pieceName2, string pieceName3, string pieceName4, string pieceName5, string pieceName6, string pieceName7, string pieceName8, PointF ptam, float R, float RK, PointF center2, float R2, float R2K, int shapeType, float pCongpd, int quantity, bool omitPiece3)
		{
			// The eight lengths start at 0 because the filter at the end adds a piece only when
			// its length is above 0. Any piece a branch does not assign is therefore left out
			// automatically.
			float length1 = 0f;
			float length2 = 0f;
			float length3 = 0f;
			float length4 = 0f;
			float length5 = 0f;
			float length6 = 0f;
			float length7 = 0f;
			float length8 = 0f;
			// Each branch sets a piece together with its length. The final filter depends on that
			// pairing: a positive length whose piece stayed null would put a null entry into the
			// returned list.
			Component piece1 = null;
			Component piece2 = null;
			Component piece3 = null;
			Component piece4 = null;
			Component piece5 = null;
			Component piece6 = null;
			Component piece7 = null;
			Component piece8 = null;
			// Shape 1 is a closed chain p1, p2, p3, p4 with one piece per side. Piece 1 runs p1 to
			// p2, piece 2 runs p2 to p3, piece 3 runs p3 to a point derived from p4, and piece 4
			// runs p4 back to p1.
			if (shapeType == 1)
			{
				// Piece 3 ends at this derived point rather than at p4 itself. ProjectToX combines
				// p4 with its companion pK4.
				PointF endPoint = PointCalculator.ProjectToX(p4, pK4);
				length1 = MathUtil.DistanceRoundedAlt(p1, p2);
				length2 = MathUtil.DistanceRoundedAlt(p2, p3);
				// Only this run gets half of pCongpd added on top of the rounded distance. For
				// example, a rounded distance of 1500 with pCongpd 60 gives length3 = 1500 + 30 =
				// 1530.
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p1);
				// Each corner is measured twice, once from the previous outline point to the pK
				// point of that corner and once from the pK point to the next outline point. Those
				// two values go to the two pieces that meet there, so the corner is shared between
				// neighbouring pieces.
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p2);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p2, pK2);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
				// The joint between piece 3 and piece 4, at the derived end point and p4, is not
				// measured. Both of its ends are fixed at 90.
				float angle7 = 90f;
				float angle8 = 90f;
				// Component takes the length, the start-end angle, the end-end angle, the Fit, the
				// name and the quantity, in that order. The Fit alternates Outer and Inner around
				// the four sides, and every piece gets the same quantity.
				piece1 = new Component(length1, angle2, angle3, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle4, angle5, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle6, angle7, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle8, angle1, Fit.Inner, pieceName4, quantity);
			}
			else if (shapeType == 2)
			{
				PointF endPoint = PointCalculator.ProjectToX(p4, pK4);
				// The run between p7 and p8 is split at pT9 into two parts, each measured from a
				// point derived from p7 or p8 to pT9. Those parts become pieces 5 and 6.
				PointF transomStart = PointCalculator.ProjectToXAgain(p7, pT9);
				PointF transomEnd = PointCalculator.ProjectToYAlt(p8, pT9);
				length1 = MathUtil.DistanceRoundedAlt(p1, p7);
				length2 = MathUtil.DistanceRoundedAlt(p8, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p1);
				// length5 and length6 are the two halves on either side of pT9, measured from the
				// derived points rather than from p7 and p8.
				length5 = MathUtil.DistanceRoundedAlt(transomStart, pT9);
				length6 = MathUtil.DistanceRoundedAlt(pT9, transomEnd);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
				// The two ends that join at the pT9 split are fixed at 90 instead of being
				// measured against a pK point.
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p9);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p9, p8, pK8);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p7, p9, pK9);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p8);
				float angle11 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
				float angle12 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
				// Pieces 5 and 6 receive the same fixed 90 values, angle3 and angle4, at the ends
				// that meet at the split.
				piece1 = new Component(length1, angle2, angle5, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle6, angle9, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle10, angle7, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle8, angle11, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle12, angle3, Fit.Outer, pieceName5, quantity);
				piece6 = new Component(length6, angle4, angle1, Fit.Inner, pieceName6, quantity);
			}
			// Shape 3 mirrors shape 2 on the other side. The run between p5 and p6 is split at
			// pT7, piece 1 starts at p6 instead of p1, and piece 4 ends at p5.
			if (shapeType == 3)
			{
				PointF endPoint = PointCalculator.ProjectToX(p4, pK4);
				// The derived points are built with ProjectToYAlt for p5 and ProjectToXAgain for
				// p6, in the reverse order from shape 2, with pT7 in both calls.
				PointF transomStart = PointCalculator.ProjectToYAlt(p5, pT7);
				PointF transomEnd = PointCalculator.ProjectToXAgain(p6, pT7);
				length1 = MathUtil.DistanceRoundedAlt(p6, p2);
				length2 = MathUtil.DistanceRoundedAlt(p2, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p5);
				length5 = MathUtil.DistanceRoundedAlt(transomStart, pT7);
				length6 = MathUtil.DistanceRoundedAlt(pT7, transomEnd);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
				float angle5 = 90f;
				float angle6 = 90f;
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p7);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
				float angle11 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p5);
				float angle12 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p6);
				// Piece 1 runs p6 to p2 and takes its start angle from the p6 corner (angle10) and
				// its end angle from the p2 corner (angle1).
				piece1 = new Component(length1, angle10, angle1, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle2, angle3, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle4, angle5, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle6, angle7, Fit.Inner, pieceName4, quantity);
				// Pieces 5 and 6 are the two halves of the p5 to p6 run split at pT7. Their inner
				// ends take the measurements at p7, angle11 and angle12.
				piece5 = new Component(length5, angle8, angle11, Fit.Outer, pieceName5, quantity);
				piece6 = new Component(length6, angle12, angle9, Fit.Inner, pieceName6, quantity);
			}
			// Shape 4 is a four-sided chain p3, p4, p5, p6 with no piece 1. Piece 5 closes the
			// chain from p5 to p6 and is the only piece here with Fit.Center.
			if (shapeType == 4)
			{
				PointF endPoint = PointCalculator.ProjectToX(p4, pK4);
				length2 = MathUtil.DistanceRoundedAlt(p6, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p5);
				length5 = MathUtil.DistanceRoundedAlt(p5, p6);
				// Corners p3, p5 and p6 are split by their pK points. The joint at the derived end
				// point and p4 is fixed at 90 on both sides.
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p3, pK3);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3);
				piece2 = new Component(length2, angle8, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle4, angle5, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle6, angle7, Fit.Center, pieceName5, quantity);
			}
			// Shape 5 is the same four-sided layout as shape 4, but it uses p7 and p8 in place of
			// p5 and p6, and piece 6 in place of piece 5 for the Center run.
			if (shapeType == 5)
			{
				PointF endPoint = PointCalculator.ProjectToX(p4, pK4);
				length2 = MathUtil.DistanceRoundedAlt(p8, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p7);
				length6 = MathUtil.DistanceRoundedAlt(p7, p8);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
				piece2 = new Component(length2, angle8, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle4, angle5, Fit.Inner, pieceName4, quantity);
				piece6 = new Component(length6, angle6, angle7, Fit.Center, pieceName6, quantity);
			}
			// Shape 6 is a five-sided chain p2, p3, p4, p5, p6. Pieces 1 to 4 alternate Outer and
			// Inner, and piece 5 from p5 to p6 is the Center run that closes the chain back to p2.
			if (shapeType == 6)
			{
				PointF endPoint = PointCalculator.ProjectToX(p4, pK4);
				length1 = MathUtil.DistanceRoundedAlt(p6, p2);
				length2 = MathUtil.DistanceRoundedAlt(p2, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p5);
				length5 = MathUtil.DistanceRoundedAlt(p5, p6);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
				float angle5 = 90f;
				float angle6 = 90f;
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p2);
				// Piece 1 starts with the part of the p6 corner toward p2 (angle10) and ends with
				// the part of the p2 corner toward p6 (angle1), so neighbouring pieces share each
				// corner.
				piece1 = new Component(length1, angle10, angle1, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle2, angle3, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle4, angle5, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle6, angle7, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle8, angle9, Fit.Center, pieceName5, quantity);
			}
			// Shape 7 is a five-sided chain p1, p7, p8, p3, p4, with piece 6 from p7 to p8 as the
			// Center run. The pieces are built out of number order here, but the returned list is
			// still ordered 1 to 8.
			if (shapeType == 7)
			{
				PointF endPoint = PointCalculator.ProjectToX(p4, pK4);
				length1 = MathUtil.DistanceRoundedAlt(p1, p7);
				length2 = MathUtil.DistanceRoundedAlt(p8, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p1);
				length6 = MathUtil.DistanceRoundedAlt(p7, p8);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
				float angle5 = 90f;
				float angle6 = 90f;
				// The corners at p7 and p8 are measured with the far outline point first, for
				// example p8, p7, pK7 for the side toward piece 6, instead of the pK point first.
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);
				piece1 = new Component(length1, angle2, angle7, Fit.Outer, pieceName1, quantity);
				piece6 = new Component(length6, angle8, angle9, Fit.Center, pieceName6, quantity);
				piece2 = new Component(length2, angle10, angle3, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle4, angle5, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle6, angle1, Fit.Inner, pieceName4, quantity);
			}
			// Shape 8 is a triangle p3, p5, p6 with three pieces. Piece 3 ends at a point derived
			// from p5 and the companion points pK5 and pK6, and it gets no pCongpd addition.
			if (shapeType == 8)
			{
				PointF endPoint = PointCalculator.IntersectLineAtYBy(p5, pK5, pK6);
				length2 = MathUtil.DistanceRoundedAlt(p6, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint);
				length5 = MathUtil.DistanceRoundedAlt(p5, p6);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p3, pK3);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
				// The p5 corner has no companion split. This single value, angle3, is used as the
				// end of piece 3 and also as the start of piece 5.
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3);
				piece2 = new Component(length2, angle5, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece5 = new Component(length5, angle3, angle4, Fit.Center, pieceName5, quantity);
			}
			// Shape 9 has three pieces: piece 3 from p8 to a point derived from p4, piece 4 from
			// p4 to p7, and the Center run piece 6 from p7 to p8. Half of pCongpd is added to
			// piece 3.
			if (shapeType == 9)
			{
				// The derived end point uses ProjectToXCopy rather than ProjectToX, as do the
				// other branches from here on that derive it from p4.
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length3 = MathUtil.DistanceRoundedAlt(p8, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p7);
				length6 = MathUtil.DistanceRoundedAlt(p7, p8);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p4);
				piece3 = new Component(length3, angle6, angle1, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle2, angle3, Fit.Inner, pieceName4, quantity);
				piece6 = new Component(length6, angle4, angle5, Fit.Center, pieceName6, quantity);
			}
			// From shape 10 on, several layouts shift the pCongpd addition to piece 1. Piece 1
			// starts at a point derived from p1 and pK1, so the fixed 90 ends sit at p1 between
			// pieces 4 and 1.
			if (shapeType == 10)
			{
				// Length of piece 1 is the rounded distance from the derived start to p2 plus half
				// of pCongpd. For example, 900 with pCongpd 40 gives 920.
				length1 = MathUtil.DistanceRoundedAlt(PointCalculator.ProjectToXCopy(p1, pK1), p2) + pCongpd / 2f;
				length2 = MathUtil.DistanceRoundedAlt(p2, p11);
				length4 = MathUtil.DistanceRoundedAlt(p12, p1);
				length8 = MathUtil.DistanceRoundedAlt(p11, p12);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p2, pK2);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p11);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p2, p11, pK11);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p1);
				// The chain is p1, p2, p11, p12. Piece 8 from p11 to p12 is the Center run and
				// piece 4 closes back to p1. The pieces are listed in chain order, but the output
				// order stays 1, 2, 4, 8.
				piece1 = new Component(length1, angle2, angle3, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle4, angle5, Fit.Inner, pieceName2, quantity);
				piece8 = new Component(length8, angle6, angle7, Fit.Center, pieceName8, quantity);
				piece4 = new Component(length4, angle8, angle1, Fit.Inner, pieceName4, quantity);
			}
			// Shape 11 is shape 10 with p9 and p10 taking the place of p11 and p12, so the Center
			// run lands in piece 7 instead of piece 8.
			if (shapeType == 11)
			{
				length1 = MathUtil.DistanceRoundedAlt(PointCalculator.ProjectToXCopy(p1, pK1), p2) + pCongpd / 2f;
				length2 = MathUtil.DistanceRoundedAlt(p2, p9);
				length4 = MathUtil.DistanceRoundedAlt(p10, p1);
				length7 = MathUtil.DistanceRoundedAlt(p9, p10);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p2, pK2);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p9);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p1);
				piece1 = new Component(length1, angle2, angle3, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle4, angle5, Fit.Inner, pieceName2, quantity);
				piece7 = new Component(length7, angle6, angle7, Fit.Center, pieceName7, quantity);
				piece4 = new Component(length4, angle8, angle1, Fit.Inner, pieceName4, quantity);
			}
			// Shape 12 extends shape 10 by one corner. The chain is p1, p2, p3, p11, p12, with
			// Outer piece 3 from p3 to p11 before the Center run piece 8.
			if (shapeType == 12)
			{
				length1 = MathUtil.DistanceRoundedAlt(PointCalculator.ProjectToXCopy(p1, pK1), p2) + pCongpd / 2f;
				length2 = MathUtil.DistanceRoundedAlt(p2, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, p11);
				length4 = MathUtil.DistanceRoundedAlt(p12, p1);
				length8 = MathUtil.DistanceRoundedAlt(p11, p12);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p2, pK2);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p11);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p1);
				piece1 = new Component(length1, angle2, angle3, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle4, angle5, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle6, angle7, Fit.Outer, pieceName3, quantity);
				piece8 = new Component(length8, angle8, angle9, Fit.Center, pieceName8, quantity);
				piece4 = new Component(length4, angle10, angle1, Fit.Inner, pieceName4, quantity);
			}
			// Shape 13 is a five-sided chain p1, p2, p9, p10, p4. Piece 7 from p9 to p10 is the
			// Center run, and piece 3 runs from p10 to p4.
			if (shapeType == 13)
			{
				length1 = MathUtil.DistanceRoundedAlt(PointCalculator.ProjectToXCopy(p1, pK1), p2) + pCongpd / 2f;
				length2 = MathUtil.DistanceRoundedAlt(p2, p9);
				length3 = MathUtil.DistanceRoundedAlt(p10, p4);
				length4 = MathUtil.DistanceRoundedAlt(p4, p1);
				length7 = MathUtil.DistanceRoundedAlt(p9, p10);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p2, pK2);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p9);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p10, p4, pK4);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
				// At p9 and p10 both halves are measured from the pK point: toward the previous
				// point for one piece and toward the next point for the other.
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(p4, p10, pK10);
				piece1 = new Component(length1, angle2, angle3, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle4, angle7, Fit.Inner, pieceName2, quantity);
				piece7 = new Component(length7, angle8, angle9, Fit.Center, pieceName7, quantity);
				piece3 = new Component(length3, angle10, angle5, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle6, angle1, Fit.Inner, pieceName4, quantity);
			}
			// Shape 14 is a triangle p2, p11, p12. Piece 1 starts at a point derived from p12 with
			// pK11 and pK12, and it ends at p2 with half of pCongpd added.
			if (shapeType == 14)
			{
				length1 = MathUtil.DistanceRoundedAlt(PointCalculator.IntersectLineAtYBy(p12, pK11, pK12), p2) + pCongpd / 2f;
				length2 = MathUtil.DistanceRoundedAlt(p2, p11);
				length8 = MathUtil.DistanceRoundedAlt(p11, p12);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p12, p2, pK2);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p11);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p2, p11, pK11);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(p12, p11, pK11);
				// The p12 corner has no companion split. angle5 serves both as the start of piece
				// 1 and as the end of the Center run piece 8.
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);
				piece1 = new Component(length1, angle5, angle1, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle2, angle3, Fit.Inner, pieceName2, quantity);
				piece8 = new Component(length8, angle4, angle5, Fit.Center, pieceName8, quantity);
			}
			// Shape 15 is a triangle p1, p9, p10. Piece 1 runs from a point derived from p1 to p9
			// without the pCongpd addition, and the fixed 90 ends sit at p1.
			if (shapeType == 15)
			{
				PointF startPoint = PointCalculator.ProjectToXCopy(p1, pK1);
				PointCalculator.IntersectLineAtYBy(p9, pK9, pK10);
				// startPoint is the derived point from ProjectToXCopy on p1 and pK1.
				length1 = MathUtil.DistanceRoundedAlt(startPoint, p9);
				length4 = MathUtil.DistanceRoundedAlt(p10, p1);
				length7 = MathUtil.DistanceRoundedAlt(p9, p10);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p9, pK9);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(p1, p10, pK10);
				piece1 = new Component(length1, angle2, angle3, Fit.Outer, pieceName1, quantity);
				piece7 = new Component(length7, angle4, angle5, Fit.Center, pieceName7, quantity);
				piece4 = new Component(length4, angle6, angle1, Fit.Inner, pieceName4, quantity);
			}
			// Shape 16 is a four-sided chain p2, p3, p5, p6. Piece 3 ends at a point derived from
			// p5 with pK5 and pK6, and half of pCongpd is added to it.
			if (shapeType == 16)
			{
				PointF endPoint = PointCalculator.IntersectLineAtYBy(p5, pK5, pK6);
				length1 = MathUtil.DistanceRoundedAlt(p6, p2);
				length2 = MathUtil.DistanceRoundedAlt(p2, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length5 = MathUtil.DistanceRoundedAlt(p5, p6);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
				// The p5 corner has no companion split. angle5 is both the end of piece 3 and the
				// start of the Center run piece 5.
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);
				piece1 = new Component(length1, angle7, angle1, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle2, angle3, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle4, angle5, Fit.Outer, pieceName3, quantity);
				piece5 = new Component(length5, angle5, angle6, Fit.Center, pieceName5, quantity);
			}
			// Shape 17 is a four-sided chain p1, p7, p8, p4. Piece 3 runs from p8 to the derived
			// point near p4 without any pCongpd addition, and piece 6 is the Center run.
			if (shapeType == 17)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				PointCalculator.IntersectLineAtYBy(p8, pK7, pK8);
				length1 = MathUtil.DistanceRoundedAlt(p1, p7);
				length3 = MathUtil.DistanceRoundedAlt(p8, endPoint);
				length4 = MathUtil.DistanceRoundedAlt(p4, p1);
				length6 = MathUtil.DistanceRoundedAlt(p7, p8);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(p8, p7, pK7);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(p4, p8, pK8);
				piece1 = new Component(length1, angle2, angle5, Fit.Outer, pieceName1, quantity);
				piece6 = new Component(length6, angle6, angle7, Fit.Center, pieceName6, quantity);
				piece3 = new Component(length3, angle8, angle3, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle4, angle1, Fit.Inner, pieceName4, quantity);
			}
			// Shape 18 is the six-sided chain p3, p4, p5, p6, p7, p8. It is the only shape in this
			// group that fills every piece from 1 to 6. Pieces 5 and 6 are both Center runs.
			if (shapeType == 18)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length1 = MathUtil.DistanceRoundedAlt(p6, p7);
				length2 = MathUtil.DistanceRoundedAlt(p8, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p5);
				length5 = MathUtil.DistanceRoundedAlt(p5, p6);
				length6 = MathUtil.DistanceRoundedAlt(p7, p8);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
				float angle11 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
				float angle12 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
				// Piece 1 runs from p6 to p7, not from p1. Its two end values come from the p6
				// corner (angle8) and the p7 corner (angle9).
				piece1 = new Component(length1, angle8, angle9, Fit.Outer, pieceName1, quantity);
				piece6 = new Component(length6, angle10, angle11, Fit.Center, pieceName6, quantity);
				piece2 = new Component(length2, angle12, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle4, angle5, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle6, angle7, Fit.Center, pieceName5, quantity);
			}
			// Shape 19 is a four-sided chain p5, p6, p7, p8. Piece 3 starts at a point derived
			// from p5 with pK5 and pK6 and runs to p8.
			if (shapeType == 19)
			{
				PointF startPoint = PointCalculator.IntersectLineAtYBy(p5, pK5, pK6);
				length1 = MathUtil.DistanceRoundedAlt(p6, p7);
				length3 = MathUtil.DistanceRoundedAlt(startPoint, p8);
				length5 = MathUtil.DistanceRoundedAlt(p5, p6);
				length6 = MathUtil.DistanceRoundedAlt(p7, p8);
				// The p5 corner has no companion split. angle1 is used for the end of piece 3 and
				// for the start of the Center run piece 5.
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p8, p5, p6);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p5, p8, pK8);
				piece1 = new Component(length1, angle3, angle4, Fit.Outer, pieceName1, quantity);
				piece6 = new Component(length6, angle5, angle6, Fit.Center, pieceName6, quantity);
				piece3 = new Component(length3, angle7, angle1, Fit.Outer, pieceName3, quantity);
				piece5 = new Component(length5, angle1, angle2, Fit.Center, pieceName5, quantity);
			}
			// Shape 20 is a six-sided chain p2, p3, p11, p12, p5, p6. Here half of pCongpd goes to
			// piece 2, which ends at a point taken from p3 with pK3.
			if (shapeType == 20)
			{
				PointF endPoint = PointCalculator.TakeYFrom(p3, pK3);
				length1 = MathUtil.DistanceRoundedAlt(p6, p2);
				length2 = MathUtil.DistanceRoundedAlt(p2, endPoint) + pCongpd / 2f;
				length3 = MathUtil.DistanceRoundedAlt(p3, p11);
				length4 = MathUtil.DistanceRoundedAlt(p12, p5);
				length5 = MathUtil.DistanceRoundedAlt(p5, p6);
				length8 = MathUtil.DistanceRoundedAlt(p11, p12);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
				// The fixed 90 ends sit at p3, where piece 2 meets piece 3.
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p2);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
				float angle11 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
				float angle12 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p5);
				// Pieces 5 and 8 are Center runs. Piece 4 runs from p12 to p5, and piece 1 closes
				// from p6 back to p2.
				piece1 = new Component(length1, angle8, angle1, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle2, angle3, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle4, angle9, Fit.Outer, pieceName3, quantity);
				piece8 = new Component(length8, angle10, angle11, Fit.Center, pieceName8, quantity);
				piece4 = new Component(length4, angle12, angle5, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle6, angle7, Fit.Center, pieceName5, quantity);
			}
			// Shape 21 is a six-sided chain p1, p7, p8, p9, p10, p4. Half of pCongpd goes to piece
			// 4, which ends at a point taken from p1 with pK1, so the fixed 90 ends sit at p1.
			if (shapeType == 21)
			{
				PointF endPoint = PointCalculator.TakeYFrom(p1, pK1);
				length1 = MathUtil.DistanceRoundedAlt(p1, p7);
				length2 = MathUtil.DistanceRoundedAlt(p8, p9);
				length3 = MathUtil.DistanceRoundedAlt(p10, p4);
				length4 = MathUtil.DistanceRoundedAlt(p4, endPoint) + pCongpd / 2f;
				length6 = MathUtil.DistanceRoundedAlt(p7, p8);
				length7 = MathUtil.DistanceRoundedAlt(p9, p10);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p10, p4, pK4);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p9);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
				float angle11 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
				float angle12 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p4);
				// Pieces 6 and 7 are Center runs between Outer piece 1, Inner piece 2 and Outer
				// piece 3.
				piece1 = new Component(length1, angle2, angle5, Fit.Outer, pieceName1, quantity);
				piece6 = new Component(length6, angle6, angle7, Fit.Center, pieceName6, quantity);
				piece2 = new Component(length2, angle8, angle9, Fit.Inner, pieceName2, quantity);
				piece7 = new Component(length7, angle10, angle11, Fit.Center, pieceName7, quantity);
				piece3 = new Component(length3, angle12, angle3, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle4, angle1, Fit.Inner, pieceName4, quantity);
			}
			// Shape 22 is a four-sided chain p2, p3, p11, p12. Piece 1 starts at a point derived
			// from p12 with pK11 and pK12 and has no pCongpd addition.
			if (shapeType == 22)
			{
				length1 = MathUtil.DistanceRoundedAlt(PointCalculator.IntersectLineAtYBy(p12, pK11, pK12), p2);
				length2 = MathUtil.DistanceRoundedAlt(p2, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, p11);
				length8 = MathUtil.DistanceRoundedAlt(p11, p12);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p12, p2, pK2);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p11);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
				// The p12 corner has no companion split. angle7 is both the start of piece 1 and
				// the end of the Center run piece 8.
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);
				piece1 = new Component(length1, angle7, angle1, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle2, angle3, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle4, angle5, Fit.Outer, pieceName3, quantity);
				piece8 = new Component(length8, angle6, angle7, Fit.Center, pieceName8, quantity);
			}
			// Shape 23 is a four-sided chain p1, p9, p10, p4. Piece 1 starts at the derived point
			// on p1 and gets half of pCongpd, and piece 7 is the Center run.
			if (shapeType == 23)
			{
				length1 = MathUtil.DistanceRoundedAlt(PointCalculator.ProjectToXCopy(p1, pK1), p9) + pCongpd / 2f;
				length3 = MathUtil.DistanceRoundedAlt(p10, p4);
				length4 = MathUtil.DistanceRoundedAlt(p4, p1);
				length7 = MathUtil.DistanceRoundedAlt(p9, p10);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p10, p4, pK4);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p1);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p1, p9, pK9);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p4);
				piece1 = new Component(length1, angle2, angle5, Fit.Outer, pieceName1, quantity);
				piece7 = new Component(length7, angle6, angle7, Fit.Center, pieceName7, quantity);
				piece3 = new Component(length3, angle8, angle3, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle4, angle1, Fit.Inner, pieceName4, quantity);
			}
			// Shape 24 is a six-sided chain p1, p2, p9, p10, p11, p12. It has two Center runs,
			// pieces 7 and 8, and half of pCongpd goes to piece 1.
			if (shapeType == 24)
			{
				length1 = MathUtil.DistanceRoundedAlt(PointCalculator.ProjectToXCopy(p1, pK1), p2) + pCongpd / 2f;
				length2 = MathUtil.DistanceRoundedAlt(p2, p9);
				length3 = MathUtil.DistanceRoundedAlt(p10, p11);
				length4 = MathUtil.DistanceRoundedAlt(p12, p1);
				length7 = MathUtil.DistanceRoundedAlt(p9, p10);
				length8 = MathUtil.DistanceRoundedAlt(p11, p12);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p2, pK2);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p9);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p11);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
				float angle11 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
				float angle12 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p1);
				piece1 = new Component(length1, angle2, angle3, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle4, angle5, Fit.Inner, pieceName2, quantity);
				piece7 = new Component(length7, angle6, angle7, Fit.Center, pieceName7, quantity);
				piece3 = new Component(length3, angle8, angle9, Fit.Outer, pieceName3, quantity);
				piece8 = new Component(length8, angle10, angle11, Fit.Center, pieceName8, quantity);
				piece4 = new Component(length4, angle12, angle1, Fit.Inner, pieceName4, quantity);
			}
			// Shape 25 is a four-sided chain p9, p10, p11, p12. Piece 1 starts at a point derived
			// from p12 with pK11 and pK12, runs to p9, and gets no pCongpd addition.
			if (shapeType == 25)
			{
				length1 = MathUtil.DistanceRoundedAlt(PointCalculator.IntersectLineAtYBy(p12, pK11, pK12), p9);
				length3 = MathUtil.DistanceRoundedAlt(p10, p11);
				length7 = MathUtil.DistanceRoundedAlt(p9, p10);
				length8 = MathUtil.DistanceRoundedAlt(p11, p12);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p12, p9, pK9);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p11);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
				// The p12 corner has no companion split. angle7 is shared by the start of piece 1
				// and the end of piece 8.
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p9);
				piece1 = new Component(length1, angle7, angle1, Fit.Outer, pieceName1, quantity);
				piece7 = new Component(length7, angle2, angle3, Fit.Center, pieceName7, quantity);
				piece3 = new Component(length3, angle4, angle5, Fit.Outer, pieceName3, quantity);
				piece8 = new Component(length8, angle6, angle7, Fit.Center, pieceName8, quantity);
			}
			// Shape 26 is a five-sided chain p3, p5, p6, p7, p8. Piece 3 ends at a point derived
			// from p5 and gets half of pCongpd.
			if (shapeType == 26)
			{
				PointF endPoint = PointCalculator.IntersectLineAtYBy(p5, pK5, pK6);
				length1 = MathUtil.DistanceRoundedAlt(p6, p7);
				length2 = MathUtil.DistanceRoundedAlt(p8, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length5 = MathUtil.DistanceRoundedAlt(p5, p6);
				length6 = MathUtil.DistanceRoundedAlt(p7, p8);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
				// The p5 corner has no companion split. angle3 ends piece 3 and also starts the
				// Center run piece 5.
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
				piece1 = new Component(length1, angle5, angle6, Fit.Outer, pieceName1, quantity);
				piece6 = new Component(length6, angle7, angle8, Fit.Center, pieceName6, quantity);
				piece2 = new Component(length2, angle9, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece5 = new Component(length5, angle3, angle4, Fit.Center, pieceName5, quantity);
			}
			// Shape 27 is a five-sided chain p4, p5, p6, p7, p8. Piece 3 runs from p8 to the
			// derived point near p4 with half of pCongpd, and the fixed 90 ends sit where piece 3
			// meets piece 4.
			if (shapeType == 27)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length1 = MathUtil.DistanceRoundedAlt(p6, p7);
				length3 = MathUtil.DistanceRoundedAlt(p8, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p5);
				length5 = MathUtil.DistanceRoundedAlt(p5, p6);
				length6 = MathUtil.DistanceRoundedAlt(p7, p8);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p7);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(p4, p8, pK8);
				piece1 = new Component(length1, angle6, angle7, Fit.Outer, pieceName1, quantity);
				piece6 = new Component(length6, angle8, angle9, Fit.Center, pieceName6, quantity);
				piece3 = new Component(length3, angle10, angle1, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle2, angle3, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle4, angle5, Fit.Center, pieceName5, quantity);
			}
			// Shape 28 is a four-sided chain p5, p6, p11, p12. Piece 2 runs from p6 to a point
			// derived from p11 with pK11 and pK12, using IntersectLineAtXBy rather than the Y
			// variant.
			if (shapeType == 28)
			{
				PointF endPoint = PointCalculator.IntersectLineAtXBy(p11, pK11, pK12);
				length2 = MathUtil.DistanceRoundedAlt(p6, endPoint);
				length4 = MathUtil.DistanceRoundedAlt(p12, p5);
				length5 = MathUtil.DistanceRoundedAlt(p5, p6);
				length8 = MathUtil.DistanceRoundedAlt(p11, p12);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(p11, p6, pK6);
				// The p11 corner has no companion split. angle5 ends piece 2 and starts the Center
				// run piece 8.
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p6, p11, p12);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p5);
				piece2 = new Component(length2, angle4, angle5, Fit.Inner, pieceName2, quantity);
				piece8 = new Component(length8, angle5, angle6, Fit.Center, pieceName8, quantity);
				piece4 = new Component(length4, angle7, angle1, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle2, angle3, Fit.Center, pieceName5, quantity);
			}
			// Shape 29 is a four-sided chain p7, p8, p9, p10. Piece 4 runs from p10 to a point
			// derived from p7 with pK7 and pK8, with no pCongpd addition.
			if (shapeType == 29)
			{
				PointF endPoint = PointCalculator.IntersectLineAtXBy(p7, pK7, pK8);
				length2 = MathUtil.DistanceRoundedAlt(p8, p9);
				length4 = MathUtil.DistanceRoundedAlt(p10, endPoint);
				length6 = MathUtil.DistanceRoundedAlt(p7, p8);
				length7 = MathUtil.DistanceRoundedAlt(p9, p10);
				// The p7 corner has no companion split. angle1 ends piece 4 and starts the Center
				// run piece 6.
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p10, p7, p8);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p9);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p7, p10, pK10);
				piece2 = new Component(length2, angle3, angle4, Fit.Inner, pieceName2, quantity);
				piece7 = new Component(length7, angle5, angle6, Fit.Center, pieceName7, quantity);
				piece4 = new Component(length4, angle7, angle1, Fit.Inner, pieceName4, quantity);
				piece6 = new Component(length6, angle1, angle2, Fit.Center, pieceName6, quantity);
			}
			// Shape 30 is a five-sided chain p2, p11, p12, p5, p6. Piece 2 runs from p2 to a point
			// derived from p11 and gets half of pCongpd.
			if (shapeType == 30)
			{
				PointF endPoint = PointCalculator.IntersectLineAtXBy(p11, pK11, pK12);
				length1 = MathUtil.DistanceRoundedAlt(p6, p2);
				length2 = MathUtil.DistanceRoundedAlt(p2, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p12, p5);
				length5 = MathUtil.DistanceRoundedAlt(p5, p6);
				length8 = MathUtil.DistanceRoundedAlt(p11, p12);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p11);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p2);
				// The p11 corner has no companion split. angle7 ends piece 2 and starts the Center
				// run piece 8.
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p2, p11, p12);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p5);
				piece1 = new Component(length1, angle6, angle1, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle2, angle7, Fit.Inner, pieceName2, quantity);
				piece8 = new Component(length8, angle7, angle8, Fit.Center, pieceName8, quantity);
				piece4 = new Component(length4, angle9, angle3, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle4, angle5, Fit.Center, pieceName5, quantity);
			}
			// Shape 31 is a five-sided chain p1, p7, p8, p9, p10. Piece 4 runs from p10 to a point
			// taken from p1 with pK1 and gets half of pCongpd, so the 90 ends sit at p1.
			if (shapeType == 31)
			{
				PointF endPoint = PointCalculator.TakeYFrom(p1, pK1);
				length1 = MathUtil.DistanceRoundedAlt(p1, p7);
				length2 = MathUtil.DistanceRoundedAlt(p8, p9);
				length4 = MathUtil.DistanceRoundedAlt(p10, endPoint) + pCongpd / 2f;
				length6 = MathUtil.DistanceRoundedAlt(p7, p8);
				length7 = MathUtil.DistanceRoundedAlt(p9, p10);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p8);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p9);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(p1, p10, pK10);
				piece1 = new Component(length1, angle2, angle3, Fit.Outer, pieceName1, quantity);
				piece6 = new Component(length6, angle4, angle5, Fit.Center, pieceName6, quantity);
				piece2 = new Component(length2, angle6, angle7, Fit.Inner, pieceName2, quantity);
				piece7 = new Component(length7, angle8, angle9, Fit.Center, pieceName7, quantity);
				piece4 = new Component(length4, angle10, angle1, Fit.Inner, pieceName4, quantity);
			}
			// Shape 32 is a five-sided chain p6, p3, p11, p12, p5. Piece 2 runs from p6 to a point
			// taken from p3 and gets half of pCongpd, so the 90 ends sit at p3 between pieces 2
			// and 3.
			if (shapeType == 32)
			{
				PointF endPoint = PointCalculator.TakeYFrom(p3, pK3);
				length2 = MathUtil.DistanceRoundedAlt(p6, endPoint) + pCongpd / 2f;
				length3 = MathUtil.DistanceRoundedAlt(p3, p11);
				length4 = MathUtil.DistanceRoundedAlt(p12, p5);
				length5 = MathUtil.DistanceRoundedAlt(p5, p6);
				length8 = MathUtil.DistanceRoundedAlt(p11, p12);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pK5);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p6);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pK6);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(p3, p6, pK6);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p3, p11, pK11);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p5);
				piece2 = new Component(length2, angle6, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle7, Fit.Outer, pieceName3, quantity);
				piece8 = new Component(length8, angle8, angle9, Fit.Center, pieceName8, quantity);
				piece4 = new Component(length4, angle10, angle3, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle4, angle5, Fit.Center, pieceName5, quantity);
			}
			// Shape 33 is a five-sided chain p7, p8, p9, p10, p4. Piece 4 runs from p4 to a point
			// derived from p7 with pK7 and pK8 and gets half of pCongpd.
			if (shapeType == 33)
			{
				PointF endPoint = PointCalculator.IntersectLineAtXBy(p7, pK7, pK8);
				length2 = MathUtil.DistanceRoundedAlt(p8, p9);
				length3 = MathUtil.DistanceRoundedAlt(p10, p4);
				length4 = MathUtil.DistanceRoundedAlt(p4, endPoint) + pCongpd / 2f;
				length6 = MathUtil.DistanceRoundedAlt(p7, p8);
				length7 = MathUtil.DistanceRoundedAlt(p9, p10);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p10, p4, pK4);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK4, p4, p7);
				// The p7 corner has no companion split. angle3 ends piece 4 and starts the Center
				// run piece 6.
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p4, p7, p8);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pK8);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p9);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(p8, p9, pK9);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p4);
				piece2 = new Component(length2, angle5, angle6, Fit.Inner, pieceName2, quantity);
				piece7 = new Component(length7, angle7, angle8, Fit.Center, pieceName7, quantity);
				piece3 = new Component(length3, angle9, angle1, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle2, angle3, Fit.Inner, pieceName4, quantity);
				piece6 = new Component(length6, angle3, angle4, Fit.Center, pieceName6, quantity);
			}
			// Shape 34 is a five-sided chain p1, p9, p10, p11, p12. Piece 1 starts at the derived
			// point on p1 with half of pCongpd, and pieces 7 and 8 are Center runs.
			if (shapeType == 34)
			{
				length1 = MathUtil.DistanceRoundedAlt(PointCalculator.ProjectToXCopy(p1, pK1), p9) + pCongpd / 2f;
				length3 = MathUtil.DistanceRoundedAlt(p10, p11);
				length4 = MathUtil.DistanceRoundedAlt(p12, p1);
				length7 = MathUtil.DistanceRoundedAlt(p9, p10);
				length8 = MathUtil.DistanceRoundedAlt(p11, p12);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p1, p9, pK9);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(p10, p9, pK9);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p11);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pK12);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(pK12, p12, p1);
				piece1 = new Component(length1, angle2, angle3, Fit.Outer, pieceName1, quantity);
				piece7 = new Component(length7, angle4, angle5, Fit.Center, pieceName7, quantity);
				piece3 = new Component(length3, angle6, angle7, Fit.Outer, pieceName3, quantity);
				piece8 = new Component(length8, angle8, angle9, Fit.Center, pieceName8, quantity);
				piece4 = new Component(length4, angle10, angle1, Fit.Inner, pieceName4, quantity);
			}
			// Shape 35 is a five-sided chain p2, p9, p10, p11, p12. Piece 1 starts at a point
			// derived from p12 with pK11 and pK12, runs to p2 with half of pCongpd, and ends on
			// the shared value angle9 at p12.
			if (shapeType == 35)
			{
				length1 = MathUtil.DistanceRoundedAlt(PointCalculator.IntersectLineAtYBy(p12, pK11, pK12), p2) + pCongpd / 2f;
				length2 = MathUtil.DistanceRoundedAlt(p2, p9);
				length3 = MathUtil.DistanceRoundedAlt(p10, p11);
				length7 = MathUtil.DistanceRoundedAlt(p9, p10);
				length8 = MathUtil.DistanceRoundedAlt(p11, p12);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p12, p2, pK2);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p9);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p2, p9, pK9);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p10);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pK10);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK10, p10, p11);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p10, p11, pK11);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK11, p11, p12);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);
				piece1 = new Component(length1, angle9, angle1, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle2, angle3, Fit.Inner, pieceName2, quantity);
				piece7 = new Component(length7, angle4, angle5, Fit.Center, pieceName7, quantity);
				piece3 = new Component(length3, angle6, angle7, Fit.Outer, pieceName3, quantity);
				piece8 = new Component(length8, angle8, angle9, Fit.Center, pieceName8, quantity);
			}
			// Shapes 50 to 53 are four-piece closed chains like shape 1, each on a different set
			// of outline points. This one uses p1, p7, p9, p4, with the pCongpd addition on piece
			// 3.
			if (shapeType == 50)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length1 = MathUtil.DistanceRoundedAlt(p1, p7);
				length2 = MathUtil.DistanceRoundedAlt(p7, p9);
				length3 = MathUtil.DistanceRoundedAlt(p9, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p1);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p9);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p7, p9, pK9);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p4);
				piece1 = new Component(length1, angle2, angle5, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle6, angle7, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle8, angle3, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle4, angle1, Fit.Inner, pieceName4, quantity);
			}
			// Uses the chain p6, p2, p3, p7. Piece 3 ends at a point derived from p7 with pK7, and
			// piece 4 runs from p7 back to p6.
			if (shapeType == 51)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p7, pK7);
				length1 = MathUtil.DistanceRoundedAlt(p6, p2);
				length2 = MathUtil.DistanceRoundedAlt(p2, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p7, p6);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p7);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p2);
				float angle7 = 90f;
				float angle8 = 90f;
				piece1 = new Component(length1, angle6, angle1, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle2, angle3, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle4, angle7, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle8, angle5, Fit.Inner, pieceName4, quantity);
			}
			// Uses the chain p9, p8, p3, p4. Piece 1 runs from p9 to p8, and piece 4 closes from
			// p4 back to p9.
			if (shapeType == 52)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length1 = MathUtil.DistanceRoundedAlt(p9, p8);
				length2 = MathUtil.DistanceRoundedAlt(p8, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p9);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p9, p8, pK8);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p4, p9, pK9);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK9, p9, p8);
				piece1 = new Component(length1, angle8, angle5, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle6, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle4, angle7, Fit.Inner, pieceName4, quantity);
			}
			// Uses the chain p5, p7, p3, p4, with piece 1 from p5 to p7 and piece 2 from p7 to p3.
			if (shapeType == 53)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length1 = MathUtil.DistanceRoundedAlt(p5, p7);
				length2 = MathUtil.DistanceRoundedAlt(p7, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p5);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p7, p3, pK3);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK5, p5, p7);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p5, p7, pK7);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK7, p7, p3);
				piece1 = new Component(length1, angle6, angle7, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle8, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle4, angle5, Fit.Inner, pieceName4, quantity);
			}
			// Shapes 61 and 62 share this branch. It gives two pieces: straight piece 3 and arc
			// piece 5 with Fit.Far.
			if (shapeType == 61 || shapeType == 62)
			{
				// Piece 3 runs from p8 to a point found from p5 on the circle around ptam with
				// radius RK, using the Anchor.eBentrai option.
				length3 = MathUtil.DistanceRoundedAlt(PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai), p8);
				// Piece 5 is the arc length from p5 to p8 on radius R, not a straight distance.
				length5 = CircleArcs.ArcLengthRounded(R, p5, p8);
				// Arc-end values come from GeometryMeasure.IntersectionTriangleAreaRounded with
				// the circle ptam/R. The same value is copied into angle2, so piece 3 and piece 5
				// get equal values where they meet.
				float angle1 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p8);
				float angle2 = angle1;
				float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(p5, p8, pK8);
				piece3 = new Component(length3, angle4, angle1, Fit.Outer, pieceName3, quantity);
				piece5 = new Component(length5, angle2, angle3, Fit.Far, pieceName5, quantity);
			}
			// Shapes 63 and 64 share this branch. Piece 3's length is measured between the two
			// companion points pK3 and pK4, plus half of pCongpd, rather than between outline
			// points.
			if (shapeType == 63 || shapeType == 64)
			{
				PointCalculator.ProjectToXCopy(p4, pK4);
				length2 = MathUtil.DistanceRoundedAlt(p8, p3);
				length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p5);
				length5 = CircleArcs.ArcLengthRounded(R, p5, p8);
				// Four ends are fixed at 90: both ends of piece 3, the end of piece 2 next to it,
				// and the start of piece 4.
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
				// The two ends of arc piece 5 are measured against circle ptam/R at p5 and at p8.
				float angle6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
				float angle7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
				piece2 = new Component(length2, angle8, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle4, angle5, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle6, angle7, Fit.Far, pieceName5, quantity);
			}
			// Shape 65 has two arcs on the same radius R, p5 to p6 as piece 5 and p7 to p8 as
			// piece 6, joined by straight piece 1 from p6 to p7. Piece 3 closes from p8 to the RK
			// circle point found from p5.
			if (shapeType == 65)
			{
				PointF arcPoint = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
				length1 = MathUtil.DistanceRoundedAlt(p6, p7);
				length3 = MathUtil.DistanceRoundedAlt(arcPoint, p8);
				length5 = CircleArcs.ArcLengthRounded(R, p5, p6);
				length6 = CircleArcs.ArcLengthRounded(R, p7, p8);
				// angle1 is copied into angle2, so piece 3's start and piece 5's end get the same
				// value.
				float angle1 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p8);
				float angle2 = angle1;
				float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
				float angle6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
				float angle7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(p5, p8, pK8);
				piece1 = new Component(length1, angle5, angle4, Fit.Outer, pieceName1, quantity);
				piece6 = new Component(length6, angle7, angle6, Fit.Far, pieceName6, quantity);
				piece3 = new Component(length3, angle1, angle8, Fit.Outer, pieceName3, quantity);
				piece5 = new Component(length5, angle3, angle2, Fit.Far, pieceName5, quantity);
			}
			// Shape 66 is a six-piece chain with two arcs on radius R, pieces 5 and 6, on either
			// side of straight piece 1. Piece 3 again takes its length from pK3 to pK4 plus half
			// of pCongpd, and its joints are fixed at 90.
			if (shapeType == 66)
			{
				length1 = MathUtil.DistanceRoundedAlt(p6, p7);
				length6 = CircleArcs.ArcLengthRounded(R, p7, p8);
				length2 = MathUtil.DistanceRoundedAlt(p8, p3);
				length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p5);
				length5 = CircleArcs.ArcLengthRounded(R, p5, p6);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
				float angle6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
				float angle7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
				float angle9 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
				float angle10 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
				float angle11 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
				float angle12 = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);
				piece1 = new Component(length1, angle8, angle9, Fit.Outer, pieceName1, quantity);
				piece6 = new Component(length6, angle10, angle11, Fit.Far, pieceName6, quantity);
				piece2 = new Component(length2, angle12, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle4, angle5, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle6, angle7, Fit.Far, pieceName5, quantity);
			}
			// Shape 67 has three pieces: straight piece 2 from p6 to p3, piece 3 from p3 to the RK
			// circle point found from p5, and arc piece 5 from p5 to p6.
			if (shapeType == 67)
			{
				PointF arcPoint = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
				length2 = MathUtil.DistanceRoundedAlt(p6, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, arcPoint);
				length5 = CircleArcs.ArcLengthRounded(R, p5, p6);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p3, pK3);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
				// angle3 is copied into angle4, so piece 3's end and arc piece 5's start share one
				// value.
				float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
				float angle4 = angle3;
				float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(p3, p6, pK6);
				piece2 = new Component(length2, angle6, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece5 = new Component(length5, angle4, angle5, Fit.Far, pieceName5, quantity);
			}
			// Shape 68 has an arc piece 6 from p7 to p8 and two straight pieces. Here piece 3 is
			// built with Fit.Inner and piece 4 with Fit.Outer, the reverse of the pairing used in
			// most other branches.
			if (shapeType == 68)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length3 = MathUtil.DistanceRoundedAlt(p8, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p7);
				length6 = CircleArcs.ArcLengthRounded(R, p7, p8);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
				float angle4 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
				float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(p4, p8, pK8);
				piece3 = new Component(length3, angle6, angle1, Fit.Inner, pieceName3, quantity);
				piece4 = new Component(length4, angle2, angle3, Fit.Outer, pieceName4, quantity);
				piece6 = new Component(length6, angle4, angle5, Fit.Far, pieceName6, quantity);
			}
			// Shape 69 is a five-piece chain p6, p2, p3, then pK3 to pK4 for piece 3, then p4, p5,
			// with arc piece 5 from p5 to p6. Four ends around piece 3 are fixed at 90.
			if (shapeType == 69)
			{
				length1 = MathUtil.DistanceRoundedAlt(p6, p2);
				length2 = MathUtil.DistanceRoundedAlt(p2, p3);
				length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p5);
				length5 = CircleArcs.ArcLengthRounded(R, p5, p6);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = 90f;
				float angle6 = 90f;
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
				float angle8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
				float angle9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);
				piece1 = new Component(length1, angle10, angle1, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle2, angle3, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle4, angle5, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle6, angle7, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle8, angle9, Fit.Far, pieceName5, quantity);
			}
			// Shape 70 is a five-piece chain with arc piece 6 from p7 to p8 and piece 3 measured
			// from pK3 to pK4 plus half of pCongpd.
			if (shapeType == 70)
			{
				length1 = MathUtil.DistanceRoundedAlt(p1, p7);
				length2 = MathUtil.DistanceRoundedAlt(p8, p3);
				length3 = MathUtil.DistanceRoundedAlt(pK3, pK4) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p1);
				length6 = CircleArcs.ArcLengthRounded(R, p7, p8);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = 90f;
				float angle6 = 90f;
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
				float angle8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
				float angle9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);
				piece1 = new Component(length1, angle2, angle7, Fit.Outer, pieceName1, quantity);
				piece6 = new Component(length6, angle8, angle9, Fit.Far, pieceName6, quantity);
				piece2 = new Component(length2, angle10, angle3, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle4, angle5, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle6, angle1, Fit.Inner, pieceName4, quantity);
			}
			// Shape 71 is four pieces: straight pieces 1 and 2 through p2, piece 3 from p3 to the
			// RK circle point found from p5, and arc piece 5 from p5 to p6.
			if (shapeType == 71)
			{
				PointF arcPoint = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
				length1 = MathUtil.DistanceRoundedAlt(p6, p2);
				length2 = MathUtil.DistanceRoundedAlt(p2, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, arcPoint);
				length5 = CircleArcs.ArcLengthRounded(R, p5, p6);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
				// angle5 is copied into angle6, so piece 3's end and arc piece 5's start share one
				// value.
				float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
				float angle6 = angle5;
				float angle7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(p2, p6, pK6);
				piece1 = new Component(length1, angle8, angle1, Fit.Outer, pieceName1, quantity);
				piece2 = new Component(length2, angle2, angle3, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle4, angle5, Fit.Outer, pieceName3, quantity);
				piece5 = new Component(length5, angle6, angle7, Fit.Far, pieceName5, quantity);
			}
			// Shape 72 is four pieces: piece 1 from p1 to p7, arc piece 6 from p7 to p8, piece 3
			// from p8 to the derived point near p4 with half of pCongpd, and piece 4 back to p1.
			if (shapeType == 72)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length1 = MathUtil.DistanceRoundedAlt(p1, p7);
				length3 = MathUtil.DistanceRoundedAlt(p8, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p1);
				length6 = CircleArcs.ArcLengthRounded(R, p7, p8);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pK7);
				float angle6 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
				float angle7 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
				float angle8 = GeometryMeasure.AngleAtVertexRounded(p4, p8, pK8);
				piece1 = new Component(length1, angle2, angle5, Fit.Outer, pieceName1, quantity);
				piece6 = new Component(length6, angle6, angle7, Fit.Far, pieceName6, quantity);
				piece3 = new Component(length3, angle8, angle3, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle4, angle1, Fit.Inner, pieceName4, quantity);
			}
			// Shape 73 is five pieces with two arcs on radius R (pieces 5 and 6). Piece 3 runs
			// from p3 to the RK circle point found from p5 and, unlike shapes 67 and 71, gets half
			// of pCongpd added.
			if (shapeType == 73)
			{
				PointF arcPoint = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
				length1 = MathUtil.DistanceRoundedAlt(p6, p7);
				length2 = MathUtil.DistanceRoundedAlt(p8, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, arcPoint) + pCongpd / 2f;
				length5 = CircleArcs.ArcLengthRounded(R, p5, p6);
				length6 = CircleArcs.ArcLengthRounded(R, p7, p8);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
				float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
				float angle4 = angle3;
				float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
				float angle8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
				float angle9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(p3, p8, pK8);
				piece1 = new Component(length1, angle6, angle7, Fit.Outer, pieceName1, quantity);
				piece6 = new Component(length6, angle8, angle9, Fit.Far, pieceName6, quantity);
				piece2 = new Component(length2, angle10, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece5 = new Component(length5, angle4, angle5, Fit.Far, pieceName5, quantity);
			}
			// Shape 74 is five pieces with two arcs on radius R. Like shape 68, it gives piece 3
			// Fit.Inner and piece 4 Fit.Outer.
			if (shapeType == 74)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length1 = MathUtil.DistanceRoundedAlt(p6, p7);
				length3 = MathUtil.DistanceRoundedAlt(p8, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p5);
				length5 = CircleArcs.ArcLengthRounded(R, p5, p6);
				length6 = CircleArcs.ArcLengthRounded(R, p7, p8);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
				float angle4 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
				float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pK6);
				float angle7 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pK7);
				float angle8 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, pK7);
				float angle9 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
				float angle10 = GeometryMeasure.AngleAtVertexRounded(p4, p8, pK8);
				piece1 = new Component(length1, angle6, angle7, Fit.Outer, pieceName1, quantity);
				piece6 = new Component(length6, angle8, angle9, Fit.Far, pieceName6, quantity);
				piece3 = new Component(length3, angle10, angle1, Fit.Inner, pieceName3, quantity);
				piece4 = new Component(length4, angle2, angle3, Fit.Outer, pieceName4, quantity);
				piece5 = new Component(length5, angle4, angle5, Fit.Far, pieceName5, quantity);
			}
			// Shapes 81 to 87 add a second circle, center2 with radius R2. Here piece 5 is one Far
			// piece whose length adds the arc p5 to p6 on R, the straight p6 to p7, and the arc p7
			// to p8 on R2.
			if (shapeType == 81)
			{
				PointF arcPoint = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
				length3 = MathUtil.DistanceRoundedAlt(p8, arcPoint);
				float firstArc = CircleArcs.ArcLengthRounded(R, p5, p6);
				float straightPart = MathUtil.DistanceRoundedAlt(p6, p7);
				float secondArc = CircleArcs.ArcLengthRounded(R2, p7, p8);
				// For example, firstArc 314, straightPart 400 and secondArc 157 give length5 =
				// 871. Each part is rounded before the sum.
				length5 = firstArc + straightPart + secondArc;
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p8, arcPoint, pK5);
				float angle2 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, arcPoint);
				// The end of piece 5 at p8 is measured against the second circle, center2/R2,
				// while its start uses ptam/R.
				float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(center2, R2, p8, pK8);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(p5, p8, pK8);
				piece3 = new Component(length3, angle4, angle1, Fit.Outer, pieceName3, quantity);
				piece5 = new Component(length5, angle2, angle3, Fit.Far, pieceName5, quantity);
			}
			// Shape 82 adds straight piece 2 from p8 to p3 to the layout of shape 81. Piece 3
			// starts at p3 and ends at the RK circle point, and piece 5 is the same three-part
			// sum.
			if (shapeType == 82)
			{
				PointF arcPoint = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
				length2 = MathUtil.DistanceRoundedAlt(p8, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, arcPoint);
				float firstArc = CircleArcs.ArcLengthRounded(R, p5, p6);
				float straightPart = MathUtil.DistanceRoundedAlt(p6, p7);
				float secondArc = CircleArcs.ArcLengthRounded(R2, p7, p8);
				length5 = firstArc + straightPart + secondArc;
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
				float angle3 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
				float angle4 = angle3;
				float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(center2, R2, p8, pK8);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p3);
				piece2 = new Component(length2, angle6, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece5 = new Component(length5, angle4, angle5, Fit.Far, pieceName5, quantity);
			}
			// Shape 83 has a single arc. Piece 5 adds the arc p5 to p6 on R and the straight run
			// p6 to p2, and it ends with the p2 corner value angle1.
			if (shapeType == 83)
			{
				PointF arcPoint = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
				length2 = MathUtil.DistanceRoundedAlt(p2, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, arcPoint);
				float firstArc = CircleArcs.ArcLengthRounded(R, p5, p6);
				float straightPart = MathUtil.DistanceRoundedAlt(p6, p2);
				length5 = firstArc + straightPart;
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
				float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, arcPoint);
				// angle5 is copied into angle6, so piece 3's end and piece 5's start share one
				// value.
				float angle6 = angle5;
				piece2 = new Component(length2, angle2, angle3, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle4, angle5, Fit.Outer, pieceName3, quantity);
				piece5 = new Component(length5, angle6, angle1, Fit.Far, pieceName5, quantity);
			}
			// Shape 84 is three pieces: piece 3 from p8 to the derived point near p4, piece 4 from
			// p4 to p5, and the three-part Far piece 5.
			if (shapeType == 84)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length3 = MathUtil.DistanceRoundedAlt(p8, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p5);
				float firstArc = CircleArcs.ArcLengthRounded(R, p5, p6);
				float straightPart = MathUtil.DistanceRoundedAlt(p6, p7);
				float secondArc = CircleArcs.ArcLengthRounded(R2, p7, p8);
				length5 = firstArc + straightPart + secondArc;
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p4, p5, pK5);
				float angle4 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
				float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(center2, R2, p8, pK8);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p4);
				piece3 = new Component(length3, angle6, angle1, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle2, angle3, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle4, angle5, Fit.Far, pieceName5, quantity);
			}
			// Shape 85 has Far piece 5 add the straight run p1 to p7 and the arc p7 to p8 on R2.
			// Its start takes the p1 corner value angle2.
			if (shapeType == 85)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length3 = MathUtil.DistanceRoundedAlt(p8, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p1);
				float straightPart = MathUtil.DistanceRoundedAlt(p1, p7);
				float secondArc = CircleArcs.ArcLengthRounded(R2, p7, p8);
				length5 = straightPart + secondArc;
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(center2, R2, p8, pK8);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p4);
				piece3 = new Component(length3, angle6, angle3, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle4, angle1, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle2, angle5, Fit.Far, pieceName5, quantity);
			}
			// Shape 86 is three pieces around one arc on R. Piece 3 ends at the RK circle point
			// with a value measured there toward pK5, instead of a copied value.
			if (shapeType == 86)
			{
				PointF arcPoint = PointCalculator.CircleIntersectAtYOfPointBy(p5, ptam, RK, Anchor.eBentrai);
				length2 = MathUtil.DistanceRoundedAlt(p6, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, arcPoint);
				length5 = CircleArcs.ArcLengthRounded(R, p5, p6);
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p3, pK3);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p5);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p3, arcPoint, pK5);
				float angle4 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, arcPoint);
				float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3);
				piece2 = new Component(length2, angle6, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece5 = new Component(length5, angle4, angle5, Fit.Far, pieceName5, quantity);
			}
			// Shape 87 uses only the second circle. Piece 5 is the arc p7 to p8 on R2, and both
			// its ends are measured against center2/R2.
			if (shapeType == 87)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length3 = MathUtil.DistanceRoundedAlt(p8, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p7);
				length5 = CircleArcs.ArcLengthRounded(R2, p7, p8);
				float angle1 = 90f;
				float angle2 = 90f;
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
				float angle4 = GeometryMeasure.IntersectionTriangleAreaRounded(center2, R2, p7, pK7);
				float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(center2, R2, p8, pK8);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK8, p8, p4);
				piece3 = new Component(length3, angle6, angle1, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle2, angle3, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle4, angle5, Fit.Far, pieceName5, quantity);
			}
			// Shapes 91 to 95 build Far piece 5 from summed parts, like shapes 81 to 85. In 91 to
			// 93, both ends of piece 5 and the ends around piece 3 use fixed 90 values instead of
			// circle-based ones.
			if (shapeType == 91)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length2 = MathUtil.DistanceRoundedAlt(p8, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p5);
				float firstArc = CircleArcs.ArcLengthRounded(R, p5, p6);
				float straightPart = MathUtil.DistanceRoundedAlt(p6, p7);
				float secondArc = CircleArcs.ArcLengthRounded(R2, p7, p8);
				// Same three-part sum as shape 81: arc on R, straight p6 to p7, arc on R2.
				length5 = firstArc + straightPart + secondArc;
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = 90f;
				float angle6 = 90f;
				float angle7 = 90f;
				float angle8 = 90f;
				piece2 = new Component(length2, angle8, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle4, angle5, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle6, angle7, Fit.Far, pieceName5, quantity);
			}
			if (shapeType == 92)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length2 = MathUtil.DistanceRoundedAlt(p2, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p5);
				float firstArc = CircleArcs.ArcLengthRounded(R, p5, p6);
				float straightPart = MathUtil.DistanceRoundedAlt(p6, p2);
				// Here piece 5 is the arc p5 to p6 on R plus the straight p6 to p2. It ends on the
				// measured p2 corner value angle1, with a 90 start.
				length5 = firstArc + straightPart;
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p2, p3, pK3);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
				float angle5 = 90f;
				float angle6 = 90f;
				float angle7 = 90f;
				float angle8 = 90f;
				piece2 = new Component(length2, angle2, angle3, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle4, angle5, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle6, angle7, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle8, angle1, Fit.Far, pieceName5, quantity);
			}
			if (shapeType == 93)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length2 = MathUtil.DistanceRoundedAlt(p8, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p1);
				float straightPart = MathUtil.DistanceRoundedAlt(p1, p7);
				float secondArc = CircleArcs.ArcLengthRounded(R2, p7, p8);
				// Piece 5 is the straight p1 to p7 plus the arc p7 to p8 on R2. It starts on the
				// p1 corner value angle2 and ends on a fixed 90.
				length5 = straightPart + secondArc;
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p4, p1, pK1);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK1, p1, p7);
				float angle3 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
				float angle4 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
				float angle5 = 90f;
				float angle6 = 90f;
				float angle7 = 90f;
				float angle8 = 90f;
				piece2 = new Component(length2, angle8, angle3, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle4, angle5, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle6, angle1, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle2, angle7, Fit.Far, pieceName5, quantity);
			}
			// Shape 94 has piece 5 add the straight run p4 to p5 and the arc p5 to p6 on R, so no
			// separate piece 4 is made.
			if (shapeType == 94)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length2 = MathUtil.DistanceRoundedAlt(p6, p3);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				float straightPart = MathUtil.DistanceRoundedAlt(p4, p5);
				float firstArc = CircleArcs.ArcLengthRounded(R, p5, p6);
				length5 = straightPart + firstArc;
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p6, p3, pK3);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, pK6);
				float angle6 = GeometryMeasure.AngleAtVertexRounded(pK6, p6, p3);
				piece2 = new Component(length2, angle6, angle1, Fit.Inner, pieceName2, quantity);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece5 = new Component(length5, angle4, angle5, Fit.Far, pieceName5, quantity);
			}
			// Shape 95 has piece 5 add the straight run p8 to p3 and the arc p7 to p8 on R2, so no
			// separate piece 2 is made.
			if (shapeType == 95)
			{
				PointF endPoint = PointCalculator.ProjectToXCopy(p4, pK4);
				length3 = MathUtil.DistanceRoundedAlt(p3, endPoint) + pCongpd / 2f;
				length4 = MathUtil.DistanceRoundedAlt(p4, p7);
				float straightPart = MathUtil.DistanceRoundedAlt(p8, p3);
				float secondArc = CircleArcs.ArcLengthRounded(R2, p7, p8);
				length5 = straightPart + secondArc;
				float angle1 = GeometryMeasure.AngleAtVertexRounded(p8, p3, pK3);
				float angle2 = GeometryMeasure.AngleAtVertexRounded(pK3, p3, p4);
				float angle3 = 90f;
				float angle4 = 90f;
				float angle5 = GeometryMeasure.AngleAtVertexRounded(p4, p7, pK7);
				float angle6 = GeometryMeasure.IntersectionTriangleAreaRounded(center2, R2, p7, pK7);
				piece3 = new Component(length3, angle2, angle3, Fit.Outer, pieceName3, quantity);
				piece4 = new Component(length4, angle4, angle5, Fit.Inner, pieceName4, quantity);
				piece5 = new Component(length5, angle6, angle1, Fit.Far, pieceName5, quantity);
			}
			// Runs after whichever branch ran, so it can remove piece 3 from any shape. Both steps
			// are needed: clearing only the piece would leave a positive length3, and the filter
			// below would then add a null.
			if (omitPiece3)
			{
				length3 = 0f;
				piece3 = null;
			}
			// The list is filled in fixed order 1 to 8, whatever order the branch built the pieces
			// in. A piece is added only when its length is above 0, so a run that rounds to 0 is
			// left out.
			List<Component> list = new List<Component>();
			if (length1 > 0f)
			{
				list.Add(piece1);
			}
			if (length2 > 0f)
			{
				list.Add(piece2);
			}
			if (length3 > 0f)
			{
				list.Add(piece3);
			}
			if (length4 > 0f)
			{
				list.Add(piece4);
			}
			if (length5 > 0f)
			{
				list.Add(piece5);
			}
			if (length6 > 0f)
			{
				list.Add(piece6);
			}
			if (length7 > 0f)
			{
				list.Add(piece7);
			}
			if (length8 > 0f)
			{
				list.Add(piece8);
			}
			// Every non-empty or empty result passes through ProfileAggregator.SwapDimensions
			// before it is returned, including the empty list for an unmatched shapeType.
			ProfileAggregator.SwapDimensions(list);
			return list;
		}
	}
}
