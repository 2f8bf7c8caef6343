/*
 * Builds four-corner RectangleShape values for door parts: it makes a bar around a segment, moves
 * a rectangle's edges inward or outward by per-side offsets, and measures the per-side gaps
 * between an outer and an inner rectangle. It can also take the axis-aligned bounds of a list of
 * arcs. Every method is static and only reads its inputs, so calls can come in any order. Corner
 * order is top-left, top-right, bottom-right, bottom-left throughout, and ComputeDeltas reads back
 * the four margins that the inward branch of OffsetRectangle applies.
 */
using BravaTia.DuongHinhhoc;
using System.Collections.Generic;
using System.Drawing;

namespace BravaTia.SulyDuonghinhhoc
{
    public class PolygonFactory
    {
        /// <summary>
        /// Xây hình chữ nhật thành phần từ 2 điểm cho trước
        /// </summary>
         public static DuongHinhhoc.RectangleShape BuildLineShape(float pW, PointF ppM1, PointF ppM2, Fit pKieuthanh)
        {
            DuongHinhhoc.RectangleShape phcn = new DuongHinhhoc.RectangleShape();
            // Right2 widens the segment sideways by half the width each way. With pW=10,
            // ppM1=(100,0) and ppM2=(100,50), the corners are (95,0), (105,0), (105,50) and
            // (95,50).
            if (pKieuthanh == Fit.Right2)
            {
                PointF pp1 = new PointF(ppM1.X - pW / 2, ppM1.Y);
                PointF pp2 = new PointF(ppM1.X + pW / 2, ppM1.Y);
                PointF pp3 = new PointF(ppM2.X + pW / 2, ppM2.Y);
                PointF pp4 = new PointF(ppM2.X - pW / 2, ppM2.Y);
                phcn = new DuongHinhhoc.RectangleShape(pp1, pp2, pp3, pp4);
            }
            // Left2 widens the segment up and down instead, by half the width each way. Any other
            // Fit returns the default rectangle made on line 18.
            if (pKieuthanh == Fit.Left2)
            {
                PointF pp1 = new PointF(ppM1.X, ppM1.Y - pW / 2);
                PointF pp2 = new PointF(ppM2.X, ppM2.Y - pW / 2);
                PointF pp3 = new PointF(ppM2.X, ppM2.Y + pW / 2);
                // pp4 is built from ppM1, so it lands at ppM1.Y + pW/2, below the first point.
                PointF pp4 = new PointF(ppM1.X, ppM1.Y + pW / 2);
                phcn = new DuongHinhhoc.RectangleShape(pp1, pp2, pp3, pp4);
            }
            return phcn;
        }

        /// <summary>
        /// Hàm sinh 4 thành phần của cửa từ 4 điểm của thành phần hình chữ nhật
        /// </summary>
         public static DuongHinhhoc.RectangleShape OffsetRectangle(PointF pp1, PointF pp2, PointF pp3, PointF pp4, float topOffset, float rightOffset, float bottomOffset, float leftOffset, Placement partType)
        {
            DuongHinhhoc.RectangleShape phcn = new DuongHinhhoc.RectangleShape();
            // Placement value 0 shrinks the rectangle: each edge moves toward the centre by its
            // own offset. Any other value grows it by the same amounts. The signs treat pp1–pp2 as
            // the top edge, at smaller Y, and pp2–pp3 as the right edge, at larger X. With corners
            // (0,0), (100,0), (100,200), (0,200) and all offsets 5, the result is (5,5), (95,5),
            // (95,195), (5,195).
            if ((int)partType == 0)
            {
                PointF pp1x = new PointF(pp1.X + leftOffset, pp1.Y + topOffset);
                PointF pp2x = new PointF(pp2.X - rightOffset, pp2.Y + topOffset);
                PointF pp3x = new PointF(pp3.X - rightOffset, pp3.Y - bottomOffset);
                PointF pp4x = new PointF(pp4.X + leftOffset, pp4.Y - bottomOffset);

                phcn = new DuongHinhhoc.RectangleShape(pp1x, pp2x, pp3x, pp4x);
            }
            else
            {
                // Outward branch: each edge moves away from the centre. With the same corners and
                // offsets, the result is (-5,-5), (105,-5), (105,205), (-5,205).
                PointF pp1x = new PointF(pp1.X - leftOffset, pp1.Y - topOffset);
                PointF pp2x = new PointF(pp2.X + rightOffset, pp2.Y - topOffset);
                PointF pp3x = new PointF(pp3.X + rightOffset, pp3.Y + bottomOffset);
                PointF pp4x = new PointF(pp4.X - leftOffset, pp4.Y + bottomOffset);

                phcn = new DuongHinhhoc.RectangleShape(pp1x, pp2x, pp3x, pp4x);
            }
            return phcn;
        }

