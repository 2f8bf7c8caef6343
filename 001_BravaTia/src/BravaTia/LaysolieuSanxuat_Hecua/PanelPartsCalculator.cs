/*
 * Builds the list of parts for one panel outline, from the point sets p1–p12, pK1–pK12 and
 * pT1–pT12 and, for some shapes, one or two circles. CalculatePanelParts keeps eight length slots
 * and eight matching Component slots. The one block whose number equals shapeType fills some of
 * them: lengths come from DistanceRoundedAlt and ArcLengthRounded, and the two values after each
 * length come from AngleAtVertexRounded, IntersectionTriangleAreaRounded or a fixed 90f. After
 * that block, excludePart3 can clear the third slot. Each slot whose length is above zero is then
 * added to a list, ProfileAggregator.SwapDimensions runs on that list, and the same list is
 * returned. A shapeType with no block, such as 0, 40 or 60, leaves every slot at zero, so no part
 * is added.
 */
using System.Drawing;
using System.Collections.Generic;
using BravaTia.DuongHinhhoc;
using BravaTia.eProfilevaPhoi;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
	/// <summary>
	/// Has no fields. CalculatePanelParts is static and works only on its arguments and locals, so
	/// calls do not affect each other and the order of calls does not matter.
	/// </summary>
	public class PanelPartsCalculator
	{
		/// <summary>
		/// The Component constructor takes a length, then two float values (called the start and
		/// end value below), then a Fit, a name and count. count is passed unchanged to each
		/// Component built here. pCongpd is added in full to some lengths, as pCongpd / 2f to
		/// others and not at all to the rest, depending on the shape and the slot. R and RK go with
		/// the circle centred at ptam, and R2 and R2K with the one at ptam2. Only shapes 61 and
		/// above read any of them.
		/// </summary>
		public static List<Component> CalculatePanelParts(PointF p1, PointF p2, PointF p3, PointF p4, PointF p5, PointF p6, PointF p7, PointF p8, PointF p9, PointF p10, PointF p11, PointF p12, PointF pK1, PointF pK2, PointF pK3, PointF pK4, PointF pK5, PointF pK6, PointF pK7, PointF pK8, PointF pK9, PointF pK10, PointF pK11, PointF pK12, PointF pT1, PointF pT2, PointF pT3, PointF pT4, PointF pT5, PointF pT6, PointF pT7, PointF pT8, PointF pT9, PointF pT10, PointF pT11, PointF pT12, string name1, string name2, string name3, string name4, string name5, string name6, string name7, string name8, PointF ptam, float R, float RK, PointF ptam2, float R2, float R2K, int shapeType, float reserved, float pCongpd, int count, bool excludePart3)
		{
			// There are eight length slots, one per part position. A slot stays 0 unless the block
			// for shapeType writes it, and the final filter adds a part only when its slot is
			// above 0. So a shape drops every position it does not compute, and a computed length
			// of exactly 0 drops that part too.
			float num = 0f;
			float num2 = 0f;
			float num3 = 0f;
			float num4 = 0f;
			float num5 = 0f;
			float num6 = 0f;
			float num7 = 0f;
			float num8 = 0f;
			// These part slots pair with num to num8 by number. They stay null unless the matching
			// shapeType block builds them, and the final list reaches them only through their
			// length slots. The order in which a block constructs them has no effect on the order
			// of the returned list.
			Component el = null;
			Component el2 = null;
			Component el3 = null;
			Component el4 = null;
			Component el5 = null;
			Component el6 = null;
			Component el7 = null;
			Component el8 = null;
			// Shape 1 has four parts with every end value 90f. The two Outer parts are the plain
			// distances p1–p2 and p3–p4. The two Inner parts, pK2–pK3 and pK4–pK1, each get the
			// full pCongpd. Example: if DistanceRoundedAlt(pK2, pK3) gives 1200 and pCongpd is 4,
			// num2 is 1204, while num3 gets nothing added.
			if (shapeType == 1)
			{
				num = MathUtil.DistanceRoundedAlt(p1, p2);
				num2 = MathUtil.DistanceRoundedAlt(pK2, pK3) + pCongpd;
				num3 = MathUtil.DistanceRoundedAlt(p3, p4);
				num4 = MathUtil.DistanceRoundedAlt(pK4, pK1) + pCongpd;
				el = new Component(num, 90f, 90f, Fit.Outer, name1, count);
				el2 = new Component(num2, 90f, 90f, Fit.Inner, name2, count);
				el3 = new Component(num3, 90f, 90f, Fit.Outer, name3, count);
				el4 = new Component(num4, 90f, 90f, Fit.Inner, name4, count);
			}
			else
			{
				// Shape 2 adds two parts that meet at pT9. num5 runs from the ProjectToX point of
				// pK7 and pT7 to pT9, plus half of pCongpd. num6 runs from pT9 to the
				// ProjectToYAlt point of p8 and pT8, with nothing added. Unlike shape 1, num3 gets
				// the full pCongpd here.
				if (shapeType == 2)
				{
					PointF projK7 = PointCalculator.ProjectToX(pK7, pT7);
					PointF PointF0 = PointCalculator.ProjectToYAlt(p8, pT8);
					num = MathUtil.DistanceRoundedAlt(p1, p7);
					num2 = MathUtil.DistanceRoundedAlt(pK8, pK3) + pCongpd;
					num3 = MathUtil.DistanceRoundedAlt(p3, p4) + pCongpd;
					num4 = MathUtil.DistanceRoundedAlt(pK4, pK1) + pCongpd;
					num5 = MathUtil.DistanceRoundedAlt(projK7, pT9) + pCongpd / 2f;
					num6 = MathUtil.DistanceRoundedAlt(pT9, PointF0);
					float num9 = 90f;
					float num10 = 90f;
					float num11 = 90f;
					float num12 = 90f;
					float num13 = 90f;
					float num14 = 90f;
					float num15 = 90f;
					float num16 = 90f;
					float num17 = 90f;
					float num18 = 90f;
					// Only the two AngleAtVertexRounded values around pT9 are not 90f. The value
					// for (pT7, pT9, p9) becomes the end of el2, and the value for (p9, pT9, pT8)
					// becomes the start of el3. The ten 90f locals above fill all other ends.
					float num19 = GeometryMeasure.AngleAtVertexRounded(pT7, pT9, p9);
					float num20 = GeometryMeasure.AngleAtVertexRounded(p9, pT9, pT8);
					el = new Component(num, num10, num16, Fit.Outer, name1, count);
					el2 = new Component(num2, num13, num19, Fit.Inner, name2, count);
					el3 = new Component(num3, num20, num17, Fit.Outer, name3, count);
					el4 = new Component(num4, num18, num11, Fit.Inner, name4, count);
					el5 = new Component(num5, num12, num14, Fit.Outer, name5, count);
					el6 = new Component(num6, num15, num9, Fit.Inner, name6, count);
				}
				// Shape 3 puts the extra joint at pT7 instead of pT9. num5 runs from the
				// ProjectToYAlt point of p5 and pT5 to pT7 with nothing added. num6 runs from pT7
				// to the ProjectToX point of pK6 and pT6, plus half of pCongpd. The two values
				// around pT7 go to the end of el5 and the start of el6, so el to el4 keep 90f at
				// both ends.
				if (shapeType == 3)
				{
					PointF projP5 = PointCalculator.ProjectToYAlt(p5, pT5);
					PointF pt = PointCalculator.ProjectToX(pK6, pT6);
					num = MathUtil.DistanceRoundedAlt(p6, p2);
					num2 = MathUtil.DistanceRoundedAlt(pK2, pK3) + pCongpd;
					num3 = MathUtil.DistanceRoundedAlt(p3, p4);
					num4 = MathUtil.DistanceRoundedAlt(pK4, pK5) + pCongpd;
					num5 = MathUtil.DistanceRoundedAlt(projP5, pT7);
					num6 = MathUtil.DistanceRoundedAlt(pT7, pt) + pCongpd / 2f;
					float num21 = 90f;
					float num22 = 90f;
					float num23 = 90f;
					float num24 = 90f;
					float num25 = 90f;
					float num26 = 90f;
					float num27 = 90f;
					float num28 = 90f;
					float num29 = 90f;
					float num30 = 90f;
					float num31 = GeometryMeasure.AngleAtVertexRounded(pT5, pT7, p7);
					float num32 = GeometryMeasure.AngleAtVertexRounded(p7, pT7, pT6);
					el = new Component(num, num30, num21, Fit.Outer, name1, count);
					el2 = new Component(num2, num22, num23, Fit.Inner, name2, count);
					el3 = new Component(num3, num24, num25, Fit.Outer, name3, count);
					el4 = new Component(num4, num26, num27, Fit.Inner, name4, count);
					el5 = new Component(num5, num28, num31, Fit.Outer, name5, count);
					el6 = new Component(num6, num32, num29, Fit.Inner, name6, count);
				}
				// Shape 4 never sets num, so it has no first part. line1 is the line through p5
				// and p6. PointF1 is where PerpendicularIntersection places the IntersectLineAtX
				// point of p5, pT5 and pT6 against that line, and num5 is the distance from
				// PointF1 to p6 with Fit.Center. num2 and num4 each get half of pCongpd, and num3
				// gets none.
				if (shapeType == 4)
				{
					Extent line1 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
					PointF pt2 = PointCalculator.TakeYFrom(p3, pK3);
					PointF pt3 = PointCalculator.ProjectToXOf(pK4, pT4);
					PointF pt4 = PointCalculator.IntersectLineAtXBy(p6, pK5, pK6);
					PointF pt5 = PointCalculator.IntersectLineAtPointXOf(pK5, pK6, pT5);
					PointF PointF1 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtX(p5, pT5, pT6), line1);
					num2 = MathUtil.DistanceRoundedAlt(pt4, pt2) + pCongpd / 2f;
					num3 = MathUtil.DistanceRoundedAlt(p3, p4);
					num4 = MathUtil.DistanceRoundedAlt(pt3, pt5) + pCongpd / 2f;
					num5 = MathUtil.DistanceRoundedAlt(PointF1, p6);
					float num33 = 90f;
					float num34 = 90f;
					float num35 = 90f;
					float num36 = 90f;
					// This one value, for (p5, p6, p3), is used at the start of el2, the end of
					// el4 and both ends of el5. num38 is only a copy of it.
					float num37 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p3);
					float num38 = num37;
					el2 = new Component(num2, num37, num33, Fit.Inner, name2, count);
					el3 = new Component(num3, num34, num35, Fit.Outer, name3, count);
					el4 = new Component(num4, num36, num38, Fit.Inner, name4, count);
					el5 = new Component(num5, num38, num37, Fit.Center, name5, count);
				}
				// Shape 5 mirrors shape 4 onto the line p7–p8 and uses slot 6 instead of slot 5.
				// It sets no num and no num5. num6 runs from p7 to the perpendicular point built
				// from the IntersectLineAtX point of p8, pT7 and pT8. The single value for (p4,
				// p7, p8) fills the start of el2, the end of el4 and both ends of el6.
				if (shapeType == 5)
				{
					Extent line2 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
					PointF pt6 = PointCalculator.TakeYFrom(p4, pK4);
					PointF pt7 = PointCalculator.IntersectLineAtPointXOf(pK7, pK8, pT8);
					PointF pt8 = PointCalculator.ProjectToXOf(pK3, pT3);
					PointF pt9 = PointCalculator.IntersectLineAtXBy(p7, pK7, pK8);
					PointF PointF2 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtX(p8, pT7, pT8), line2);
					num2 = MathUtil.DistanceRoundedAlt(pt7, pt8) + pCongpd / 2f;
					num3 = MathUtil.DistanceRoundedAlt(p3, p4);
					num4 = MathUtil.DistanceRoundedAlt(pt6, pt9) + pCongpd / 2f;
					num6 = MathUtil.DistanceRoundedAlt(p7, PointF2);
					float num39 = 90f;
					float num40 = 90f;
					float num41 = 90f;
					float num42 = 90f;
					float num43 = GeometryMeasure.AngleAtVertexRounded(p4, p7, p8);
					float num44 = num43;
					el2 = new Component(num2, num43, num39, Fit.Inner, name2, count);
					el3 = new Component(num3, num40, num41, Fit.Outer, name3, count);
					el4 = new Component(num4, num42, num43, Fit.Inner, name4, count);
					el6 = new Component(num6, num43, num44, Fit.Center, name6, count);
				}
				// Shape 6 is shape 4 plus a first part from p6 to p2, and its pCongpd rules
				// differ. num2 and num3 get the full amount and num4 gets nothing. The joint at p6
				// is split by pT6 into two values. (pT6, p6, p2) starts el, and (p5, p6, pT6) ends
				// el5. The value at pt12, for (p5, pt12, pT6), is shared by the end of el4 and the
				// start of el5.
				if (shapeType == 6)
				{
					Extent line3 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
					PointF pt10 = PointCalculator.ProjectToXOf(pK4, pT4);
					PointF pt11 = PointCalculator.IntersectLineAtPointXOf(pK5, pK6, pT5);
					PointF pt12 = PointCalculator.IntersectLineAtX(p5, pT5, pT6);
					PointF PointF3 = SlopeLines.PerpendicularIntersection(pt12, line3);
					num = MathUtil.DistanceRoundedAlt(p6, p2);
					num2 = MathUtil.DistanceRoundedAlt(pK2, pK3) + pCongpd;
					num3 = MathUtil.DistanceRoundedAlt(p3, p4) + pCongpd;
					num4 = MathUtil.DistanceRoundedAlt(pt10, pt11);
					num5 = MathUtil.DistanceRoundedAlt(PointF3, p6);
					float num45 = 90f;
					float num46 = 90f;
					float num47 = 90f;
					float num48 = 90f;
					float num49 = 90f;
					float num50 = 90f;
					float num51 = GeometryMeasure.AngleAtVertexRounded(p5, pt12, pT6);
					float num52 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pT6);
					float num53 = GeometryMeasure.AngleAtVertexRounded(pT6, p6, p2);
					el = new Component(num, num53, num45, Fit.Outer, name1, count);
					el2 = new Component(num2, num46, num47, Fit.Inner, name2, count);
					el3 = new Component(num3, num48, num49, Fit.Outer, name3, count);
					el4 = new Component(num4, num50, num51, Fit.Inner, name4, count);
					el5 = new Component(num5, num51, num52, Fit.Center, name5, count);
				}
				// Shape 7 mirrors shape 6 onto the line p7–p8 and uses slot 6. num2 gets half of
				// pCongpd and num4 the full amount. The joint at p7 is split by pT7: (p1, p7, pT7)
				// ends el and (pT7, p7, p8) starts el6. The value at pt15 ends el6 and starts el2.
				// The constructors run out of slot order, but the list order is fixed later by the
				// filter.
				if (shapeType == 7)
				{
					Extent line4 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
					SlopeLines.SlopeInterceptFromPoints(pT7, pT8);
					PointCalculator.TakeYFrom(p1, pK1);
					PointCalculator.ProjectToXCopy(p1, pK1);
					PointCalculator.ProjectToXAgain(p3, pT3);
					PointF pt13 = PointCalculator.ProjectToXOf(pK3, pT3);
					PointF pt14 = PointCalculator.IntersectLineAtPointXOf(pK7, pK8, pT8);
					PointF pt15 = PointCalculator.IntersectLineAtX(p8, pT7, pT8);
					PointF PointF4 = SlopeLines.PerpendicularIntersection(pt15, line4);
					num = MathUtil.DistanceRoundedAlt(p1, p7);
					num2 = MathUtil.DistanceRoundedAlt(pt14, pt13) + pCongpd / 2f;
					num3 = MathUtil.DistanceRoundedAlt(p3, p4);
					num4 = MathUtil.DistanceRoundedAlt(pK4, pK1) + pCongpd;
					num6 = MathUtil.DistanceRoundedAlt(p7, PointF4);
					float num54 = 90f;
					float num55 = 90f;
					float num56 = 90f;
					float num57 = 90f;
					float num58 = 90f;
					float num59 = 90f;
					float num60 = GeometryMeasure.AngleAtVertexRounded(p1, p7, pT7);
					float num61 = GeometryMeasure.AngleAtVertexRounded(pT7, p7, p8);
					float num62 = GeometryMeasure.AngleAtVertexRounded(p8, pt15, pT7);
					el = new Component(num, num55, num60, Fit.Outer, name1, count);
					el6 = new Component(num6, num61, num62, Fit.Center, name6, count);
					el2 = new Component(num2, num62, num56, Fit.Inner, name2, count);
					el3 = new Component(num3, num57, num58, Fit.Outer, name3, count);
					el4 = new Component(num4, num59, num54, Fit.Inner, name4, count);
				}
				// Shape 8 has three parts that meet at p5 and p6. num3 is p3–p5. num2 runs from
				// the IntersectLineAtXBy point of p6, pK5 and pK6 to the TakeYFrom point of p3 and
				// pK3, plus half of pCongpd. The value at p5 ends el3 and starts el5, and the
				// value at p6 ends el5 and starts el2.
				if (shapeType == 8)
				{
					PointF point = PointCalculator.TakeYFrom(p3, pK3);
					PointF pt16 = PointCalculator.IntersectLineAtXBy(p6, pK5, pK6);
					PointF point2 = PointCalculator.IntersectLineAtPointYBy(p5, p6, pK5);
					num2 = MathUtil.DistanceRoundedAlt(pt16, point) + pCongpd / 2f;
					num3 = MathUtil.DistanceRoundedAlt(p3, p5);
					num5 = MathUtil.DistanceRoundedAlt(point2, p6);
					float num63 = 90f;
					float num64 = 90f;
					float num65 = GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
					float num66 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p3);
					el2 = new Component(num2, num66, num63, Fit.Inner, name2, count);
					el3 = new Component(num3, num64, num65, Fit.Outer, name3, count);
					el5 = new Component(num5, num65, num66, Fit.Center, name5, count);
				}
				// Shape 9 mirrors shape 8 onto p7 and p8. num3 is p8–p4, and num4 gets half of
				// pCongpd. The value for (p4, p7, p8) ends el4 and starts el6. The value for (p7,
				// p8, p4) ends el6 and starts el3.
				if (shapeType == 9)
				{
					PointF pt17 = PointCalculator.TakeYFrom(p4, pK4);
					PointF point3 = PointCalculator.IntersectLineAtPointYBy(p7, p8, pK8);
					PointF pt18 = PointCalculator.IntersectLineAtXBy(p7, pK7, pK8);
					num3 = MathUtil.DistanceRoundedAlt(p8, p4);
					num4 = MathUtil.DistanceRoundedAlt(pt17, pt18) + pCongpd / 2f;
					num6 = MathUtil.DistanceRoundedAlt(p7, point3);
					float num67 = 90f;
					float num68 = 90f;
					float num69 = GeometryMeasure.AngleAtVertexRounded(p4, p7, p8);
					float num70 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p4);
					el3 = new Component(num3, num70, num67, Fit.Outer, name3, count);
					el4 = new Component(num4, num68, num69, Fit.Inner, name4, count);
					el6 = new Component(num6, num69, num70, Fit.Center, name6, count);
				}
				// Shape 10 uses the line p11–p12 and fills slot 7, which takes name8. It sets no
				// num3, so no el3 is produced. num2 and num4 each get half of pCongpd. The single
				// value for (p2, p11, p12) fills the end of el2, both ends of el7 and the start of
				// el4.
				if (shapeType == 10)
				{
					Extent line5 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
					PointF pt19 = PointCalculator.TakeYFrom(p2, pK2);
					PointF pt20 = PointCalculator.IntersectLineAtXBy(p11, pK11, pK12);
					PointF pt21 = PointCalculator.IntersectLineAtPointXOf(pK11, pK12, pT12);
					PointF pt22 = PointCalculator.ProjectToXOf(pK1, pT1);
					PointF PointF5 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtX(p12, pT11, pT12), line5);
					num = MathUtil.DistanceRoundedAlt(p1, p2);
					num2 = MathUtil.DistanceRoundedAlt(pt19, pt20) + pCongpd / 2f;
					num4 = MathUtil.DistanceRoundedAlt(pt21, pt22) + pCongpd / 2f;
					num7 = MathUtil.DistanceRoundedAlt(p11, PointF5);
					float num71 = 90f;
					float num72 = 90f;
					float num73 = 90f;
					float num74 = 90f;
					float num75 = GeometryMeasure.AngleAtVertexRounded(p2, p11, p12);
					float num76 = num75;
					el = new Component(num, num72, num73, Fit.Outer, name1, count);
					el2 = new Component(num2, num74, num75, Fit.Inner, name2, count);
					el7 = new Component(num7, num75, num76, Fit.Center, name8, count);
					el4 = new Component(num4, num76, num71, Fit.Inner, name4, count);
				}
				// Shape 11 uses the line p9–p10 and fills slot 8, which takes name7. Again there
				// is no num3. num2 runs from the ProjectToXOf point of pK2 and pT2, and num4 from
				// the IntersectLineAtXBy point of p10, pK9 and pK10; both get half of pCongpd. The
				// single value for (p9, p10, p1) fills the end of el2, both ends of el8 and the
				// start of el4.
				if (shapeType == 11)
				{
					Extent line6 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
					PointF pt23 = PointCalculator.TakeYFrom(p1, pK1);
					PointF pt24 = PointCalculator.ProjectToXOf(pK2, pT2);
					PointF pt25 = PointCalculator.IntersectLineAtPointXOf(pK9, pK10, pT9);
					PointF pt26 = PointCalculator.IntersectLineAtXBy(p10, pK9, pK10);
					PointF PointF6 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtX(p9, pT9, pT10), line6);
					num = MathUtil.DistanceRoundedAlt(p1, p2);
					num2 = MathUtil.DistanceRoundedAlt(pt24, pt25) + pCongpd / 2f;
					num4 = MathUtil.DistanceRoundedAlt(pt26, pt23) + pCongpd / 2f;
					num8 = MathUtil.DistanceRoundedAlt(PointF6, p10);
					float num77 = 90f;
					float num78 = 90f;
					float num79 = 90f;
					float num80 = 90f;
					float num81 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p1);
					float num82 = num81;
					el = new Component(num, num78, num79, Fit.Outer, name1, count);
					el2 = new Component(num2, num80, num82, Fit.Inner, name2, count);
					el8 = new Component(num8, num82, num81, Fit.Center, name7, count);
					el4 = new Component(num4, num81, num77, Fit.Inner, name4, count);
				}
				// Shape 12 is shape 10 plus a part from p3 to p11. Only num2 gets pCongpd, and in
				// full. The joint at p11 is split by pT11: (p3, p11, pT11) ends el3 and (p12, p11,
				// pT11) starts el7. The value at pt29 ends el7 and starts el4.
				if (shapeType == 12)
				{
					Extent line7 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
					PointF pt27 = PointCalculator.ProjectToXOf(pK1, pT1);
					PointF pt28 = PointCalculator.IntersectLineAtPointXOf(pK11, pK12, pT12);
					PointF pt29 = PointCalculator.IntersectLineAtX(p12, pT11, pT12);
					PointF PointF7 = SlopeLines.PerpendicularIntersection(pt29, line7);
					num = MathUtil.DistanceRoundedAlt(p1, p2);
					num2 = MathUtil.DistanceRoundedAlt(pK2, pK3) + pCongpd;
					num3 = MathUtil.DistanceRoundedAlt(p3, p11);
					num4 = MathUtil.DistanceRoundedAlt(pt28, pt27);
					num7 = MathUtil.DistanceRoundedAlt(p11, PointF7);
					float num83 = 90f;
					float num84 = 90f;
					float num85 = 90f;
					float num86 = 90f;
					float num87 = 90f;
					float num88 = 90f;
					float num89 = GeometryMeasure.AngleAtVertexRounded(p3, p11, pT11);
					float num90 = GeometryMeasure.AngleAtVertexRounded(p12, p11, pT11);
					float num91 = GeometryMeasure.AngleAtVertexRounded(p12, pt29, pT11);
					el = new Component(num, num84, num85, Fit.Outer, name1, count);
					el2 = new Component(num2, num86, num87, Fit.Inner, name2, count);
					el3 = new Component(num3, num88, num89, Fit.Outer, name3, count);
					el7 = new Component(num7, num90, num91, Fit.Center, name8, count);
					el4 = new Component(num4, num91, num83, Fit.Inner, name4, count);
				}
				// Shape 13 mirrors shape 12 onto the line p9–p10 with slot 8. num2 gets half of
				// pCongpd and num4 the full amount. The value at pt32 ends el2 and starts el8. At
				// p10, (p9, p10, pT10) ends el8 and (p4, p10, pT10) starts el3.
				if (shapeType == 13)
				{
					Extent line8 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
					PointF pt30 = PointCalculator.ProjectToXOf(pK2, pT2);
					PointF pt31 = PointCalculator.IntersectLineAtPointXOf(pK9, pK10, pT9);
					PointF pt32 = PointCalculator.IntersectLineAtX(p9, pT9, pT10);
					PointF PointF8 = SlopeLines.PerpendicularIntersection(pt32, line8);
					num = MathUtil.DistanceRoundedAlt(p1, p2);
					num2 = MathUtil.DistanceRoundedAlt(pt30, pt31) + pCongpd / 2f;
					num3 = MathUtil.DistanceRoundedAlt(p10, p4);
					num4 = MathUtil.DistanceRoundedAlt(pK4, pK1) + pCongpd;
					num8 = MathUtil.DistanceRoundedAlt(PointF8, p10);
					float num92 = 90f;
					float num93 = 90f;
					float num94 = 90f;
					float num95 = 90f;
					float num96 = 90f;
					float num97 = 90f;
					float num98 = GeometryMeasure.AngleAtVertexRounded(p9, pt32, pT10);
					float num99 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pT10);
					float num100 = GeometryMeasure.AngleAtVertexRounded(p4, p10, pT10);
					el = new Component(num, num93, num94, Fit.Outer, name1, count);
					el2 = new Component(num2, num95, num98, Fit.Inner, name2, count);
					el8 = new Component(num8, num98, num99, Fit.Center, name7, count);
					el3 = new Component(num3, num100, num96, Fit.Outer, name3, count);
					el4 = new Component(num4, num97, num92, Fit.Inner, name4, count);
				}
				// Shape 14 has three parts: p1–p2, an Inner part that gets half of pCongpd, and
				// the slot 7 part from p11 to the IntersectLineAtPointYBy point on p11–p12 set by
				// pK12. The value at p11 ends el2 and starts el7. The value at p12 ends el7 and
				// starts el.
				if (shapeType == 14)
				{
					PointF pt33 = PointCalculator.TakeYFrom(p2, pK2);
					PointF pt34 = PointCalculator.IntersectLineAtXBy(p11, pK11, pK12);
					PointF pt35 = PointCalculator.IntersectLineAtPointYBy(p11, p12, pK12);
					num = MathUtil.DistanceRoundedAlt(p1, p2);
					num2 = MathUtil.DistanceRoundedAlt(pt33, pt34) + pCongpd / 2f;
					num7 = MathUtil.DistanceRoundedAlt(p11, pt35);
					float num101 = 90f;
					float num102 = 90f;
					float num103 = GeometryMeasure.AngleAtVertexRounded(p2, p11, p12);
					float num104 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);
					el = new Component(num, num104, num101, Fit.Outer, name1, count);
					el2 = new Component(num2, num102, num103, Fit.Inner, name2, count);
					el7 = new Component(num7, num103, num104, Fit.Center, name8, count);
				}
				// Shape 15 mirrors shape 14 onto the line p9–p10. Its parts are p1–p9, the slot 8
				// part from the IntersectLineAtPointYBy point set by pK9 to p10, and the Inner
				// part num4, which gets half of pCongpd. The value at p9 ends el and starts el8.
				// The value at p10 ends el8 and starts el4.
				if (shapeType == 15)
				{
					PointF pt36 = PointCalculator.ProjectToXOf(pK1, pT1);
					PointF pt37 = PointCalculator.IntersectLineAtPointYBy(p9, p10, pK9);
					PointF pt38 = PointCalculator.IntersectLineAtXBy(p10, pK9, pK10);
					num = MathUtil.DistanceRoundedAlt(p1, p9);
					num4 = MathUtil.DistanceRoundedAlt(pt38, pt36) + pCongpd / 2f;
					num8 = MathUtil.DistanceRoundedAlt(pt37, p10);
					float num105 = 90f;
					float num106 = 90f;
					float num107 = GeometryMeasure.AngleAtVertexRounded(p1, p9, p10);
					float num108 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p1);
					el = new Component(num, num106, num107, Fit.Outer, name1, count);
					el8 = new Component(num8, num107, num108, Fit.Center, name7, count);
					el4 = new Component(num4, num108, num105, Fit.Inner, name4, count);
				}
				// Shape 16 measures num between two points that lie off the outline corners. One
				// is the IntersectLineAtPointY point on p5–p6 set by pT6, and the other is the
				// ProjectToYAlt point of p2 and pT2. num2 gets the full pCongpd, and there is no
				// num4. The single value for (p3, p5, p6) starts el, ends el3 and fills both ends
				// of el5.
				if (shapeType == 16)
				{
					Extent line9 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
					PointF pt39 = PointCalculator.ProjectToYAlt(p2, pT2);
					PointF pt40 = PointCalculator.TakeYFrom(p2, pK2);
					PointF pt41 = PointCalculator.IntersectLineAtPointY(p5, p6, pT6);
					PointF point4 = PointCalculator.IntersectLineAtPointYBy(p5, p6, pK5);
					PointF point5 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK6, pT5, pT6), line9);
					num = MathUtil.DistanceRoundedAlt(pt41, pt39);
					num2 = MathUtil.DistanceRoundedAlt(pt40, pK3) + pCongpd;
					num3 = MathUtil.DistanceRoundedAlt(p3, p5);
					num5 = MathUtil.DistanceRoundedAlt(point4, point5);
					float num109 = 90f;
					float num110 = 90f;
					float num111 = 90f;
					float num112 = 90f;
					float num113 = GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
					float num114 = num113;
					el = new Component(num, num114, num109, Fit.Outer, name1, count);
					el2 = new Component(num2, num110, num111, Fit.Inner, name2, count);
					el3 = new Component(num3, num112, num113, Fit.Outer, name3, count);
					el5 = new Component(num5, num113, num114, Fit.Center, name5, count);
				}
				// Shape 17 mirrors shape 16 onto the line p7–p8 with slot 6. There is no num2, and
				// only num4 gets pCongpd, in full. The value for (p7, p8, p4) ends el, fills both
				// ends of el6 and starts el3.
				if (shapeType == 17)
				{
					Extent line10 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
					PointF pt42 = PointCalculator.ProjectToYAlt(p1, pT1);
					PointF pt43 = PointCalculator.IntersectLineAtPointY(p7, p8, pT7);
					PointF pt44 = PointCalculator.IntersectLineAtPointYBy(p7, p8, pK8);
					PointF point6 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK7, pT7, pT8), line10);
					num = MathUtil.DistanceRoundedAlt(pt42, pt43);
					num3 = MathUtil.DistanceRoundedAlt(p8, p4);
					num4 = MathUtil.DistanceRoundedAlt(pK4, pK1) + pCongpd;
					num6 = MathUtil.DistanceRoundedAlt(point6, pt44);
					float num115 = 90f;
					float num116 = 90f;
					float num117 = 90f;
					float num118 = 90f;
					float num119 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p4);
					float num120 = num119;
					el = new Component(num, num116, num120, Fit.Outer, name1, count);
					el6 = new Component(num6, num120, num119, Fit.Center, name6, count);
					el3 = new Component(num3, num119, num117, Fit.Outer, name3, count);
					el4 = new Component(num4, num118, num115, Fit.Inner, name4, count);
				}
				// Shape 18 has two slanted runs, p5–p6 and p7–p8, and six parts. Only num2 gets
				// pCongpd, as a half. pT6 splits the joint at p6 into the end of el5 and the start
				// of el. pT7 splits the joint at p7 into the end of el and the start of el6. The
				// value at pt49 ends el4 and starts el5, and the value at pt50 ends el6 and starts
				// el2.
				if (shapeType == 18)
				{
					Extent line11 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
					Extent line12 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
					PointF pt45 = PointCalculator.ProjectToXOf(pK3, pT3);
					PointF pt46 = PointCalculator.ProjectToXOf(pK4, pT4);
					PointF pt47 = PointCalculator.IntersectLineAtPointXOf(pK7, pK8, pT8);
					PointF pt48 = PointCalculator.IntersectLineAtPointXOf(pK5, pK6, pT5);
					PointF pt49 = PointCalculator.IntersectLineAtX(p5, pT5, pT6);
					PointF PointF9 = SlopeLines.PerpendicularIntersection(pt49, line11);
					PointF pt50 = PointCalculator.IntersectLineAtX(p8, pT7, pT8);
					PointF PointF10 = SlopeLines.PerpendicularIntersection(pt50, line12);
					num = MathUtil.DistanceRoundedAlt(p6, p7);
					num2 = MathUtil.DistanceRoundedAlt(pt47, pt45) + pCongpd / 2f;
					num3 = MathUtil.DistanceRoundedAlt(p3, p4);
					num4 = MathUtil.DistanceRoundedAlt(pt46, pt48);
					num5 = MathUtil.DistanceRoundedAlt(PointF9, p6);
					num6 = MathUtil.DistanceRoundedAlt(p7, PointF10);
					float num121 = 90f;
					float num122 = 90f;
					float num123 = 90f;
					float num124 = 90f;
					float num125 = GeometryMeasure.AngleAtVertexRounded(p5, pt49, pT6);
					float num126 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pT6);
					float num127 = GeometryMeasure.AngleAtVertexRounded(pT6, p6, p7);
					float num128 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pT7);
					float num129 = GeometryMeasure.AngleAtVertexRounded(pT7, p7, p8);
					float num130 = GeometryMeasure.AngleAtVertexRounded(p8, pt50, pT7);
					el = new Component(num, num127, num128, Fit.Outer, name1, count);
					el6 = new Component(num6, num129, num130, Fit.Center, name6, count);
					el2 = new Component(num2, num130, num121, Fit.Inner, name2, count);
					el3 = new Component(num3, num122, num123, Fit.Outer, name3, count);
					el4 = new Component(num4, num124, num125, Fit.Inner, name4, count);
					el5 = new Component(num5, num125, num126, Fit.Center, name5, count);
				}
				// Shape 19 has four parts and uses no 90f and no pCongpd. One value, for (p8, p5,
				// p6), starts el, ends el3 and fills both ends of el5. The other, for (p7, p8,
				// p5), ends el, fills both ends of el6 and starts el3. So the run p5–p8 and the
				// two slanted parts share only these two values.
				if (shapeType == 19)
				{
					Extent line13 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
					Extent line14 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
					PointF pt51 = PointCalculator.IntersectLineAtPointY(p5, p6, pT6);
					PointF pt52 = PointCalculator.IntersectLineAtPointY(p7, p8, pT7);
					PointF point7 = PointCalculator.IntersectLineAtPointYBy(p5, p6, pK5);
					PointF point8 = PointCalculator.IntersectLineAtPointYBy(p7, p8, pK8);
					PointF point9 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK6, pT5, pT6), line13);
					PointF point10 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK7, pT7, pT8), line14);
					num = MathUtil.DistanceRoundedAlt(pt51, pt52);
					num3 = MathUtil.DistanceRoundedAlt(p5, p8);
					num5 = MathUtil.DistanceRoundedAlt(point7, point9);
					num6 = MathUtil.DistanceRoundedAlt(point10, point8);
					float num130 = GeometryMeasure.AngleAtVertexRounded(p8, p5, p6);
					float num131 = num130;
					float num132 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p5);
					float num133 = num132;
					el = new Component(num, num131, num133, Fit.Outer, name1, count);
					el6 = new Component(num6, num133, num132, Fit.Center, name6, count);
					el3 = new Component(num3, num132, num130, Fit.Outer, name3, count);
					el5 = new Component(num5, num130, num131, Fit.Center, name5, count);
				}
				// Shape 20 pairs the run p5–p6 with the run p11–p12. It reads the pK and pT points
				// through the Y-based helpers ProjectToXFrom, IntersectLineAtPointYOf and
				// IntersectLineAtY. num and num3 get half of pCongpd. num2 is p2–p3 and num4 is
				// p12–p5, both with nothing added.
				if (shapeType == 20)
				{
					Extent line15 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
					Extent line16 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
					PointF pt53 = PointCalculator.ProjectToXFrom(pT2, pK2);
					PointF pt54 = PointCalculator.ProjectToXFrom(pT3, pK3);
					PointF pt55 = PointCalculator.IntersectLineAtPointYOf(pK5, pK6, pT6);
					PointF pt56 = PointCalculator.IntersectLineAtPointYOf(pK11, pK12, pT11);
					PointF pt57 = PointCalculator.IntersectLineAtY(p6, pT5, pT6);
					PointF PointF11 = SlopeLines.PerpendicularIntersection(pt57, line15);
					PointF pt58 = PointCalculator.IntersectLineAtY(p11, pT11, pT12);
					PointF PointF12 = SlopeLines.PerpendicularIntersection(pt58, line16);
					num = MathUtil.DistanceRoundedAlt(pt55, pt53) + pCongpd / 2f;
					num2 = MathUtil.DistanceRoundedAlt(p2, p3);
					num3 = MathUtil.DistanceRoundedAlt(pt54, pt56) + pCongpd / 2f;
					num4 = MathUtil.DistanceRoundedAlt(p12, p5);
					num5 = MathUtil.DistanceRoundedAlt(p5, PointF11);
					num7 = MathUtil.DistanceRoundedAlt(PointF12, p12);
					float num134 = 90f;
					float num135 = 90f;
					float num136 = 90f;
					float num137 = 90f;
					// The six AngleAtVertexRounded values go round the two slanted joints. At p5,
					// (p12, p5, pT5) ends el4 and (pT5, p5, p6) starts el5, and the value at pt57
					// ends el5 and starts el. At p12, (pT12, p12, p5) starts el4 and (p11, p12,
					// pT12) ends el7, and the value at pt58 ends el3 and starts el7.
					float num138 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pT5);
					float num139 = GeometryMeasure.AngleAtVertexRounded(pT5, p5, p6);
					float num140 = GeometryMeasure.AngleAtVertexRounded(p6, pt57, pT5);
					float num141 = GeometryMeasure.AngleAtVertexRounded(p11, pt58, pT12);
					float num142 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pT12);
					float num143 = GeometryMeasure.AngleAtVertexRounded(pT12, p12, p5);
					el = new Component(num, num140, num134, Fit.Outer, name1, count);
					el2 = new Component(num2, num135, num136, Fit.Inner, name2, count);
					el3 = new Component(num3, num137, num141, Fit.Outer, name3, count);
					el7 = new Component(num7, num141, num142, Fit.Center, name8, count);
					el4 = new Component(num4, num143, num138, Fit.Inner, name4, count);
					el5 = new Component(num5, num139, num140, Fit.Center, name5, count);
				}
				// Shape 21 pairs the run p7–p8 with the run p9–p10, using slots 6 and 8. Only num
				// gets pCongpd, as a half. num2 is p8–p9 and num4 is p1–p4. el4 keeps 90f at both
				// ends. Six values run from the end of el at pt63, through p8 and p9, to the start
				// of el3 at pt64.
				if (shapeType == 21)
				{
					Extent line17 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
					Extent line18 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
					PointF pt59 = PointCalculator.ProjectToXFrom(pT1, pK1);
					PointF pt60 = PointCalculator.ProjectToXFrom(pT4, pK4);
					PointF pt61 = PointCalculator.IntersectLineAtPointYOf(pK7, pK8, pT7);
					PointF pt62 = PointCalculator.IntersectLineAtPointYOf(pK9, pK10, pT10);
					PointF pt63 = PointCalculator.IntersectLineAtY(p7, pT7, pT8);
					PointF PointF13 = SlopeLines.PerpendicularIntersection(pt63, line17);
					PointF pt64 = PointCalculator.IntersectLineAtY(p10, pT9, pT10);
					PointF PointF14 = SlopeLines.PerpendicularIntersection(pt64, line18);
					num = MathUtil.DistanceRoundedAlt(pt59, pt61) + pCongpd / 2f;
					num2 = MathUtil.DistanceRoundedAlt(p8, p9);
					num3 = MathUtil.DistanceRoundedAlt(pt62, pt60);
					num4 = MathUtil.DistanceRoundedAlt(p1, p4);
					num6 = MathUtil.DistanceRoundedAlt(PointF13, p8);
					num8 = MathUtil.DistanceRoundedAlt(p9, PointF14);
					float num144 = 90f;
					float num145 = 90f;
					float num146 = 90f;
					float num147 = 90f;
					float num148 = GeometryMeasure.AngleAtVertexRounded(pT8, pt63, p7);
					float num149 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pT8);
					float num150 = GeometryMeasure.AngleAtVertexRounded(pT8, p8, p9);
					float num151 = GeometryMeasure.AngleAtVertexRounded(p8, p9, pT9);
					float num152 = GeometryMeasure.AngleAtVertexRounded(pT9, p9, p10);
					float num153 = GeometryMeasure.AngleAtVertexRounded(p10, pt64, pT9);
					el = new Component(num, num145, num148, Fit.Outer, name1, count);
					el6 = new Component(num6, num148, num149, Fit.Center, name6, count);
					el2 = new Component(num2, num150, num151, Fit.Inner, name2, count);
					el8 = new Component(num8, num152, num153, Fit.Center, name7, count);
					el3 = new Component(num3, num153, num146, Fit.Outer, name3, count);
					el4 = new Component(num4, num147, num144, Fit.Inner, name4, count);
				}
				// Shape 22 places point12 on the line p11–p12 at pT11's Y using PointOnLineAtY.
				// num3 is measured from the ProjectToYAlt point of p3 and pT3 to point12. Only
				// num2 gets pCongpd, in full. The value for (p11, p12, p2) starts el, ends el3 and
				// fills both ends of el7.
				if (shapeType == 22)
				{
					Extent line19 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
					PointF pt65 = PointCalculator.ProjectToYAlt(p3, pT3);
					PointF point11 = PointCalculator.IntersectLineAtPointYBy(p11, p12, pK12);
					PointF point12 = SlopeLines.PointOnLineAtY(line19, pT11.Y);
					PointF point13 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK11, pT11, pT12), line19);
					num = MathUtil.DistanceRoundedAlt(p12, p2);
					num2 = MathUtil.DistanceRoundedAlt(pK2, pK3) + pCongpd;
					num3 = MathUtil.DistanceRoundedAlt(pt65, point12);
					num7 = MathUtil.DistanceRoundedAlt(point13, point11);
					float num155 = 90f;
					float num156 = 90f;
					float num157 = 90f;
					float num158 = 90f;
					float num159 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);
					float num160 = num159;
					el = new Component(num, num160, num155, Fit.Outer, name1, count);
					el2 = new Component(num2, num156, num157, Fit.Inner, name2, count);
					el3 = new Component(num3, num158, num159, Fit.Outer, name3, count);
					el7 = new Component(num7, num159, num160, Fit.Center, name8, count);
				}
				// Shape 23 mirrors shape 22 onto the line p9–p10 with slot 8. num3 runs from the
				// IntersectLineAtPointY point set by pT10 to the ProjectToYAlt point of p4 and
				// pT4. Only num4 gets pCongpd, in full. The value for (p1, p9, p10) ends el, fills
				// both ends of el8 and starts el3.
				if (shapeType == 23)
				{
					Extent line20 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
					SlopeLines.SlopeInterceptFromPoints(pK9, pK10);
					PointCalculator.ProjectToXCopy(p1, pK1);
					PointF pt66 = PointCalculator.ProjectToYAlt(p4, pT4);
					PointCalculator.TakeYFrom(p4, pK4);
					PointF point14 = PointCalculator.IntersectLineAtPointYBy(p9, p10, pK9);
					PointF point15 = PointCalculator.IntersectLineAtPointY(p9, p10, pT10);
					PointF PointF15 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK10, pT9, pT10), line20);
					num = MathUtil.DistanceRoundedAlt(p1, p9);
					num3 = MathUtil.DistanceRoundedAlt(point15, pt66);
					num4 = MathUtil.DistanceRoundedAlt(pK4, pK1) + pCongpd;
					num8 = MathUtil.DistanceRoundedAlt(point14, PointF15);
					float num161 = 90f;
					float num162 = 90f;
					float num163 = 90f;
					float num164 = 90f;
					float num165 = GeometryMeasure.AngleAtVertexRounded(p1, p9, p10);
					float num166 = num165;
					el = new Component(num, num162, num165, Fit.Outer, name1, count);
					el8 = new Component(num8, num165, num166, Fit.Center, name7, count);
					el3 = new Component(num3, num166, num163, Fit.Outer, name3, count);
					el4 = new Component(num4, num164, num161, Fit.Inner, name4, count);
				}
				// Shape 24 has two slanted runs, p9–p10 and p11–p12, filling slots 8 and 7, and
				// adds no pCongpd anywhere. num3 is the straight p10–p11 between them. The values
				// go: pt71 ends el2 and starts el8, then p10 is split by pT10, then p11 is split
				// by pT11, and pt72 ends el7 and starts el4.
				if (shapeType == 24)
				{
					Extent line21 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
					Extent line22 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
					PointF pt67 = PointCalculator.ProjectToXOf(pK2, pT2);
					PointF pt68 = PointCalculator.ProjectToXOf(pK1, pT1);
					PointF pt69 = PointCalculator.IntersectLineAtPointXOf(pK9, pK10, pT9);
					PointF pt70 = PointCalculator.IntersectLineAtPointXOf(pK11, pK12, pT12);
					PointF pt71 = PointCalculator.IntersectLineAtX(p9, pT9, pT10);
					PointF PointF16 = SlopeLines.PerpendicularIntersection(pt71, line21);
					PointF pt72 = PointCalculator.IntersectLineAtX(p12, pT11, pT12);
					PointF PointF17 = SlopeLines.PerpendicularIntersection(pt72, line22);
					num = MathUtil.DistanceRoundedAlt(p1, p2);
					num2 = MathUtil.DistanceRoundedAlt(pt67, pt69);
					num3 = MathUtil.DistanceRoundedAlt(p10, p11);
					num4 = MathUtil.DistanceRoundedAlt(pt70, pt68);
					num8 = MathUtil.DistanceRoundedAlt(PointF16, p10);
					num7 = MathUtil.DistanceRoundedAlt(p11, PointF17);
					float num167 = 90f;
					float num168 = 90f;
					float num169 = 90f;
					float num170 = 90f;
					float num171 = GeometryMeasure.AngleAtVertexRounded(p9, pt71, pT10);
					float num172 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pT10);
					float num173 = GeometryMeasure.AngleAtVertexRounded(p11, p10, pT10);
					float num174 = GeometryMeasure.AngleAtVertexRounded(p10, p11, pT11);
					float num175 = GeometryMeasure.AngleAtVertexRounded(pT11, p11, p12);
					float num176 = GeometryMeasure.AngleAtVertexRounded(p12, pt72, pT11);
					el = new Component(num, num168, num169, Fit.Outer, name1, count);
					el2 = new Component(num2, num170, num171, Fit.Inner, name2, count);
					el8 = new Component(num8, num171, num172, Fit.Center, name7, count);
					el3 = new Component(num3, num173, num174, Fit.Outer, name3, count);
					el7 = new Component(num7, num175, num176, Fit.Center, name8, count);
					el4 = new Component(num4, num176, num167, Fit.Inner, name4, count);
				}
				// Shape 25 has four parts with no 90f and no pCongpd. The value for (p12, p9, p10)
				// ends el, fills both ends of el8 and starts el3. The value for (p11, p12, p9)
				// starts el, ends el3 and fills both ends of el7.
				if (shapeType == 25)
				{
					Extent line23 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
					Extent line24 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
					PointF point16 = PointCalculator.IntersectLineAtPointYBy(p11, p12, pK12);
					PointF point17 = PointCalculator.IntersectLineAtPointYBy(p9, p10, pK9);
					PointF point18 = PointCalculator.IntersectLineAtPointY(p9, p10, pT10);
					PointF point19 = SlopeLines.PointOnLineAtY(line24, pT11.Y);
					PointF PointF18 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK10, pT9, pT10), line23);
					PointF PointF19 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK11, pT11, pT12), line24);
					num = MathUtil.DistanceRoundedAlt(p12, p9);
					num3 = MathUtil.DistanceRoundedAlt(point18, point19);
					num8 = MathUtil.DistanceRoundedAlt(point17, PointF18);
					num7 = MathUtil.DistanceRoundedAlt(PointF19, point16);
					float num177 = GeometryMeasure.AngleAtVertexRounded(p12, p9, p10);
					float num178 = num177;
					float num179 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p9);
					float num180 = num179;
					el = new Component(num, num179, num177, Fit.Outer, name1, count);
					el8 = new Component(num8, num177, num178, Fit.Center, name7, count);
					el3 = new Component(num3, num178, num180, Fit.Outer, name3, count);
					el7 = new Component(num7, num180, num179, Fit.Center, name8, count);
				}
				// Shape 26 combines the run p5–p6 (slot 5) with the run p7–p8 (slot 6) and has no
				// el4. num starts at the ProjectToX point of p6 and pt74, where pt74 is the point
				// on p5–p6 set by pT6. None of its lengths gets pCongpd. The value for (p3, p5,
				// p6) starts el, ends el3 and fills both ends of el5, while p7 is split by pT7 as
				// in shape 18.
				if (shapeType == 26)
				{
					Extent line25 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
					Extent line26 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
					PointF pt73 = PointCalculator.ProjectToXOf(pK3, pT3);
					PointF pt74 = PointCalculator.IntersectLineAtPointY(p5, p6, pT6);
					PointF point20 = PointCalculator.ProjectToX(p6, pt74);
					PointF pt75 = PointCalculator.IntersectLineAtPointXOf(pK7, pK8, pT8);
					PointF pt76 = PointCalculator.IntersectLineAtPointYBy(p5, p6, pK5);
					PointF point21 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK6, pT5, pT6), line25);
					PointF pt77 = PointCalculator.IntersectLineAtX(p8, pT7, pT8);
					PointF point22 = SlopeLines.PerpendicularIntersection(pt77, line26);
					num = MathUtil.DistanceRoundedAlt(point20, p7);
					num2 = MathUtil.DistanceRoundedAlt(pt75, pt73);
					num3 = MathUtil.DistanceRoundedAlt(p3, p5);
					num5 = MathUtil.DistanceRoundedAlt(pt76, point21);
					num6 = MathUtil.DistanceRoundedAlt(p7, point22);
					float num181 = 90f;
					float num182 = 90f;
					float num183 = GeometryMeasure.AngleAtVertexRounded(p3, p5, p6);
					float num184 = num183;
					float num185 = GeometryMeasure.AngleAtVertexRounded(p6, p7, pT7);
					float num186 = GeometryMeasure.AngleAtVertexRounded(pT7, p7, p8);
					float num187 = GeometryMeasure.AngleAtVertexRounded(p8, pt77, pT7);
					el = new Component(num, num184, num185, Fit.Outer, name1, count);
					el6 = new Component(num6, num186, num187, Fit.Center, name6, count);
					el2 = new Component(num2, num187, num181, Fit.Inner, name2, count);
					el3 = new Component(num3, num182, num183, Fit.Outer, name4, count);
					el5 = new Component(num5, num183, num184, Fit.Center, name5, count);
				}
				// Shape 27 mirrors shape 26. num ends at the ProjectToX point of p7 and the p7–p8
				// point set by pT7. There is no num2 and no pCongpd. At p6, (p7, p6, pT6) starts
				// el and (p5, p6, pT6) ends el5, and the value at pt81 ends el4 and starts el5.
				// The value for (p7, p8, p4) ends el, fills both ends of el6 and starts el3.
				if (shapeType == 27)
				{
					Extent line27 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
					Extent line28 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
					PointF pt78 = PointCalculator.IntersectLineAtPointY(p7, p8, pT7);
					PointF point23 = PointCalculator.ProjectToX(p7, pt78);
					PointF pt79 = PointCalculator.ProjectToXOf(pK4, pT4);
					PointF pt80 = PointCalculator.IntersectLineAtPointXOf(pK5, pK6, pT5);
					PointF pt81 = PointCalculator.IntersectLineAtX(p5, pT5, pT6);
					PointF PointF20 = SlopeLines.PerpendicularIntersection(pt81, line27);
					PointF PointF21 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK7, pT7, pT8), line28);
					PointF pt82 = PointCalculator.IntersectLineAtPointYBy(p7, p8, pK8);
					num = MathUtil.DistanceRoundedAlt(p6, point23);
					num3 = MathUtil.DistanceRoundedAlt(p8, p4);
					num4 = MathUtil.DistanceRoundedAlt(pt79, pt80);
					num5 = MathUtil.DistanceRoundedAlt(PointF20, p6);
					num6 = MathUtil.DistanceRoundedAlt(PointF21, pt82);
					float num188 = 90f;
					float num189 = 90f;
					float num190 = GeometryMeasure.AngleAtVertexRounded(p5, pt81, pT6);
					float num191 = GeometryMeasure.AngleAtVertexRounded(p5, p6, pT6);
					float num192 = GeometryMeasure.AngleAtVertexRounded(p7, p6, pT6);
					float num193 = GeometryMeasure.AngleAtVertexRounded(p7, p8, p4);
					float num194 = num193;
					el = new Component(num, num192, num194, Fit.Outer, name1, count);
					el6 = new Component(num6, num194, num193, Fit.Center, name6, count);
					el3 = new Component(num3, num193, num188, Fit.Outer, name3, count);
					el4 = new Component(num4, num189, num190, Fit.Inner, name4, count);
					el5 = new Component(num5, num190, num191, Fit.Center, name5, count);
				}
				// Shape 28 reads the two runs p5–p6 and p11–p12 through the X-based helpers and
				// builds four parts with no 90f and no pCongpd. num2 is the straight p6–p11. The
				// value for (p5, p6, p11) starts el2, ends el4 and fills both ends of el5. The
				// value for (p6, p11, p12) ends el2, fills both ends of el7 and starts el4.
				if (shapeType == 28)
				{
					Extent line29 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
					Extent line30 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
					PointF pt83 = PointCalculator.IntersectLineAtPointX(p5, p6, pT5);
					PointF pt84 = PointCalculator.IntersectLineAtPointX(p11, p12, pT12);
					PointF PointF22 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK5, pT5, pT6), line29);
					PointF pt85 = PointCalculator.IntersectLineAtPointXBy(p5, p6, pK6);
					PointF pt86 = PointCalculator.IntersectLineAtPointXBy(p11, p12, pK11);
					PointF PointF23 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK12, pT11, pT12), line30);
					num2 = MathUtil.DistanceRoundedAlt(p6, p11);
					num4 = MathUtil.DistanceRoundedAlt(pt84, pt83);
					num5 = MathUtil.DistanceRoundedAlt(PointF22, pt85);
					num7 = MathUtil.DistanceRoundedAlt(pt86, PointF23);
					float num195 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p11);
					float num196 = num195;
					float num197 = GeometryMeasure.AngleAtVertexRounded(p6, p11, p12);
					float num198 = num197;
					el2 = new Component(num2, num195, num197, Fit.Inner, name1, count);
					el7 = new Component(num7, num197, num198, Fit.Center, name8, count);
					el4 = new Component(num4, num198, num196, Fit.Inner, name4, count);
					el5 = new Component(num5, num196, num195, Fit.Center, name5, count);
				}
				// Shape 29 is shape 28 moved to the runs p7–p8 and p9–p10 with slots 6 and 8. num4
				// is the straight p10–p7. The value for (p10, p7, p8) starts el2, ends el4 and
				// fills both ends of el6. The value for (p9, p10, p7) ends el2, fills both ends of
				// el8 and starts el4.
				if (shapeType == 29)
				{
					Extent line31 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
					Extent line32 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
					PointF pt87 = PointCalculator.IntersectLineAtPointX(p7, p8, pT8);
					PointF pt88 = PointCalculator.IntersectLineAtPointX(p9, p10, pT9);
					PointF pt89 = PointCalculator.IntersectLineAtPointXBy(p7, p8, pK7);
					PointF PointF24 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK8, pT7, pT8), line31);
					PointF PointF25 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK9, pT9, pT10), line32);
					PointF pt90 = PointCalculator.IntersectLineAtPointXBy(p9, p10, pK10);
					num2 = MathUtil.DistanceRoundedAlt(pt87, pt88);
					num4 = MathUtil.DistanceRoundedAlt(p10, p7);
					num6 = MathUtil.DistanceRoundedAlt(pt89, PointF24);
					num8 = MathUtil.DistanceRoundedAlt(PointF25, pt90);
					float num199 = GeometryMeasure.AngleAtVertexRounded(p10, p7, p8);
					float num200 = num199;
					float num201 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p7);
					float num202 = num201;
					el2 = new Component(num2, num199, num201, Fit.Inner, name2, count);
					el8 = new Component(num8, num201, num202, Fit.Center, name7, count);
					el4 = new Component(num4, num202, num200, Fit.Inner, name4, count);
					el6 = new Component(num6, num200, num199, Fit.Center, name6, count);
				}
				// Shape 30 adds a first part to the runs p5–p6 and p11–p12. Its length runs from
				// the IntersectLineAtPointYOf point set by pT6 to the ProjectToXFrom point of pT2
				// and pK2. num4 starts at the ProjectToX point built from the point on p11–p12 set
				// by pT12 and from p12. The joint at p5 is split by pT5. The value for (p2, p11,
				// p12) ends el2, fills both ends of el7 and starts el4.
				if (shapeType == 30)
				{
					Extent line33 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
					Extent line34 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
					PointF pt91 = PointCalculator.IntersectLineAtPointYOf(pK5, pK6, pT6);
					PointF pt92 = PointCalculator.ProjectToXFrom(pT2, pK2);
					PointF pt93 = PointCalculator.ProjectToX(PointCalculator.IntersectLineAtPointX(p11, p12, pT12), p12);
					PointF pt94 = PointCalculator.IntersectLineAtY(p6, pT5, pT6);
					PointF PointF26 = SlopeLines.PerpendicularIntersection(pt94, line33);
					PointF pt95 = PointCalculator.IntersectLineAtPointXBy(p11, p12, pK11);
					PointF PointF27 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK12, pT11, pT12), line34);
					num = MathUtil.DistanceRoundedAlt(pt91, pt92);
					num2 = MathUtil.DistanceRoundedAlt(p2, p11);
					num4 = MathUtil.DistanceRoundedAlt(pt93, p5);
					num5 = MathUtil.DistanceRoundedAlt(p5, PointF26);
					num7 = MathUtil.DistanceRoundedAlt(pt95, PointF27);
					float num203 = 90f;
					float num204 = 90f;
					float num205 = GeometryMeasure.AngleAtVertexRounded(p12, p5, pT5);
					float num206 = GeometryMeasure.AngleAtVertexRounded(pT5, p5, p6);
					float num207 = GeometryMeasure.AngleAtVertexRounded(p6, pt94, pT5);
					float num208 = GeometryMeasure.AngleAtVertexRounded(p2, p11, p12);
					float num209 = num208;
					el = new Component(num, num207, num203, Fit.Outer, name1, count);
					el2 = new Component(num2, num204, num208, Fit.Inner, name2, count);
					el7 = new Component(num7, num208, num209, Fit.Center, name8, count);
					el4 = new Component(num4, num209, num205, Fit.Inner, name4, count);
					el5 = new Component(num5, num206, num207, Fit.Center, name5, count);
				}
				// Shape 31 mirrors shape 30 onto the runs p7–p8 and p9–p10. Only num gets pCongpd,
				// as a half. num4 is p10–p1. The value for (p9, p10, p1) ends el2, fills both ends
				// of el8 and starts el4. The joint at p8 is split by pT8 between the end of el6
				// and the start of el2.
				if (shapeType == 31)
				{
					Extent line35 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
					Extent line36 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
					PointF pt96 = PointCalculator.ProjectToXFrom(pT1, pK1);
					PointF pt97 = PointCalculator.IntersectLineAtPointYOf(pK7, pK8, pT7);
					PointF pt98 = PointCalculator.ProjectToX(PointCalculator.IntersectLineAtPointX(p9, p10, pT9), p9);
					PointF pt99 = PointCalculator.IntersectLineAtY(p7, pT7, pT8);
					PointF PointF28 = SlopeLines.PerpendicularIntersection(pt99, line35);
					PointF pt100 = PointCalculator.IntersectLineAtPointXBy(p9, p10, pK10);
					PointF PointF29 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK9, pT9, pT10), line36);
					num = MathUtil.DistanceRoundedAlt(pt96, pt97) + pCongpd / 2f;
					num2 = MathUtil.DistanceRoundedAlt(p8, pt98);
					num4 = MathUtil.DistanceRoundedAlt(p10, p1);
					num6 = MathUtil.DistanceRoundedAlt(PointF28, p8);
					num8 = MathUtil.DistanceRoundedAlt(PointF29, pt100);
					float num210 = 90f;
					float num211 = 90f;
					float num212 = GeometryMeasure.AngleAtVertexRounded(p7, pt99, pT8);
					float num213 = GeometryMeasure.AngleAtVertexRounded(p7, p8, pT8);
					float num214 = GeometryMeasure.AngleAtVertexRounded(pT8, p8, p9);
					float num215 = GeometryMeasure.AngleAtVertexRounded(p9, p10, p1);
					float num216 = num215;
					el = new Component(num, num211, num212, Fit.Outer, name1, count);
					el6 = new Component(num6, num212, num213, Fit.Center, name6, count);
					el2 = new Component(num2, num214, num216, Fit.Inner, name2, count);
					el8 = new Component(num8, num216, num215, Fit.Center, name7, count);
					el4 = new Component(num4, num215, num210, Fit.Inner, name4, count);
				}
				// Shape 32 has no first part. Of its five lengths, only num3 gets pCongpd, as a
				// half. num2 is p6–p3, and num4 runs from p12 to the ProjectToX point built from
				// the point on p5–p6 set by pT5 and from p5. The value for (p5, p6, p3) starts
				// el2, ends el4 and fills both ends of el5. The joint at p12 is split by pT12.
				if (shapeType == 32)
				{
					Extent line37 = SlopeLines.SlopeInterceptFromPoints(p5, p6);
					SlopeLines.SlopeInterceptFromPoints(pK5, pK6);
					Extent line38 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
					SlopeLines.SlopeInterceptFromPoints(pT11, pT12);
					PointCalculator.TakeYFrom(p3, pK3);
					PointCalculator.ProjectToYAlt(p3, pT3);
					PointF pt101 = PointCalculator.ProjectToXFrom(pT3, pK3);
					PointF pt102 = PointCalculator.IntersectLineAtPointYOf(pK11, pK12, pT11);
					PointF pt103 = PointCalculator.ProjectToX(PointCalculator.IntersectLineAtPointX(p5, p6, pT5), p5);
					PointF PointF30 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK5, pT5, pT6), line37);
					PointF pt104 = PointCalculator.IntersectLineAtPointXBy(p5, p6, pK6);
					PointF pt105 = PointCalculator.IntersectLineAtY(p11, pT11, pT12);
					PointF PointF31 = SlopeLines.PerpendicularIntersection(pt105, line38);
					num2 = MathUtil.DistanceRoundedAlt(p6, p3);
					num3 = MathUtil.DistanceRoundedAlt(pt101, pt102) + pCongpd / 2f;
					num4 = MathUtil.DistanceRoundedAlt(p12, pt103);
					num5 = MathUtil.DistanceRoundedAlt(PointF30, pt104);
					num7 = MathUtil.DistanceRoundedAlt(PointF31, p12);
					float num217 = 90f;
					float num218 = 90f;
					float num219 = GeometryMeasure.AngleAtVertexRounded(p5, p6, p3);
					float num220 = num219;
					float num221 = GeometryMeasure.AngleAtVertexRounded(p11, pt105, pT12);
					float num222 = GeometryMeasure.AngleAtVertexRounded(p11, p12, pT12);
					float num223 = GeometryMeasure.AngleAtVertexRounded(pT12, p12, p5);
					el2 = new Component(num2, num219, num217, Fit.Inner, name2, count);
					el3 = new Component(num3, num218, num221, Fit.Outer, name3, count);
					el7 = new Component(num7, num221, num222, Fit.Center, name8, count);
					el4 = new Component(num4, num223, num220, Fit.Inner, name4, count);
					el5 = new Component(num5, num220, num219, Fit.Center, name5, count);
				}
				// Shape 33 mirrors shape 32 onto the runs p7–p8 and p9–p10. Only num4, the
				// straight p4–p7, gets half of pCongpd. The value for (p4, p7, p8) starts el2,
				// ends el4 and fills both ends of el6. The joint at p9 is split by pT9, and the
				// value at pt110 ends el8 and starts el3.
				if (shapeType == 33)
				{
					Extent line39 = SlopeLines.SlopeInterceptFromPoints(p7, p8);
					Extent line40 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
					PointF pt106 = PointCalculator.ProjectToX(PointCalculator.IntersectLineAtPointX(p7, p8, pT8), p8);
					PointF pt107 = PointCalculator.IntersectLineAtPointYOf(pK9, pK10, pT10);
					PointF pt108 = PointCalculator.ProjectToXFrom(pT4, pK4);
					PointF pt109 = PointCalculator.IntersectLineAtPointXBy(p7, p8, pK7);
					PointF PointF32 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtXOf(pK8, pT7, pT8), line39);
					PointF pt110 = PointCalculator.IntersectLineAtY(p10, pT9, pT10);
					PointF PointF33 = SlopeLines.PerpendicularIntersection(pt110, line40);
					num2 = MathUtil.DistanceRoundedAlt(pt106, p9);
					num3 = MathUtil.DistanceRoundedAlt(pt107, pt108);
					num4 = MathUtil.DistanceRoundedAlt(p4, p7) + pCongpd / 2f;
					num6 = MathUtil.DistanceRoundedAlt(pt109, PointF32);
					num8 = MathUtil.DistanceRoundedAlt(p9, PointF33);
					float num224 = 90f;
					float num225 = 90f;
					float num226 = GeometryMeasure.AngleAtVertexRounded(p4, p7, p8);
					float num227 = num226;
					float num228 = GeometryMeasure.AngleAtVertexRounded(p8, p9, pT9);
					float num229 = GeometryMeasure.AngleAtVertexRounded(pT9, p9, p10);
					float num230 = GeometryMeasure.AngleAtVertexRounded(p10, pt110, pT9);
					el2 = new Component(num2, num227, num228, Fit.Inner, name2, count);
					el8 = new Component(num8, num229, num230, Fit.Center, name7, count);
					el3 = new Component(num3, num230, num224, Fit.Outer, name3, count);
					el4 = new Component(num4, num225, num226, Fit.Inner, name4, count);
					el6 = new Component(num6, num226, num227, Fit.Center, name6, count);
				}
				// Shape 34 combines the run p9–p10 (slot 8) and the run p11–p12 (slot 7) with the
				// parts p1–p9 and num3. num3 starts at the ProjectToX point of p10 and the p9–p10
				// point set by pT10, and ends at p11. Only num4 gets pCongpd, as a half. The value
				// for (p1, p9, p10) ends el, fills both ends of el8 and starts el3.
				if (shapeType == 34)
				{
					Extent line41 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
					Extent line42 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
					PointF pt111 = PointCalculator.IntersectLineAtPointY(p9, p10, pT10);
					PointF point24 = PointCalculator.ProjectToX(p10, pt111);
					PointF pt112 = PointCalculator.IntersectLineAtPointXOf(pK11, pK12, pT12);
					PointF pt113 = PointCalculator.ProjectToXOf(pK1, pT1);
					PointF pt114 = PointCalculator.IntersectLineAtPointYBy(p9, p10, pK9);
					PointF PointF34 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK10, pT9, pT10), line41);
					PointF pt115 = PointCalculator.IntersectLineAtX(p12, pT11, pT12);
					PointF PointF35 = SlopeLines.PerpendicularIntersection(pt115, line42);
					num = MathUtil.DistanceRoundedAlt(p1, p9);
					num3 = MathUtil.DistanceRoundedAlt(point24, p11);
					num4 = MathUtil.DistanceRoundedAlt(pt112, pt113) + pCongpd / 2f;
					num8 = MathUtil.DistanceRoundedAlt(pt114, PointF34);
					num7 = MathUtil.DistanceRoundedAlt(p11, PointF35);
					float num231 = 90f;
					float num232 = 90f;
					float num233 = GeometryMeasure.AngleAtVertexRounded(p1, p9, p10);
					float num234 = num233;
					float num235 = GeometryMeasure.AngleAtVertexRounded(p10, p11, pT11);
					float num236 = GeometryMeasure.AngleAtVertexRounded(pT11, p11, p12);
					float num237 = GeometryMeasure.AngleAtVertexRounded(p12, pt115, pT11);
					el = new Component(num, num232, num233, Fit.Outer, name1, count);
					el8 = new Component(num8, num233, num234, Fit.Center, name7, count);
					el3 = new Component(num3, num234, num235, Fit.Outer, name3, count);
					el7 = new Component(num7, num236, num237, Fit.Center, name8, count);
					el4 = new Component(num4, num237, num231, Fit.Inner, name4, count);
				}
				// Shape 35 mirrors shape 34. num3 ends at the ProjectToX point of p11 and the
				// point on p11–p12 at pT11's Y. Only num2 gets pCongpd, as a half. The value for
				// (p11, p12, p2) starts el, ends el3 and fills both ends of el7. The joint at p10
				// is split by pT10 between the end of el8 and the start of el3.
				if (shapeType == 35)
				{
					Extent line43 = SlopeLines.SlopeInterceptFromPoints(p9, p10);
					Extent line44 = SlopeLines.SlopeInterceptFromPoints(p11, p12);
					PointF pt116 = PointCalculator.ProjectToXOf(pK2, pT2);
					PointF pt117 = PointCalculator.IntersectLineAtPointXOf(pK9, pK10, pT9);
					PointF point25 = SlopeLines.PointOnLineAtY(line44, pT11.Y);
					PointF point26 = PointCalculator.ProjectToX(p11, point25);
					PointF pt118 = PointCalculator.IntersectLineAtX(p9, pT9, pT10);
					PointF PointF36 = SlopeLines.PerpendicularIntersection(pt118, line43);
					PointF PointF37 = SlopeLines.PerpendicularIntersection(PointCalculator.IntersectLineAtYOf(pK11, pT11, pT12), line44);
					PointF pt119 = PointCalculator.IntersectLineAtPointYBy(p11, p12, pK12);
					num = MathUtil.DistanceRoundedAlt(p12, p2);
					num2 = MathUtil.DistanceRoundedAlt(pt116, pt117) + pCongpd / 2f;
					num3 = MathUtil.DistanceRoundedAlt(p10, point26);
					num8 = MathUtil.DistanceRoundedAlt(PointF36, p10);
					num7 = MathUtil.DistanceRoundedAlt(PointF37, pt119);
					float num238 = 90f;
					float num239 = 90f;
					float num240 = GeometryMeasure.AngleAtVertexRounded(p9, pt118, pT10);
					float num241 = GeometryMeasure.AngleAtVertexRounded(p9, p10, pT10);
					float num242 = GeometryMeasure.AngleAtVertexRounded(pT10, p10, p11);
					float num243 = GeometryMeasure.AngleAtVertexRounded(p11, p12, p2);
					float num244 = num243;
					el = new Component(num, num243, num238, Fit.Outer, name1, count);
					el2 = new Component(num2, num239, num240, Fit.Inner, name2, count);
					el8 = new Component(num8, num240, num241, Fit.Center, name7, count);
					el3 = new Component(num3, num242, num244, Fit.Outer, name3, count);
					el7 = new Component(num7, num244, num243, Fit.Center, name8, count);
				}
				// Shape 50 is the four-part layout of shape 1 with 90f at every end, measured
				// between other points: p1–p7 and p9–p4 as plain distances, and pK7–pK9 and
				// pK4–pK1 each with the full pCongpd.
				if (shapeType == 50)
				{
					num = MathUtil.DistanceRoundedAlt(p1, p7);
					num2 = MathUtil.DistanceRoundedAlt(pK7, pK9) + pCongpd;
					num3 = MathUtil.DistanceRoundedAlt(p9, p4);
					num4 = MathUtil.DistanceRoundedAlt(pK4, pK1) + pCongpd;
					float num245 = 90f;
					float num246 = 90f;
					float num247 = 90f;
					float num248 = 90f;
					float num249 = 90f;
					float num250 = 90f;
					float num251 = 90f;
					float num252 = 90f;
					el = new Component(num, num246, num249, Fit.Outer, name1, count);
					el2 = new Component(num2, num250, num251, Fit.Inner, name2, count);
					el3 = new Component(num3, num252, num247, Fit.Outer, name3, count);
					el4 = new Component(num4, num248, num245, Fit.Inner, name4, count);
				}
				// Shape 51 is four parts where only the joint at p2 has computed values. (p6, p2,
				// pK2) ends el and (pK2, p2, p3) starts el2. num2 (pK2–pK3) and num4 (pK7–pK6)
				// each get the full pCongpd.
				if (shapeType == 51)
				{
					num = MathUtil.DistanceRoundedAlt(p6, p2);
					num2 = MathUtil.DistanceRoundedAlt(pK2, pK3) + pCongpd;
					num3 = MathUtil.DistanceRoundedAlt(p3, p7);
					num4 = MathUtil.DistanceRoundedAlt(pK7, pK6) + pCongpd;
					float num253 = GeometryMeasure.AngleAtVertexRounded(p6, p2, pK2);
					float num254 = GeometryMeasure.AngleAtVertexRounded(pK2, p2, p3);
					float num255 = 90f;
					float num256 = 90f;
					float num257 = 90f;
					float num258 = 90f;
					float num259 = 90f;
					float num260 = 90f;
					el = new Component(num, num258, num253, Fit.Outer, name1, count);
					el2 = new Component(num2, num254, num255, Fit.Inner, name2, count);
					el3 = new Component(num3, num256, num259, Fit.Outer, name3, count);
					el4 = new Component(num4, num260, num257, Fit.Inner, name4, count);
				}
				// Shape 52 gives the full pCongpd to num2 (pK8–pK3) and num3 (p3–p4) and none to
				// num4 (pK4–pK9). Every end is 90f.
				if (shapeType == 52)
				{
					num = MathUtil.DistanceRoundedAlt(p9, p8);
					num2 = MathUtil.DistanceRoundedAlt(pK8, pK3) + pCongpd;
					num3 = MathUtil.DistanceRoundedAlt(p3, p4) + pCongpd;
					num4 = MathUtil.DistanceRoundedAlt(pK4, pK9);
					float num261 = 90f;
					float num262 = 90f;
					float num263 = 90f;
					float num264 = 90f;
					float num265 = 90f;
					float num266 = 90f;
					float num267 = 90f;
					float num268 = 90f;
					el = new Component(num, num268, num265, Fit.Outer, name1, count);
					el2 = new Component(num2, num266, num261, Fit.Inner, name2, count);
					el3 = new Component(num3, num262, num263, Fit.Outer, name3, count);
					el4 = new Component(num4, num264, num267, Fit.Inner, name4, count);
				}
				// Shape 53 has four parts with every end at 90f. num2 (pK7–pK3) and num4 (pK4–pK5)
				// get the full pCongpd, and num (p5–p7) and num3 (p3–p4) get none.
				if (shapeType == 53)
				{
					num = MathUtil.DistanceRoundedAlt(p5, p7);
					num2 = MathUtil.DistanceRoundedAlt(pK7, pK3) + pCongpd;
					num3 = MathUtil.DistanceRoundedAlt(p3, p4);
					num4 = MathUtil.DistanceRoundedAlt(pK4, pK5) + pCongpd;
					float num269 = 90f;
					float num270 = 90f;
					float num271 = 90f;
					float num272 = 90f;
					float num273 = 90f;
					float num274 = 90f;
					float num275 = 90f;
					float num276 = 90f;
					el = new Component(num, num274, num275, Fit.Outer, name1, count);
					el2 = new Component(num2, num276, num269, Fit.Inner, name2, count);
					el3 = new Component(num3, num270, num271, Fit.Outer, name3, count);
					el4 = new Component(num4, num272, num273, Fit.Inner, name4, count);
				}
				// Shapes 61 and 62 share this block. They build the straight p5–p8 and an arc on
				// the circle of radius R whose ends are the CircleIntersectAtYBy points for pK5
				// and pK8.
				if (shapeType == 61 || shapeType == 62)
				{
					// The Anchor value picks which of the two circle intersections to use, left
					// or right, so that the arc runs between the correct ends.
					PointF point27 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK5, Anchor.eBentrai);
					PointF point28 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK8, Anchor.eBenphai);
					num3 = MathUtil.DistanceRoundedAlt(p5, p8);
					// The arc length is taken from R and the two intersection points only; ptam is
					// not passed to ArcLengthRounded.
					num5 = CircleArcs.ArcLengthRounded(R, point27, point28);
					// A single IntersectionTriangleAreaRounded value from ptam, R, p5 and p8 is
					// used for all four end values of el3 and el5. The arc part uses Fit.Far, as
					// do the arc parts of the shapes below.
					float num277 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p8);
					float num278 = num277;
					float num279 = num277;
					float num280 = num277;
					el3 = new Component(num3, num280, num277, Fit.Outer, name3, count);
					el5 = new Component(num5, num278, num279, Fit.Far, name5, count);
				}
				if (shapeType == 63)
				{
					// The test is true when pT5.Y lies strictly inside p5.Y ± HalfStep, or pT8.Y
					// strictly inside p8.Y ± HalfStep. Within each pair, & evaluates both
					// comparisons; || skips the second pair once the first is true. Example: with
					// p5.Y = 500, pT5.Y must be above 500 − HalfStep and below 500 + HalfStep, and
					// a value exactly on either bound fails.
					if ((p5.Y - StepValues.HalfStep < pT5.Y & pT5.Y < p5.Y + StepValues.HalfStep) || (p8.Y - StepValues.HalfStep < pT8.Y & pT8.Y < p8.Y + StepValues.HalfStep))
					{
						// In this branch, p5 and p8 themselves bound both the side parts and the
						// arc. num2 runs from p8 and num4 ends at p5, each with half of pCongpd.
						// The value from pK5 and p5 ends el4 and starts el5. The value from pK8
						// and p8 ends el5 and starts el2.
						PointF point29 = PointCalculator.TakeYFrom(p3, pK3);
						PointF point30 = PointCalculator.TakeYFrom(p4, pK4);
						num2 = MathUtil.DistanceRoundedAlt(p8, point29) + pCongpd / 2f;
						num3 = MathUtil.DistanceRoundedAlt(p3, p4);
						num4 = MathUtil.DistanceRoundedAlt(point30, p5) + pCongpd / 2f;
						num5 = CircleArcs.ArcLengthRounded(R, p5, p8);
						float num281 = 90f;
						float num282 = 90f;
						float num283 = 90f;
						float num284 = 90f;
						float num285 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK5, p5);
						float num286 = num285;
						float num287 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK8, p8);
						float num288 = num287;
						el2 = new Component(num2, num288, num281, Fit.Inner, name2, count);
						el3 = new Component(num3, num282, num283, Fit.Outer, name3, count);
						el4 = new Component(num4, num284, num285, Fit.Inner, name4, count);
						el5 = new Component(num5, num286, num287, Fit.Far, name5, count);
					}
					else
					{
						// In this branch, the side parts stop at points on the circle of radius RK
						// instead of at p5 and p8. num4 ends at point34, which keeps p5.X and
						// takes the Y of the RK point found from pT5. num2 starts at point35, the
						// RK point found from pT8. The arc stays R from p5 to p8. Its end values
						// use point36 and point37, which CircleIntersectAtXOfPointBy derives from
						// p5 and p8.
						PointF point31 = PointCalculator.TakeYFrom(p3, pK3);
						PointF point32 = PointCalculator.TakeYFrom(p4, pK4);
						PointF point33 = PointCalculator.CircleIntersectAtX(ptam, RK, pT5, Anchor.eBentren);
						PointF point34 = new PointF(p5.X, point33.Y);
						PointF point35 = PointCalculator.CircleIntersectAtX(ptam, RK, pT8, Anchor.eBentren);
						PointF point36 = PointCalculator.CircleIntersectAtXOfPointBy(p5, ptam, RK, Anchor.eBentren);
						PointF point37 = PointCalculator.CircleIntersectAtXOfPointBy(p8, ptam, RK, Anchor.eBentren);
						num2 = MathUtil.DistanceRoundedAlt(point35, point31) + pCongpd / 2f;
						num3 = MathUtil.DistanceRoundedAlt(p3, p4);
						num4 = MathUtil.DistanceRoundedAlt(point32, point34) + pCongpd / 2f;
						num5 = CircleArcs.ArcLengthRounded(R, p5, p8);
						float num289 = 90f;
						float num290 = 90f;
						float num291 = 90f;
						float num292 = 90f;
						float num293 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, point36);
						float num294 = num293;
						float num295 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, point37);
						float num296 = num295;
						el2 = new Component(num2, num296, num289, Fit.Inner, name2, count);
						el3 = new Component(num3, num290, num291, Fit.Outer, name3, count);
						el4 = new Component(num4, num292, num293, Fit.Inner, name4, count);
						el5 = new Component(num5, num294, num295, Fit.Far, name5, count);
					}
				}
				// Shape 64 runs the same calls as the first branch of shape 63, without the
				// HalfStep test.
				if (shapeType == 64)
				{
					PointF point38 = PointCalculator.TakeYFrom(p3, pK3);
					PointF point39 = PointCalculator.TakeYFrom(p4, pK4);
					num2 = MathUtil.DistanceRoundedAlt(p8, point38) + pCongpd / 2f;
					num3 = MathUtil.DistanceRoundedAlt(p3, p4);
					num4 = MathUtil.DistanceRoundedAlt(point39, p5) + pCongpd / 2f;
					num5 = CircleArcs.ArcLengthRounded(R, p5, p8);
					float num297 = 90f;
					float num298 = 90f;
					float num299 = 90f;
					float num300 = 90f;
					float num301 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK5, p5);
					float num302 = num301;
					float num303 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK8, p8);
					float num304 = num303;
					el2 = new Component(num2, num304, num297, Fit.Inner, name2, count);
					el3 = new Component(num3, num298, num299, Fit.Outer, name3, count);
					el4 = new Component(num4, num300, num301, Fit.Inner, name4, count);
					el5 = new Component(num5, num302, num303, Fit.Far, name5, count);
				}
				// Shape 65 has two R-circle parts whose lengths are equal, because num6 is copied
				// from num5, plus the chord el between the R-circle points found from pT6 and pT7,
				// and the straight p5–p8. Two area values fill the ends. The one from pK6 and pK7
				// goes on both ends of el, the end of el6 and the start of el5. The one from p5
				// and p8 goes on both ends of el3, the start of el6 and the end of el5.
				if (shapeType == 65)
				{
					PointF point40 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
					PointF point41 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
					PointF point42 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK5, Anchor.eBentrai);
					PointF point43 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK6, Anchor.eBentrai);
					num = MathUtil.DistanceRoundedAlt(point40, point41);
					num3 = MathUtil.DistanceRoundedAlt(p5, p8);
					num5 = CircleArcs.ArcLengthRounded(R, point42, point43);
					num6 = num5;
					float num305 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p8);
					float num306 = num305;
					float num307 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK7);
					float num308 = num307;
					float num309 = num308;
					float num310 = num307;
					float num311 = num305;
					float num312 = num306;
					el = new Component(num, num309, num308, Fit.Outer, name1, count);
					el6 = new Component(num6, num311, num310, Fit.Far, name6, count);
					el3 = new Component(num3, num305, num312, Fit.Outer, name3, count);
					el5 = new Component(num5, num307, num306, Fit.Far, name5, count);
				}
				// Shape 66 uses the same HalfStep test as shape 63. Both branches build six parts:
				// a chord el between the R-circle points found from pT6 and pT7, an arc num5 from
				// p5 to the R-circle point for pK6, and an arc num6 from the R-circle point for
				// pK7 to p8. The area value from pK6 and pK7 goes on both ends of el, the start of
				// el6 and the end of el5.
				if (shapeType == 66)
				{
					if ((p5.Y - StepValues.HalfStep < pT5.Y & pT5.Y < p5.Y + StepValues.HalfStep) || (p8.Y - StepValues.HalfStep < pT8.Y & pT8.Y < p8.Y + StepValues.HalfStep))
					{
						PointF point44 = PointCalculator.TakeYFrom(p3, pK3);
						PointF point45 = PointCalculator.TakeYFrom(p4, pK4);
						PointF point46 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
						PointF point47 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
						PointF point48 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK6, Anchor.eBentrai);
						PointF point49 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK7, Anchor.eBenphai);
						num = MathUtil.DistanceRoundedAlt(point46, point47);
						num2 = MathUtil.DistanceRoundedAlt(p8, point44) + pCongpd / 2f;
						num3 = MathUtil.DistanceRoundedAlt(p3, p4);
						num4 = MathUtil.DistanceRoundedAlt(point45, p5) + pCongpd / 2f;
						num5 = CircleArcs.ArcLengthRounded(R, p5, point48);
						num6 = CircleArcs.ArcLengthRounded(R, point49, p8);
						float num313 = 90f;
						float num314 = 90f;
						float num315 = 90f;
						float num316 = 90f;
						float num317 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK7);
						float num318 = num317;
						float num319 = num317;
						float num320 = num318;
						// In this branch, the value from p8 and pK8 fills the end of el6, the
						// start of el2, the end of el4 and the start of el5. num2 and num4 each
						// get half of pCongpd.
						float num321 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
						float num322 = num321;
						float num323 = num321;
						float num324 = num322;
						el = new Component(num, num318, num319, Fit.Outer, name1, count);
						el6 = new Component(num6, num320, num321, Fit.Far, name6, count);
						el2 = new Component(num2, num322, num313, Fit.Inner, name2, count);
						el3 = new Component(num3, num314, num315, Fit.Outer, name3, count);
						el4 = new Component(num4, num316, num323, Fit.Inner, name4, count);
						el5 = new Component(num5, num324, num317, Fit.Far, name5, count);
					}
					else
					{
						PointF point50 = PointCalculator.TakeYFrom(p3, pK3);
						PointF point51 = PointCalculator.TakeYFrom(p4, pK4);
						PointF point52 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
						PointF point53 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
						PointF point54 = PointCalculator.CircleIntersectAtX(ptam, RK, pT5, Anchor.eBentren);
						PointF point55 = PointCalculator.CircleIntersectAtX(ptam, RK, pT8, Anchor.eBentren);
						// In this branch, num2 starts at p8.X with the Y of the RK point found
						// from pT8, plus half of pCongpd. num4 ends at p5.X with the Y of the RK
						// point found from pT5 and gets no pCongpd. The second area value is taken
						// from p8 and p3 instead of p8 and pK8.
						PointF point56 = new PointF(p8.X, point55.Y);
						PointF point57 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK6, Anchor.eBentrai);
						PointF point58 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK7, Anchor.eBenphai);
						num = MathUtil.DistanceRoundedAlt(point52, point53);
						num2 = MathUtil.DistanceRoundedAlt(point56, point50) + pCongpd / 2f;
						num3 = MathUtil.DistanceRoundedAlt(p3, p4);
						num4 = MathUtil.DistanceRoundedAlt(point51, new PointF(p5.X, point54.Y));
						num5 = CircleArcs.ArcLengthRounded(R, p5, point57);
						num6 = CircleArcs.ArcLengthRounded(R, point58, p8);
						float num325 = 90f;
						float num326 = 90f;
						float num327 = 90f;
						float num328 = 90f;
						float num329 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK7);
						float num330 = num329;
						float num331 = num329;
						float num332 = num330;
						float num333 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p3);
						float num334 = num333;
						float num335 = num333;
						float num336 = num334;
						el = new Component(num, num330, num331, Fit.Outer, name1, count);
						el6 = new Component(num6, num332, num333, Fit.Far, name6, count);
						el2 = new Component(num2, num334, num325, Fit.Inner, name2, count);
						el3 = new Component(num3, num326, num327, Fit.Outer, name3, count);
						el4 = new Component(num4, num328, num335, Fit.Inner, name4, count);
						el5 = new Component(num5, num336, num329, Fit.Far, name5, count);
					}
				}
				// Shape 67 has three parts on one circle. num3 is p3–p5. num2 starts at the
				// RK-circle point that CircleIntersectAtXOfPointBy gives for p6, plus half of
				// pCongpd. num5 is the R arc from the point found from pK5 to p6. The value from
				// p5 and p3 ends el3 and starts el5, and the value from p6 and p3 ends el5 and
				// starts el2.
				if (shapeType == 67)
				{
					PointF point59 = PointCalculator.TakeYFrom(p3, pK3);
					PointF point60 = PointCalculator.CircleIntersectAtXOfPointBy(p6, ptam, RK, Anchor.eBentren);
					PointF point61 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK5, Anchor.eBentrai);
					num2 = MathUtil.DistanceRoundedAlt(point60, point59) + pCongpd / 2f;
					num3 = MathUtil.DistanceRoundedAlt(p3, p5);
					num5 = CircleArcs.ArcLengthRounded(R, point61, p6);
					float num337 = 90f;
					float num338 = 90f;
					float num339 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
					float num340 = num339;
					float num341 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, p3);
					float num342 = num341;
					el2 = new Component(num2, num342, num337, Fit.Inner, name2, count);
					el3 = new Component(num3, num338, num339, Fit.Outer, name3, count);
					el5 = new Component(num5, num340, num341, Fit.Far, name5, count);
				}
				// Shape 68 mirrors shape 67 onto p7 and p8 with slot 6. num4 ends at the RK-circle
				// point for p7 and gets half of pCongpd. num6 is the R arc from p7 to the point
				// found from pK8. The value from p7 and p4 ends el4 and starts el6, and the value
				// from p8 and p4 ends el6 and starts el3.
				if (shapeType == 68)
				{
					PointF point62 = PointCalculator.TakeYFrom(p4, pK4);
					PointF point63 = PointCalculator.CircleIntersectAtXOfPointBy(p7, ptam, RK, Anchor.eBentren);
					PointF point64 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK8, Anchor.eBenphai);
					num3 = MathUtil.DistanceRoundedAlt(p8, p4);
					num4 = MathUtil.DistanceRoundedAlt(point62, point63) + pCongpd / 2f;
					num6 = CircleArcs.ArcLengthRounded(R, p7, point64);
					float num343 = 90f;
					float num344 = 90f;
					float num345 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p7, p4);
					float num346 = num345;
					float num347 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p4);
					float num348 = num347;
					el3 = new Component(num3, num348, num343, Fit.Inner, name3, count);
					el4 = new Component(num4, num344, num345, Fit.Outer, name4, count);
					el6 = new Component(num6, num346, num347, Fit.Far, name6, count);
				}
				if (shapeType == 69)
				{
					PointF point65 = PointCalculator.ProjectToYAlt(p2, pT2);
					PointF point66 = PointCalculator.ProjectToYCopy(p2, pK2);
					PointF point67 = PointCalculator.TakeYFrom(p3, pK3);
					PointF point68 = PointCalculator.TakeYFrom(p4, pK4);
					// Only the p5 and pT5 half of the shape 63 HalfStep test is checked here. The
					// four points above are computed before the test because both branches use
					// them.
					if (p5.Y - StepValues.HalfStep < pT5.Y & pT5.Y < p5.Y + StepValues.HalfStep)
					{
						PointF point69 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
						PointF point70 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK6, Anchor.eBentrai);
						// num runs from the R-circle point found from pT6 to the ProjectToYAlt
						// point of p2 and pT2. In this branch, num2 and num4 get no pCongpd. The
						// value from p5 and pK5 ends el4 and starts el5, and the value from pK6
						// and pK2 ends el5 and starts el.
						num = MathUtil.DistanceRoundedAlt(point69, point65);
						num2 = MathUtil.DistanceRoundedAlt(point66, point67);
						num3 = MathUtil.DistanceRoundedAlt(p3, p4);
						num4 = MathUtil.DistanceRoundedAlt(point68, p5);
						num5 = CircleArcs.ArcLengthRounded(R, p5, point70);
						float num349 = 90f;
						float num350 = 90f;
						float num351 = 90f;
						float num352 = 90f;
						float num353 = 90f;
						float num354 = 90f;
						float num355 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, pK5);
						float num356 = num355;
						float num357 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK2);
						float num358 = num357;
						el = new Component(num, num358, num349, Fit.Outer, name1, count);
						el2 = new Component(num2, num350, num351, Fit.Inner, name2, count);
						el3 = new Component(num3, num352, num353, Fit.Outer, name3, count);
						el4 = new Component(num4, num354, num355, Fit.Inner, name4, count);
						el5 = new Component(num5, num356, num357, Fit.Far, name5, count);
					}
					else
					{
						// In this branch, num4 ends at p5.X with the Y of the RK point found from
						// pT5, num2 gets the full pCongpd, and the first area value is taken from
						// p5 and p4 instead of p5 and pK5.
						PointF point71 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
						PointF point72 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK6, Anchor.eBentrai);
						PointF point73 = PointCalculator.CircleIntersectAtX(ptam, RK, pT5, Anchor.eBentren);
						PointF point74 = new PointF(p5.X, point73.Y);
						num = MathUtil.DistanceRoundedAlt(point71, point65);
						num2 = MathUtil.DistanceRoundedAlt(point66, point67) + pCongpd;
						num3 = MathUtil.DistanceRoundedAlt(p3, p4);
						num4 = MathUtil.DistanceRoundedAlt(point68, point74);
						num5 = CircleArcs.ArcLengthRounded(R, p5, point72);
						float num359 = 90f;
						float num360 = 90f;
						float num361 = 90f;
						float num362 = 90f;
						float num363 = 90f;
						float num364 = 90f;
						float num365 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p4);
						float num366 = num365;
						float num367 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK2);
						float num368 = num367;
						el = new Component(num, num368, num359, Fit.Outer, name1, count);
						el2 = new Component(num2, num360, num361, Fit.Inner, name2, count);
						el3 = new Component(num3, num362, num363, Fit.Outer, name3, count);
						el4 = new Component(num4, num364, num365, Fit.Inner, name4, count);
						el5 = new Component(num5, num366, num367, Fit.Far, name5, count);
					}
				}
				// Shape 70 mirrors shape 69 onto p8 and pT8 with the arc in slot 6. The value from
				// pK7 and pK1 ends el and starts el6. In the first branch, num2 gets half of
				// pCongpd and num4 none, and the value from p8 and pK8 ends el6 and starts el2.
				if (shapeType == 70)
				{
					PointF point75 = PointCalculator.ProjectToYAlt(p1, pT1);
					PointF point76 = PointCalculator.ProjectToYCopy(p1, pK1);
					PointF point77 = PointCalculator.TakeYFrom(p3, pK3);
					PointF point78 = PointCalculator.TakeYFrom(p4, pK4);
					if (p8.Y - StepValues.HalfStep < pT8.Y & pT8.Y < p8.Y + StepValues.HalfStep)
					{
						PointF point79 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
						PointF point80 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK7, Anchor.eBenphai);
						num = MathUtil.DistanceRoundedAlt(point75, point79);
						num2 = MathUtil.DistanceRoundedAlt(p8, point77) + pCongpd / 2f;
						num3 = MathUtil.DistanceRoundedAlt(p3, p4);
						num4 = MathUtil.DistanceRoundedAlt(point78, point76);
						num6 = CircleArcs.ArcLengthRounded(R, point80, p8);
						float num369 = 90f;
						float num370 = 90f;
						float num371 = 90f;
						float num372 = 90f;
						float num373 = 90f;
						float num374 = 90f;
						float num375 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK7, pK1);
						float num376 = num375;
						float num377 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, pK8);
						float num378 = num377;
						el = new Component(num, num370, num375, Fit.Outer, name1, count);
						el6 = new Component(num6, num376, num377, Fit.Far, name6, count);
						el2 = new Component(num2, num378, num369, Fit.Inner, name2, count);
						el3 = new Component(num3, num371, num372, Fit.Outer, name3, count);
						el4 = new Component(num4, num373, num374, Fit.Inner, name4, count);
					}
					else
					{
						// In this branch, num2 starts at p8.X with the Y of the RK point found
						// from pT8, num4 gets the full pCongpd, and the second area value is taken
						// from p8 and p3.
						PointF point81 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
						PointF point82 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK7, Anchor.eBenphai);
						PointF point83 = PointCalculator.CircleIntersectAtX(ptam, RK, pT8, Anchor.eBentren);
						PointF point84 = new PointF(p8.X, point83.Y);
						num = MathUtil.DistanceRoundedAlt(point75, point81);
						num2 = MathUtil.DistanceRoundedAlt(point84, point77) + pCongpd / 2f;
						num3 = MathUtil.DistanceRoundedAlt(p3, p4);
						num4 = MathUtil.DistanceRoundedAlt(point78, point76) + pCongpd;
						num6 = CircleArcs.ArcLengthRounded(R, point82, p8);
						float num379 = 90f;
						float num380 = 90f;
						float num381 = 90f;
						float num382 = 90f;
						float num383 = 90f;
						float num384 = 90f;
						float num385 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK7, pK1);
						float num386 = num385;
						float num387 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p3);
						float num388 = num387;
						el = new Component(num, num380, num385, Fit.Outer, name1, count);
						el6 = new Component(num6, num386, num387, Fit.Far, name6, count);
						el2 = new Component(num2, num388, num379, Fit.Inner, name2, count);
						el3 = new Component(num3, num381, num382, Fit.Outer, name3, count);
						el4 = new Component(num4, num383, num384, Fit.Inner, name4, count);
					}
				}
				// Shape 71 has four parts. el runs from p2 to the ProjectToX point of p6 and the
				// R-circle point found from pT6. num2 gets the full pCongpd. The arc num5 runs
				// between the R-circle points found from pK5 and pK6. The value from p5 and p3
				// ends el3 and starts el5, and the value from pK6 and pK2 ends el5 and starts el.
				if (shapeType == 71)
				{
					PointF point85 = PointCalculator.ProjectToYCopy(p2, pK2);
					PointF point86 = PointCalculator.TakeYFrom(p3, pK3);
					PointF point87 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
					PointF point88 = PointCalculator.ProjectToX(p6, point87);
					PointF point89 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK5, Anchor.eBentrai);
					PointF point90 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK6, Anchor.eBentrai);
					num = MathUtil.DistanceRoundedAlt(point88, p2);
					num2 = MathUtil.DistanceRoundedAlt(point85, point86) + pCongpd;
					num3 = MathUtil.DistanceRoundedAlt(p3, p5);
					num5 = CircleArcs.ArcLengthRounded(R, point89, point90);
					float num389 = 90f;
					float num390 = 90f;
					float num391 = 90f;
					float num392 = 90f;
					float num393 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
					float num394 = num393;
					float num395 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK2);
					float num396 = num395;
					el = new Component(num, num396, num389, Fit.Outer, name1, count);
					el2 = new Component(num2, num390, num391, Fit.Inner, name2, count);
					el3 = new Component(num3, num392, num393, Fit.Outer, name3, count);
					el5 = new Component(num5, num394, num395, Fit.Far, name5, count);
				}
				// Shape 72 mirrors shape 71. el ends at point94, which takes its X from the
				// R-circle point found from pT7 and its Y from p7. No length gets pCongpd. The
				// value from pK7 and pK1 ends el and starts el6, and the value from p8 and p4 ends
				// el6 and starts el3.
				if (shapeType == 72)
				{
					PointF point91 = PointCalculator.ProjectToYCopy(p1, pK1);
					PointF point92 = PointCalculator.TakeYFrom(p4, pK4);
					PointF point93 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
					PointF point94 = new PointF(point93.X, p7.Y);
					PointF point95 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK7, Anchor.eBenphai);
					PointF point96 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK8, Anchor.eBenphai);
					num = MathUtil.DistanceRoundedAlt(p1, point94);
					num3 = MathUtil.DistanceRoundedAlt(p8, p4);
					num4 = MathUtil.DistanceRoundedAlt(point92, point91);
					num6 = CircleArcs.ArcLengthRounded(R, point95, point96);
					float num397 = 90f;
					float num398 = 90f;
					float num399 = 90f;
					float num400 = 90f;
					float num401 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK7, pK1);
					float num402 = num401;
					float num403 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p4);
					float num404 = num403;
					el = new Component(num, num398, num401, Fit.Outer, name1, count);
					el6 = new Component(num6, num402, num403, Fit.Far, name6, count);
					el3 = new Component(num3, num404, num399, Fit.Outer, name3, count);
					el4 = new Component(num4, num400, num397, Fit.Inner, name4, count);
				}
				// Shape 73 has two R arcs. num5 runs between the points found from pK5 and pK6,
				// and num6 from the point found from pK7 to p8. The value from pK6 and pK7 fills
				// the end of el5, both ends of el and the start of el6. The value from p5 and p3
				// sits between el3 and el5, and the value from p8 and p3 between el6 and el2. Only
				// num2 gets pCongpd, as a half.
				if (shapeType == 73)
				{
					PointF point97 = PointCalculator.TakeYFrom(p3, pK3);
					PointF point98 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
					PointF point99 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
					PointF point100 = PointCalculator.CircleIntersectAtX(ptam, RK, pT8, Anchor.eBentren);
					PointF point101 = new PointF(p8.X, point100.Y);
					PointF point102 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK5, Anchor.eBentrai);
					PointF point103 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK6, Anchor.eBentrai);
					PointF point104 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK7, Anchor.eBenphai);
					num = MathUtil.DistanceRoundedAlt(point98, point99);
					num2 = MathUtil.DistanceRoundedAlt(point101, point97) + pCongpd / 2f;
					num3 = MathUtil.DistanceRoundedAlt(p3, p5);
					num5 = CircleArcs.ArcLengthRounded(R, point102, point103);
					num6 = CircleArcs.ArcLengthRounded(R, point104, p8);
					float num405 = 90f;
					float num406 = 90f;
					float num407 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
					float num408 = num407;
					float num409 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK7);
					float num410 = num409;
					float num411 = num409;
					float num412 = num410;
					float num413 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p3);
					float num414 = num413;
					el = new Component(num, num410, num411, Fit.Outer, name1, count);
					el6 = new Component(num6, num412, num413, Fit.Far, name6, count);
					el2 = new Component(num2, num414, num405, Fit.Inner, name2, count);
					el3 = new Component(num3, num406, num407, Fit.Outer, name3, count);
					el5 = new Component(num5, num408, num409, Fit.Far, name5, count);
				}
				// Shape 74 mirrors shape 73. num4 ends at p5.X with the Y of the RK point found
				// from pT5, and no length gets pCongpd. The value from pK6 and pK7 fills the end
				// of el5, both ends of el and the start of el6. The values from p5 and p4 and from
				// p8 and p4 sit at the other two joints.
				if (shapeType == 74)
				{
					PointF point105 = PointCalculator.TakeYFrom(p4, pK4);
					PointF point106 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT6, Anchor.eBentrai);
					PointF point107 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pT7, Anchor.eBenphai);
					PointF point108 = PointCalculator.CircleIntersectAtX(ptam, RK, pT5, Anchor.eBentren);
					PointF point109 = new PointF(p5.X, point108.Y);
					PointF point110 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK6, Anchor.eBentrai);
					PointF point111 = PointCalculator.CircleIntersectAtYFrom(ptam, R, pK7, Anchor.eBenphai);
					PointF point112 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK8, Anchor.eBenphai);
					num = MathUtil.DistanceRoundedAlt(point106, point107);
					num3 = MathUtil.DistanceRoundedAlt(p8, p4);
					num4 = MathUtil.DistanceRoundedAlt(point105, point109);
					num5 = CircleArcs.ArcLengthRounded(R, p5, point110);
					num6 = CircleArcs.ArcLengthRounded(R, point111, point112);
					float num415 = 90f;
					float num416 = 90f;
					float num417 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p4);
					float num418 = num417;
					float num419 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, pK6, pK7);
					float num420 = num419;
					float num421 = num419;
					float num422 = num420;
					float num423 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p8, p4);
					float num424 = num423;
					el = new Component(num, num420, num421, Fit.Outer, name1, count);
					el6 = new Component(num6, num422, num423, Fit.Far, name6, count);
					el3 = new Component(num3, num424, num415, Fit.Inner, name3, count);
					el4 = new Component(num4, num416, num417, Fit.Outer, name4, count);
					el5 = new Component(num5, num418, num419, Fit.Far, name5, count);
				}
				// Shape 81 joins two circles in one part. num5 is the R arc from the point found
				// from pK5 to p6, plus the straight p6–p7, plus the R2 arc from p7 to the point
				// found from pK8. Example: 250 + 400 + 250 gives 900. All four end values come
				// from the ptam circle and p5–p8; ptam2 adds only length.
				if (shapeType == 81)
				{
					PointF point113 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK5, Anchor.eBentrai);
					PointF point114 = PointCalculator.CircleIntersectAtYBy(ptam2, R2, pK8, Anchor.eBenphai);
					num3 = MathUtil.DistanceRoundedAlt(p5, p8);
					float num425 = CircleArcs.ArcLengthRounded(R, point113, p6);
					float num426 = MathUtil.DistanceRoundedAlt(p6, p7);
					float num427 = CircleArcs.ArcLengthRounded(R2, p7, point114);
					num5 = num425 + num426 + num427;
					float num428 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p8);
					float num429 = num428;
					float num430 = num428;
					float num431 = num429;
					el3 = new Component(num3, num431, num428, Fit.Outer, name3, count);
					el5 = new Component(num5, num429, num430, Fit.Far, name5, count);
				}
				// Shape 82 sums the same three pieces as shape 81, but the R2 arc ends at p8. num2
				// starts at p8.X with the Y of the point on the ptam2 circle of radius R2K found
				// from pT8, plus half of pCongpd. The end values between el3 and el5 use the ptam
				// circle, and those between el5 and el2 use the ptam2 circle.
				if (shapeType == 82)
				{
					PointF point115 = PointCalculator.TakeYFrom(p3, pK3);
					PointF point116 = PointCalculator.CircleIntersectAtX(ptam2, R2K, pT8, Anchor.eBentren);
					PointF point117 = new PointF(p8.X, point116.Y);
					PointF point118 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK5, Anchor.eBentrai);
					num2 = MathUtil.DistanceRoundedAlt(point117, point115) + pCongpd / 2f;
					num3 = MathUtil.DistanceRoundedAlt(p3, p5);
					float num432 = CircleArcs.ArcLengthRounded(R, point118, p6);
					float num433 = MathUtil.DistanceRoundedAlt(p6, p7);
					float num434 = CircleArcs.ArcLengthRounded(R2, p7, p8);
					num5 = num432 + num433 + num434;
					float num435 = 90f;
					float num436 = 90f;
					float num437 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
					float num438 = num437;
					float num439 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p3);
					float num440 = num439;
					el2 = new Component(num2, num440, num435, Fit.Inner, name2, count);
					el3 = new Component(num3, num436, num437, Fit.Outer, name3, count);
					el5 = new Component(num5, num438, num439, Fit.Far, name5, count);
				}
				// Shape 83 ends the combined run in a straight piece: num5 is the R arc from the
				// point found from pK5 to p6, plus p6–p2. num2 gets the full pCongpd. The value
				// from p5 and p3 ends el3 and starts el5, and el5 ends at 90f.
				if (shapeType == 83)
				{
					PointF point119 = PointCalculator.TakeYFrom(p3, pK3);
					PointF point120 = PointCalculator.ProjectToYCopy(p2, pK2);
					PointF point121 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK5, Anchor.eBentrai);
					num2 = MathUtil.DistanceRoundedAlt(point120, point119) + pCongpd;
					num3 = MathUtil.DistanceRoundedAlt(p3, p5);
					float num441 = CircleArcs.ArcLengthRounded(R, point121, p6);
					float num442 = MathUtil.DistanceRoundedAlt(p6, p2);
					num5 = num441 + num442;
					float num443 = 90f;
					float num444 = 90f;
					float num445 = 90f;
					float num446 = 90f;
					float num447 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
					float num448 = num447;
					el2 = new Component(num2, num444, num445, Fit.Inner, name2, count);
					el3 = new Component(num3, num446, num447, Fit.Outer, name3, count);
					el5 = new Component(num5, num448, num443, Fit.Far, name5, count);
				}
				// Shape 84 sums the R arc p5–p6, the straight p6–p7 and the R2 arc from p7 to the
				// point found from pK8. num4 ends at p5.X with the Y of the RK point found from
				// pT5, plus half of pCongpd. The value from the ptam circle with p5 and p4 ends
				// el4 and starts el5. The value from the ptam2 circle with p8 and p4 ends el5 and
				// starts el3.
				if (shapeType == 84)
				{
					PointCalculator.ProjectToXAgain(p4, pT4);
					PointCalculator.ProjectToXCopy(p4, pK4);
					PointF point122 = PointCalculator.TakeYFrom(p4, pK4);
					PointF point123 = PointCalculator.CircleIntersectAtX(ptam, RK, pT5, Anchor.eBentren);
					PointF point124 = new PointF(p5.X, point123.Y);
					PointF point125 = PointCalculator.CircleIntersectAtYBy(ptam2, R2, pK8, Anchor.eBenphai);
					num3 = MathUtil.DistanceRoundedAlt(p8, p4);
					num4 = MathUtil.DistanceRoundedAlt(point122, point124) + pCongpd / 2f;
					float num449 = CircleArcs.ArcLengthRounded(R, p5, p6);
					float num450 = MathUtil.DistanceRoundedAlt(p6, p7);
					float num451 = CircleArcs.ArcLengthRounded(R2, p7, point125);
					num5 = num449 + num450 + num451;
					float num452 = 90f;
					float num453 = 90f;
					float num454 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p4);
					float num455 = num454;
					float num456 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p4);
					float num457 = num456;
					el3 = new Component(num3, num457, num452, Fit.Outer, name3, count);
					el4 = new Component(num4, num453, num454, Fit.Inner, name4, count);
					el5 = new Component(num5, num455, num456, Fit.Far, name5, count);
				}
				// Shape 85 uses only the ptam2 circle. num5 is the straight p1–p7 plus the R2 arc
				// from p7 to the point found from pK8. num4 gets half of pCongpd. The value from
				// p8 and p4 ends el5 and starts el3, and el5 starts at 90f.
				if (shapeType == 85)
				{
					PointF point126 = PointCalculator.ProjectToYCopy(p1, pK1);
					PointF point127 = PointCalculator.TakeYFrom(p4, pK4);
					PointF point128 = PointCalculator.CircleIntersectAtYBy(ptam2, R2, pK8, Anchor.eBenphai);
					num3 = MathUtil.DistanceRoundedAlt(p8, p4);
					num4 = MathUtil.DistanceRoundedAlt(point127, point126) + pCongpd / 2f;
					float num458 = MathUtil.DistanceRoundedAlt(p1, p7);
					float num459 = CircleArcs.ArcLengthRounded(R2, p7, point128);
					num5 = num458 + num459;
					float num460 = 90f;
					float num461 = 90f;
					float num462 = 90f;
					float num463 = 90f;
					float num464 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p4);
					float num465 = num464;
					el3 = new Component(num3, num465, num462, Fit.Outer, name3, count);
					el4 = new Component(num4, num463, num460, Fit.Inner, name4, count);
					el5 = new Component(num5, num461, num464, Fit.Far, name5, count);
				}
				// Shape 86 builds the same three parts, from the same calls and arguments, as
				// shape 67. The RK-circle point for p6 is passed straight into DistanceRoundedAlt
				// instead of being stored first.
				if (shapeType == 86)
				{
					PointF point129 = PointCalculator.TakeYFrom(p3, pK3);
					PointF point130 = PointCalculator.CircleIntersectAtYBy(ptam, R, pK5, Anchor.eBentrai);
					num2 = MathUtil.DistanceRoundedAlt(PointCalculator.CircleIntersectAtXOfPointBy(p6, ptam, RK, Anchor.eBentren), point129) + pCongpd / 2f;
					num3 = MathUtil.DistanceRoundedAlt(p3, p5);
					num5 = CircleArcs.ArcLengthRounded(R, point130, p6);
					float num466 = 90f;
					float num467 = 90f;
					float num468 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p5, p3);
					float num469 = num468;
					float num470 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, p3);
					float num471 = num470;
					el2 = new Component(num2, num471, num466, Fit.Inner, name2, count);
					el3 = new Component(num3, num467, num468, Fit.Outer, name3, count);
					el5 = new Component(num5, num469, num470, Fit.Far, name5, count);
				}
				// Shape 87 uses only the ptam2 circle. num4 ends at the R2K point that
				// CircleIntersectAtXOfPointBy gives for p7. num3 gets half of pCongpd. num5 is the
				// R2 arc from p7 to the point found from pK8. The values from p7 and p4 and from
				// p8 and p4 sit at the two joints of el5.
				if (shapeType == 87)
				{
					PointF point131 = PointCalculator.TakeYFrom(p4, pK4);
					PointF point132 = PointCalculator.CircleIntersectAtYBy(ptam2, R2, pK8, Anchor.eBenphai);
					PointF point133 = PointCalculator.CircleIntersectAtXOfPointBy(p7, ptam2, R2K, Anchor.eBentren);
					num3 = MathUtil.DistanceRoundedAlt(p8, p4) + pCongpd / 2f;
					num4 = MathUtil.DistanceRoundedAlt(point131, point133);
					num5 = CircleArcs.ArcLengthRounded(R2, p7, point132);
					float num472 = 90f;
					float num473 = 90f;
					float num474 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p7, p4);
					float num475 = num474;
					float num476 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p8, p4);
					float num477 = num476;
					el3 = new Component(num3, num477, num472, Fit.Outer, name3, count);
					el4 = new Component(num4, num473, num474, Fit.Inner, name4, count);
					el5 = new Component(num5, num475, num476, Fit.Far, name5, count);
				}
				// Shape 91 keeps 90f at every end and makes num5 from three pieces: the R arc
				// p5–p6, the straight p6–p7 and the R2 arc p7–p8. num2 and num4 each get half of
				// pCongpd.
				if (shapeType == 91)
				{
					PointF point134 = PointCalculator.TakeYFrom(p3, pK3);
					PointF point135 = PointCalculator.TakeYFrom(p4, pK4);
					num2 = MathUtil.DistanceRoundedAlt(p8, point134) + pCongpd / 2f;
					num3 = MathUtil.DistanceRoundedAlt(p3, p4);
					num4 = MathUtil.DistanceRoundedAlt(point135, p5) + pCongpd / 2f;
					float num476 = CircleArcs.ArcLengthRounded(R, p5, p6);
					float num477 = MathUtil.DistanceRoundedAlt(p6, p7);
					float num478 = CircleArcs.ArcLengthRounded(R2, p7, p8);
					num5 = num476 + num477 + num478;
					float num479 = 90f;
					float num480 = 90f;
					float num481 = 90f;
					float num482 = 90f;
					float num483 = 90f;
					float num484 = 90f;
					float num485 = 90f;
					float num486 = 90f;
					el2 = new Component(num2, num486, num479, Fit.Inner, name2, count);
					el3 = new Component(num3, num480, num481, Fit.Outer, name3, count);
					el4 = new Component(num4, num482, num483, Fit.Inner, name4, count);
					el5 = new Component(num5, num484, num485, Fit.Far, name5, count);
				}
				// Shape 92 makes num5 from the R arc p5–p6 plus the straight p6–p2. num2 gets the
				// full pCongpd and num4 half of it. Every end value is 90f.
				if (shapeType == 92)
				{
					PointF point136 = PointCalculator.ProjectToYCopy(p2, pK2);
					PointF point137 = PointCalculator.TakeYFrom(p3, pK3);
					PointF point138 = PointCalculator.TakeYFrom(p4, pK4);
					num2 = MathUtil.DistanceRoundedAlt(point136, point137) + pCongpd;
					num3 = MathUtil.DistanceRoundedAlt(p3, p4);
					num4 = MathUtil.DistanceRoundedAlt(point138, p5) + pCongpd / 2f;
					float num486 = CircleArcs.ArcLengthRounded(R, p5, p6);
					float num487 = MathUtil.DistanceRoundedAlt(p6, p2);
					num5 = num486 + num487;
					float num488 = 90f;
					float num489 = 90f;
					float num490 = 90f;
					float num491 = 90f;
					float num492 = 90f;
					float num493 = 90f;
					float num494 = 90f;
					float num495 = 90f;
					el2 = new Component(num2, num489, num490, Fit.Inner, name2, count);
					el3 = new Component(num3, num491, num492, Fit.Outer, name3, count);
					el4 = new Component(num4, num493, num494, Fit.Inner, name4, count);
					el5 = new Component(num5, num495, num488, Fit.Far, name5, count);
				}
				// Shape 93 makes num5 from the straight p1–p7 plus the R2 arc p7–p8. num2 gets
				// half of pCongpd and num4 the full amount. Every end value is 90f.
				if (shapeType == 93)
				{
					PointF point139 = PointCalculator.ProjectToYCopy(p1, pK1);
					PointF point140 = PointCalculator.TakeYFrom(p3, pK3);
					PointF point141 = PointCalculator.TakeYFrom(p4, pK4);
					num2 = MathUtil.DistanceRoundedAlt(p8, point140) + pCongpd / 2f;
					num3 = MathUtil.DistanceRoundedAlt(p3, p4);
					num4 = MathUtil.DistanceRoundedAlt(point141, point139) + pCongpd;
					float num496 = MathUtil.DistanceRoundedAlt(p1, p7);
					float num497 = CircleArcs.ArcLengthRounded(R2, p7, p8);
					num5 = num496 + num497;
					float num498 = 90f;
					float num499 = 90f;
					float num500 = 90f;
					float num501 = 90f;
					float num502 = 90f;
					float num503 = 90f;
					float num504 = 90f;
					float num505 = 90f;
					el2 = new Component(num2, num505, num500, Fit.Inner, name2, count);
					el3 = new Component(num3, num501, num502, Fit.Outer, name3, count);
					el4 = new Component(num4, num503, num498, Fit.Inner, name4, count);
					el5 = new Component(num5, num499, num504, Fit.Far, name5, count);
				}
				// Shape 94 has no num4. The straight piece from the TakeYFrom point of p4 and pK4
				// to p5 is added into num5 with the R arc p5–p6. Example: 600 + 300 gives 900. The
				// value from p6 and p3 ends el5 and starts el2.
				if (shapeType == 94)
				{
					PointF point142 = PointCalculator.TakeYFrom(p3, pK3);
					PointF point143 = PointCalculator.TakeYFrom(p4, pK4);
					num2 = MathUtil.DistanceRoundedAlt(PointCalculator.CircleIntersectAtXOfPointBy(p6, ptam, RK, Anchor.eBentren), point142) + pCongpd / 2f;
					num3 = MathUtil.DistanceRoundedAlt(p3, p4);
					float num506 = MathUtil.DistanceRoundedAlt(point143, p5);
					float num507 = CircleArcs.ArcLengthRounded(R, p5, p6);
					num5 = num506 + num507;
					float num508 = 90f;
					float num509 = 90f;
					float num510 = 90f;
					float num511 = 90f;
					float num512 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam, R, p6, p3);
					float num513 = num512;
					el2 = new Component(num2, num513, num508, Fit.Inner, name2, count);
					el3 = new Component(num3, num509, num510, Fit.Outer, name3, count);
					el5 = new Component(num5, num511, num512, Fit.Far, name5, count);
				}
				// Shape 95 adds the straight piece from p8 to the TakeYFrom point of p3 and pK3
				// into num5 with the R2 arc p7–p8, so there is no num2. num3 gets half of pCongpd.
				// The value from p7 and p4 ends el4 and starts el5.
				if (shapeType == 95)
				{
					PointF point144 = PointCalculator.TakeYFrom(p3, pK3);
					PointF point145 = PointCalculator.TakeYFrom(p4, pK4);
					PointF point146 = PointCalculator.CircleIntersectAtXOfPointBy(p7, ptam2, R2K, Anchor.eBentren);
					num3 = MathUtil.DistanceRoundedAlt(p3, p4) + pCongpd / 2f;
					num4 = MathUtil.DistanceRoundedAlt(point145, point146);
					float num514 = MathUtil.DistanceRoundedAlt(p8, point144);
					float num515 = CircleArcs.ArcLengthRounded(R2, p7, p8);
					num5 = num514 + num515;
					float num516 = 90f;
					float num517 = 90f;
					float num518 = 90f;
					float num519 = 90f;
					float num520 = GeometryMeasure.IntersectionTriangleAreaRounded(ptam2, R2, p7, p4);
					float num521 = num520;
					el3 = new Component(num3, num517, num518, Fit.Outer, name3, count);
					el4 = new Component(num4, num519, num520, Fit.Inner, name4, count);
					el5 = new Component(num5, num521, num516, Fit.Far, name5, count);
				}
			}
			// This runs after the shape blocks. Setting num3 to 0 drops el3 from the list whatever
			// the shape wrote into slot 3.
			if (excludePart3)
			{
				num3 = 0f;
				el3 = null;
			}
			// Parts are added in slot order el, el2, el3, el4, el5, el6, then el8 before el7,
			// whatever order the shape block built them in. A slot at 0 or below adds nothing.
			List<Component> list = new List<Component>();
			if (num > 0f)
			{
				list.Add(el);
			}
			if (num2 > 0f)
			{
				list.Add(el2);
			}
			if (num3 > 0f)
			{
				list.Add(el3);
			}
			if (num4 > 0f)
			{
				list.Add(el4);
			}
			if (num5 > 0f)
			{
				list.Add(el5);
			}
			if (num6 > 0f)
			{
				list.Add(el6);
			}
			// num8 is checked before num7, so when both are set, the part built from slot 8 comes
			// before the part from slot 7 in the list.
			if (num8 > 0f)
			{
				list.Add(el8);
			}
			if (num7 > 0f)
			{
				list.Add(el7);
			}
			// SwapDimensions receives the same list that is returned, so the caller gets the list
			// after that call has run on it.
			ProfileAggregator.SwapDimensions(list);
			return list;
		}
	}
}
