/*
 * Builds SashPanel shapes, each an outer quadrilateral, an inner one, eight extra points and two
 * number-point pairs. BuildElement rebuilds a given panel: it moves each outer corner to the End
 * of the first Option1 item whose Start lies near it, offsets that outline by the panel's four
 * deltas, fetches extra points from ServerApi.FetchItemList for ShapeType 2 to 59, then picks a
 * constructor or builder by ShapeType. BuildShapeVariant lays out a chosen variant on an existing
 * panel using fractions of its Width and Height. Both hand types 61, 63, 64, 81 and 91 to the five
 * Build* helpers, which derive their points from the inner corners alone.
 */
using BravaTia.Api;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.ThanhphanHecua;
using BravaTia.DuongHinhhoc;
using System.Collections.Generic;
using System.Drawing;
using BravaTia;
using DevComponents.DotNetBar;
using System.Windows.Forms;


namespace BravaTia.Sulythietke.getObji
{
    /// <summary>
    /// Has no fields and every method is static, so calls share no state here beyond the static
    /// settings they read.
    /// </summary>
    public class ShapeFactory
    {

        //doi tuong khung
        public static SashPanel BuildElement(SashPanel abu, Mode sl, List<OpeningItem> lSp)
        {

            // The panel's ShapeType picks every later branch: 2 to 59 fetch eight extra points,
            // anything below 60 uses the general constructor, and 61, 63, 64, 81 and 91 go to the
            // matching builder.
            int dongTron = abu.ShapeType;
            // Stays null, and is returned as null, for any ShapeType with no branch below, such as
            // 60, 62 or 70.
            SashPanel obj = null;

            PointF P1; PointF P2; PointF P3; PointF P4;
            // Only items of kind Option1 take part in corner matching; with none of them every
            // corner stays at ModelState.OriginPoint.
            List<OpeningItem> lSpO = new List<OpeningItem>();
            foreach (OpeningItem sp in lSp)
            {


                if (sp.Spec == SubstrateKind.Option1)
                {
                    lSpO.Add(sp);
                }


            }

            // Each outer corner defaults to ModelState.OriginPoint and keeps that value when no
            // item starts near the matching corner of abu.
            P1 = ModelState.OriginPoint;
            P2 = ModelState.OriginPoint;
            P3 = ModelState.OriginPoint;
            P4 = ModelState.OriginPoint;

            //tao nhung diem moi voi ty le so voi ban dau

            foreach (OpeningItem a in lSpO)
            {
                // Matching is by proximity within StepValues.SmallStep, not equality; break keeps
                // the first match in list order, so with duplicates the earliest item wins.
                if (GeometryHelper.IsNear(a.Start, abu.TopLeft, StepValues.SmallStep))
                {

                    // The item's End, not its Start, becomes the corner, so the outline moves to
                    // where each item ends.
                    P1 = a.End; break;
                }


            }
            // The same search repeats for top-right, bottom-left and bottom-right, so P3 is
            // bottom-left and P4 bottom-right, the order in which they are passed on.
            foreach (OpeningItem a in lSpO)
            {
                if (GeometryHelper.IsNear(a.Start, abu.TopRight, StepValues.SmallStep))
                {

                    P2 = a.End; break;
                }
            }
            foreach (OpeningItem a in lSpO)
            {
                if (GeometryHelper.IsNear(a.Start, abu.BottomLeft, StepValues.SmallStep))
                {

                    P3 = a.End; break;
                }
            }
            foreach (OpeningItem a in lSpO)
            {
                if (GeometryHelper.IsNear(a.Start, abu.BottomRight, StepValues.SmallStep))
                {

                    P4 = a.End; break;
                }
            }


            // Offsets the matched outline with Placement.eTrong_ by DeltaA to DeltaD. The pIn
            // corners are read top-left, top-right, bottom-right, bottom-left, while P1 to P4 run
            // top-left, top-right, bottom-left, bottom-right, and SashPanel receives both in those
            // orders.
            RectangleShape sl1 = PolygonFactory.OffsetRectangle(P1, P2, P3, P4, abu.DeltaA, abu.DeltaB, abu.DeltaC, abu.DeltaD, Placement.eTrong_);
            PointF pIn1 = sl1.TopLeft;
            PointF pIn2 = sl1.TopRight;
            PointF pIn3 = sl1.BottomRight;
            PointF pIn4 = sl1.BottomLeft;


            // The eight extra points default to ModelState.OriginPoint; outside the 2 to 59 range,
            // or when no returned item starts near a vertex, that default is what SashPanel
            // receives.
            PointF p5; PointF p6; PointF p7; PointF p8;
            PointF p9; PointF p10; PointF p11; PointF p12;
            float x; float y; PointF c1;


            //khởi tạo
            p5 = ModelState.OriginPoint; p6 = ModelState.OriginPoint; p7 = ModelState.OriginPoint; p8 = ModelState.OriginPoint;
            p9 = ModelState.OriginPoint; p10 = ModelState.OriginPoint; p11 = ModelState.OriginPoint; p12 = ModelState.OriginPoint;


            // The two numbers and the centre point passed to the general constructor stay zero and
            // ModelState.OriginPoint; only the builders set them.
            x = 0; y = 0; c1 = ModelState.OriginPoint;

            // The non-short-circuit & on two bools gives the same result as &&; the range is 2 to
            // 59, so types 1 and lower reach the constructor below without the server lookup.
            if (1 < dongTron & dongTron < 60)
            {
                //doi tuong cu
                WindowGeometry daiDienp5 = new WindowGeometry(sl1.Width, abu.Width, sl1.Height, abu.Height, pIn1, abu.Vertex1, abu.Vertex5, sl, SubstrateKind.Option1);
                // Every request carries the pIn and outer widths and heights, pIn1, Vertex1 and
                // one of Vertex5 to Vertex12; only that last vertex differs between the eight.
                WindowGeometry daiDienp6 = new WindowGeometry(sl1.Width, abu.Width, sl1.Height, abu.Height, pIn1, abu.Vertex1, abu.Vertex6, sl, SubstrateKind.Option1);
                WindowGeometry daiDienp7 = new WindowGeometry(sl1.Width, abu.Width, sl1.Height, abu.Height, pIn1, abu.Vertex1, abu.Vertex7, sl, SubstrateKind.Option1);
                WindowGeometry daiDienp8 = new WindowGeometry(sl1.Width, abu.Width, sl1.Height, abu.Height, pIn1, abu.Vertex1, abu.Vertex8, sl, SubstrateKind.Option1);
                WindowGeometry daiDienp9 = new WindowGeometry(sl1.Width, abu.Width, sl1.Height, abu.Height, pIn1, abu.Vertex1, abu.Vertex9, sl, SubstrateKind.Option1);
                WindowGeometry daiDienp10 = new WindowGeometry(sl1.Width, abu.Width, sl1.Height, abu.Height, pIn1, abu.Vertex1, abu.Vertex10, sl, SubstrateKind.Option1);
                WindowGeometry daiDienp11 = new WindowGeometry(sl1.Width, abu.Width, sl1.Height, abu.Height, pIn1, abu.Vertex1, abu.Vertex11, sl, SubstrateKind.Option1);
                WindowGeometry daiDienp12 = new WindowGeometry(sl1.Width, abu.Width, sl1.Height, abu.Height, pIn1, abu.Vertex1, abu.Vertex12, sl, SubstrateKind.Option1);

                List<WindowGeometry> lDienlai = new List<WindowGeometry>() { daiDienp5, daiDienp6, daiDienp7, daiDienp8, daiDienp9, daiDienp10, daiDienp11, daiDienp12 };
                // Sends the eight geometries with ProjectSettings.ClientKey, SettingTextC and
                // ProductCodeA; the returned items are matched back to Vertex5 to Vertex12 by
                // start point, so their order in the reply does not matter.
                List<OpeningItem> ap = ServerApi.FetchItemList(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, lDienlai, ProjectSettings.ProductCodeA);

                foreach (OpeningItem a in ap)
                {
                    // Same first-match-within-SmallStep rule as for the corners; each vertex is
                    // looked up on its own, so one item may serve two vertices that lie close
                    // together.
                    if (GeometryHelper.IsNear(a.Start, abu.Vertex5, StepValues.SmallStep))
                    {

                        p5 = a.End; break;
                    }
                }
                foreach (OpeningItem a in ap)
                {
                    if (GeometryHelper.IsNear(a.Start, abu.Vertex6, StepValues.SmallStep))
                    {

                        p6 = a.End; break;
                    }
                }
                foreach (OpeningItem a in ap)
                {
                    if (GeometryHelper.IsNear(a.Start, abu.Vertex7, StepValues.SmallStep))
                    {

                        p7 = a.End; break;
                    }
                }
                foreach (OpeningItem a in ap)
                {
                    if (GeometryHelper.IsNear(a.Start, abu.Vertex8, StepValues.SmallStep))
                    {

                        p8 = a.End; break;
                    }
                }
                foreach (OpeningItem a in ap)
                {
                    if (GeometryHelper.IsNear(a.Start, abu.Vertex9, StepValues.SmallStep))
                    {

                        p9 = a.End; break;
                    }
                }
                foreach (OpeningItem a in ap)
                {
                    if (GeometryHelper.IsNear(a.Start, abu.Vertex10, StepValues.SmallStep))
                    {

                        p10 = a.End; break;
                    }
                }
                foreach (OpeningItem a in ap)
                {
                    if (GeometryHelper.IsNear(a.Start, abu.Vertex11, StepValues.SmallStep))
                    {

                        p11 = a.End; break;
                    }
                }
                foreach (OpeningItem a in ap)
                {
                    if (GeometryHelper.IsNear(a.Start, abu.Vertex12, StepValues.SmallStep))
                    {

                        p12 = a.End; break;
                    }
                }
            }



            // Also true for ShapeType 1, 0 and negative values, which all get the general
            // constructor with origin extra points.
            if (dongTron < 60)
            {

                // Argument layout shared with the builders: outer corners, inner corners, eight
                // extra points, the type code, then a number, a point, a number and a point.
                obj = new SashPanel(P1, P2, P3, P4, pIn1, pIn2, pIn3, pIn4, p5, p6, p7, p8, p9, p10, p11, p12, dongTron,
                     x, c1, y, c1);

            }



            //nhóm
            if (dongTron == 61)
            {
                //doi tuong cu
                obj = BuildArc(P1, P2, P3, P4, pIn1, pIn2, pIn3, pIn4);
            }

            // For 61 above and the types below, the server lookup never ran, since it covers only
            // 2 to 59; each builder derives its extra points from the pIn corners.
            if (dongTron == 63)
            {
                //doi tuong cu
                obj = BuildCurvedShape(P1, P2, P3, P4, pIn1, pIn2, pIn3, pIn4);
            }

            if (dongTron == 64)
            {
                //doi tuong cu
                obj = BuildSemicircle(P1, P2, P3, P4, pIn1, pIn2, pIn3, pIn4);
            }
            if (dongTron == 81)
            {
                //doi tuong cu
                obj = BuildSlantedShape(P1, P2, P3, P4, pIn1, pIn2, pIn3, pIn4);
            }
            if (dongTron == 91)
            {
                //doi tuong cu
                obj = BuildCornerShape(P1, P2, P3, P4, pIn1, pIn2, pIn3, pIn4);
            }



            // Null when ShapeType matched no branch.
            return obj;
        }