        /// <summary>
        /// Hàm sinh ra 4 thành phần chiều cao của cửa = chiều cao TP - chiều sâu ngưỡng
        /// </summary>
         public static DuongHinhhoc.RectangleShape OffsetRectangle(PointF pp1, PointF pp2, PointF pp3, PointF pp4, float topOffset, float rightOffset, float bottomOffset, float leftOffset, Placement partType, bool skipBottomOffset)
        {
            DuongHinhhoc.RectangleShape phcn = new DuongHinhhoc.RectangleShape();
            if ((int)partType == 0)
            {
                // When skipBottomOffset is false, this overload gives the same result as the one
                // above.
                if (skipBottomOffset == false)
                {
                    PointF pp1x = new PointF(pp1.X + leftOffset, pp1.Y + topOffset);
                    PointF pp2x = new PointF(pp2.X - rightOffset, pp2.Y + topOffset);
                    PointF pp3x = new PointF(pp3.X - rightOffset, pp3.Y - bottomOffset);
                    PointF pp4x = new PointF(pp4.X + leftOffset, pp4.Y - bottomOffset);
                    phcn = new DuongHinhhoc.RectangleShape(pp1x, pp2x, pp3x, pp4x);
                }
                else
                {
                    // With skipBottomOffset set, pp3 and pp4 keep their Y, so bottomOffset has no
                    // effect. Inward with offsets 5, the bottom edge stays at 200 while the top
                    // moves to 5.
                    PointF pp1x = new PointF(pp1.X + leftOffset, pp1.Y + topOffset);
                    PointF pp2x = new PointF(pp2.X - rightOffset, pp2.Y + topOffset);
                    PointF pp3x = new PointF(pp3.X - rightOffset, pp3.Y);
                    PointF pp4x = new PointF(pp4.X + leftOffset, pp4.Y);
                    phcn = new DuongHinhhoc.RectangleShape(pp1x, pp2x, pp3x, pp4x);
                }
            }
            else
            {
                if (skipBottomOffset == false)
                {
                    PointF pp1x = new PointF(pp1.X - leftOffset, pp1.Y - topOffset);
                    PointF pp2x = new PointF(pp2.X + rightOffset, pp2.Y - topOffset);
                    PointF pp3x = new PointF(pp3.X + rightOffset, pp3.Y + bottomOffset);
                    PointF pp4x = new PointF(pp4.X - leftOffset, pp4.Y + bottomOffset);
                    phcn = new DuongHinhhoc.RectangleShape(pp1x, pp2x, pp3x, pp4x);
                }
                else
                {
                    // Outward with skipBottomOffset set: the top, left and right edges grow, and
                    // the bottom edge stays where it was.
                    PointF pp1x = new PointF(pp1.X - leftOffset, pp1.Y - topOffset);
                    PointF pp2x = new PointF(pp2.X + rightOffset, pp2.Y - topOffset);
                    PointF pp3x = new PointF(pp3.X + rightOffset, pp3.Y);
                    PointF pp4x = new PointF(pp4.X - leftOffset, pp4.Y);
                    phcn = new DuongHinhhoc.RectangleShape(pp1x, pp2x, pp3x, pp4x);
                }
            }
            return phcn;
        }

        /// <summary>
        /// Hàm sinh 4 thành phần của cửa từ hình chữ nhật thành phần
        /// </summary>
         public static DuongHinhhoc.RectangleShape OffsetRectangle(DuongHinhhoc.RectangleShape phcn, float topOffset, float rightOffset, float bottomOffset, float leftOffset, Placement partType)
        {
            DuongHinhhoc.RectangleShape result = new DuongHinhhoc.RectangleShape();
            // Works like the point-based overload, but reads the corners from the rectangle's
            // named properties, so the caller does not have to pass them in the right order.
            if ((int)partType == 0)
            {
                PointF pp1x = new PointF(phcn.TopLeft.X + leftOffset, phcn.TopLeft.Y + topOffset);
                PointF pp2x = new PointF(phcn.TopRight.X - rightOffset, phcn.TopRight.Y + topOffset);
                PointF pp3x = new PointF(phcn.BottomRight.X - rightOffset, phcn.BottomRight.Y - bottomOffset);
                PointF pp4x = new PointF(phcn.BottomLeft.X + leftOffset, phcn.BottomLeft.Y - bottomOffset);
                result = new DuongHinhhoc.RectangleShape(pp1x, pp2x, pp3x, pp4x);
            }
            else
            {
                PointF pp1x = new PointF(phcn.TopLeft.X - leftOffset, phcn.TopLeft.Y - topOffset);
                PointF pp2x = new PointF(phcn.TopRight.X + rightOffset, phcn.TopRight.Y - topOffset);
                PointF pp3x = new PointF(phcn.BottomRight.X + rightOffset, phcn.BottomRight.Y + bottomOffset);
                PointF pp4x = new PointF(phcn.BottomLeft.X - leftOffset, phcn.BottomLeft.Y + bottomOffset);
                result = new DuongHinhhoc.RectangleShape(pp1x, pp2x, pp3x, pp4x);
            }
            return result;
        }

