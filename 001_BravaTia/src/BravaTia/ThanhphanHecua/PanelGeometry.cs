/*
 * Fits a rectangular panel, given by its four corners, into a door outline and records which extra
 * boundary points the panel needs. The first constructor classifies the panel. It offsets the
 * corners, builds two or three polygon regions (or uses the outline path) for the outline's
 * ShapeType, tests which region holds each offset corner, and calls the matching ApplyCase method.
 * A RefineCase call may then switch to a neighbouring case when a computed point lands near a
 * panel edge or corner. The second constructor applies a given case number directly, and both end
 * by packing every field into a new DoorOutline in Result.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;
using BravaTia.DuongHinhhoc;

namespace BravaTia.ThanhphanHecua
{
    /// <summary>
    /// Both constructors fill the public fields and then build Result from them. The fields stay
    /// public and writable afterwards, but nothing in this class reads them again once Result is
    /// assigned.
    /// </summary>
    public class PanelGeometry
    {
        /// <summary>
        /// Built as the last step of either constructor, from CaseIndex, all twelve vertices, both
        /// radii and both centres, passed in that order.
        /// </summary>
        public DoorOutline Result;

        /// <summary>
        /// Set by the last ApplyCase method that ran. It stays 0 when no branch matches the panel
        /// or the shape type has no handling, and Result carries whatever value it ends with.
        /// </summary>
        public int CaseIndex;

        /// <summary>
        /// Vertex1–Vertex4 are the panel corners as passed in. The code treats Vertex1 as top-left,
        /// Vertex2 top-right, Vertex3 bottom-right and Vertex4 bottom-left, matching how vt1–vt4
        /// are read from the offset rectangle.
        /// </summary>
        public PointF Vertex1;
        public PointF Vertex2;
        public PointF Vertex3;
        public PointF Vertex4;
        /// <summary>
        /// Vertex5–Vertex12 are written only by the ApplyCase methods, each setting just the
        /// vertices its case uses. A vertex no case writes keeps the default PointF value and is
        /// still passed into Result, and a vertex written by an earlier case in the same
        /// construction is not cleared by a later one.
        /// </summary>
        public PointF Vertex5;
        public PointF Vertex6;
        public PointF Vertex7;
        public PointF Vertex8;
        public PointF Vertex9;
        public PointF Vertex10;
        public PointF Vertex11;
        public PointF Vertex12;
        /// <summary>
        /// Radius and Center describe the outline's first circle. They feed every arc case except
        /// 85, 87, 93 and 95, which read only Radius2 and SecondCenter.
        /// </summary>
        public float Radius;
        public PointF Center;
        /// <summary>
        /// Set only by the first constructor, from source.TopMidPoint. The arc branches compare
        /// Vertex1.Y and the panel's left and right X against it to choose a case.
        /// </summary>
        public PointF Pivot;
        /// <summary>
        /// Radius2 and SecondCenter describe a second circle. The first constructor copies them
        /// only for shape types 81 and 91, so for every other shape they keep their default values
        /// and pass into Result that way.
        /// </summary>
        public float Radius2;
        public PointF SecondCenter;
        /// <summary>
        /// vt1–vt4 are the panel corners after the offset. They are used only for the hit tests in
        /// the first constructor; the second constructor never sets them.
        /// </summary>
        private PointF vt1;
        private PointF vt2;
        private PointF vt3;
        private PointF vt4;
        /// <summary>
        /// Classifies the panel against source.ShapeType and fills the vertices for the case it
        /// lands in. The shape blocks are independent if statements, not else-if, and so are the
        /// corner tests inside each block. When more than one test matches, each matching ApplyCase
        /// runs in turn, and the last one decides CaseIndex and overwrites the vertices it sets. A
        /// ShapeType with no block here leaves CaseIndex at 0, and so do corners that match no
        /// test.
        /// </summary>
        public PanelGeometry(DoorOutline source, PointF pp1, PointF pp2, PointF pp3, PointF pp4)
        {
            Vertex1 = pp1;
            Vertex2 = pp2;
            Vertex3 = pp3;
            Vertex4 = pp4;

            // Read only by the arc branches for shape types 61, 63, 64, 81 and 91 further down.
            Pivot = source.TopMidPoint;
            int hienthi = source.ShapeType;
            // Offset applied to all four sides before hit testing. The tests therefore see points
            // 2 units away from exact corners and edges, which may coincide with the shared
            // boundaries of the regions built below.
            float sn = 2f;

            // The corners are copied from TopLeft, TopRight, BottomRight and BottomLeft in that
            // order, so vt1–vt4 pair with Vertex1–Vertex4. Every corner test below relies on that
            // pairing.
            RectangleShape item = SulyDuonghinhhoc.PolygonFactory.OffsetRectangle(Vertex1, Vertex2, Vertex3, Vertex4, sn, sn, sn, sn, Placement.eTrong_);
            vt1 = item.TopLeft;
            vt2 = item.TopRight;
            vt3 = item.BottomRight;
            vt4 = item.BottomLeft;
            // Shape 1 needs no classification. Case 1 only sets CaseIndex and adds no vertices.
            if (hienthi == 1)
            {
                ApplyCase1();
            }
            // Shape 2 uses two regions. The first three tests below pick case 52, 50 or 2 by which
            // region holds each offset corner, and all four corners in pv2 gives case 1. The &
            // operator evaluates every IsVisible call even after one returns false; the outcome is
            // the same as with &&.
            if (hienthi == 2)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                // pv1 runs through source Vertex2, 7, 9, 8, and pv2 runs through 3, 4, 1, 7, 9, 8.
                // The two polygons share the 7–9 and 9–8 edges, so a point lying exactly on that
                // chain can test inside both, which is what the offset corners keep away from.
                PointF[] mm1 = { source.Vertex2, source.Vertex7, source.Vertex9, source.Vertex8 };
                PointF[] mm2 = { source.Vertex3, source.Vertex4, source.Vertex1, source.Vertex7, source.Vertex9, source.Vertex8 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                // Top pair in pv1 and bottom pair in pv2 gives case 52, which puts Vertex8 on the
                // right edge and Vertex9 on the left edge at the source's Vertex8 and Vertex9
                // heights.
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase52(source);
                }
                // Left pair in pv2 and right pair in pv1 gives case 50, which puts Vertex7 on the
                // top edge and Vertex9 on the bottom edge at the source's X values.
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase50(source);
                }
                // Only the top-right offset corner in pv1 gives case 2, which builds a rectangular
                // cut at that corner from the source's Vertex7.X and Vertex8.Y.
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase2(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 3 follows the same pattern as shape 2, with pv1 = source 1, 6, 7, 5 and pv2 =
            // 2, 3, 4, 5, 7, 6. Left pair in pv1 gives 51, top pair in pv1 gives 53, only the
            // top-left corner in pv1 gives 3, and all four in pv2 gives 1.
            if (hienthi == 3)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex1, source.Vertex6, source.Vertex7, source.Vertex5 };
                PointF[] mm2 = { source.Vertex2, source.Vertex3, source.Vertex4, source.Vertex5, source.Vertex7, source.Vertex6 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase51(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase53(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase3(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 4 splits the outline into pv1 and pv2 along one sloped line. Only the
            // bottom-right corner in pv2 gives 8, the right pair in pv2 gives 16, the bottom pair
            // in pv2 gives 4, only the top-left corner in pv1 gives 6, and all four in pv2 gives
            // 1. The first four cases place Vertex5 and Vertex6 on whichever two panel edges that
            // line crosses.
            if (hienthi == 4)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                // pv1 and pv2 share the source edge from Vertex5 to Vertex6, the same two points
                // every case in this block draws its line through. Which corners fall on each side
                // therefore tells which two panel edges the line crosses.
                PointF[] mm1 = { source.Vertex1, source.Vertex2, source.Vertex6, source.Vertex5 };
                // Repeating source Vertex3 at the end adds only a zero-length edge, since
                // AddPolygon closes the figure back to its first point anyway.
                PointF[] mm2 = { source.Vertex3, source.Vertex4, source.Vertex5, source.Vertex6, source.Vertex3 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase8(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    // RefineCase16 must run after ApplyCase16, because it tests the Vertex5 and
                    // Vertex6 that the case just wrote.
                    ApplyCase16(source);
                    RefineCase16(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    // RefineCase4 may replace case 4 with case 8 when the crossing on the left
                    // edge has reached the bottom edge.
                    ApplyCase4(source);
                    RefineCase4(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    // RefineCase6 may replace case 6 with 8, 16 or 4, depending on where the two
                    // computed points fell relative to the bottom and right edges.
                    ApplyCase6(source);
                    RefineCase6(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 5 uses the line through source Vertex7 and Vertex8, the edge that pv1 (1, 2,
            // 8, 7) and pv2 (3, 4, 7, 8) share. Only the bottom-left corner in pv2 gives 9, the
            // bottom pair in pv2 gives 5, the left pair in pv2 gives 17, only the top-right corner
            // in pv1 gives 7, and all four in pv2 gives 1. Case 5 is not refined in this shape.
            if (hienthi == 5)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex1, source.Vertex2, source.Vertex8, source.Vertex7 };
                PointF[] mm2 = { source.Vertex3, source.Vertex4, source.Vertex7, source.Vertex8 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase9(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase5(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase17(source);
                    // RefineCase17 switches to case 9 when the top-edge crossing lies at or left
                    // of the left edge, within UnitStep.
                    RefineCase17(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase7(source);
                    // RefineCase7 re-chooses among 9, 5 and 17 from where Vertex7 and Vertex8
                    // ended up.
                    RefineCase7(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 6 runs the same five tests as shape 4, but with pv1 a triangle (source 1, 5,
            // 6) and pv2 the rest (2, 3, 4, 5, 6). No RefineCase call follows any case in this
            // shape.
            if (hienthi == 6)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex1, source.Vertex5, source.Vertex6 };
                PointF[] mm2 = { source.Vertex2, source.Vertex3, source.Vertex4, source.Vertex5, source.Vertex6 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase8(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase16(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase4(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase6(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 7 runs the same five tests as shape 5, with pv1 the triangle source 2, 7, 8
            // and pv2 the pentagon 1, 7, 8, 3, 4. As in shape 6, no case is refined.
            if (hienthi == 7)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex2, source.Vertex7, source.Vertex8 };
                PointF[] mm2 = { source.Vertex1, source.Vertex7, source.Vertex8, source.Vertex3, source.Vertex4 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase9(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase5(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase17(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase7(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 8 runs the same tests and refinements as shape 4. Here pv1 is the pentagon
            // source 1, 2, 6, 5, 4 and pv2 the triangle 3, 5, 6.
            if (hienthi == 8)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex1, source.Vertex2, source.Vertex6, source.Vertex5, source.Vertex4 };
                PointF[] mm2 = { source.Vertex3, source.Vertex5, source.Vertex6 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase8(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase16(source);
                    RefineCase16(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase4(source);
                    RefineCase4(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase6(source);
                    RefineCase6(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 9 runs the shape 5 tests with pv1 the pentagon source 1, 2, 3, 8, 7 and pv2
            // the triangle 4, 7, 8. Unlike shape 5, case 5 here is followed by RefineCase5.
            if (hienthi == 9)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex1, source.Vertex2, source.Vertex3, source.Vertex8, source.Vertex7 };
                PointF[] mm2 = { source.Vertex4, source.Vertex7, source.Vertex8 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase9(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase5(source);
                    // RefineCase5 switches to case 9 when the right-edge point has reached the
                    // bottom edge.
                    RefineCase5(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase17(source);
                    RefineCase17(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase7(source);
                    RefineCase7(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 10 uses the line through source Vertex11 and Vertex12, the edge that pv1 (3,
            // 4, 12, 11) and pv2 (1, 2, 11, 12) share. Only the top-right corner in pv2 gives 14,
            // the right pair in pv2 gives 22, the top pair in pv2 gives 10, only the bottom-left
            // corner in pv1 gives 12, and all four in pv2 gives 1. Only case 12 is refined here.
            if (hienthi == 10)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex3, source.Vertex4, source.Vertex12, source.Vertex11 };
                PointF[] mm2 = { source.Vertex1, source.Vertex2, source.Vertex11, source.Vertex12 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase14(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase22(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase10(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase12(source);
                    // RefineCase12 can replace case 12 with 14, 10 or 22, depending on whether
                    // Vertex12 reached the top edge and whether Vertex11 reached the right edge.
                    RefineCase12(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 11 uses the line through source Vertex9 and Vertex10, the edge that pv1 (3, 4,
            // 10, 9) and pv2 (1, 2, 9, 10) share. Only the top-left corner in pv2 gives 15, the
            // top pair in pv2 gives 11, the left pair in pv2 gives 23, only the bottom-right
            // corner in pv1 gives 13, and all four in pv2 gives 1.
            if (hienthi == 11)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex3, source.Vertex4, source.Vertex10, source.Vertex9 };
                PointF[] mm2 = { source.Vertex1, source.Vertex2, source.Vertex9, source.Vertex10 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase15(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase11(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase23(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase13(source);
                    // RefineCase13 can replace case 13 with 15, 11 or 23, depending on whether
                    // Vertex9 reached the top edge and Vertex10 the left edge.
                    RefineCase13(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 12 repeats the shape 10 tests with pv1 the triangle source 4, 12, 11 and pv2
            // the pentagon 1, 2, 3, 11, 12. Here cases 22, 10 and 12 are each refined.
            if (hienthi == 12)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex4, source.Vertex12, source.Vertex11 };
                PointF[] mm2 = { source.Vertex1, source.Vertex2, source.Vertex3, source.Vertex11, source.Vertex12 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase14(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase22(source);
                    // RefineCase22 switches to case 14 when the bottom-edge point lies at or
                    // beyond the right edge, within UnitStep.
                    RefineCase22(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase10(source);
                    // RefineCase10 switches to case 14 when the left-edge point has reached the
                    // top edge.
                    RefineCase10(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase12(source);
                    RefineCase12(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 13 repeats the shape 11 tests with pv1 the triangle source 3, 9, 10 and pv2
            // the pentagon 1, 2, 9, 10, 4. Here cases 11, 23 and 13 are refined.
            if (hienthi == 13)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex3, source.Vertex9, source.Vertex10 };
                PointF[] mm2 = { source.Vertex1, source.Vertex2, source.Vertex9, source.Vertex10, source.Vertex4 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase15(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase11(source);
                    // RefineCase11 switches to case 15 when the right-edge point has reached the
                    // top edge.
                    RefineCase11(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase23(source);
                    // RefineCase23 switches to case 15 when the bottom-edge point lies at or left
                    // of the left edge, within UnitStep.
                    RefineCase23(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase13(source);
                    RefineCase13(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 14 repeats the shape 12 tests and refinements, with pv1 the pentagon source 3,
            // 4, 1, 12, 11 and pv2 the triangle 2, 11, 12.
            if (hienthi == 14)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex3, source.Vertex4, source.Vertex1, source.Vertex12, source.Vertex11 };
                PointF[] mm2 = { source.Vertex2, source.Vertex11, source.Vertex12 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase14(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase22(source);
                    RefineCase22(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase10(source);
                    RefineCase10(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase12(source);
                    RefineCase12(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 15 repeats the shape 13 tests and refinements, with pv1 the pentagon source 2,
            // 3, 4, 10, 9 and pv2 the triangle 1, 9, 10.
            if (hienthi == 15)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex2, source.Vertex3, source.Vertex4, source.Vertex10, source.Vertex9 };
                PointF[] mm2 = { source.Vertex1, source.Vertex9, source.Vertex10 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase15(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase11(source);
                    RefineCase11(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase23(source);
                    RefineCase23(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase13(source);
                    RefineCase13(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 16 repeats the shape 4 tests and refinements, with quadrilaterals pv1 = source
            // 1, 6, 5, 4 and pv2 = 2, 3, 5, 6 on either side of the 5–6 edge.
            if (hienthi == 16)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex1, source.Vertex6, source.Vertex5, source.Vertex4 };
                PointF[] mm2 = { source.Vertex2, source.Vertex3, source.Vertex5, source.Vertex6 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase8(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase16(source);
                    RefineCase16(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase4(source);
                    RefineCase4(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase6(source);
                    RefineCase6(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 17 repeats the shape 9 tests and refinements, with pv1 = source 2, 3, 8, 7 and
            // pv2 = 1, 7, 8, 4 on either side of the 7–8 edge.
            if (hienthi == 17)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex2, source.Vertex3, source.Vertex8, source.Vertex7 };
                PointF[] mm2 = { source.Vertex1, source.Vertex7, source.Vertex8, source.Vertex4 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase9(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase5(source);
                    RefineCase5(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase17(source);
                    RefineCase17(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase7(source);
                    RefineCase7(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 18 has two sloped lines and three regions. pv1 (source 1, 5, 6) meets pv2
            // along 5–6, and pv3 (2, 7, 8) meets pv2 along 7–8. The fourteen tests cover the
            // corner splits across them, applying single-line cases when only one line crosses the
            // panel and cases 18, 19, 26 or 27 when both do.
            if (hienthi == 18)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                GraphicsPath pv3 = new GraphicsPath();
                // pv1 and pv3 are triangles on either side of the hexagon pv2. The 5–6 edge feeds
                // the Vertex5/Vertex6 cases and the 7–8 edge feeds the Vertex7/Vertex8 cases.
                PointF[] mm1 = { source.Vertex1, source.Vertex5, source.Vertex6 };
                PointF[] mm2 = { source.Vertex3, source.Vertex4, source.Vertex5, source.Vertex6, source.Vertex7, source.Vertex8 };
                PointF[] mm3 = { source.Vertex2, source.Vertex7, source.Vertex8 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);
                pv3.AddPolygon(mm3);

                // All four corners in pv1 means neither line crosses the panel, so case 1 applies,
                // as it does further down for all four in pv2.
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase8(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase16(source);
                    RefineCase16(source);
                }
                // Left pair in pv1, top-right corner in pv3 and bottom-right corner in pv2: both
                // lines cross the panel, and case 26 places Vertex5 and Vertex6 on the bottom and
                // top edges, Vertex7 on the top edge and Vertex8 on the right edge.
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase26(source);
                }
                // Left pair in pv1 and right pair in pv3: case 19 places all four points on the
                // top and bottom edges, and RefineCase19 may move them to side edges.
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase19(source);
                    RefineCase19(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase4(source);
                    RefineCase4(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase6(source);
                    RefineCase6(source);
                }
                // Top-left corner in pv1, top-right in pv3 and bottom pair in pv2 gives case 18.
                // RefineCase18 then checks whether either line actually leaves through the bottom
                // edge.
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase18(source);
                    RefineCase18(source);
                }
                // Top-left corner in pv1, bottom-left in pv2 and right pair in pv3 gives case 27,
                // which is applied without refinement.
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase27(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
                // From here on, the left corners are in pv2, so only the 7–8 line can cross the
                // panel. These tests reuse the shape 5 cases, each with its refinement except case
                // 9.
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase7(source);
                    RefineCase7(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase17(source);
                    RefineCase17(source);
                }
                if (pv3.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase5(source);
                    RefineCase5(source);
                }
                if (pv3.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase9(source);
                }
            }
            // Shape 19 runs the same fourteen tests as shape 18, with quadrilaterals pv1 = source
            // 1, 4, 5, 6, pv2 = 5, 6, 7, 8 and pv3 = 2, 3, 8, 7. Unlike shape 18, case 19 is not
            // refined here.
            if (hienthi == 19)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                GraphicsPath pv3 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex1, source.Vertex4, source.Vertex5, source.Vertex6 };
                PointF[] mm2 = { source.Vertex5, source.Vertex6, source.Vertex7, source.Vertex8 };
                PointF[] mm3 = { source.Vertex2, source.Vertex3, source.Vertex8, source.Vertex7 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);
                pv3.AddPolygon(mm3);

                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase8(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase16(source);
                    RefineCase16(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase26(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase19(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase4(source);
                    RefineCase4(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase6(source);
                    RefineCase6(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase18(source);
                    RefineCase18(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase27(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase7(source);
                    RefineCase7(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase17(source);
                    RefineCase17(source);
                }
                if (pv3.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase5(source);
                    RefineCase5(source);
                }
                if (pv3.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase9(source);
                }
            }
            // Shape 20 combines the 5–6 line (between pv1, the triangle 1, 6, 5, and pv2) with the
            // 11–12 line (between pv2 and pv3, the triangle 4, 11, 12). The two-line cases 32, 28,
            // 20 and 30 apply when the top-left corner is in pv1 and the bottom-left in pv3. None
            // of these four cases is refined.
            if (hienthi == 20)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                GraphicsPath pv3 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex1, source.Vertex6, source.Vertex5 };
                PointF[] mm2 = { source.Vertex2, source.Vertex3, source.Vertex11, source.Vertex12, source.Vertex5, source.Vertex6 };
                PointF[] mm3 = { source.Vertex4, source.Vertex11, source.Vertex12 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);
                pv3.AddPolygon(mm3);

                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase8(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase16(source);
                    RefineCase16(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase4(source);
                    RefineCase4(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase6(source);
                    RefineCase6(source);
                }
                // Top pair in pv1, bottom-left corner in pv3 and bottom-right in pv2 gives case
                // 32, which uses the left and right X for the 5–6 line, and the bottom Y and left
                // X for the 11–12 line.
                if (pv1.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase32(source);
                }
                if (pv1.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase28(source);
                }
                if (pv1.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase20(source);
                }
                if (pv1.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase30(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
                // Tests with the left corners outside pv1 involve only the 11–12 line, so they
                // reuse the shape 10 cases and their refinements.
                if (pv2.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase12(source);
                    RefineCase12(source);
                }
                if (pv2.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase10(source);
                    RefineCase10(source);
                }
                if (pv3.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase22(source);
                    RefineCase22(source);
                }
                if (pv3.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase14(source);
                }
            }
            // Shape 21 combines the 7–8 line (between pv1, the triangle 2, 7, 8, and pv2) with the
            // 9–10 line (between pv2 and pv3, the triangle 3, 9, 10). The two-line cases are 33,
            // 29, 21 and 31. The test for case 5 comes last, so it applies after every other test
            // has been checked.
            if (hienthi == 21)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                GraphicsPath pv3 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex2, source.Vertex7, source.Vertex8 };
                PointF[] mm2 = { source.Vertex1, source.Vertex7, source.Vertex8, source.Vertex9, source.Vertex10, source.Vertex4 };
                PointF[] mm3 = { source.Vertex3, source.Vertex9, source.Vertex10 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);
                pv3.AddPolygon(mm3);

                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase9(source);
                }
                // Top pair in pv1, bottom-left corner in pv2 and bottom-right in pv3 gives case
                // 33, which takes points for the 7–8 line at both side X values.
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase33(source);
                }
                // Top pair in pv1 and bottom pair in pv3 means both lines cross both side edges,
                // so case 29 computes all four points from the panel's X values.
                if (pv1.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase29(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase17(source);
                    RefineCase17(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase7(source);
                    RefineCase7(source);
                }
                // Top-right corner in pv1, bottom-right in pv3 and left pair in pv2 gives case 21,
                // which uses the top Y and right X for the 7–8 line, and the right X and bottom Y
                // for the 9–10 line.
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase21(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase13(source);
                    RefineCase13(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase23(source);
                    RefineCase23(source);
                }
                // Top-left corner in pv2, top-right in pv1 and bottom pair in pv3 gives case 31.
                if (pv2.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase31(source);
                }
                if (pv2.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase11(source);
                    RefineCase11(source);
                }
                if (pv2.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase15(source);
                }
                if (pv1.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase5(source);
                    RefineCase5(source);
                }
            }
            // Shape 22 repeats the shape 12 tests and refinements, with quadrilaterals pv1 =
            // source 4, 11, 12, 1 and pv2 = 2, 3, 11, 12.
            if (hienthi == 22)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex4, source.Vertex11, source.Vertex12, source.Vertex1 };
                PointF[] mm2 = { source.Vertex2, source.Vertex3, source.Vertex11, source.Vertex12 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase14(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase22(source);
                    RefineCase22(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase10(source);
                    RefineCase10(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase12(source);
                    RefineCase12(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 23 repeats the shape 13 tests and refinements, with quadrilaterals pv1 =
            // source 2, 3, 10, 9 and pv2 = 1, 9, 10, 4.
            if (hienthi == 23)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex2, source.Vertex3, source.Vertex10, source.Vertex9 };
                PointF[] mm2 = { source.Vertex1, source.Vertex9, source.Vertex10, source.Vertex4 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);

                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase15(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase11(source);
                    RefineCase11(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase23(source);
                    RefineCase23(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase13(source);
                    RefineCase13(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
            }
            // Shape 24 combines the 11–12 line (between pv1, the triangle 4, 11, 12, and pv2) with
            // the 9–10 line (between pv2 and pv3, the triangle 3, 9, 10). Two-line cases 35, 25,
            // 24 and 34 cover panels reaching both triangles, and case 24 is not refined in this
            // shape.
            if (hienthi == 24)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                GraphicsPath pv3 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex4, source.Vertex11, source.Vertex12 };
                PointF[] mm2 = { source.Vertex1, source.Vertex2, source.Vertex9, source.Vertex10, source.Vertex11, source.Vertex12 };
                PointF[] mm3 = { source.Vertex3, source.Vertex9, source.Vertex10 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);
                pv3.AddPolygon(mm3);

                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase14(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase22(source);
                    RefineCase22(source);
                }
                // Left pair in pv1, top-right corner in pv2 and bottom-right in pv3 gives case 35.
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase35(source);
                }
                // Left pair in pv1 and right pair in pv3 gives case 25, which places all four
                // points from top and bottom Y values.
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase25(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase10(source);
                    RefineCase10(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase12(source);
                    RefineCase12(source);
                }
                // Top-left corner in pv2, bottom-left in pv1, top-right in pv2 and bottom-right in
                // pv3 gives case 24.
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase24(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase34(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase13(source);
                    RefineCase13(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase23(source);
                    RefineCase23(source);
                }
                if (pv2.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase11(source);
                    RefineCase11(source);
                }
                if (pv2.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase15(source);
                }
            }
            // Shape 25 runs the shape 24 tests with quadrilateral regions pv1 = source 11, 12, 1,
            // 4, pv2 = 9, 10, 11, 12 and pv3 = 2, 3, 10, 9. Here case 24 is followed by
            // RefineCase24.
            if (hienthi == 25)
            {
                GraphicsPath pv1 = new GraphicsPath();
                GraphicsPath pv2 = new GraphicsPath();
                GraphicsPath pv3 = new GraphicsPath();
                PointF[] mm1 = { source.Vertex11, source.Vertex12, source.Vertex1, source.Vertex4 };
                PointF[] mm2 = { source.Vertex9, source.Vertex10, source.Vertex11, source.Vertex12 };
                PointF[] mm3 = { source.Vertex2, source.Vertex3, source.Vertex10, source.Vertex9 };
                pv1.AddPolygon(mm1);
                pv2.AddPolygon(mm2);
                pv3.AddPolygon(mm3);

                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv1.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase14(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase22(source);
                    RefineCase22(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase35(source);
                }
                if (pv1.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase25(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv1.IsVisible(vt3) == true)
                {
                    ApplyCase10(source);
                    RefineCase10(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase12(source);
                    RefineCase12(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase24(source);
                    // RefineCase24 can turn case 24 into 25, 35 or 34, depending on which of
                    // Vertex12 and Vertex9 reached the top edge.
                    RefineCase24(source);
                }
                if (pv2.IsVisible(vt1) == true & pv1.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase34(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv2.IsVisible(vt3) == true)
                {
                    ApplyCase1();
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase13(source);
                    RefineCase13(source);
                }
                if (pv2.IsVisible(vt1) == true & pv2.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase23(source);
                    RefineCase23(source);
                }
                if (pv2.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv2.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase11(source);
                    RefineCase11(source);
                }
                if (pv2.IsVisible(vt1) == true & pv3.IsVisible(vt4) == true & pv3.IsVisible(vt2) == true & pv3.IsVisible(vt3) == true)
                {
                    ApplyCase15(source);
                }
            }
            // Shape types 26 to 35 skip the hit tests and apply the case of the same number
            // directly.
            if (hienthi == 26)
            {
                ApplyCase26(source);
            }
            if (hienthi == 27)
            {
                ApplyCase27(source);
            }
            if (hienthi == 28)
            {
                ApplyCase28(source);
            }
            if (hienthi == 29)
            {
                ApplyCase29(source);
            }
            if (hienthi == 30)
            {
                ApplyCase30(source);
            }
            if (hienthi == 31)
            {
                ApplyCase31(source);
            }
            if (hienthi == 32)
            {
                ApplyCase32(source);
            }
            if (hienthi == 33)
            {
                ApplyCase33(source);
            }
            if (hienthi == 34)
            {
                ApplyCase34(source);
            }
            if (hienthi == 35)
            {
                ApplyCase35(source);
            }

            // Copied at this point because only the arc cases below read Center and Radius; the
            // straight-line cases above never do.
            Radius = source.Radius;
            Center = source.Center;

            // Shape types 61, 63 and 64 test each offset corner only for being inside or outside
            // source.OutlinePath. Vertex1's Y against Pivot then picks the case: within Step1 by
            // IsYNear, or beyond Pivot.Y + Step1. A corner pattern with no block, or a Vertex1
            // that satisfies neither Y test, leaves CaseIndex at 0.
            if (hienthi == 61 | hienthi == 63 | hienthi == 64)
            {
                GraphicsPath outline = source.OutlinePath;
                bool inside1 = outline.IsVisible(vt1);
                bool inside2 = outline.IsVisible(vt2);
                bool inside3 = outline.IsVisible(vt3);
                bool inside4 = outline.IsVisible(vt4);

                // All four offset corners outside. If vt4 lies past source Vertex5's Y, case 63
                // takes circle points from the panel's left and right X. Otherwise, a top edge
                // level with Pivot gives case 61, which uses the bottom Y, and any other top edge
                // gives case 65, which uses both the top and bottom Y.
                if (!inside1 & !inside4 & !inside2 & !inside3)
                {
                    if (vt4.Y > source.Vertex5.Y)
                    {
                        ApplyCase63();
                    }
                    else if (GeometryHelper.IsYNear(Vertex1, Pivot, StepValues.Step1))
                    {
                        ApplyCase61();
                    }
                    else
                    {
                        ApplyCase65();
                    }
                }
                // Only the bottom-right offset corner inside. A top edge level with Pivot gives
                // case 67. A top edge past Pivot.Y + Step1 gives case 73 when the right edge lies
                // beyond Pivot.X, and case 67 otherwise.
                if (!inside1 & !inside4 & !inside2 & inside3)
                {
                    if (GeometryHelper.IsYNear(Vertex1, Pivot, StepValues.Step1))
                    {
                        ApplyCase67();
                    }
                    else if (Vertex1.Y > Pivot.Y + StepValues.Step1)
                    {
                        if (Vertex2.X > Pivot.X)
                        {
                            ApplyCase73();
                            // RefineCase73 falls back to case 65 when the Vertex8 computed by case
                            // 73 ends within PercentScale of the bottom-right corner.
                            RefineCase73();
                        }
                        else
                        {
                            ApplyCase67();
                        }
                    }
                }
                // Right pair inside. A top edge level with Pivot gives case 67, and one past
                // Pivot.Y + Step1 gives case 71.
                if (!inside1 & !inside4 & inside2 & inside3)
                {
                    if (GeometryHelper.IsYNear(Vertex1, Pivot, StepValues.Step1))
                    {
                        ApplyCase67();
                    }
                    else if (Vertex1.Y > Pivot.Y + StepValues.Step1)
                    {
                        ApplyCase71();
                    }
                }
                // Only the bottom-left offset corner inside, the mirror of the block above. The
                // level case gives 68. When the top edge is past Pivot.Y + Step1, a left edge left
                // of Pivot.X gives case 74, refined toward 65, and any other left edge gives 68.
                if (!inside1 & inside4 & !inside2 & !inside3)
                {
                    if (GeometryHelper.IsYNear(Vertex1, Pivot, StepValues.Step1))
                    {
                        ApplyCase68();
                    }
                    else if (Vertex1.Y > Pivot.Y + StepValues.Step1)
                    {
                        if (Vertex1.X < Pivot.X)
                        {
                            ApplyCase74();
                            RefineCase74();
                        }
                        else
                        {
                            ApplyCase68();
                        }
                    }
                }
                // Bottom pair inside. Unlike the neighbouring blocks, the second Y test here has
                // no Step1 margin. When Pivot.X lies within the panel's X range, edges included,
                // case 66 applies; otherwise case 63 applies. Each is refined by checking how
                // close the circle points land to the bottom corners.
                if (!inside1 & inside4 & !inside2 & inside3)
                {
                    if (GeometryHelper.IsYNear(Vertex1, Pivot, StepValues.Step1))
                    {
                        ApplyCase63();
                        RefineCase63();
                    }
                    else if (Vertex1.Y > Pivot.Y)
                    {
                        if (Vertex1.X <= Pivot.X & Pivot.X <= Vertex2.X)
                        {
                            ApplyCase66();
                            RefineCase66();
                        }
                        else
                        {
                            ApplyCase63();
                            RefineCase63();
                        }
                    }
                }
                // All corners inside except the top-left. The level case gives 63 and refinement.
                // A top edge past the pivot gives 69, refined to 71 when Vertex5 lands within
                // PercentScale of the bottom-left corner.
                if (!inside1 & inside4 & inside2 & inside3)
                {
                    if (GeometryHelper.IsYNear(Vertex1, Pivot, StepValues.Step1))
                    {
                        ApplyCase63();
                        RefineCase63();
                    }
                    else if (Vertex1.Y > Pivot.Y + StepValues.Step1)
                    {
                        ApplyCase69();
                        RefineCase69();
                    }
                }
                // Left pair inside. The level case gives 68, and a top edge past the pivot gives
                // 72.
                if (inside1 & inside4 & !inside2 & !inside3)
                {
                    if (GeometryHelper.IsYNear(Vertex1, Pivot, StepValues.Step1))
                    {
                        ApplyCase68();
                    }
                    else if (Vertex1.Y > Pivot.Y + StepValues.Step1)
                    {
                        ApplyCase72();
                    }
                }
                // All corners inside except the top-right. The level case gives 63 and refinement.
                // A top edge past the pivot gives 70, refined to 72 when Vertex8 lands within
                // PercentScale of the bottom-right corner.
                if (inside1 & inside4 & !inside2 & inside3)
                {
                    if (GeometryHelper.IsYNear(Vertex1, Pivot, StepValues.Step1))
                    {
                        ApplyCase63();
                        RefineCase63();
                    }
                    else if (Vertex1.Y > Pivot.Y + StepValues.Step1)
                    {
                        ApplyCase70();
                        RefineCase70();
                    }
                }
                if (inside1 & inside4 & inside2 & inside3)
                {
                    ApplyCase1();
                }
                // Runs after every test above. When both bottom offset corners are outside and vt4
                // lies past source Vertex5's Y, it replaces whatever case was chosen with 63. It
                // is also the only block here that handles a top corner inside while both bottom
                // corners are outside.
                if (!inside4 & !inside3 & vt4.Y > source.Vertex5.Y)
                {
                    ApplyCase63();
                }
            }

            // Shape types 81 and 91 use two circles, so Radius2 and SecondCenter are copied first.
            // Corner tests use the outline path as above, and Pivot.X against the panel's left and
            // right X splits the cases. The comparisons are strict, so a Pivot.X exactly on an
            // edge X matches none of the X tests.
            if (hienthi == 81 | hienthi == 91)
            {
                Radius2 = source.Radius2;
                SecondCenter = source.Center2;

                GraphicsPath outline = source.OutlinePath;
                bool inside1 = outline.IsVisible(vt1);
                bool inside2 = outline.IsVisible(vt2);
                bool inside3 = outline.IsVisible(vt3);
                bool inside4 = outline.IsVisible(vt4);

                // All corners outside applies case 81 only when vt4 lies on the smaller-Y side of
                // source Vertex5, the opposite comparison to the one that picks case 63 in the
                // branch above.
                if (!inside1 & !inside4 & !inside2 & !inside3 & vt4.Y < source.Vertex5.Y)
                {
                    ApplyCase81();
                }
                // Only the bottom-right offset corner inside. Pivot.X strictly between the panel's
                // edges gives 82. A panel wholly left of Pivot.X (Vertex2.X < Pivot.X) gives 86.
                // Any other position applies nothing.
                if (!inside1 & !inside4 & !inside2 & inside3)
                {
                    if (Vertex1.X < Pivot.X & Pivot.X < Vertex2.X)
                    {
                        ApplyCase82();
                    }
                    if (Vertex2.X < Pivot.X)
                    {
                        ApplyCase86();
                    }
                }
                if (!inside1 & !inside4 & inside2 & inside3)
                {
                    ApplyCase83();
                }
                // Only the bottom-left offset corner inside. A straddled Pivot.X gives 84, and a
                // panel wholly right of it gives 87.
                if (!inside1 & inside4 & !inside2 & !inside3)
                {
                    if (Vertex1.X < Pivot.X & Pivot.X < Vertex2.X)
                    {
                        ApplyCase84();
                    }
                    if (Pivot.X < Vertex1.X)
                    {
                        ApplyCase87();
                    }
                }
                // Bottom pair inside. A straddled Pivot.X gives 91. Otherwise the panel's side of
                // the pivot picks 94 or 95, and each of the three is refined against the distance
                // from the bottom corners.
                if (!inside1 & inside4 & !inside2 & inside3)
                {
                    if (Vertex1.X < Pivot.X & Pivot.X < Vertex2.X)
                    {
                        ApplyCase91();
                        RefineCase91();
                    }
                    else
                    {
                        if (Vertex2.X < Pivot.X)
                        {
                            ApplyCase94();
                            RefineCase94();
                        }
                        if (Vertex1.X > Pivot.X)
                        {
                            ApplyCase95();
                            RefineCase95();
                        }
                    }
                }
                // All corners inside except the top-left gives 92. RefineCase92 turns it into 83
                // when Vertex5 lands within PercentScale of the bottom-left corner.
                if (!inside1 & inside4 & inside2 & inside3)
                {
                    ApplyCase92();
                    RefineCase92();
                }
                if (inside1 & inside4 & !inside2 & !inside3)
                {
                    ApplyCase85();
                }
                // All corners inside except the top-right gives 93. RefineCase93 turns it into 85
                // when Vertex8 lands within PercentScale of the bottom-right corner.
                if (inside1 & inside4 & !inside2 & inside3)
                {
                    ApplyCase93();
                    RefineCase93();
                }
                if (inside1 & inside4 & inside2 & inside3)
                {
                    ApplyCase1();
                }
                // Runs after all the tests above whenever both bottom offset corners are outside,
                // so it can replace case 81. Cases 92 and 93 are applied here without refinement.
                // With both top corners also outside, the panel's X against source Vertex6 and
                // Vertex7 picks 94 or 95, or neither, in which case 81 or the earlier value stays.
                if (!inside4 & !inside3)
                {
                    if (inside1 & inside2)
                    {
                        ApplyCase1();
                    }
                    if (inside1 & !inside2)
                    {
                        ApplyCase92();
                    }
                    if (!inside1 & inside2)
                    {
                        ApplyCase93();
                    }
                    if (!inside1 & !inside2)
                    {
                        if (Vertex2.X < source.Vertex6.X)
                        {
                            ApplyCase94();
                        }
                        if (source.Vertex7.X < Vertex1.X)
                        {
                            ApplyCase95();
                        }
                    }
                }
            }

            // Every field goes into the new DoorOutline whether or not a case set it. Unset
            // vertices arrive as default points, and Radius2 and SecondCenter arrive as defaults
            // for shapes other than 81 and 91.
            this.Result = new DoorOutline(CaseIndex, Vertex1, Vertex2, Vertex3, Vertex4, Vertex5, Vertex6, Vertex7, Vertex8, Vertex9, Vertex10, Vertex11, Vertex12, Radius, Center, Radius2, SecondCenter);
        }

        /// <summary>
        /// Applies the given case number directly, with no hit tests, no Pivot and no RefineCase
        /// calls, so the caller supplies the final case. The ifs are independent, and a number with
        /// no block leaves CaseIndex at 0.
        /// </summary>
        public PanelGeometry(DoorOutline source, PointF pp1, PointF pp2, PointF pp3, PointF pp4, int hienthi)
        {
            Vertex1 = pp1;
            Vertex2 = pp2;
            Vertex3 = pp3;
            Vertex4 = pp4;

            // Both circles are copied before any case runs, because the arc cases read them and
            // take no source argument.
            Radius = source.Radius;
            Center = source.Center;
            Radius2 = source.Radius2;
            SecondCenter = source.Center2;

            if (hienthi == 1)
            {
                ApplyCase1();
            }
            if (hienthi == 2)
            {
                ApplyCase2(source);
            }
            if (hienthi == 3)
            {
                ApplyCase3(source);
            }
            if (hienthi == 50)
            {
                ApplyCase50(source);
            }
            if (hienthi == 51)
            {
                ApplyCase51(source);
            }
            if (hienthi == 52)
            {
                ApplyCase52(source);
            }
            if (hienthi == 53)
            {
                ApplyCase53(source);
            }
            if (hienthi == 4)
            {
                ApplyCase4(source);
            }
            if (hienthi == 5)
            {
                ApplyCase5(source);
            }
            if (hienthi == 6)
            {
                ApplyCase6(source);
            }
            if (hienthi == 7)
            {
                ApplyCase7(source);
            }
            if (hienthi == 8)
            {
                ApplyCase8(source);
            }
            if (hienthi == 9)
            {
                ApplyCase9(source);
            }
            if (hienthi == 10)
            {
                ApplyCase10(source);
            }
            if (hienthi == 11)
            {
                ApplyCase11(source);
            }
            if (hienthi == 12)
            {
                ApplyCase12(source);
            }
            if (hienthi == 13)
            {
                ApplyCase13(source);
            }
            if (hienthi == 14)
            {
                ApplyCase14(source);
            }
            if (hienthi == 15)
            {
                ApplyCase15(source);
            }
            if (hienthi == 16)
            {
                ApplyCase16(source);
            }
            if (hienthi == 17)
            {
                ApplyCase17(source);
            }
            if (hienthi == 18)
            {
                ApplyCase18(source);
            }
            if (hienthi == 19)
            {
                ApplyCase19(source);
            }
            if (hienthi == 20)
            {
                ApplyCase20(source);
            }
            if (hienthi == 21)
            {
                ApplyCase21(source);
            }
            if (hienthi == 22)
            {
                ApplyCase22(source);
            }
            if (hienthi == 23)
            {
                ApplyCase23(source);
            }
            if (hienthi == 24)
            {
                ApplyCase24(source);
            }
            if (hienthi == 25)
            {
                ApplyCase25(source);
            }
            if (hienthi == 26)
            {
                ApplyCase26(source);
            }
            if (hienthi == 27)
            {
                ApplyCase27(source);
            }
            if (hienthi == 28)
            {
                ApplyCase28(source);
            }
            if (hienthi == 29)
            {
                ApplyCase29(source);
            }
            if (hienthi == 30)
            {
                ApplyCase30(source);
            }
            if (hienthi == 31)
            {
                ApplyCase31(source);
            }
            if (hienthi == 32)
            {
                ApplyCase32(source);
            }
            if (hienthi == 33)
            {
                ApplyCase33(source);
            }
            if (hienthi == 34)
            {
                ApplyCase34(source);
            }
            if (hienthi == 35)
            {
                ApplyCase35(source);
            }

            // The arc cases work only from the panel corners and the centres and radii copied
            // above.
            if (hienthi == 61)
            {
                ApplyCase61();
            }
            if (hienthi == 63)
            {
                ApplyCase63();
            }
            // Shape type 64 is served by case 63, so CaseIndex reads 63 afterwards.
            if (hienthi == 64)
            {
                ApplyCase63();
            }
            if (hienthi == 65)
            {
                ApplyCase65();
            }
            if (hienthi == 66)
            {
                ApplyCase66();
            }
            if (hienthi == 67)
            {
                ApplyCase67();
            }
            if (hienthi == 68)
            {
                ApplyCase68();
            }
            if (hienthi == 69)
            {
                ApplyCase69();
            }
            if (hienthi == 70)
            {
                ApplyCase70();
            }
            if (hienthi == 71)
            {
                ApplyCase71();
            }
            if (hienthi == 72)
            {
                ApplyCase72();
            }
            if (hienthi == 73)
            {
                ApplyCase73();
            }
            if (hienthi == 74)
            {
                ApplyCase74();
            }
            if (hienthi == 81)
            {
                ApplyCase81();
            }
            if (hienthi == 82)
            {
                ApplyCase82();
            }
            if (hienthi == 83)
            {
                ApplyCase83();
            }
            if (hienthi == 84)
            {
                ApplyCase84();
            }
            if (hienthi == 85)
            {
                ApplyCase85();
            }
            if (hienthi == 86)
            {
                ApplyCase86();
            }
            if (hienthi == 87)
            {
                ApplyCase87();
            }
            if (hienthi == 91)
            {
                ApplyCase91();
            }
            if (hienthi == 92)
            {
                ApplyCase92();
            }
            if (hienthi == 93)
            {
                ApplyCase93();
            }
            if (hienthi == 94)
            {
                ApplyCase94();
            }
            if (hienthi == 95)
            {
                ApplyCase95();
            }
            // Built exactly as at the end of the first constructor, with unset vertices left at
            // their default values.
            this.Result = new DoorOutline(CaseIndex, Vertex1, Vertex2, Vertex3, Vertex4, Vertex5, Vertex6, Vertex7, Vertex8, Vertex9, Vertex10, Vertex11, Vertex12, Radius, Center, Radius2, SecondCenter);
        }

        /// <summary>
        /// Used when the panel lies wholly in one region or wholly inside the outline. It adds no
        /// points, so Vertex5–Vertex12 keep whatever they already hold.
        /// </summary>
        private void ApplyCase1()
        {
            CaseIndex = 1;
        }

        private void ApplyCase2(DoorOutline source)
        {
            CaseIndex = 2;

            // Cuts the top-right corner along the source's Vertex7.X and Vertex8.Y. For example,
            // source Vertex7.X = 60, source Vertex8.Y = 30 and Vertex2 = (100, 0) give Vertex7
            // (60, 0) on the top edge, Vertex8 (100, 30) on the right edge and Vertex9 (60, 30) as
            // the inner corner.
            Vertex7 = new PointF(source.Vertex7.X, Vertex2.Y);
            Vertex8 = new PointF(Vertex2.X, source.Vertex8.Y);
            // Built from the Vertex7 and Vertex8 just assigned, so these three lines must stay in
            // this order.
            Vertex9 = new PointF(Vertex7.X, Vertex8.Y);
        }

        private void ApplyCase3(DoorOutline source)
        {
            CaseIndex = 3;

            // Same construction at the top-left. Vertex1 = (0, 0) and source Vertex7 = (40, 25)
            // give Vertex5 (0, 25), Vertex6 (40, 0) and the inner corner Vertex7 (40, 25), which
            // again needs the two lines before it.
            Vertex5 = new PointF(Vertex1.X, source.Vertex7.Y);
            Vertex6 = new PointF(source.Vertex7.X, Vertex1.Y);
            Vertex7 = new PointF(Vertex6.X, Vertex5.Y);
        }

        private void ApplyCase4(DoorOutline source)
        {
            CaseIndex = 4;
            // SlopeInterceptFromPoints derives a line from two source vertices, and its Width and
            // Height are passed on to IntersectLines. Throughout the straight-line cases, the
            // three-argument IntersectLines passes an edge X and the four-argument form passes 0
            // and an edge Y. Which form each vertex uses is what separates one case from another;
            // here both points use the left and right X.
            Extent mm = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex5, source.Vertex6);
            Vertex5 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex1.X);
            Vertex6 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex2.X);
        }

        private void ApplyCase50(DoorOutline source)
        {
            CaseIndex = 50;
            // Keeps the source's X values and takes the panel's top Y for Vertex7 and bottom Y for
            // Vertex9. For example, source Vertex7.X = 60 with Vertex2.Y = 0 gives Vertex7 (60,
            // 0).
            Vertex7 = new PointF(source.Vertex7.X, Vertex2.Y);
            Vertex9 = new PointF(source.Vertex9.X, Vertex3.Y);
        }

        private void ApplyCase51(DoorOutline source)
        {
            CaseIndex = 51;
            // Both points sit on the vertical through source Vertex7.X, one at the top Y
            // (Vertex1.Y) and one at the bottom Y (Vertex4.Y).
            Vertex6 = new PointF(source.Vertex7.X, Vertex1.Y);
            Vertex7 = new PointF(source.Vertex7.X, Vertex4.Y);
        }

        private void ApplyCase52(DoorOutline source)
        {
            CaseIndex = 52;
            // Keeps the source's Y values and moves Vertex8 to the right X and Vertex9 to the left
            // X.
            Vertex8 = new PointF(Vertex2.X, source.Vertex8.Y);
            Vertex9 = new PointF(Vertex1.X, source.Vertex9.Y);
        }

        private void ApplyCase53(DoorOutline source)
        {
            CaseIndex = 53;
            // Both points use source Vertex7's Y, one on the left X and one on the right X.
            Vertex5 = new PointF(Vertex1.X, source.Vertex7.Y);
            Vertex7 = new PointF(Vertex2.X, source.Vertex7.Y);
        }

        private void ApplyCase5(DoorOutline source)
        {
            CaseIndex = 5;
            // The line through source Vertex7 and Vertex8 is evaluated at the left X for Vertex7
            // and the right X for Vertex8.
            Extent mm = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex7, source.Vertex8);
            Vertex7 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex1.X);
            Vertex8 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex2.X);
        }
        private void ApplyCase6(DoorOutline source)
        {
            CaseIndex = 6;
            // Vertex5 is taken at the left X and Vertex6 at the top Y, for a line that cuts off
            // the top-left corner.
            Extent mm = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex5, source.Vertex6);
            Vertex5 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex1.X);
            Vertex6 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, 0, Vertex1.Y);
        }
        private void ApplyCase7(DoorOutline source)
        {
            CaseIndex = 7;

            // Vertex7 is taken at the top Y and Vertex8 at the right X, for a line that cuts off
            // the top-right corner.
            Extent mm = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex7, source.Vertex8);
            Vertex7 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, 0, Vertex2.Y);
            Vertex8 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex2.X);
        }
        private void ApplyCase8(DoorOutline source)
        {
            CaseIndex = 8;

            // Vertex5 is taken at the bottom Y and Vertex6 at the right X, for a line that cuts
            // off the bottom-right corner.
            Extent mm = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex5, source.Vertex6);

            Vertex5 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, 0, Vertex4.Y);
            Vertex6 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex2.X);
        }
        private void ApplyCase9(DoorOutline source)
        {
            CaseIndex = 9;

            // Vertex7 is taken at the left X and Vertex8 at the bottom Y, for a line that cuts off
            // the bottom-left corner.
            Extent mm = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex7, source.Vertex8);

            Vertex7 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex1.X);
            Vertex8 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, 0, Vertex4.Y);
        }

        private void ApplyCase10(DoorOutline source)
        {
            CaseIndex = 10;

            // Line through source Vertex11 and Vertex12, with Vertex11 at the right X and Vertex12
            // at the left X.
            Extent mm = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex11, source.Vertex12);
            Vertex11 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex2.X);
            Vertex12 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex1.X);
        }
        private void ApplyCase11(DoorOutline source)
        {
            CaseIndex = 11;
            // Line through source Vertex9 and Vertex10, with Vertex10 at the left X and Vertex9 at
            // the right X.
            Extent mm = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex9, source.Vertex10);
            Vertex10 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex1.X);
            Vertex9 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex2.X);
        }
        private void ApplyCase12(DoorOutline source)
        {
            CaseIndex = 12;

            // Vertex12 is taken at the left X and Vertex11 at the bottom Y.
            Extent mm = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex11, source.Vertex12);

            Vertex12 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex1.X);
            Vertex11 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, 0, Vertex4.Y);
        }
        private void ApplyCase13(DoorOutline source)
        {
            CaseIndex = 13;

            // Vertex9 is taken at the right X and Vertex10 at the bottom Y.
            Extent mm = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex9, source.Vertex10);

            Vertex9 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex2.X);
            Vertex10 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, 0, Vertex4.Y);
        }
        private void ApplyCase14(DoorOutline source)
        {
            CaseIndex = 14;

            // Vertex11 is taken at the right X and Vertex12 at the top Y.
            Extent mm = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex11, source.Vertex12);
            Vertex11 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex2.X);
            Vertex12 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, 0, Vertex1.Y);
        }
        private void ApplyCase15(DoorOutline source)
        {
            CaseIndex = 15;

            // Vertex10 is taken at the left X and Vertex9 at the top Y.
            Extent mm = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex9, source.Vertex10);
            Vertex10 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, Vertex1.X);
            Vertex9 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, 0, Vertex1.Y);
        }
        private void ApplyCase16(DoorOutline source)
        {
            CaseIndex = 16;
            // Vertex5 is taken at the bottom Y and Vertex6 at the top Y, for a line running from
            // the bottom edge to the top edge.
            Extent mm = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex5, source.Vertex6);
            Vertex5 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, 0, Vertex4.Y);
            Vertex6 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, 0, Vertex1.Y);
        }
        private void ApplyCase17(DoorOutline source)
        {
            CaseIndex = 17;
            // Vertex7 is taken at the top Y and Vertex8 at Vertex3.Y, the bottom edge.
            Extent mm = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex7, source.Vertex8);

            Vertex7 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, 0, Vertex1.Y);
            Vertex8 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mm.Width, mm.Height, 0, Vertex3.Y);
        }
        private void ApplyCase18(DoorOutline source)
        {
            CaseIndex = 18;

            // Combines case 6 for the 5–6 line (left X, top Y) with case 7 for the 7–8 line (top
            // Y, right X). The two lines are computed independently from their own source
            // vertices.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex5, source.Vertex6);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex7, source.Vertex8);

            Vertex5 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex1.X);
            Vertex6 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex1.Y);

            Vertex7 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex2.Y);
            Vertex8 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex2.X);
        }
        private void ApplyCase19(DoorOutline source)
        {
            CaseIndex = 19;
            // Combines case 16 for the 5–6 line with case 17 for the 7–8 line, so all four points
            // lie on the top or bottom Y.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex5, source.Vertex6);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex7, source.Vertex8);

            Vertex5 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex4.Y);
            Vertex6 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex1.Y);

            Vertex7 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex1.Y);
            Vertex8 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex4.Y);
        }
        private void ApplyCase20(DoorOutline source)
        {
            CaseIndex = 20;
            // Combines case 6 for the 5–6 line with case 12 for the 11–12 line (bottom Y, left X).
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex5, source.Vertex6);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex11, source.Vertex12);

            Vertex5 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex1.X);
            Vertex6 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex1.Y);

            Vertex11 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex4.Y);
            Vertex12 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex1.X);
        }
        private void ApplyCase21(DoorOutline source)
        {
            CaseIndex = 21;
            // Combines case 7 for the 7–8 line with case 13 for the 9–10 line (right X, bottom Y).
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex7, source.Vertex8);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex9, source.Vertex10);

            Vertex7 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex1.Y);
            Vertex8 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex2.X);
            Vertex9 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex2.X);
            Vertex10 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex4.Y);
        }
        private void ApplyCase22(DoorOutline source)
        {
            CaseIndex = 22;
            // Vertex11 is taken at the bottom Y and Vertex12 at the top Y.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex11, source.Vertex12);

            Vertex11 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex4.Y);
            Vertex12 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex1.Y);
        }
        private void ApplyCase23(DoorOutline source)
        {
            CaseIndex = 23;
            // Vertex9 is taken at the top Y and Vertex10 at the bottom Y.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex9, source.Vertex10);

            Vertex9 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex1.Y);
            Vertex10 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex4.Y);
        }
        private void ApplyCase24(DoorOutline source)
        {
            CaseIndex = 24;

            // Combines case 13 for the 9–10 line with case 12 for the 11–12 line, using Vertex3.Y,
            // equal to the bottom edge, for Vertex10.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex9, source.Vertex10);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex11, source.Vertex12);

            Vertex9 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex2.X);
            Vertex10 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex3.Y);

            Vertex11 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex4.Y);
            Vertex12 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex1.X);
        }
        private void ApplyCase25(DoorOutline source)
        {
            CaseIndex = 25;

            // Combines case 23 for the 9–10 line with case 22 for the 11–12 line, so every point
            // lies on the top or bottom Y.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex9, source.Vertex10);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex11, source.Vertex12);

            Vertex9 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex2.Y);
            Vertex10 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex4.Y);

            Vertex11 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex4.Y);
            Vertex12 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex1.Y);
        }
        private void ApplyCase26(DoorOutline source)
        {
            CaseIndex = 26;
            // Combines case 16 for the 5–6 line with case 7 for the 7–8 line, following the corner
            // split tested in shapes 18 and 19.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex5, source.Vertex6);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex7, source.Vertex8);

            Vertex5 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex4.Y);
            Vertex6 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex1.Y);

            Vertex7 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex1.Y);
            Vertex8 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex2.X);
        }
        private void ApplyCase27(DoorOutline source)
        {
            CaseIndex = 27;

            // Combines case 6 for the 5–6 line with case 17 for the 7–8 line.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex5, source.Vertex6);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex7, source.Vertex8);

            Vertex5 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex1.X);
            Vertex6 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex1.Y);

            Vertex7 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex1.Y);
            Vertex8 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex4.Y);
        }
        private void ApplyCase28(DoorOutline source)
        {
            CaseIndex = 28;

            // Combines case 4 for the 5–6 line with case 10 for the 11–12 line, so all four points
            // are taken from side X values.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex5, source.Vertex6);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex11, source.Vertex12);

            Vertex5 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex1.X);
            Vertex6 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex2.X);

            Vertex11 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex2.X);
            Vertex12 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex1.X);
        }
        private void ApplyCase29(DoorOutline source)
        {
            CaseIndex = 29;

            // Combines case 5 for the 7–8 line with case 10-style side X values for the 9–10 line;
            // Vertex3.X and Vertex4.X equal the right and left X.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex7, source.Vertex8);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex9, source.Vertex10);

            Vertex7 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex1.X);
            Vertex8 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex2.X);
            Vertex9 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex3.X);
            Vertex10 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex4.X);
        }
        private void ApplyCase30(DoorOutline source)
        {
            CaseIndex = 30;

            // Combines case 6 for the 5–6 line with right and left X values for the 11–12 line.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex5, source.Vertex6);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex11, source.Vertex12);

            Vertex5 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex1.X);
            Vertex6 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex1.Y);

            Vertex11 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex2.X);
            Vertex12 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex4.X);
        }
        private void ApplyCase31(DoorOutline source)
        {
            CaseIndex = 31;

            // Combines case 7 for the 7–8 line with right and left X values for the 9–10 line.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex7, source.Vertex8);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex9, source.Vertex10);

            Vertex7 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex1.Y);
            Vertex8 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex2.X);

            Vertex9 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex3.X);
            Vertex10 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex4.X);

        }
        private void ApplyCase32(DoorOutline source)
        {
            CaseIndex = 32;

            // Combines case 4 for the 5–6 line with a bottom Y (Vertex3.Y) and left X for the
            // 11–12 line.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex5, source.Vertex6);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex11, source.Vertex12);

            Vertex5 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex1.X);
            Vertex6 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex2.X);

            Vertex11 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex3.Y);
            Vertex12 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex4.X);
        }
        private void ApplyCase33(DoorOutline source)
        {
            CaseIndex = 33;

            // Combines case 5 for the 7–8 line with a right X and bottom Y for the 9–10 line.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex7, source.Vertex8);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex9, source.Vertex10);

            Vertex7 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex1.X);
            Vertex8 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex2.X);

            Vertex9 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex3.X);
            Vertex10 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex4.Y);
        }
        private void ApplyCase34(DoorOutline source)
        {
            CaseIndex = 34;

            // Vertex9 and Vertex10 take the top and bottom Y, Vertex11 the bottom Y and Vertex12
            // the left X.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex9, source.Vertex10);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex11, source.Vertex12);

            Vertex9 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex2.Y);
            Vertex10 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex3.Y);

            Vertex11 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex4.Y);
            Vertex12 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, Vertex4.X);
        }
        private void ApplyCase35(DoorOutline source)
        {
            CaseIndex = 35;

            // Combines case 13 for the 9–10 line with case 22 for the 11–12 line.
            Extent mmCho1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex9, source.Vertex10);
            Extent mmCho2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(source.Vertex11, source.Vertex12);

            Vertex9 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, Vertex2.X);
            Vertex10 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho1.Width, mmCho1.Height, 0, Vertex3.Y);

            Vertex11 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex4.Y);
            Vertex12 = SulyDuonghinhhoc.SlopeLines.LineIntersector.IntersectLines(mmCho2.Width, mmCho2.Height, 0, Vertex1.Y);
        }

        private void ApplyCase61()
        {
            CaseIndex = 61;
            // Both points come from the circle about Center with Radius and the panel's bottom Y.
            // StartPoint goes to Vertex5 and EndPoint to Vertex8.
            PointPairArc vl = SulyDuonghinhhoc.CircleArcs.CircleArcAtY(Center.X, Center.Y, Radius, Vertex4.Y);
            Vertex5 = vl.StartPoint;
            Vertex8 = vl.EndPoint;
        }
        private void ApplyCase63()
        {
            CaseIndex = 63;
            // Both points come from the circle and the panel's left and right X. RefineCase63
            // later measures Vertex5 against Vertex4 and Vertex8 against Vertex3.
            PointPairArc vl = SulyDuonghinhhoc.CircleArcs.CircleArcBetweenX(Center.X, Center.Y, Radius, Vertex1.X, Vertex2.X);
            Vertex5 = vl.StartPoint;
            Vertex8 = vl.EndPoint;
        }

        private void ApplyCase65()
        {
            CaseIndex = 65;
            // One call with the top and bottom Y yields four points, stored in order as Vertex5 to
            // Vertex8.
            DoublePointPairArc vl = SulyDuonghinhhoc.CircleArcs.CircleDoubleArcAtY(Center.X, Center.Y, Radius, Vertex1.Y, Vertex4.Y);
            Vertex5 = vl.StartPoint;
            Vertex6 = vl.EndPoint;
            Vertex7 = vl.SecondStart;
            Vertex8 = vl.SecondEnd;
        }
        private void ApplyCase66()
        {
            CaseIndex = 66;
            // Three separate circle queries: the left X gives Vertex5, the top Y gives Vertex6 and
            // Vertex7, and the right X gives Vertex8. RefineCase66 then checks Vertex5 and Vertex8
            // against the bottom corners.
            PointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleArcAtX(Center.X, Center.Y, Radius, Vertex1.X);
            PointPairArc b = SulyDuonghinhhoc.CircleArcs.CircleArcAtY(Center.X, Center.Y, Radius, Vertex1.Y);
            PointPairArc c = SulyDuonghinhhoc.CircleArcs.CircleArcAtX(Center.X, Center.Y, Radius, Vertex2.X);

            Vertex5 = a.StartPoint;
            Vertex6 = b.StartPoint;
            Vertex7 = b.EndPoint;
            Vertex8 = c.StartPoint;
        }
        private void ApplyCase67()
        {
            CaseIndex = 67;
            // A single mixed query with the bottom Y and right X gives Vertex5 and Vertex6.
            // Vertex7 and Vertex8 are left as they were.
            PointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleArcMixedYX(Center.X, Center.Y, Radius, Vertex4.Y, Vertex2.X);
            Vertex5 = a.StartPoint;
            Vertex6 = a.EndPoint;
        }
        private void ApplyCase68()
        {
            CaseIndex = 68;
            // Mixed query with the left X and bottom Y. It fills only Vertex7 and Vertex8, leaving
            // Vertex5 and Vertex6 as they were; after RefineCase63 that means the values case 63
            // set.
            PointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleArcMixedXY(Center.X, Center.Y, Radius, Vertex1.X, Vertex4.Y);

            Vertex7 = a.StartPoint;
            Vertex8 = a.EndPoint;
        }
        private void ApplyCase69()
        {
            CaseIndex = 69;
            // Vertex5 comes from the left X and Vertex6 from the top Y. RefineCase69 then checks
            // Vertex5 against the bottom-left corner.
            PointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleArcAtX(Center.X, Center.Y, Radius, Vertex1.X);
            PointPairArc b = SulyDuonghinhhoc.CircleArcs.CircleArcAtY(Center.X, Center.Y, Radius, Vertex1.Y);
            Vertex5 = a.StartPoint;
            Vertex6 = b.StartPoint;
        }
        private void ApplyCase70()
        {
            CaseIndex = 70;
            // Vertex7 comes from the top Y and Vertex8 from the right X. RefineCase70 then checks
            // Vertex8 against the bottom-right corner.
            PointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleArcAtY(Center.X, Center.Y, Radius, Vertex2.Y);
            PointPairArc b = SulyDuonghinhhoc.CircleArcs.CircleArcAtX(Center.X, Center.Y, Radius, Vertex2.X);
            Vertex7 = a.EndPoint;
            Vertex8 = b.StartPoint;

        }
        private void ApplyCase71()
        {
            CaseIndex = 71;
            // Uses the same top-and-bottom query as case 65 but keeps only its first pair, in
            // Vertex5 and Vertex6.
            DoublePointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleDoubleArcAtY(Center.X, Center.Y, Radius, Vertex1.Y, Vertex4.Y);
            Vertex5 = a.StartPoint;
            Vertex6 = a.EndPoint;
        }
        private void ApplyCase72()
        {
            CaseIndex = 72;
            // Uses the same top-and-bottom query as case 65 but keeps only its second pair, in
            // Vertex7 and Vertex8.
            DoublePointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleDoubleArcAtY(Center.X, Center.Y, Radius, Vertex1.Y, Vertex4.Y);
            Vertex7 = a.SecondStart;
            Vertex8 = a.SecondEnd;
        }
        private void ApplyCase73()
        {
            // Takes three points from the top-and-bottom query and replaces the fourth with the
            // circle point at the right X (Vertex3.X). CaseIndex is assigned last, which makes no
            // difference since nothing here reads it.
            DoublePointPairArc a1 = SulyDuonghinhhoc.CircleArcs.CircleDoubleArcAtY(Center.X, Center.Y, Radius, Vertex1.Y, Vertex4.Y);
            PointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleArcAtX(Center.X, Center.Y, Radius, Vertex3.X);
            Vertex5 = a1.StartPoint;
            Vertex6 = a1.EndPoint;
            Vertex7 = a1.SecondStart;
            Vertex8 = a.StartPoint;
            CaseIndex = 73;
        }
        private void ApplyCase74()
        {
            // Takes Vertex5 from the circle point at the left X (Vertex4.X) and the other three
            // from the top-and-bottom query.
            PointPairArc a1 = SulyDuonghinhhoc.CircleArcs.CircleArcAtX(Center.X, Center.Y, Radius, Vertex4.X);
            DoublePointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleDoubleArcAtY(Center.X, Center.Y, Radius, Vertex1.Y, Vertex4.Y);
            Vertex5 = a1.StartPoint;
            Vertex6 = a.EndPoint;
            Vertex7 = a.SecondStart;
            Vertex8 = a.SecondEnd;
            CaseIndex = 74;
        }

        private void ApplyCase81()
        {
            CaseIndex = 81;
            // The first circle gives the first pair from the panel's top and bottom Y, and the
            // second circle gives its second pair from the same two Y values.
            DoublePointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleDoubleArcAtY(Center.X, Center.Y, Radius, Vertex1.Y, Vertex4.Y);
            DoublePointPairArc b = SulyDuonghinhhoc.CircleArcs.CircleDoubleArcAtY(SecondCenter.X, SecondCenter.Y, Radius2, Vertex2.Y, Vertex3.Y);
            Vertex5 = a.StartPoint;
            Vertex6 = a.EndPoint;
            Vertex7 = b.SecondStart;
            Vertex8 = b.SecondEnd;
        }
        private void ApplyCase82()
        {
            CaseIndex = 82;
            // The first circle supplies Vertex5 and Vertex6 from the top and bottom Y. The second
            // circle supplies Vertex7 from the top Y and Vertex8 from the right X.
            DoublePointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleDoubleArcAtY(Center.X, Center.Y, Radius, Vertex1.Y, Vertex4.Y);
            PointPairArc b = SulyDuonghinhhoc.CircleArcs.CircleArcAtY(SecondCenter.X, SecondCenter.Y, Radius2, Vertex2.Y);
            PointPairArc c = SulyDuonghinhhoc.CircleArcs.CircleArcAtX(SecondCenter.X, SecondCenter.Y, Radius2, Vertex2.X);
            Vertex5 = a.StartPoint;
            Vertex6 = a.EndPoint;
            Vertex7 = b.EndPoint;
            Vertex8 = c.StartPoint;
        }
        private void ApplyCase83()
        {
            CaseIndex = 83;
            // Only the first circle's first pair is used; Vertex7 and Vertex8 keep their earlier
            // values.
            DoublePointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleDoubleArcAtY(Center.X, Center.Y, Radius, Vertex1.Y, Vertex4.Y);
            Vertex5 = a.StartPoint;
            Vertex6 = a.EndPoint;
        }
        private void ApplyCase84()
        {
            CaseIndex = 84;
            // The first circle gives Vertex5 at the left X and Vertex6 at the top Y. The second
            // circle gives Vertex7 at the top Y and Vertex8 at the bottom Y.
            PointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleArcAtX(Center.X, Center.Y, Radius, Vertex1.X);
            PointPairArc b = SulyDuonghinhhoc.CircleArcs.CircleArcAtY(Center.X, Center.Y, Radius, Vertex1.Y);
            PointPairArc c = SulyDuonghinhhoc.CircleArcs.CircleArcAtY(SecondCenter.X, SecondCenter.Y, Radius2, Vertex2.Y);
            PointPairArc e = SulyDuonghinhhoc.CircleArcs.CircleArcAtY(SecondCenter.X, SecondCenter.Y, Radius2, Vertex3.Y);
            Vertex5 = a.StartPoint;
            Vertex6 = b.StartPoint;
            Vertex7 = c.EndPoint;
            Vertex8 = e.EndPoint;
        }
        private void ApplyCase85()
        {
            CaseIndex = 85;
            // Only the second circle is used, and only its second pair from the top and bottom Y.
            DoublePointPairArc a1 = SulyDuonghinhhoc.CircleArcs.CircleDoubleArcAtY(SecondCenter.X, SecondCenter.Y, Radius2, Vertex2.Y, Vertex3.Y);
            Vertex7 = a1.SecondStart;
            Vertex8 = a1.SecondEnd;
        }
        private void ApplyCase86()
        {
            CaseIndex = 86;
            // Same query as case 67, on the first circle.
            PointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleArcMixedYX(Center.X, Center.Y, Radius, Vertex4.Y, Vertex2.X);
            Vertex5 = a.StartPoint;
            Vertex6 = a.EndPoint;
        }
        private void ApplyCase87()
        {
            CaseIndex = 87;
            // Same mixed X-then-Y query as case 68, but on the second circle.
            PointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleArcMixedXY(SecondCenter.X, SecondCenter.Y, Radius2, Vertex1.X, Vertex4.Y);
            Vertex7 = a.StartPoint;
            Vertex8 = a.EndPoint;
        }
        private void ApplyCase91()
        {
            CaseIndex = 91;
            // Pairs case 92 on the first circle (left X, top Y) with case 93 on the second circle
            // (top Y, right X). RefineCase91 then checks both bottom corners.
            PointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleArcAtX(Center.X, Center.Y, Radius, Vertex1.X);
            PointPairArc b = SulyDuonghinhhoc.CircleArcs.CircleArcAtY(Center.X, Center.Y, Radius, Vertex1.Y);
            PointPairArc c = SulyDuonghinhhoc.CircleArcs.CircleArcAtY(SecondCenter.X, SecondCenter.Y, Radius2, Vertex2.Y);
            PointPairArc e = SulyDuonghinhhoc.CircleArcs.CircleArcAtX(SecondCenter.X, SecondCenter.Y, Radius2, Vertex2.X);
            Vertex5 = a.StartPoint;
            Vertex6 = b.StartPoint;
            Vertex7 = c.EndPoint;
            Vertex8 = e.StartPoint;
        }
        private void ApplyCase92()
        {
            CaseIndex = 92;
            // Vertex5 comes from the left X and Vertex6 from the top Y, on the first circle only.
            PointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleArcAtX(Center.X, Center.Y, Radius, Vertex1.X);
            PointPairArc b = SulyDuonghinhhoc.CircleArcs.CircleArcAtY(Center.X, Center.Y, Radius, Vertex1.Y);
            Vertex5 = a.StartPoint;
            Vertex6 = b.StartPoint;
        }
        private void ApplyCase93()
        {
            CaseIndex = 93;
            // Vertex7 comes from the top Y and Vertex8 from the right X, on the second circle
            // only.
            PointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleArcAtY(SecondCenter.X, SecondCenter.Y, Radius2, Vertex2.Y);
            PointPairArc b = SulyDuonghinhhoc.CircleArcs.CircleArcAtX(SecondCenter.X, SecondCenter.Y, Radius2, Vertex2.X);
            Vertex7 = a.EndPoint;
            Vertex8 = b.StartPoint;
        }
        private void ApplyCase94()
        {
            CaseIndex = 94;
            // Both points come from the first circle between the panel's left and right X.
            PointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleArcBetweenX(Center.X, Center.Y, Radius, Vertex1.X, Vertex2.X);
            Vertex5 = a.StartPoint;
            Vertex6 = a.EndPoint;
        }
        private void ApplyCase95()
        {
            CaseIndex = 95;
            // Same between-X query as case 94, but on the second circle.
            PointPairArc a = SulyDuonghinhhoc.CircleArcs.CircleArcBetweenX(SecondCenter.X, SecondCenter.Y, Radius2, Vertex1.X, Vertex2.X);
            Vertex7 = a.StartPoint;
            Vertex8 = a.EndPoint;
        }

        private void RefineCase4(DoorOutline source)
        {
            // Case 4 put Vertex5 on the left X. If its Y has reached the bottom edge's Y less
            // UnitStep, the line leaves through the bottom instead, so case 8 recomputes Vertex5
            // on the bottom and keeps Vertex6 on the right. For example, with Vertex4.Y = 500 the
            // switch happens for any Vertex5.Y of 500 − UnitStep or more.
            if (Vertex5.Y >= Vertex4.Y - StepValues.UnitStep)
            {
                ApplyCase8(source);
            }
        }
        private void RefineCase5(DoorOutline source)
        {
            // Case 5 put Vertex8 on the right X. If that point reaches the bottom Y less UnitStep,
            // case 9 recomputes it on the bottom edge and moves Vertex7 to the left X.
            if (Vertex8.Y >= Vertex3.Y - StepValues.UnitStep)
            {
                ApplyCase9(source);
            }
        }
        private void RefineCase6(DoorOutline source)
        {
            // The three tests return after a match, so the first matching one wins. A Vertex5
            // within UnitStep of the bottom is treated as reaching it, while the Vertex6 check in
            // the first two tests has no margin. The third test requires Vertex5.Y strictly above
            // Vertex4.Y and accepts Vertex6 within UnitStep of the right X.
            if (Vertex5.Y >= Vertex4.Y - StepValues.UnitStep & Vertex6.X >= Vertex2.X)
            {
                ApplyCase8(source);
                return;
            }
            if (Vertex5.Y >= Vertex4.Y - StepValues.UnitStep & Vertex6.X < Vertex2.X)
            {
                ApplyCase16(source);
                return;
            }
            if (Vertex5.Y < Vertex4.Y & Vertex6.X >= Vertex2.X - StepValues.UnitStep)
            {
                ApplyCase4(source);
            }
        }
        /// <summary>
        /// The else-if chain picks 9, 5 or 17. When none of them matches, the last test applies
        /// case 5 whenever Vertex7.X lies within 100 units of Vertex1.X.
        /// </summary>
        private void RefineCase7(DoorOutline source)
        {
            // Branch order matters. A Vertex7.X in the band from Vertex1.X to Vertex1.X + UnitStep
            // is caught by the first two branches, so the third branch sees only points strictly
            // right of the left edge. The third branch also needs Vertex8 to reach the bottom.
            if (Vertex7.X <= Vertex1.X + StepValues.UnitStep & Vertex8.Y >= Vertex3.Y - StepValues.UnitStep)
            {
                ApplyCase9(source);
            }
            else if (Vertex7.X <= Vertex1.X + StepValues.UnitStep & Vertex8.Y < Vertex3.Y)
            {
                ApplyCase5(source);
            }
            else if (Vertex7.X > Vertex1.X & Vertex8.Y >= Vertex3.Y - StepValues.UnitStep)
            {
                ApplyCase17(source);
            }
            else if (Vertex7.X >= Vertex1.X - 100 && Vertex7.X <= Vertex1.X + 100)
            {
                ApplyCase5(source);
            }
        }
        private void RefineCase10(DoorOutline source)
        {
            // Case 10 put Vertex12 on the left X. When its Y is within UnitStep of the top edge or
            // beyond it, case 14 moves Vertex12 onto the top edge and keeps Vertex11 on the right
            // X.
            if (Vertex12.Y <= Vertex1.Y + StepValues.UnitStep)
            {
                ApplyCase14(source);
            }
        }
        private void RefineCase11(DoorOutline source)
        {
            // Case 11 put Vertex9 on the right X. When it reaches the top edge within UnitStep,
            // case 15 moves it onto the top edge and keeps Vertex10 on the left X.
            if (Vertex9.Y <= Vertex2.Y + StepValues.UnitStep)
            {
                ApplyCase15(source);
            }
        }
        private void RefineCase12(DoorOutline source)
        {
            // Case 12 put Vertex12 on the left X and Vertex11 on the bottom Y. Reaching both the
            // top edge and the right X gives 14. Reaching only the right X gives 10. Reaching only
            // the top gives 22. Each of the first two tests returns so that a later test cannot
            // override it.
            if (Vertex12.Y <= Vertex1.Y + StepValues.UnitStep & Vertex11.X >= Vertex3.X - StepValues.UnitStep)
            {
                ApplyCase14(source);
                return;
            }
            if (Vertex12.Y > Vertex1.Y & Vertex11.X >= Vertex3.X - StepValues.UnitStep)
            {
                ApplyCase10(source);
                return;
            }
            if (Vertex12.Y <= Vertex1.Y + StepValues.UnitStep & Vertex11.X < Vertex3.X)
            {
                ApplyCase22(source);
            }
        }
        private void RefineCase13(DoorOutline source)
        {
            // Case 13 put Vertex9 on the right X and Vertex10 on the bottom Y. Reaching both the
            // top and the left X gives 15, reaching only the left X gives 11, and reaching only
            // the top gives 23.
            if (Vertex9.Y <= Vertex2.Y + StepValues.UnitStep & Vertex10.X <= Vertex4.X + StepValues.UnitStep)
            {
                ApplyCase15(source);
                return;
            }
            if (Vertex9.Y > Vertex2.Y & Vertex10.X <= Vertex4.X + StepValues.UnitStep)
            {
                ApplyCase11(source);
                return;
            }
            if (Vertex9.Y <= Vertex2.Y + StepValues.UnitStep & Vertex10.X > Vertex4.X)
            {
                ApplyCase23(source);
            }
        }
        private void RefineCase16(DoorOutline source)
        {
            // Case 16 put Vertex6 on the top Y. When its X is at or past the right edge less
            // UnitStep, case 8 moves it to the right X and Vertex5 stays on the bottom.
            if (Vertex6.X >= Vertex2.X - StepValues.UnitStep)
            {
                ApplyCase8(source);
            }
        }
        private void RefineCase17(DoorOutline source)
        {
            // Case 17 put Vertex7 on the top Y. When its X is at or left of the left edge plus
            // UnitStep, case 9 moves it to the left X.
            if (Vertex7.X <= Vertex1.X + StepValues.UnitStep)
            {
                ApplyCase9(source);
            }
        }
        private void RefineCase18(DoorOutline source)
        {
            // Case 18 has Vertex5 on the left X and Vertex8 on the right X. Both reaching the
            // bottom gives 19, only Vertex5 gives 26, and only Vertex8 gives 27. Both lines are
            // recomputed from the source each time.
            if (Vertex5.Y >= Vertex4.Y - StepValues.UnitStep & Vertex8.Y >= Vertex3.Y - StepValues.UnitStep)
            {
                ApplyCase19(source);
                return;
            }
            if (Vertex5.Y >= Vertex4.Y - StepValues.UnitStep & Vertex8.Y < Vertex3.Y)
            {
                ApplyCase26(source);
                return;
            }
            if (Vertex5.Y < Vertex4.Y & Vertex8.Y >= Vertex3.Y - StepValues.UnitStep)
            {
                ApplyCase27(source);
            }
        }
        private void RefineCase19(DoorOutline source)
        {
            // The reverse of RefineCase18. Case 19 put Vertex5 and Vertex8 on the bottom Y.
            // Vertex5 at or left of the left X and Vertex8 at or right of the right X gives 18;
            // only Vertex5 beyond its edge gives 27, and only Vertex8 gives 26.
            if (Vertex5.X <= Vertex4.X + StepValues.UnitStep & Vertex8.X >= Vertex3.X - StepValues.UnitStep)
            {
                ApplyCase18(source);
                return;
            }
            if (Vertex5.X <= Vertex4.X + StepValues.UnitStep & Vertex8.X < Vertex3.X)
            {
                ApplyCase27(source);
                return;
            }
            if (Vertex5.X > Vertex4.X & Vertex8.X >= Vertex3.X - StepValues.UnitStep)
            {
                ApplyCase26(source);
            }
        }
        private void RefineCase22(DoorOutline source)
        {
            // Case 22 put Vertex11 on the bottom Y. When it lies at or beyond the right X less
            // UnitStep, case 14 moves it onto the right edge.
            if (Vertex11.X >= Vertex3.X - StepValues.UnitStep)
            {
                ApplyCase14(source);
            }
        }
        private void RefineCase23(DoorOutline source)
        {
            // Case 23 put Vertex10 on the bottom Y. When it lies at or left of the left X plus
            // UnitStep, case 15 moves it onto the left edge.
            if (Vertex10.X <= Vertex4.X + StepValues.UnitStep)
            {
                ApplyCase15(source);
            }
        }
        private void RefineCase24(DoorOutline source)
        {
            // Case 24 put Vertex12 on the left X and Vertex9 on the right X. Both reaching the top
            // gives 25, only Vertex12 gives 35, and only Vertex9 gives 34.
            if (Vertex12.Y <= Vertex1.Y + StepValues.UnitStep & Vertex9.Y <= Vertex2.Y + StepValues.UnitStep)
            {
                ApplyCase25(source);
                return;
            }
            if (Vertex12.Y <= Vertex1.Y + StepValues.UnitStep & Vertex9.Y > Vertex2.Y)
            {
                ApplyCase35(source);
                return;
            }
            if (Vertex12.Y > Vertex1.Y & Vertex9.Y <= Vertex2.Y + StepValues.UnitStep)
            {
                ApplyCase34(source);
            }
        }

        private void RefineCase63()
        {
            // kc2 measures how far Vertex5 landed from the bottom-left corner, and kc1 how far
            // Vertex8 landed from the bottom-right corner. PercentScale is the distance treated as
            // touching.
            float kc2 = SulyDuonghinhhoc.MathUtil.Distance(Vertex4, Vertex5);
            float kc1 = SulyDuonghinhhoc.MathUtil.Distance(Vertex3, Vertex8);
            // Both ends touching the bottom corners switches to case 61 and returns. Otherwise at
            // most one of the next two tests can hold: 67 for the left end, 68 for the right end.
            if (kc2 <= StepValues.PercentScale & kc1 <= StepValues.PercentScale)
            {
                ApplyCase61();
                return;
            }
            if (kc2 <= StepValues.PercentScale)
            {
                ApplyCase67();
            }
            if (kc1 <= StepValues.PercentScale)
            {
                ApplyCase68();
            }
        }
        
        private void RefineCase66()
        {
            // Same distances as RefineCase63, but the outcomes differ. Both touching gives 65;
            // only Vertex8 touching gives 74; only Vertex5 touching gives 73.
            float kc1 = SulyDuonghinhhoc.MathUtil.Distance(Vertex3, Vertex8);
            float kc2 = SulyDuonghinhhoc.MathUtil.Distance(Vertex4, Vertex5);
            if (kc2 <= StepValues.PercentScale & kc1 <= StepValues.PercentScale)
            {
                ApplyCase65();
                return;
            }
            if (kc1 <= StepValues.PercentScale)
            {
                ApplyCase74();
            }
            if (kc2 <= StepValues.PercentScale)
            {
                ApplyCase73();
            }
        }
        private void RefineCase69()
        {
            // Case 69 put Vertex5 at the left X. When it lands within PercentScale of the
            // bottom-left corner, case 71 takes both points from the top-and-bottom query instead.
            float kc2 = SulyDuonghinhhoc.MathUtil.Distance(Vertex4, Vertex5);
            if (kc2 <= StepValues.PercentScale)
            {
                ApplyCase71();
            }
        }
        private void RefineCase70()
        {
            // Case 70 put Vertex8 at the right X. When it lands within PercentScale of the
            // bottom-right corner, case 72 takes both points from the top-and-bottom query
            // instead.
            float kc2 = SulyDuonghinhhoc.MathUtil.Distance(Vertex3, Vertex8);
            if (kc2 <= StepValues.PercentScale)
            {
                ApplyCase72();
            }
        }

        private void RefineCase73()
        {
            // Case 73 took Vertex8 from the right X. When that point is within PercentScale of the
            // bottom-right corner, case 65 replaces all four points with the top-and-bottom query.
            float kc1 = SulyDuonghinhhoc.MathUtil.Distance(Vertex3, Vertex8);
            if (kc1 <= StepValues.PercentScale)
            {
                ApplyCase65();
            }
        }
        private void RefineCase74()
        {
            // Case 74 took Vertex5 from the left X. When that point is within PercentScale of the
            // bottom-left corner, case 65 replaces all four points.
            float kc1 = SulyDuonghinhhoc.MathUtil.Distance(Vertex4, Vertex5);
            if (kc1 <= StepValues.PercentScale)
            {
                ApplyCase65();
            }
        }

        private void RefineCase91()
        {
            // kc1 checks Vertex5 against the bottom-left corner and kc2 checks Vertex8 against the
            // bottom-right corner. Both touching gives 81 and returns; only kc1 gives 82; only kc2
            // gives 84.
            float kc1 = SulyDuonghinhhoc.MathUtil.Distance(Vertex4, Vertex5);
            float kc2 = SulyDuonghinhhoc.MathUtil.Distance(Vertex3, Vertex8);
            if (kc1 <= StepValues.PercentScale & kc2 <= StepValues.PercentScale)
            {
                ApplyCase81();
                return;
            }
            if (kc1 <= StepValues.PercentScale)
            {
                ApplyCase82();
            }
            if (kc2 <= StepValues.PercentScale)
            {
                ApplyCase84();
            }
        }
        private void RefineCase92()
        {
            // Vertex5 from the left X lying within PercentScale of the bottom-left corner switches
            // case 92 to 83.
            float kc1 = SulyDuonghinhhoc.MathUtil.Distance(Vertex4, Vertex5);
            if (kc1 <= StepValues.PercentScale)
            {
                ApplyCase83();
            }
        }
        private void RefineCase93()
        {
            // Vertex8 from the right X lying within PercentScale of the bottom-right corner
            // switches case 93 to 85.
            float kc1 = SulyDuonghinhhoc.MathUtil.Distance(Vertex3, Vertex8);
            if (kc1 <= StepValues.PercentScale)
            {
                ApplyCase85();
            }
        }


        private void RefineCase94()
        {
            // When the start of the first circle's between-X pair lies within PercentScale of the
            // bottom-left corner, case 94 becomes 86.
            float kc1 = SulyDuonghinhhoc.MathUtil.Distance(Vertex4, Vertex5);
            if (kc1 <= StepValues.PercentScale)
            {
                ApplyCase86();
            }
        }
        private void RefineCase95()
        {
            // When the end of the second circle's between-X pair lies within PercentScale of the
            // bottom-right corner, case 95 becomes 87.
            float kc1 = SulyDuonghinhhoc.MathUtil.Distance(Vertex3, Vertex8);
            if (kc1 <= StepValues.PercentScale)
            {
                ApplyCase87();
            }
        }

    }
}
