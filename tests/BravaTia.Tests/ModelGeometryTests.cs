/*
 * Checks the geometry helpers and the model parts on shapes whose answers can be worked by hand:
 * square diagonals, a 3-4-5 triangle, a quarter circle, and frames and sashes with round insets.
 * Near compares points within a tolerance on each axis. Sash builds a panel whose inner corners
 * sit one frame width inside its outer ones, so the size tests can read each inset straight back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.ThanhphanHecua;
using Xunit;

namespace BravaTia.Tests
{
    // The geometry rules the design jobs rest on, and the door model built from a frame rectangle.
    public class ModelGeometryTests
    {
        static readonly PointF O = new PointF(0, 0);

        /// <summary>
        /// Passes when each coordinate is within tol of the expected one; the default 0.01 absorbs
        /// float rounding in computed crossings and offsets.
        /// </summary>
        static void Near(PointF expected, PointF actual, float tol = 0.01f)
        {
            Assert.InRange(actual.X, expected.X - tol, expected.X + tol);
            Assert.InRange(actual.Y, expected.Y - tol, expected.Y + tol);
        }

        /// <summary>
        /// Sash(0, 600, 1500, 40) gives an outer box from (0, 0) to (600, 1500) and an inner one
        /// from (40, 40) to (560, 1460).
        /// </summary>
        static SashPanel Sash(float x, float w, float h, float frame)
        {
            var tl = new PointF(x, 0); var tr = new PointF(x + w, 0);
            var bl = new PointF(x, h); var br = new PointF(x + w, h);
            return new SashPanel(tl, tr, bl, br,
                new PointF(x + frame, frame), new PointF(x + w - frame, frame), new PointF(x + w - frame, h - frame), new PointF(x + frame, h - frame),
                O, O, O, O, O, O, O, O, 1, 0f, O, 0f, O);
        }

        // Intersections
        [Fact]
        public void CrossingLinesMeetAndParallelLinesDoNot()
        {
            Near(new PointF(50, 50), IntersectionCalculator.IntersectLines(new PointF(0, 0), new PointF(100, 100), new PointF(0, 100), new PointF(100, 0)));
            // Lines y = 0 and y = 50 never meet, and the helper reports that with
            // ModelState.InvalidPoint rather than a point.
            Assert.Equal(ModelState.InvalidPoint, IntersectionCalculator.IntersectLines(new PointF(0, 0), new PointF(100, 0), new PointF(0, 50), new PointF(100, 50)));
        }

        [Fact]
        public void CirclesAndLinesCrossWhereBothEquationsHold()
        {
            // Radii 5 and 5 with centres 8 apart meet 4 along the centre line and 3 off it on
            // either side, since 3² + 4² = 5².
            var circles = IntersectionCalculator.ComputeCircleCircleIntersection(5, new PointF(0, 0), 5, new PointF(8, 0));
            Assert.Equal(new[] { -3f, 3f }, circles.Select(p => (float)Math.Round(p.Y, 3)).OrderBy(y => y));
            Assert.All(circles, p => Assert.Equal(4f, p.X, 3));
            // Centres 20 apart exceed the radii's sum of 10, so the result is an empty collection.
            Assert.Empty(IntersectionCalculator.ComputeCircleCircleIntersection(5, new PointF(0, 0), 5, new PointF(20, 0)));

            var line = IntersectionCalculator.LineCircleIntersectionsFromParams(5, new PointF(0, 0), new PointF(-10, 3), new PointF(10, 3));
            Assert.Equal(new[] { -4f, 4f }, line.Select(p => (float)Math.Round(p.X, 3)).OrderBy(x => x));
        }

        // Offsets
        [Fact]
        public void OffsetsMoveEdgesByTheirOwnWidths()
        {
            // The expected corners fix the width order as top, right, bottom, left. Top-left moves
            // to (0 + 40, 0 + 10) and bottom-right to (1000 − 20, 2000 − 30).
            var inner = PolygonFactory.OffsetRectangle(new PointF(0, 0), new PointF(1000, 0), new PointF(1000, 2000), new PointF(0, 2000), 10, 20, 30, 40, Placement.eTrong_);
            Near(new PointF(40, 10), inner.TopLeft);
            Near(new PointF(980, 1970), inner.BottomRight);

            // (50, 50) lies on the original line y = x, so its distance to the moved line equals
            // the offset of 25.
            LineEquation moved = LineMath.OffsetLine(LineMath.LineThrough(new PointF(0, 0), new PointF(100, 100)), 25, SashCount.Option1);
            Assert.Equal(25f, LineMath.DistanceFromPointToEquation(new PointF(50, 50), moved), 2);
        }

        [Fact]
        public void HandlesCloserThanAStepAreDroppedFromTheCallersList()
        {
            var handles = new List<CircleHandle> { new CircleHandle(new PointF(0, 0)), new CircleHandle(new PointF(0.5f, 0)), new CircleHandle(new PointF(100, 0)) };
            // The result is read back from the same list, so the call changes the caller's list in
            // place.
            GeometryHelper.DeduplicatePoints(handles);
            Assert.Equal(new[] { new PointF(0, 0), new PointF(100, 0) }, handles.Select(h => h.Center));
            // a dropped handle drops no other: the third is near the second alone
            handles = new List<CircleHandle> { new CircleHandle(new PointF(0, 0)), new CircleHandle(new PointF(0.8f, 0)), new CircleHandle(new PointF(1.6f, 0)) };
            // Since 0.8 merges with 0 while 1.6 stays, the merge distance lies between 0.8 and
            // 1.6.
            GeometryHelper.DeduplicatePoints(handles);
            Assert.Equal(new[] { new PointF(0, 0), new PointF(1.6f, 0) }, handles.Select(h => h.Center));
        }

        // Arcs
        [Fact]
        public void ArcLengthOfAQuarterCircleIsAQuarterOfTheCircumference()
        {
            // The two points are a quarter turn apart on the radius-100 circle about the origin,
            // so the expected length is about 157.08, checked to one decimal.
            Assert.Equal((float)(Math.PI * 100 / 2), CircleArcs.ArcLength(100, new PointF(100, 0), new PointF(0, 100)), 1);
        }

        // Hit tests
        [Fact]
        public void PointOnSegmentCountsOnlyBetweenTheEnds()
        {
            // (50, 50.5) is 0.5 / √2 ≈ 0.35 from the line y = x, inside the tolerance of 1.
            Assert.True(HitTest.IsPointOnSegment(new PointF(50, 50.5f), new PointF(0, 0), new PointF(100, 100), 1));
            Assert.False(HitTest.IsPointOnSegment(new PointF(150, 150), new PointF(0, 0), new PointF(100, 100), 1));
            Assert.True(HitTest.IsPointOnCircle(new PointF(0, 10), 10, O, 0.5f));
        }

        // Point classification
        [Fact]
        public void PointsAreClassifiedInsideOnOrOutsideAndBySide()
        {
            Assert.Equal(FrameSide.Option0, PointPositionClassifier.ClassifyCirclePosition(new PointF(1, 1), 10, O, 0.1f));
            // A point at exactly the radius comes back as Option2; the next assertion shows a
            // point past the radius comes back as Option1.
            Assert.Equal(FrameSide.Option2, PointPositionClassifier.ClassifyCirclePosition(new PointF(10, 0), 10, O, 0.1f));
            Assert.Equal(FrameSide.Option1, PointPositionClassifier.ClassifyCirclePosition(new PointF(20, 0), 10, O, 0.1f));

            var a = new PointF(0, 0); var b = new PointF(100, 0);
            Tier above = PointPositionClassifier.ClassifySideOfPoints(new PointF(50, -10), a, b);
            Tier below = PointPositionClassifier.ClassifySideOfPoints(new PointF(50, 10), a, b);
            Assert.NotEqual(above, below);
            Assert.Equal(Tier.Option2, PointPositionClassifier.ClassifySideOfPoints(new PointF(50, 0), a, b));
        }

        // Door outline from the frame rectangle
        [Fact]
        public void DoorOutlineIsTheGlassRectangleAndItsInnerOutlineIsInset()
        {
            // The two 100 values come off the 1200 by 2100 size, giving bounds of 1100 by 2000 at
            // the origin.
            var door = new DoorAssembly(1, "C1", 1, 1200, 2100, 100, 100, "", null, 0, 0, null, new List<DoorAssembly3>(), new List<SlidingLeaf>(), new List<DoorProfile>());
            DoorOutline outline = door.CreateOutline();
            Assert.Equal(new RectangleF(0, 0, 1100, 2000), outline.Bounds);
            Assert.True(outline.OutlinePath.IsVisible(550, 1000));

            // All eight widths are 50, placed inward, so the inner outline starts at (50, 50) and
            // measures 1100 − 100 by 2000 − 100.
            DoorOutline inner = DoorShapeBuilder.BuildDoorShape(outline, 50, 50, 50, 50, 50, 50, 50, 50, Placement.eTrong_, ColorCode.Option0);
            Near(new PointF(50, 50), inner.Vertex1);
            Assert.Equal(1000f, inner.Width, 2);
            Assert.Equal(1900f, inner.Height, 2);
        }

        [Fact]
        public void SashKeepsOuterSizeAndFrameInsetsOnEachSide()
        {
            SashPanel sash = Sash(0, 600, 1500, 40);
            // Width9 and Height2 report the outer 600 by 1500, while Width is the inner 600 − 2 ×
            // 40 = 520.
            Assert.Equal(600f, sash.Width9);
            Assert.Equal(1500f, sash.Height2);
            Assert.Equal(520f, sash.Width);
            Assert.Equal(new[] { 40f, 40f, 40f, 40f }, new[] { sash.DeltaA, sash.DeltaB, sash.DeltaC, sash.DeltaD });
            // (10, 10) lies in the 40-wide frame band: Path covers it and OutlinePath does not.
            Assert.True(sash.Path.IsVisible(10, 10));
            Assert.False(sash.OutlinePath.IsVisible(10, 10));
        }

        [Fact]
        public void CrossbarSpansTheSashAndPanoLathsFillTheOpening()
        {
            SashPanel sash = Sash(0, 600, 1500, 40);
            var bar = new Mullion(sash, new PointF(0, 700), new PointF(600, 700), new PointF(40, 700), new PointF(560, 700), 50, "M");
            // LeadX and TrailX are the insets at each end: 40 − 0 and 600 − 560.
            Assert.Equal(40f, bar.LeadX);
            Assert.Equal(40f, bar.TrailX);
            // With a bar width of 50, a point 10 from the bar line is inside its path and one 60
            // away is not.
            Assert.True(bar.FramePath.IsVisible(300, 710));
            Assert.False(bar.FramePath.IsVisible(300, 760));

            var grid = new PanelGrid(sash, new PointF(0, 0), new PointF(450, 0), new PointF(450, 1000), new PointF(0, 1000), "P", 100, 5, Fit.Right2);
            Assert.Equal(5, grid.Laths.Count);
            // Each of the five laths gets a trim length of 1010, ten more than the 1000 opening
            // height.
            Assert.All(grid.Laths, cell => Assert.Equal(1010f, cell.Trim.Length));
        }
    }
}