        /// <summary>
        /// Tính các thông số delta
        /// </summary>
         public static ThongsoDelta_struct ComputeDeltas(PointF outerTopLeft, PointF outerTopRight, PointF outerBottomRight, PointF outerBottomLeft, PointF pp1, PointF pp2, PointF pp3, PointF pp4)
        {
            // Each margin is positive when the inner rectangle lies inside the outer one, which
            // makes this the inverse of the inward OffsetRectangle branch. With outer TL (0,0), TR
            // (100,0), BL (0,200) and inner pp1 (5,5), pp2 (95,5), pp4 (5,195), all four deltas
            // are 5. Only the inner corners pp1, pp2 and pp4 are read.
            float deltaTop = pp1.Y - outerTopLeft.Y;
            float deltaRight = outerTopRight.X - pp2.X;
            float deltaBottom = outerBottomLeft.Y - pp4.Y;
            float deltaLeft = pp1.X - outerTopLeft.X;
            // The constructor takes top, right, bottom, left, so the fields are FirstDeltaY=top,
            // SecondDeltaX=right, ThirdDeltaY=bottom and FirstDeltaX=left.
            return new ThongsoDelta_struct(deltaTop, deltaRight, deltaBottom, deltaLeft);
        }

        /// <summary>
        /// Tính HCN rút gọn từ list
        /// </summary>
         public static DuongHinhhoc.RectangleShape GetBoundingBox(List<DuongHinhhoc.Arc> arcs)
        {
            // Arc endpoints alone can miss how far a curve bulges, so the outline points are added
            // before the extremes are scanned.
            List<PointF> points = PathConverter.SortedEndpoints(arcs);
            List<PointF> outlinePoints = OutlineBuilder.CollectOutlinePoints(arcs);
            if (outlinePoints.Count > 0)
            {
                points.AddRange(outlinePoints);
            }
            // The extremes start at the opposite float limits so that the first point replaces
            // them. If there are no points at all, the result is an inverted box with
            // minX=float.MaxValue and maxX=float.MinValue.
            float minX = float.MaxValue;
            float minY = float.MaxValue;
            float maxX = float.MinValue;
            float maxY = float.MinValue;
            foreach (PointF point in points)
            {
                if (point.X < minX) minX = point.X;
                if (point.X > maxX) maxX = point.X;
                if (point.Y < minY) minY = point.Y;
                if (point.Y > maxY) maxY = point.Y;
            }
            PointF topLeft = new PointF(minX, minY);
            PointF topRight = new PointF(maxX, minY);
            PointF bottomRight = new PointF(maxX, maxY);
            // The bottom-left corner is (minX, maxY), taken from the other two corners. This keeps
            // the box axis-aligned in the same corner order that the rest of the class uses.
            PointF bottomLeft = new PointF(topLeft.X, bottomRight.Y);
            return new DuongHinhhoc.RectangleShape(topLeft, topRight, bottomRight, bottomLeft);
        }
    }

    #region Classes and Struct Blocks
    /// <summary>
    /// Holds the four margins between an outer and an inner rectangle, as ComputeDeltas fills them.
    /// The field names give the axis, not the side. Read FirstDeltaY as top, SecondDeltaX as right,
    /// ThirdDeltaY as bottom and FirstDeltaX as left.
    /// </summary>
    public struct ThongsoDelta_struct
    {
        public float FirstDeltaY;
        public float SecondDeltaX;
        public float ThirdDeltaY;
        public float FirstDeltaX;
        public ThongsoDelta_struct(float firstDeltaY, float secondDeltaX, float thirdDeltaY, float firstDeltaX)
        {
            FirstDeltaY = firstDeltaY;

            SecondDeltaX = secondDeltaX;

            ThirdDeltaY = thirdDeltaY;

            FirstDeltaX = firstDeltaX;
        }
    }
    #endregion
}
