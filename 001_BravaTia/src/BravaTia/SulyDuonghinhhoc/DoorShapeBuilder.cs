/*
 * Derives a new DoorOutline from an existing one by offsetting its geometry, with the direction of
 * every offset switched when the placement is eNgoai_. The single static method reads the
 * outline's ShapeType and picks one of three groups: below 61, 61 to 75, and 81 to 100. Each group
 * first offsets the four corner vertices into a rectangle through PolygonFactory.OffsetRectangle.
 * It then adds points that depend on the shape: plain coordinate shifts for shapes 2 and 3, and
 * offset lines from SlopeLines cut at the rectangle's corner coordinates for shapes 4 to 35. The
 * arched shapes use circle points from CircleArcs whose radii are grown or shrunk by an offset.
 * The input outline is only read, and ModelState.OriginPoint is the only outside state consulted.
 */
using BravaTia.DuongHinhhoc;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace BravaTia.SulyDuonghinhhoc
{
    /// <summary>
    /// Holds no fields, so separate calls to BuildDoorShape share nothing except the
    /// ModelState.OriginPoint value each one reads.
    /// </summary>
    public class DoorShapeBuilder
    {
        /// <summary>
        /// Builds the inner outline of a door or window part from its outer outline. ShapeType
        /// picks the branch and is copied unchanged into the result. Only these shape types produce
        /// an outline: 1 to 35, 61, 63, 64, 81 and 91. Any other value returns null, so callers
        /// must check the result. Unused vertex slots are filled with ModelState.OriginPoint, and unused
        /// radii are 0.
        /// </summary>
        public static ThanhphanHecua.DoorOutline BuildDoorShape(
            ThanhphanHecua.DoorOutline outline,
            float offset1, float offset2,
            float offset3, float offset4,
            float offset5, float offset6,
            float offset7, float offset8, Placement _hướngmở,
            ColorCode _loaicua
            )
        {
            // Every shape test below is a separate if rather than an else-if. Because _nhom never
            // changes, at most one of them assigns chitiet. When none matches, the initial null is
            // what gets returned.
            ThanhphanHecua.DoorOutline chitiet = null;
            // The three range tests below do not overlap: under 61, 61 to 75, and 81 to 100. A
            // value from 76 to 80, or above 100, skips every group and never calls
            // OffsetRectangle.
            int _nhom = outline.ShapeType;
            // Read once and reused as the filler for every point slot a shape does not use, so all
            // slots in one result hold the same value.
            PointF p0 = ModelState.OriginPoint;
            // This group runs for any value under 61, including 0, negatives and 36 to 60. Those
            // values still pay for the OffsetRectangle call, but no inner test matches, so they
            // come back null.
            if (_nhom < 61)
            {
                // Each side of this group gets its own offset, offset1 to offset4 in the order
                // passed, and the placement decides their direction. Every branch below passes the
                // corners as p1 to p4, in the order TopLeft, TopRight, BottomRight, BottomLeft, as
                // its first four points.
                RectangleShape _o = PolygonFactory.OffsetRectangle(outline.Vertex1, outline.Vertex2, outline.Vertex3, outline.Vertex4, offset1, offset2, offset3, offset4, _hướngmở);
                PointF p1 = _o.TopLeft;
                PointF p2 = _o.TopRight;
                PointF p3 = _o.BottomRight;
                PointF p4 = _o.BottomLeft;
                // Shape 1 is just the offset rectangle: all eight extra point slots hold p0 and
                // both radii are 0.
                if (_nhom == 1)
                {
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, p0, p0,
                        p0, p0, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 2 shifts the input's Vertex7 and Vertex8 directly instead of going through
                // a line helper. Example: Vertex7 (100, 50) with offset7 5 and offset1 10 gives q1
                // (95, 60). Vertex8 (200, 150) with offset2 8 and offset8 4 gives q2 (192, 154).
                // The results fill the seventh to ninth point arguments.
                if (_nhom == 2)
                {
                    PointF q1 = new PointF(outline.Vertex7.X - offset7, outline.Vertex7.Y + offset1);
                    PointF q2 = new PointF(outline.Vertex8.X - offset2, outline.Vertex8.Y + offset8);
                    // The third point takes its X from q1 and its Y from q2; with the numbers
                    // above that is (95, 154).
                    PointF q3 = new PointF(q1.X, q2.Y);
                    // For eNgoai_ the signs flip, and offset7 and offset8 trade places: the X of
                    // q1 now uses offset8 and the Y of q2 uses offset7. With the same inputs this
                    // gives q1 (104, 40), q2 (208, 146) and q3 (104, 146). q3 is recomputed
                    // because it was built from the old q1 and q2.
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        q1 = new PointF(outline.Vertex7.X + offset8, outline.Vertex7.Y - offset1);
                        q2 = new PointF(outline.Vertex8.X + offset2, outline.Vertex8.Y - offset7);
                        q3 = new PointF(q1.X, q2.Y);
                    }
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, q1, q2,
                        q3, p0, p0, p0,
                        0, p0, 0, p0
                        );
                }

                // Shape 3 shifts Vertex5 and Vertex6 and fills the fifth to seventh point
                // arguments. Example: Vertex5 (0, 80) with offset4 6 and offset5 3 gives e1 (6,
                // 83). Vertex6 (40, 0) with offset6 2 and offset1 10 gives e2 (42, 10). e3 takes
                // the X of e2 and the Y of e1, which is (42, 83).
                if (_nhom == 3)
                {
                    PointF e1 = new PointF(outline.Vertex5.X + offset4, outline.Vertex5.Y + offset5);
                    PointF e2 = new PointF(outline.Vertex6.X + offset6, outline.Vertex6.Y + offset1);
                    PointF e3 = new PointF(e2.X, e1.Y);
                    // Outward placement subtracts every offset instead of adding it, giving (-6,
                    // 77), (38, -10) and (38, 77) for the example above. e3 is rebuilt from the
                    // new points.
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        e1 = new PointF(outline.Vertex5.X - offset4, outline.Vertex5.Y - offset5);
                        e2 = new PointF(outline.Vertex6.X - offset6, outline.Vertex6.Y - offset1);
                        e3 = new PointF(e2.X, e1.Y);
                    }
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        e1, e2, e3, p0,
                        p0, p0, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 4 sets the pattern used up to shape 35. The line through Vertex5 and
                // Vertex6 is offset by offset5, using SashCount.Option1 normally and Option0 for
                // eNgoai_. That line, carried in the Extent's Width and Height, is then cut twice.
                // Here both cuts use the three-argument IntersectLines with a corner X (p1 and
                // p2). The two results go into the fifth and sixth point arguments.
                if (_nhom == 4)
                {
                    Extent ef = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option1);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        ef = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option0);
                    }
                    PointF fa1 = SlopeLines.LineIntersector.IntersectLines(ef.Width, ef.Height, p1.X);
                    PointF fa2 = SlopeLines.LineIntersector.IntersectLines(ef.Width, ef.Height, p2.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        fa1, fa2, p0, p0,
                        p0, p0, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 5 repeats shape 4 on the Vertex7 to Vertex8 line, offset by offset6. Its
                // cuts at p1.X and p2.X go into the seventh and eighth point arguments; the lone
                // p0, p0 line fills slots five and six.
                if (_nhom == 5)
                {
                    Extent fc = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option1);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fc = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option0);
                    }
                    PointF fd1 = SlopeLines.LineIntersector.IntersectLines(fc.Width, fc.Height, p1.X);
                    PointF fd2 = SlopeLines.LineIntersector.IntersectLines(fc.Width, fc.Height, p2.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0,
                        fd1, fd2, p0, p0, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 6 uses the same offset line as shape 4. Its second end is pinned by the
                // four-argument IntersectLines, which gets 0 and p2.Y instead of an X coordinate.
                if (_nhom == 6)
                {
                    Extent fe = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option1);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fe = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option0);
                    }
                    PointF ff1 = SlopeLines.LineIntersector.IntersectLines(fe.Width, fe.Height, p1.X);
                    PointF ff2 = SlopeLines.LineIntersector.IntersectLines(fe.Width, fe.Height, 0, p2.Y);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        ff1, ff2, p0, p0,
                        p0, p0, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 7 mirrors shape 6 on the Vertex7 to Vertex8 line: the first end is pinned
                // by 0 and p1.Y, the second by p2.X.
                if (_nhom == 7)
                {
                    Extent fg = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option1);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fg = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option0);
                    }
                    PointF fh1 = SlopeLines.LineIntersector.IntersectLines(fg.Width, fg.Height, 0, p1.Y);
                    PointF fh2 = SlopeLines.LineIntersector.IntersectLines(fg.Width, fg.Height, p2.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0,
                        fh1, fh2, p0, p0, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 8 uses the Vertex5 to Vertex6 line, pinning the first end by the
                // bottom-left corner's Y (p4.Y) and the second by p2.X.
                if (_nhom == 8)
                {
                    Extent fi = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option1);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fi = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option0);
                    }
                    PointF fj1 = SlopeLines.LineIntersector.IntersectLines(fi.Width, fi.Height, 0, p4.Y);
                    PointF fj2 = SlopeLines.LineIntersector.IntersectLines(fi.Width, fi.Height, p2.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        fj1, fj2, p0, p0,
                        p0, p0, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 9 uses the Vertex7 to Vertex8 line, pinning the first end by p1.X and the
                // second by the bottom-right corner's Y (p3.Y).
                if (_nhom == 9)
                {
                    Extent fk = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option1);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fk = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option0);
                    }
                    PointF fl1 = SlopeLines.LineIntersector.IntersectLines(fk.Width, fk.Height, p1.X);
                    PointF fl2 = SlopeLines.LineIntersector.IntersectLines(fk.Width, fk.Height, 0, p3.Y);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0,
                        fl1, fl2, p0, p0, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Lines through Vertex11 to Vertex12 (offset8) and Vertex9 to Vertex10 (offset7)
                // use the options the other way round: Option0 normally and Option1 for eNgoai_.
                // Shape 10 cuts at p2.X first and p1.X second, storing them in the eleventh and
                // twelfth point arguments.
                if (_nhom == 10)
                {
                    Extent fm = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fm = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option1);
                    }
                    PointF fn1 = SlopeLines.LineIntersector.IntersectLines(fm.Width, fm.Height, p2.X);
                    PointF fn2 = SlopeLines.LineIntersector.IntersectLines(fm.Width, fm.Height, p1.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, p0, p0,
                        p0, p0, fn1, fn2,
                        0, p0, 0, p0
                        );
                }
                // Shape 11 applies the same right-then-left cut to the Vertex9 to Vertex10 line,
                // storing the results in the ninth and tenth point arguments.
                if (_nhom == 11)
                {
                    Extent fo = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fo = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option1);
                    }
                    PointF fp1 = SlopeLines.LineIntersector.IntersectLines(fo.Width, fo.Height, p2.X);
                    PointF fp2 = SlopeLines.LineIntersector.IntersectLines(fo.Width, fo.Height, p1.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, p0, p0,
                        fp1, fp2, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 12 pins the Vertex11 to Vertex12 line by p4.Y and by p1.X, in that order.
                if (_nhom == 12)
                {
                    Extent fq = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fq = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option1);
                    }
                    PointF fr1 = SlopeLines.LineIntersector.IntersectLines(fq.Width, fq.Height, 0, p4.Y);
                    PointF fr2 = SlopeLines.LineIntersector.IntersectLines(fq.Width, fq.Height, p1.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, p0, p0,
                        p0, p0, fr1, fr2,
                        0, p0, 0, p0
                        );
                }
                // Shape 13 pins the Vertex9 to Vertex10 line by p2.X and by p3.Y.
                if (_nhom == 13)
                {
                    Extent fs = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fs = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option1);
                    }
                    PointF ft1 = SlopeLines.LineIntersector.IntersectLines(fs.Width, fs.Height, p2.X);
                    PointF ft2 = SlopeLines.LineIntersector.IntersectLines(fs.Width, fs.Height, 0, p3.Y);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, p0, p0,
                        ft1, ft2, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 14 computes the Y-pinned point first and the X-pinned point second, but
                // stores them reversed. fv2 goes into the eleventh argument and fv1 into the
                // twelfth.
                if (_nhom == 14)
                {
                    Extent fu = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fu = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option1);
                    }
                    PointF fv1 = SlopeLines.LineIntersector.IntersectLines(fu.Width, fu.Height, 0, p1.Y);
                    PointF fv2 = SlopeLines.LineIntersector.IntersectLines(fu.Width, fu.Height, p2.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, p0, p0,
                        p0, p0, fv2, fv1,
                        0, p0, 0, p0
                        );
                }
                // Shape 15 pins the Vertex9 to Vertex10 line by p2.Y and then by p1.X.
                if (_nhom == 15)
                {
                    Extent fw = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fw = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option1);
                    }
                    PointF fx1 = SlopeLines.LineIntersector.IntersectLines(fw.Width, fw.Height, 0, p2.Y);
                    PointF fx2 = SlopeLines.LineIntersector.IntersectLines(fw.Width, fw.Height, p1.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, p0, p0,
                        fx1, fx2, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 16 pins both ends of the Vertex5 to Vertex6 line by Y coordinates, the
                // bottom-left corner's (p4.Y) and the top-right corner's (p2.Y).
                if (_nhom == 16)
                {
                    Extent fy = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option1);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fy = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option0);
                    }
                    PointF fz1 = SlopeLines.LineIntersector.IntersectLines(fy.Width, fy.Height, 0, p4.Y);
                    PointF fz2 = SlopeLines.LineIntersector.IntersectLines(fy.Width, fy.Height, 0, p2.Y);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        fz1, fz2, p0, p0,
                        p0, p0, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 17 pins both ends of the Vertex7 to Vertex8 line by Y coordinates, p1.Y
                // and p3.Y.
                if (_nhom == 17)
                {
                    Extent ga = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option1);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        ga = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option0);
                    }
                    PointF gb1 = SlopeLines.LineIntersector.IntersectLines(ga.Width, ga.Height, 0, p1.Y);
                    PointF gb2 = SlopeLines.LineIntersector.IntersectLines(ga.Width, ga.Height, 0, p3.Y);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0,
                        gb1, gb2, p0, p0, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // From here, several shapes offset two lines at once. Each line picks its
                // SashCount option independently by the same placement rule. Shape 18 cuts the
                // Vertex5 to Vertex6 line at p1.X and p1.Y, and the Vertex7 to Vertex8 line at
                // p2.Y and p2.X, filling the fifth to eighth arguments.
                if (_nhom == 18)
                {
                    Extent gc = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option1);
                    Extent gd = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option1);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        gc = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option0);
                        gd = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option0);
                    }
                    PointF ge1 = SlopeLines.LineIntersector.IntersectLines(gc.Width, gc.Height, p1.X);
                    PointF ge2 = SlopeLines.LineIntersector.IntersectLines(gc.Width, gc.Height, 0, p1.Y);
                    PointF ge3 = SlopeLines.LineIntersector.IntersectLines(gd.Width, gd.Height, 0, p2.Y);
                    PointF ge4 = SlopeLines.LineIntersector.IntersectLines(gd.Width, gd.Height, p2.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        ge1, ge2, ge3, ge4,
                        p0, p0, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 19 uses the same two lines as shape 18 but pins all four points by Y: p4.Y
                // and p1.Y on the first line, p2.Y and p3.Y on the second.
                if (_nhom == 19)
                {
                    Extent gf = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option1);
                    Extent gg = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option1);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        gf = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option0);
                        gg = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option0);
                    }
                    PointF gh1 = SlopeLines.LineIntersector.IntersectLines(gf.Width, gf.Height, 0, p4.Y);
                    PointF gh2 = SlopeLines.LineIntersector.IntersectLines(gf.Width, gf.Height, 0, p1.Y);
                    PointF gh3 = SlopeLines.LineIntersector.IntersectLines(gg.Width, gg.Height, 0, p2.Y);
                    PointF gh4 = SlopeLines.LineIntersector.IntersectLines(gg.Width, gg.Height, 0, p3.Y);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        gh1, gh2, gh3, gh4,
                        p0, p0, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 20 mixes a Vertex5 to Vertex6 line (Option1 normally) with a Vertex11 to
                // Vertex12 line (Option0 normally). Under eNgoai_ each takes its opposite option.
                // The results land in the fifth and sixth arguments and in the eleventh and
                // twelfth.
                if (_nhom == 20)
                {
                    Extent fi = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option1);
                    Extent fj = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fi = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option0);
                        fj = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option1);
                    }
                    PointF fk1 = SlopeLines.LineIntersector.IntersectLines(fi.Width, fi.Height, p1.X);
                    PointF fk2 = SlopeLines.LineIntersector.IntersectLines(fi.Width, fi.Height, 0, p1.Y);
                    PointF fk3 = SlopeLines.LineIntersector.IntersectLines(fj.Width, fj.Height, 0, p4.Y);
                    PointF fk4 = SlopeLines.LineIntersector.IntersectLines(fj.Width, fj.Height, p1.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        fk1, fk2, p0, p0,
                        p0, p0, fk3, fk4,
                        0, p0, 0, p0
                        );
                }
                // Shape 21 pairs the Vertex7 to Vertex8 line (pinned by p2.Y and p2.X) with the
                // Vertex9 to Vertex10 line (pinned by p2.X and p3.Y). It fills the seventh to
                // tenth arguments in that order.
                if (_nhom == 21)
                {
                    Extent fm = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option1);
                    Extent fn = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fm = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option0);
                        fn = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option1);
                    }
                    PointF fo1 = SlopeLines.LineIntersector.IntersectLines(fm.Width, fm.Height, 0, p2.Y);
                    PointF fo2 = SlopeLines.LineIntersector.IntersectLines(fm.Width, fm.Height, p2.X);
                    PointF fo3 = SlopeLines.LineIntersector.IntersectLines(fn.Width, fn.Height, p2.X);
                    PointF fo4 = SlopeLines.LineIntersector.IntersectLines(fn.Width, fn.Height, 0, p3.Y);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, fo1, fo2,
                        fo3, fo4, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 22 pins the Vertex11 to Vertex12 line by p1.Y and p3.Y. Like shape 14, it
                // stores the two points reversed, so fq2 comes before fq1.
                if (_nhom == 22)
                {
                    Extent fp = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fp = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option1);
                    }
                    PointF fq1 = SlopeLines.LineIntersector.IntersectLines(fp.Width, fp.Height, 0, p1.Y);
                    PointF fq2 = SlopeLines.LineIntersector.IntersectLines(fp.Width, fp.Height, 0, p3.Y);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, p0, p0,
                        p0, p0, fq2, fq1,
                        0, p0, 0, p0
                        );
                }
                // Shape 23 pins the Vertex9 to Vertex10 line by p1.Y and p3.Y and keeps the
                // computed order.
                if (_nhom == 23)
                {
                    Extent fr = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fr = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option1);
                    }
                    PointF fs1 = SlopeLines.LineIntersector.IntersectLines(fr.Width, fr.Height, 0, p1.Y);
                    PointF fs2 = SlopeLines.LineIntersector.IntersectLines(fr.Width, fr.Height, 0, p3.Y);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, p0, p0,
                        fs1, fs2, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 24 offsets both the Vertex9 to Vertex10 and the Vertex11 to Vertex12
                // lines, each Option0 normally. Its four points go into the ninth to twelfth
                // arguments.
                if (_nhom == 24)
                {
                    Extent ft = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option0);
                    Extent fu = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        ft = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option1);
                        fu = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option1);
                    }
                    PointF fv1 = SlopeLines.LineIntersector.IntersectLines(ft.Width, ft.Height, p2.X);
                    PointF fv2 = SlopeLines.LineIntersector.IntersectLines(ft.Width, ft.Height, 0, p3.Y);
                    PointF fv3 = SlopeLines.LineIntersector.IntersectLines(fu.Width, fu.Height, 0, p4.Y);
                    PointF fv4 = SlopeLines.LineIntersector.IntersectLines(fu.Width, fu.Height, p1.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, p0, p0,
                        fv1, fv2, fv3, fv4,
                        0, p0, 0, p0
                        );
                }
                // Shape 25 uses the same two lines as shape 24, but all four pins are Y
                // coordinates, running p2, p3, p4, p1.
                if (_nhom == 25)
                {
                    Extent fw = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option0);
                    Extent fx = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fw = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option1);
                        fx = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option1);
                    }
                    PointF fy1 = SlopeLines.LineIntersector.IntersectLines(fw.Width, fw.Height, 0, p2.Y);
                    PointF fy2 = SlopeLines.LineIntersector.IntersectLines(fw.Width, fw.Height, 0, p3.Y);
                    PointF fy3 = SlopeLines.LineIntersector.IntersectLines(fx.Width, fx.Height, 0, p4.Y);
                    PointF fy4 = SlopeLines.LineIntersector.IntersectLines(fx.Width, fx.Height, 0, p1.Y);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, p0, p0,
                        fy1, fy2, fy3, fy4,
                        0, p0, 0, p0
                        );
                }
                // Shape 26 matches shape 19 except its last point, which is pinned by p2.X instead
                // of p3.Y.
                if (_nhom == 26)
                {
                    Extent fz = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option1);
                    Extent fa = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option1);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fz = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option0);
                        fa = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option0);
                    }
                    PointF gb1 = SlopeLines.LineIntersector.IntersectLines(fz.Width, fz.Height, 0, p4.Y);
                    PointF gb2 = SlopeLines.LineIntersector.IntersectLines(fz.Width, fz.Height, 0, p1.Y);
                    PointF gb3 = SlopeLines.LineIntersector.IntersectLines(fa.Width, fa.Height, 0, p2.Y);
                    PointF gb4 = SlopeLines.LineIntersector.IntersectLines(fa.Width, fa.Height, p2.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        gb1, gb2, gb3, gb4,
                        p0, p0, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 27 makes the same calls with the same pins as shape 18, so for equal
                // inputs it produces the same points. Only the stored shape type differs.
                if (_nhom == 27)
                {
                    Extent fb = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option1);
                    Extent fc = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option1);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fb = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option0);
                        fc = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option0);
                    }
                    PointF fd1 = SlopeLines.LineIntersector.IntersectLines(fb.Width, fb.Height, p1.X);
                    PointF fd2 = SlopeLines.LineIntersector.IntersectLines(fb.Width, fb.Height, 0, p1.Y);
                    PointF fd3 = SlopeLines.LineIntersector.IntersectLines(fc.Width, fc.Height, 0, p2.Y);
                    PointF fd4 = SlopeLines.LineIntersector.IntersectLines(fc.Width, fc.Height, p2.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        fd1, fd2, fd3, fd4,
                        p0, p0, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 28 pins all four points by corner X values. p1.X and p2.X go on the
                // Vertex5 to Vertex6 line and p3.X and p4.X on the Vertex11 to Vertex12 line.
                if (_nhom == 28)
                {
                    Extent fe = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option1);
                    Extent ff = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fe = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option0);
                        ff = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option1);
                    }
                    PointF fg1 = SlopeLines.LineIntersector.IntersectLines(fe.Width, fe.Height, p1.X);
                    PointF fg2 = SlopeLines.LineIntersector.IntersectLines(fe.Width, fe.Height, p2.X);
                    PointF fg3 = SlopeLines.LineIntersector.IntersectLines(ff.Width, ff.Height, p3.X);
                    PointF fg4 = SlopeLines.LineIntersector.IntersectLines(ff.Width, ff.Height, p4.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        fg1, fg2, p0, p0,
                        p0, p0, fg3, fg4,
                        0, p0, 0, p0
                        );
                }
                // Shape 29 pins the Vertex7 to Vertex8 line by p1.X and p2.X, and the Vertex9 to
                // Vertex10 line by p3.X and p4.X. It fills the seventh to tenth arguments.
                if (_nhom == 29)
                {
                    Extent fh = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option1);
                    Extent fi = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fh = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option0);
                        fi = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option1);
                    }
                    PointF fj1 = SlopeLines.LineIntersector.IntersectLines(fh.Width, fh.Height, p1.X);
                    PointF fj2 = SlopeLines.LineIntersector.IntersectLines(fh.Width, fh.Height, p2.X);
                    PointF fj3 = SlopeLines.LineIntersector.IntersectLines(fi.Width, fi.Height, p3.X);
                    PointF fj4 = SlopeLines.LineIntersector.IntersectLines(fi.Width, fi.Height, p4.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, fj1, fj2,
                        fj3, fj4, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 30 is shape 28 with the second point on the first line pinned by p1.Y
                // instead of p2.X.
                if (_nhom == 30)
                {
                    Extent fk = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option1);
                    Extent fl = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fk = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option0);
                        fl = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option1);
                    }
                    PointF fm1 = SlopeLines.LineIntersector.IntersectLines(fk.Width, fk.Height, p1.X);
                    PointF fm2 = SlopeLines.LineIntersector.IntersectLines(fk.Width, fk.Height, 0, p1.Y);
                    PointF fm3 = SlopeLines.LineIntersector.IntersectLines(fl.Width, fl.Height, p3.X);
                    PointF fm4 = SlopeLines.LineIntersector.IntersectLines(fl.Width, fl.Height, p4.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        fm1, fm2, p0, p0,
                        p0, p0, fm3, fm4,
                        0, p0, 0, p0
                        );
                }
                // Shape 31 is shape 29 with the first point pinned by p1.Y instead of p1.X.
                if (_nhom == 31)
                {
                    Extent fn = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option1);
                    Extent fo = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fn = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option0);
                        fo = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option1);
                    }
                    PointF fp1 = SlopeLines.LineIntersector.IntersectLines(fn.Width, fn.Height, 0, p1.Y);
                    PointF fp2 = SlopeLines.LineIntersector.IntersectLines(fn.Width, fn.Height, p2.X);
                    PointF fp3 = SlopeLines.LineIntersector.IntersectLines(fo.Width, fo.Height, p3.X);
                    PointF fp4 = SlopeLines.LineIntersector.IntersectLines(fo.Width, fo.Height, p4.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, fp1, fp2,
                        fp3, fp4, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 32 is shape 28 with the third point pinned by p3.Y instead of p3.X.
                if (_nhom == 32)
                {
                    Extent fq = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option1);
                    Extent fr = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fq = SlopeLines.OffsetLinePoint(outline.Vertex5, outline.Vertex6, offset5, SashCount.Option0);
                        fr = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option1);
                    }
                    PointF fs1 = SlopeLines.LineIntersector.IntersectLines(fq.Width, fq.Height, p1.X);
                    PointF fs2 = SlopeLines.LineIntersector.IntersectLines(fq.Width, fq.Height, p2.X);
                    PointF fs3 = SlopeLines.LineIntersector.IntersectLines(fr.Width, fr.Height, 0, p3.Y);
                    PointF fs4 = SlopeLines.LineIntersector.IntersectLines(fr.Width, fr.Height, p4.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        fs1, fs2, p0, p0,
                        p0, p0, fs3, fs4,
                        0, p0, 0, p0
                        );
                }
                // Shape 33 is shape 29 with the last point pinned by p4.Y instead of p4.X.
                if (_nhom == 33)
                {
                    Extent ft = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option1);
                    Extent fu = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        ft = SlopeLines.OffsetLinePoint(outline.Vertex7, outline.Vertex8, offset6, SashCount.Option0);
                        fu = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option1);
                    }
                    PointF fv1 = SlopeLines.LineIntersector.IntersectLines(ft.Width, ft.Height, p1.X);
                    PointF fv2 = SlopeLines.LineIntersector.IntersectLines(ft.Width, ft.Height, p2.X);
                    PointF fv3 = SlopeLines.LineIntersector.IntersectLines(fu.Width, fu.Height, p3.X);
                    PointF fv4 = SlopeLines.LineIntersector.IntersectLines(fu.Width, fu.Height, 0, p4.Y);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, fv1, fv2,
                        fv3, fv4, p0, p0,
                        0, p0, 0, p0
                        );
                }
                // Shape 34 is shape 25 with the last point pinned by p4.X instead of p1.Y.
                if (_nhom == 34)
                {
                    Extent fw = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option0);
                    Extent fx = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fw = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option1);
                        fx = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option1);
                    }
                    PointF fy1 = SlopeLines.LineIntersector.IntersectLines(fw.Width, fw.Height, 0, p2.Y);
                    PointF fy2 = SlopeLines.LineIntersector.IntersectLines(fw.Width, fw.Height, 0, p3.Y);
                    PointF fy3 = SlopeLines.LineIntersector.IntersectLines(fx.Width, fx.Height, 0, p4.Y);
                    PointF fy4 = SlopeLines.LineIntersector.IntersectLines(fx.Width, fx.Height, p4.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, p0, p0,
                        fy1, fy2, fy3, fy4,
                        0, p0, 0, p0
                        );
                }
                // Shape 35 pins the Vertex9 to Vertex10 line by p2.X and p3.Y, and the Vertex11 to
                // Vertex12 line by p4.Y and p4.X.
                if (_nhom == 35)
                {
                    Extent fz = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option0);
                    Extent fa = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option0);
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        fz = SlopeLines.OffsetLinePoint(outline.Vertex9, outline.Vertex10, offset7, SashCount.Option1);
                        fa = SlopeLines.OffsetLinePoint(outline.Vertex11, outline.Vertex12, offset8, SashCount.Option1);
                    }
                    PointF gb1 = SlopeLines.LineIntersector.IntersectLines(fz.Width, fz.Height, p2.X);
                    PointF gb2 = SlopeLines.LineIntersector.IntersectLines(fz.Width, fz.Height, 0, p3.Y);
                    PointF gb3 = SlopeLines.LineIntersector.IntersectLines(fa.Width, fa.Height, 0, p4.Y);
                    PointF gb4 = SlopeLines.LineIntersector.IntersectLines(fa.Width, fa.Height, p4.X);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        p0, p0, p0, p0,
                        gb1, gb2, gb3, gb4,
                        0, p0, 0, p0
                        );
                }
            }
            // The single & evaluates both comparisons, but on bools the result is the same as &&.
            // Values 62 and 65 to 75 enter this group and build the rectangle, yet match no inner
            // test and return null.
            if (61 <= _nhom & _nhom <= 75)
            {
                float _b0 = 0;
                IEnumerable<float> ge = new List<float>()
                {
                    offset5,offset6
                };
                // This branch chooses one uniform offset from offset5 and offset6. If either is
                // zero it takes the larger, otherwise the smaller. Examples: (0, 12) gives 12, (8,
                // 12) gives 8, (0, 0) gives 0, and (0, -5) gives 0.
                if (offset5 == 0 || offset6 == 0)
                {
                    _b0 = ge.Max();
                }
                else
                {
                    _b0 = ge.Min();
                }
                // All four sides share _b0 here, so offset1 to offset4 do not move this rectangle.
                RectangleShape _g = PolygonFactory.OffsetRectangle(outline.Vertex1, outline.Vertex2, outline.Vertex3, outline.Vertex4, _b0, _b0, _b0, _b0, _hướngmở);
                PointF p1 = _g.TopLeft;
                PointF p2 = _g.TopRight;
                PointF p3 = _g.BottomRight;
                PointF p4 = _g.BottomLeft;
                // Shape 61 changes the radius by offset5 itself, not by _b0. With offset5 0 and
                // offset6 12, the rectangle moves by 12 while the radius stays equal to
                // outline.Radius.
                if (_nhom == 61)
                {
                    int l3 = _nhom;
                    PointF pTam2 = outline.Center;
                    // The radius shrinks normally and grows under eNgoai_. For example, Radius 500
                    // with offset5 20 gives 480, or 520 outward.
                    float R2 = outline.Radius - offset5;
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        R2 = outline.Radius + offset5;
                    }
                    // Takes the circle's two points at the height of the bottom-left corner
                    // (p4.Y). The start point goes into the fifth argument and the end point into
                    // the eighth. The new radius and the unchanged centre fill the first radius
                    // and centre slots.
                    PointPairArc gh = CircleArcs.CircleArcAtY(pTam2.X, pTam2.Y, R2, p4.Y);
                    PointF gi = gh.StartPoint;
                    PointF gj = gh.EndPoint;
                    chitiet = new ThanhphanHecua.DoorOutline(
                        l3,
                        p1, p2, p3, p4,
                        gi, p0, p0, gj,
                        p0, p0, p0, p0,
                        R2, pTam2, 0, p0
                        );
                }
                if (_nhom == 63)
                {
                    // Shape 63 changes the radius by _b0, the same amount the rectangle moved. For
                    // example, Radius 400 with _b0 10 gives 390, or 410 outward.
                    float R2 = outline.Radius - _b0;
                    PointF pTam2 = outline.Center;
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        R2 = outline.Radius + _b0;
                    }
                    // The arc is bounded by the rectangle's left and right X values, p1.X and
                    // p2.X. Its start and end go into the fifth and eighth arguments, as in shape
                    // 61.
                    PointPairArc gm = CircleArcs.CircleArcBetweenX(pTam2.X, pTam2.Y, R2, p1.X, p2.X);
                    PointF gn = gm.StartPoint;
                    PointF go = gm.EndPoint;
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        gn, p0, p0, go,
                        p0, p0, p0, p0,
                        R2, pTam2, 0, p0
                        );
                }
                if (_nhom == 64)
                {
                    // Shape 64 computes R2 the same way as shape 63 but does not use it to place
                    // any point. It is only stored with the unchanged centre.
                    float R2 = outline.Radius - _b0;
                    PointF pTam2 = outline.Center;
                    if (_hướngmở == Placement.eNgoai_)
                    {
                        R2 = outline.Radius + _b0;
                    }
                    // Both end points sit at the centre's height, on the rectangle's left and
                    // right edges. For example, centre (250, 300) with p1.X 10 and p2.X 490 gives
                    // (10, 300) and (490, 300).
                    PointF gp = new PointF(p1.X, pTam2.Y);
                    PointF gq = new PointF(p2.X, pTam2.Y);
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        gp, p0, p0, gq,
                        p0, p0, p0, p0,
                        R2, pTam2, 0, p0
                        );
                }
            }
            // Of the values from 81 to 100, only 81 and 91 produce an outline. The others build
            // the rectangle and both radii, then return null.
            if (81 <= _nhom & _nhom <= 100)
            {
                // In this group every side of the rectangle and both radii move by offset1.
                float _h = offset1;
                RectangleShape _h0 = PolygonFactory.OffsetRectangle(outline.Vertex1, outline.Vertex2, outline.Vertex3, outline.Vertex4, _h, _h, _h, _h, _hướngmở);
                PointF p1 = _h0.TopLeft;
                PointF p2 = _h0.TopRight;
                PointF p3 = _h0.BottomRight;
                PointF p4 = _h0.BottomLeft;
                // Both circles keep their centres and change radius by the same amount. For
                // example, Radius 300 and Radius2 250 with offset1 15 give 285 and 235 normally,
                // or 315 and 265 under eNgoai_.
                float _R2 = outline.Radius - _h;
                PointF _pTam2 = outline.Center;
                float _R3 = outline.Radius2 - _h;
                PointF _pTam3 = outline.Center2;
                if (_hướngmở == Placement.eNgoai_)
                {
                    _R2 = outline.Radius + _h;
                    _R3 = outline.Radius2 + _h;
                }
                // Shape 81 asks each circle for points at two heights. The first circle uses the
                // left corners' Y values (p1.Y, p4.Y) and the second uses the right corners' Y
                // values (p2.Y, p3.Y). It keeps StartPoint and EndPoint from the first result and
                // SecondStart and SecondEnd from the second.
                if (_nhom == 81)
                {
                    DoublePointPairArc op = CircleArcs.CircleDoubleArcAtY(_pTam2.X, _pTam2.Y, _R2, p1.Y, p4.Y);
                    DoublePointPairArc op2 = CircleArcs.CircleDoubleArcAtY(_pTam3.X, _pTam3.Y, _R3, p2.Y, p3.Y);
                    PointF q1 = op.StartPoint;
                    PointF q2 = op.EndPoint;
                    PointF q3 = op2.SecondStart;
                    PointF q4 = op2.SecondEnd;
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        q1, q2, q3, q4,
                        p0, p0, p0, p0,
                        _R2, _pTam2, _R3, _pTam3
                        );
                }
                // Shape 91 makes four single-circle queries. The first circle is cut at p1.X and
                // at p1.Y, and the second at p2.Y and at p2.X. From each result only the start
                // point is kept, except the p2.Y cut, which keeps its end point.
                if (_nhom == 91)
                {
                    PointPairArc lop = CircleArcs.CircleArcAtX(_pTam2.X, _pTam2.Y, _R2, p1.X);
                    PointPairArc lop1 = CircleArcs.CircleArcAtY(_pTam2.X, _pTam2.Y, _R2, p1.Y);
                    PointPairArc lop2 = CircleArcs.CircleArcAtY(_pTam3.X, _pTam3.Y, _R3, p2.Y);
                    PointPairArc lop3 = CircleArcs.CircleArcAtX(_pTam3.X, _pTam3.Y, _R3, p2.X);
                    PointF q1 = lop.StartPoint;
                    PointF q2 = lop1.StartPoint;
                    PointF q3 = lop2.EndPoint;
                    PointF q4 = lop3.StartPoint;
                    chitiet = new ThanhphanHecua.DoorOutline(
                        _nhom,
                        p1, p2, p3, p4,
                        q1, q2, q3, q4,
                        p0, p0, p0, p0,
                        _R2, _pTam2, _R3, _pTam3
                        );
                }
            }
            // The result is null for any shape type that no branch above matched.
            return chitiet;
        }
    }
}