        // 1
        //doi tuong khung
        public static SashPanel BuildShapeVariant(SashPanel abu, int giaTriIndex)
        {
            // Null is returned for any giaTriIndex not listed below, for example 0, 36 or 62.
            SashPanel tam = null;


            // P2 to P5 are the outer corners, passed top-left, top-right, bottom-left,
            // bottom-right; P1, equal to Vertex1, fills every extra-point slot a case leaves empty
            // and both centre arguments.
            PointF P1 = abu.Vertex1; PointF P2 = abu.TopLeft; PointF P3 = abu.TopRight; PointF P4 = abu.BottomLeft; PointF P5 = abu.BottomRight;

            // In the cases below, offsets are added along X to p1 and p4 and along Y to p1 and p2,
            // always using abu.Width and abu.Height, the panel's own size.
            PointF p1 = abu.Vertex1; PointF p2 = abu.Vertex2; PointF p3 = abu.Vertex3; PointF p4 = abu.Vertex4;
            //----- giai đoạn 1
            if (giaTriIndex == 1)
            {
                // Case 1 fills all eight extra slots with P1, so only the two outlines carry
                // information.
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, P1, P1, P1, P1, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }

            // 2
            if (giaTriIndex == 2)
            {
                // The eight slots form four pairs, and in most cases a pair holds the two ends of
                // one line. Example for case 2 with Width 1200, Height 800 and p1 at (0,0): p5 =
                // (900, 0), p6 = (p2.X, 200), and p7 = (900, 200) takes p5's X and p6's Y, filling
                // slots 3 to 5.
                PointF p5 = new PointF(p1.X + 3 * abu.Width / 4, p1.Y);
                PointF p6 = new PointF(p2.X, p2.Y + abu.Height / 4);
                PointF p7 = new PointF(p5.X, p6.Y);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, p5, p6, p7, P1, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 3
            if (giaTriIndex == 3)
            {
                // Case 3 works the same way from p1: a quarter down and a quarter across, with p7
                // = (p6.X, p5.Y), in slots 1 to 3.
                PointF p5 = new PointF(p1.X, p1.Y + abu.Height / 4);
                PointF p6 = new PointF(p1.X + abu.Width / 4, p1.Y);
                PointF p7 = new PointF(p6.X, p5.Y);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, p5, p6, p7, P1, P1, P1, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 4
            if (giaTriIndex == 4)
            {
                // From here the offsets are thirds, Height / 3 or 2 * Height / 3 down an edge and
                // Width / 3 or 2 * Width / 3 along one; with Height 900 the vertical ones are 300
                // and 600.
                PointF p5 = new PointF(p1.X, p1.Y + abu.Height / 3);
                PointF p6 = p2;
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, p5, p6, P1, P1, P1, P1, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 5
            if (giaTriIndex == 5)
            {
                PointF p5 = p1;
                PointF p6 = new PointF(p2.X, p2.Y + abu.Height / 3);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, p5, p6, P1, P1, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 6
            if (giaTriIndex == 6)
            {
                PointF p5 = new PointF(p1.X, p1.Y + abu.Height / 3);
                PointF p6 = new PointF(p1.X + abu.Width / 3, p1.Y);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, p5, p6, P1, P1, P1, P1, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }

            // 7
            if (giaTriIndex == 7)
            {
                PointF p5 = new PointF(p1.X + 2 * abu.Width / 3, p1.Y);
                PointF p6 = new PointF(p2.X, p2.Y + abu.Height / 3);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, p5, p6, P1, P1, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 8      
            if (giaTriIndex == 8)
            {
                // Both ends can be vertices, here p4 and p2, which makes the line run corner to
                // corner across the pIn outline.
                PointF p5 = p4;
                PointF p6 = p2;
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, p5, p6, P1, P1, P1, P1, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 9
            if (giaTriIndex == 9)
            {
                PointF p5 = p1;
                PointF p6 = p3;
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, p5, p6, P1, P1, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 10
            if (giaTriIndex == 10)
            {
                // Cases 10 to 15 and 22 to 25 use slots 5 to 8 rather than 1 to 4.
                PointF p5 = p3;
                PointF p6 = new PointF(p1.X, p1.Y + 2 * abu.Height / 3);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, P1, P1, P1, P1, p5, p6, giaTriIndex, 0, P1, 0, P1);
            }
            // 11
            if (giaTriIndex == 11)
            {
                PointF p5 = new PointF(p2.X, p2.Y + 2 * abu.Height / 3);
                PointF p6 = p4;
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, P1, P1, p5, p6, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 12
            if (giaTriIndex == 12)
            {
                PointF p5 = new PointF(p4.X + abu.Width / 3, p4.Y);
                PointF p6 = new PointF(p1.X, p1.Y + 2 * abu.Height / 3);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, P1, P1, P1, P1, p5, p6, giaTriIndex, 0, P1, 0, P1);
            }
            // 13
            if (giaTriIndex == 13)
            {
                PointF p5 = new PointF(p2.X, p2.Y + 2 * abu.Height / 3);
                PointF p6 = new PointF(p4.X + 2 * abu.Width / 3, p4.Y);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, P1, P1, p5, p6, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 14
            if (giaTriIndex == 14)
            {
                PointF p5 = p3;
                PointF p6 = p1;
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, P1, P1, P1, P1, p5, p6, giaTriIndex, 0, P1, 0, P1);
            }
            // 15
            if (giaTriIndex == 15)
            {
                PointF p5 = p2;
                PointF p6 = p4;
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, P1, P1, p5, p6, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 16
            if (giaTriIndex == 16)
            {
                PointF p5 = p4;
                PointF p6 = new PointF(p1.X + abu.Width / 3, p1.Y);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, p5, p6, P1, P1, P1, P1, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 17
            if (giaTriIndex == 17)
            {
                PointF p5 = new PointF(p1.X + 2 * abu.Width / 3, p1.Y);
                PointF p6 = p3;
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, p5, p6, P1, P1, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 18
            if (giaTriIndex == 18)
            {
                // Cases 18 to 35 fill two pairs; case 18 puts a line from Height / 3 below p1 to
                // Width / 3 along from p1 in slots 1 and 2, and one from 2 * Width / 3 to Height /
                // 3 below p2 in slots 3 and 4.
                PointF p5 = new PointF(p1.X, p1.Y + abu.Height / 3);
                PointF p6 = new PointF(p1.X + abu.Width / 3, p1.Y);
                PointF p7 = new PointF(p1.X + 2 * abu.Width / 3, p1.Y);
                PointF p8 = new PointF(p2.X, p2.Y + abu.Height / 3);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, p5, p6, p7, p8, P1, P1, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 19
            if (giaTriIndex == 19)
            {
                PointF p5 = p4;
                PointF p6 = new PointF(p1.X + abu.Width / 3, p1.Y);
                PointF p7 = new PointF(p1.X + 2 * abu.Width / 3, p2.Y);
                PointF p8 = p3;
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, p5, p6, p7, p8, P1, P1, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }

            // 20
            if (giaTriIndex == 20)
            {
                PointF p5 = new PointF(p1.X, p1.Y + abu.Height / 3);
                PointF p6 = new PointF(p1.X + abu.Width / 3, p1.Y);
                PointF p7 = new PointF(p4.X + abu.Width / 3, p4.Y);
                PointF p8 = new PointF(p1.X, p1.Y + 2 * abu.Height / 3);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, p5, p6, P1, P1, P1, P1, p7, p8, giaTriIndex, 0, P1, 0, P1);
            }
            // 21
            if (giaTriIndex == 21)
            {
                PointF p5 = new PointF(p1.X + 2 * abu.Width / 3, p1.Y);
                PointF p6 = new PointF(p2.X, p2.Y + abu.Height / 3);
                PointF p7 = new PointF(p2.X, p2.Y + 2 * abu.Height / 3);
                PointF p8 = new PointF(p4.X + 2 * abu.Width / 3, p4.Y);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, p5, p6, p7, p8, P1, P1, giaTriIndex, 0, P1, 0, P1);

            }
            // 22      
            if (giaTriIndex == 22)
            {
                PointF p5 = new PointF(p4.X + abu.Width / 3, p4.Y);
                PointF p6 = p1;
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, P1, P1, P1, P1, p5, p6, giaTriIndex, 0, P1, 0, P1);
            }
            // 23
            if (giaTriIndex == 23)
            {
                PointF p5 = p2;
                PointF p6 = new PointF(p4.X + 2 * abu.Width / 3, p4.Y);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, P1, P1, p5, p6, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 24
            if (giaTriIndex == 24)
            {
                PointF p5 = new PointF(p2.X, p2.Y + 2 * abu.Height / 3);
                PointF p6 = new PointF(p4.X + 2 * abu.Width / 3, p4.Y);
                PointF p7 = new PointF(p4.X + abu.Width / 3, p4.Y);
                PointF p8 = new PointF(p1.X, p1.Y + 2 * abu.Height / 3);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, P1, P1, p5, p6, p7, p8, giaTriIndex, 0, P1, 0, P1);
            }
            // 25
            if (giaTriIndex == 25)
            {
                PointF p5 = p2;
                PointF p6 = new PointF(p4.X + 2 * abu.Width / 3, p4.Y);
                PointF p7 = new PointF(p4.X + abu.Width / 3, p4.Y);
                PointF p8 = p1;
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, P1, P1, p5, p6, p7, p8, giaTriIndex, 0, P1, 0, P1);
            }
            // 26
            if (giaTriIndex == 26)
            {
                PointF p5 = p4;
                PointF p6 = new PointF(p1.X + abu.Width / 3, p1.Y);
                PointF p7 = new PointF(p1.X + 2 * abu.Width / 3, p1.Y);
                PointF p8 = new PointF(p2.X, p2.Y + abu.Height / 3);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, p5, p6, p7, p8, P1, P1, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 27
            if (giaTriIndex == 27)
            {
                PointF p5 = new PointF(p1.X, p1.Y + abu.Height / 3);
                PointF p6 = new PointF(p1.X + abu.Width / 3, p1.Y);
                PointF p7 = new PointF(p1.X + 2 * abu.Width / 3, p1.Y);
                PointF p8 = p3;
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, p5, p6, p7, p8, P1, P1, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 28
            if (giaTriIndex == 28)
            {
                PointF p5 = new PointF(p1.X, p1.Y + abu.Height / 3);
                PointF p6 = p2;
                PointF p7 = p3;
                PointF p8 = new PointF(p1.X, p1.Y + 2 * abu.Height / 3);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, p5, p6, P1, P1, P1, P1, p7, p8, giaTriIndex, 0, P1, 0, P1);
            }
            // 29
            if (giaTriIndex == 29)
            {
                PointF p5 = p1;
                PointF p6 = new PointF(p2.X, p2.Y + abu.Height / 3);
                PointF p7 = new PointF(p2.X, p2.Y + 2 * abu.Height / 3);
                PointF p8 = p4;
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, p5, p6, p7, p8, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 30
            if (giaTriIndex == 30)
            {
                PointF p5 = new PointF(p1.X, p1.Y + abu.Height / 3);
                PointF p6 = new PointF(p1.X + abu.Width / 3, p1.Y);
                PointF p7 = p3;
                PointF p8 = new PointF(p1.X, p1.Y + 2 * abu.Height / 3);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, p5, p6, P1, P1, P1, P1, p7, p8, giaTriIndex, 0, P1, 0, P1);
            }
            // 31
            if (giaTriIndex == 31)
            {
                PointF p5 = new PointF(p1.X + 2 * abu.Width / 3, p1.Y);
                PointF p6 = new PointF(p2.X, p2.Y + abu.Height / 3);
                PointF p7 = new PointF(p2.X, p2.Y + 2 * abu.Height / 3);
                PointF p8 = p4;
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, p5, p6, p7, p8, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }
            // 32
            if (giaTriIndex == 32)
            {
                PointF p5 = new PointF(p1.X, p1.Y + abu.Height / 3);
                PointF p6 = p2;
                PointF p7 = new PointF(p4.X + abu.Width / 3, p4.Y);
                PointF p8 = new PointF(p1.X, p1.Y + 2 * abu.Height / 3);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, p5, p6, P1, P1, P1, P1, p7, p8, giaTriIndex, 0, P1, 0, P1);
            }
            // 33
            if (giaTriIndex == 33)
            {
                PointF p5 = p1;
                PointF p6 = new PointF(p2.X, p2.Y + abu.Height / 3);
                PointF p7 = new PointF(p2.X, p2.Y + 2 * abu.Height / 3);
                PointF p8 = new PointF(p4.X + 2 * abu.Width / 3, p4.Y);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, p5, p6, p7, p8, P1, P1, giaTriIndex, 0, P1, 0, P1);
            }

            // 34
            if (giaTriIndex == 34)
            {
                PointF p5 = p2;
                PointF p6 = new PointF(p4.X + 2 * abu.Width / 3, p4.Y);
                PointF p7 = new PointF(p4.X + abu.Width / 3, p4.Y);
                PointF p8 = new PointF(p1.X, p1.Y + 2 * abu.Height / 3);
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, P1, P1, p5, p6, p7, p8, giaTriIndex, 0, P1, 0, P1);
            }
            // 35
            if (giaTriIndex == 35)
            {
                PointF p5 = new PointF(p2.X, p2.Y + 2 * abu.Height / 3);
                PointF p6 = new PointF(p4.X + 2 * abu.Width / 3, p4.Y);
                PointF p7 = new PointF(p4.X + abu.Width / 3, p4.Y);
                PointF p8 = p1;
                tam = new SashPanel(P2, P3, P4, P5, p1, p2, p3, p4, P1, P1, P1, P1, p5, p6, p7, p8, giaTriIndex, 0, P1, 0, P1);
            }
            // 61
            if (giaTriIndex == 61)
            {
                // The arc needs Width at least twice Height: with Width 1200 a Height of 600
                // passes and 601 fails. On failure the warning is shown and abu itself is returned
                // unchanged.
                if (2 * abu.Height <= abu.Width) tam = BuildArc(P2, P3, P4, P5, p1, p2, p3, p4);
                else
                {
                    DrawingWarnings.WarnWidthTooWideForHeight();
                    tam = abu;
                }
            }
            // 63
            if (giaTriIndex == 63)
            {
                tam = BuildCurvedShape(P2, P3, P4, P5, p1, p2, p3, p4);
            }
            // 64
            if (giaTriIndex == 64)
            {
                // The semicircle needs the opposite, 2 * Height >= Width, so Width 1200 needs
                // Height 600 or more; exactly twice passes both this check and the one for 61.
                if (2 * abu.Height >= abu.Width)
                    tam = BuildSemicircle(P2, P3, P4, P5, p1, p2, p3, p4);
                else
                {
                    DrawingWarnings.WarnHeightTooTallForWidth();
                    tam = abu;
                }
            }
            // 81
            if (giaTriIndex == 81)
            {
                tam = BuildSlantedShape(P2, P3, P4, P5, p1, p2, p3, p4);
            }
            // 91
            if (giaTriIndex == 91)
            {
                tam = BuildCornerShape(P2, P3, P4, P5, p1, p2, p3, p4);
            }

            // Either a new SashPanel, abu itself after a failed proportion check, or null.
            return tam;
        }
        // nhóm 
        public static SashPanel BuildArc(PointF pGr1, PointF pGr2, PointF pGr3, PointF pGr4,
          PointF p1, PointF p2, PointF p3, PointF p4)
        {

            // Filler for every extra slot and for the second number-point pair, which this shape
            // does not set.
            PointF temp = ModelState.OriginPoint;

            // Circle through the midpoint of the top edge (halfway between p1 and p2 in X, at p1's
            // Y) and through p3 and p4. Example: p1 (0,0), p2 (1000,0), p3 (1000,300), p4 (0,300)
            // give centre (500, 566.67) and radius 566.67, from k squared = 500 squared + (300 -
            // k) squared.
            CircumCircle hinhTron = new CircumCircle(new PointF((p1.X + p2.X) / 2, p1.Y), p3, p4);
            float x = hinhTron.Radius;
            PointF c1 = new PointF(hinhTron.CenterX, hinhTron.CenterY);


            // p4 and p3 go into extra slots 1 and 4, the same slots the other two arc builders use
            // for their side points; radius and centre follow the type code 61.
            PointF P2 = p4;
            PointF P3 = p3;


            return new SashPanel(pGr1, pGr2, pGr3, pGr4,
              p1, p2, p3, p4,
              P2, temp, temp, P3, temp, temp, temp, temp,
              61, x, c1, 0, temp);
        }
        public static SashPanel BuildCurvedShape(PointF pGr1, PointF pGr2, PointF pGr3, PointF pGr4,
           PointF p1, PointF p2, PointF p3, PointF p4)
        {

            PointF temp = ModelState.OriginPoint;

            // h holds the pIn top width, p2.X - p1.X, and the side points sit 0.15 of it below p1
            // and p2.
            PointF pm = new PointF((p1.X + p2.X) / 2, p1.Y);
            float h = p2.X - p1.X;
            PointF P2 = new PointF(p1.X, p1.Y + 0.15f * h);
            PointF P3 = new PointF(p2.X, p2.Y + 0.15f * h);
            // Example with top width 1000 and p1 at (0,0): pm (500,0), P2 (0,150) and P3
            // (1000,150) give centre (500, 908.33) and radius 908.33.
            CircumCircle hinhTron = new CircumCircle(pm, P2, P3);
            float x = hinhTron.Radius;
            PointF c1 = new PointF(hinhTron.CenterX, hinhTron.CenterY);
            return new SashPanel(pGr1, pGr2, pGr3, pGr4,
                p1, p2, p3, p4,
                P2, temp, temp, P3, temp, temp, temp, temp,
                63, x, c1, 0, temp);
        }
        public static SashPanel BuildSemicircle(PointF pGr1, PointF pGr2, PointF pGr3, PointF pGr4,
           PointF p1, PointF p2, PointF p3, PointF p4)
        {
            PointF temp = ModelState.OriginPoint;

            // w is half the top width, used as both radius and drop: with p1 (0,0) and top width
            // 1000 the centre p is (500,500) and the side points are (0,500) and (1000,500).
            float h = p2.X - p1.X;
            float w = 0.5f * h;
            PointF p = new PointF(p1.X + w, p1.Y + w);


            PointF P2 = new PointF(p1.X, p.Y);
            PointF P3 = new PointF(p2.X, p.Y);

            return new SashPanel(pGr1, pGr2, pGr3, pGr4,
               p1, p2, p3, p4,
               P2, temp, temp, P3, temp, temp, temp, temp,
               64, w, p, 0, temp);

        }
        public static SashPanel BuildSlantedShape(PointF pGr1, PointF pGr2, PointF pGr3, PointF pGr4,
         PointF p1, PointF p2, PointF p3, PointF p4)
        {
            PointF temp = ModelState.OriginPoint;

            // h is the vertical distance from p1 down to p4; it is used both as the horizontal
            // shift of the side points and as both numeric parameters.
            float h = p4.Y - p1.Y;
            float x = h;
            // Example p1 (0,0), p4 (0,400), p3 (1200,400): h = 400, P2 = (400,400), P3 =
            // (800,400), p6 = (400,0), p7 = (800,0); slots 1 and 2 then join (0,400) to (400,0)
            // and slots 3 and 4 join (800,0) to (1200,400), each with equal rise and run.
            PointF P2 = new PointF(p4.X + h, p4.Y);
            PointF P3 = new PointF(p3.X - h, p3.Y);

            PointF p5 = p4;
            PointF p6 = new PointF(P2.X, p1.Y);
            PointF p7 = new PointF(P3.X, p2.Y);
            PointF p8 = p3;


            // Unlike the arc builders, this fills both trailing number-point pairs, h with P2 and
            // h with P3.
            return new SashPanel(pGr1, pGr2, pGr3, pGr4,
                 p1, p2, p3, p4,
                 p5, p6, p7, p8, temp, temp, temp, temp,
                 81, h, P2, x, P3);
        }
        public static SashPanel BuildCornerShape(PointF pGr1, PointF pGr2, PointF pGr3, PointF pGr4,
           PointF p1, PointF p2, PointF p3, PointF p4)
        {

            PointF temp = ModelState.OriginPoint;

            // h is a quarter of the p1-to-p4 height, and each top corner is cut back by h in both
            // X and Y.
            float h = (p4.Y - p1.Y) / 4;
            float x = h;

            // Example p1 (0,0), p2 (1200,0), p4 (0,400): h = 100, P2 = (100,100), P3 = (1100,100),
            // p5 = (0,100), P6 = (100,0), P7 = (1100,0), P8 = (1200,100).
            PointF P2 = new PointF(p1.X + h, p1.Y + h);
            PointF P3 = new PointF(p2.X - h, p2.Y + h);

            PointF p5 = new PointF(p1.X, P2.Y);
            PointF P6 = new PointF(P2.X, p1.Y);
            PointF P7 = new PointF(P3.X, p2.Y);
            PointF P8 = new PointF(p2.X, P3.Y);
            // Slots 1 and 2 join the left edge to the top edge near p1, slots 3 and 4 the top edge
            // to the right edge near p2; P2 and P3, each h in from its corner, go with h into the
            // trailing pairs.
            return new SashPanel(pGr1, pGr2, pGr3, pGr4,
               p1, p2, p3, p4,
               p5, P6, P7, P8, temp, temp, temp, temp,
               91, h, P2, x, P3);
        }
    }
}
