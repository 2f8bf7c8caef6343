/*
 * Computes points scaled about an origin along one axis, and builds an inset quadrilateral from
 * four corner points. The inset comes from the wall thickness that WallThicknessLookup returns for
 * a part code.
 */
using BravaTia.DuongHinhhoc;
using BravaTia.SulyToado;
using System.Drawing;
using static BravaTia.SulyDuonghinhhoc.SlopeLines;
using static BravaTia.SulyDuonghinhhoc.PolygonFactory;

namespace BravaTia.Sulythietke
{
    internal class GeometryBuilder
    {
        public static PointF ComputeXOnLine(float ratio, PointF origin, PointF point, float offset)
        {
            // The offset point's distance from origin is scaled by ratio along X only. For
            // example, origin.X 10, point.X 30, offset 0 and ratio 0.5 give x = 20, and Y is left
            // unchanged.
            float x = (point.X + offset - origin.X) * ratio + origin.X;
            return new PointF(x, point.Y);
        }
        public static PointF ComputeYOnLine(float ratio, PointF origin, PointF point, float offset)
        {
            float y = (point.Y + offset - origin.Y) * ratio + origin.Y;
            return new PointF(point.X, y);
        }

        public static QuadOutline BuildRectangleQuad(int partCode , float pWidth, float phKheho, Placement placement, bool pFlag, PointF pA, PointF pB, PointF pC, PointF pD)
        {
            float ptamgoc = WallThicknessLookup.GetWallThickness(partCode);
            // Each inset is the wall thickness minus half of the given size. For example,
            // thickness 40 and pWidth 20 give an X inset of 30.
            float pTX1 = ptamgoc - pWidth / 2;
            float pTY1oc = ptamgoc - phKheho / 2;
            RectangleShape ptkhoco = OffsetRectangle(pA, pB, pC, pD, pTY1oc, pTX1, pTY1oc, pTX1, placement, pFlag);
            // The corners are reordered from the RectangleShape into the QuadOutline starting at
            // top-left and going through top-right and bottom-right to bottom-left.
            return new QuadOutline(ptkhoco.TopLeft, ptkhoco.TopRight, ptkhoco.BottomRight, ptkhoco.BottomLeft);


        }
    }
}
