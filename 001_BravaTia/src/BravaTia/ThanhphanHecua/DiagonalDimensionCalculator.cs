/*
 * Measures a slanted member so it can be dimensioned like a straight one. The outline and the
 * member's two edge point lists are rotated by angle about pTam. The width is the X extent of the
 * rotated outline, and each end angle comes from how the two edges meet the outline's leftmost and
 * rightmost points. Both end angles start at 90 and are replaced only when an end is not square.
 * The result is a Component built from the width and the two angles.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevComponents.DotNetBar;
using BravaTia.DuongHinhhoc;
using BravaTia.eProfilevaPhoi;

namespace BravaTia.ThanhphanHecua
{
    public class DiagonalDimensionCalculator
    {
        public static Component GetDiagonalDimension(string label, Fit orientation,
            PointF pTam, float angle, List<PointF> firstPoints, List<PointF> secondPoints, List<PointF> outlinePoints)
        {
            // After rotation the member's length lies along X, so the spread of X values is its
            // length.
            List<PointF> rotated = SulyDuonghinhhoc.OutlineBuilder.RotatePoints(pTam, angle, outlinePoints);

            // These placeholders are replaced on the first loop pass; the strict comparisons keep
            // the first point found when several share the extreme X.
            PointF psxMin = ModelState.InvalidPoint;
            PointF psxMax = ModelState.InvalidPoint;
            float minX = float.MaxValue;
            float maxX = float.MinValue;

            foreach (PointF p in rotated)
            {
                if (p.X < minX)
                {
                    minX = p.X;
                    psxMin = p;
                }
                if (p.X > maxX)
                {
                    maxX = p.X;
                    psxMax = p;
                }
            }

            // For example, rotated X values from 10 to 250 give w = 240.
            float w = maxX - minX;

            float startAngle = 90;
            float endAngle = 90;

            // The edge lists are rotated with the same centre and angle as the outline, so their
            // coordinates can be compared with psxMin and psxMax.
            List<PointF> m1 = SulyDuonghinhhoc.OutlineBuilder.RotatePoints(pTam, angle, firstPoints);
            List<PointF> m2 = SulyDuonghinhhoc.OutlineBuilder.RotatePoints(pTam, angle, secondPoints);

            // Sap xep
            SulyDuonghinhhoc.ConvexHullBuilder.SortByX(m1);
            // After sorting, First() and Last() are taken as the ends of each edge at the two X
            // extremes. Both lists must be non-empty, or First() and Last() throw.
            SulyDuonghinhhoc.ConvexHullBuilder.SortByX(m2);

            // This case applies when neither edge starts at the outline's extreme point. If both
            // edge starts sit within StepValues.Step1 of the extreme's X, the end is cut square
            // and stays 90. Otherwise the angle is measured at psxMin between the two edge starts.
            if (!GeometryHelper.IsNear(m1.First(), psxMin, StepValues.Step1) &
                !GeometryHelper.IsNear(m2.First(), psxMin, StepValues.Step1))
            {
                if (GeometryHelper.IsWithinTolerance(m1.First().X, psxMin.X, StepValues.Step1) &
                    GeometryHelper.IsWithinTolerance(m2.First().X, psxMin.X, StepValues.Step1))
                {
                    startAngle = 90;
                }
                else
                {
                    startAngle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertex(m1.First(), psxMin, m2.First());
                }
            }

            // This is the same test as for the start, applied to the far ends against psxMax.
            if (!GeometryHelper.IsNear(m1.Last(), psxMax, StepValues.Step1) & 
                !GeometryHelper.IsNear(m2.Last(), psxMax, StepValues.Step1))
            {
                if (GeometryHelper.IsWithinTolerance(m1.Last().X, psxMax.X, StepValues.Step1) &
                    GeometryHelper.IsWithinTolerance(m2.Last().X, psxMax.X, StepValues.Step1))
                {
                    endAngle = 90;
                }
                else
                {
                    endAngle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertex(m1.Last(), psxMax, m2.Last());
                }
            }

            //---------Hiệu chỉnh-----------
            if (GeometryHelper.IsNear(m1.First(), psxMin, StepValues.Step1))
            {
                // The correction blocks run after the general case and override it. When an edge
                // starts exactly at the extreme point, the angle is taken at that corner, between
                // the other edge's start and this edge's far end. If both edges qualify, the m2
                // block comes later and wins.
                startAngle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertex(m2.First(), m1.First(), m1.Last());
            }

            if (GeometryHelper.IsNear(m2.First(), psxMin, StepValues.Step1))
            {
                startAngle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertex(m1.First(), m2.First(), m2.Last());
            }

            if (GeometryHelper.IsNear(m1.Last(), psxMax, StepValues.Step1))
            {
                // This is the far-end version of the same correction; when both edges qualify, the
                // m2 block below wins.
                endAngle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertex(m2.Last(), m1.Last(), m1.First());
            }

            if (GeometryHelper.IsNear(m2.Last(), psxMax, StepValues.Step1))
            {
                endAngle = SulyDuonghinhhoc.GeometryMeasure.AngleAtVertex(m1.Last(), m2.Last(), m2.First());
            }
            //---------END Hiệu chỉnh--------------

            return new Component(w, startAngle, endAngle, orientation, label, 3);
        }
    }
}
