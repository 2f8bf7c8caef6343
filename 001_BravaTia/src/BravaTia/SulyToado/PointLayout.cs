/*
 * Computes the centre points of count equal-width pieces laid along one side of a DoorElement. The
 * points run along X at the element's centre Y for sides 1 and 3, and along Y at its centre X for
 * sides 2 and 4.
 */
using BravaTia.ThanhphanHecua;
using System.Collections.Generic;
using System.Drawing;

namespace BravaTia.SulyToado
{
    public class PointLayout
    {
        public static List<PointF> CalculateSpacerPoints(
            int side,
            float pwdK,
            int count,
            int divisions,
            BravaTia.ThanhphanHecua.DoorElement element)
        {
            // Any other side value, or a count of zero, returns an empty list.
            List<PointF> points = new List<PointF>();
            if (side == 1 || side == 3)
            {
                float centerY = element.Center.Y;
                // Leftover length after the pieces, split into divisions gaps; divisions must be
                // nonzero or the float result becomes infinite or NaN.
                float spacingX = (element.Width - pwdK * count) / divisions;
                for (int index = 1; index <= count; index++)
                {
                    // Each piece starts after index gaps and index-1 pieces, and its centre is
                    // half a piece further. For example, Width 1000, pwdK 20, count 2 and
                    // divisions 3 give gap 320 and centres at +330 and +670 from Point1.X, leaving
                    // a final 320 gap.
                    float position = element.Point1.X + index * spacingX + (index - 0.5f) * pwdK;
                    PointF point = new PointF(position, centerY);
                    points.Add(point);
                }
            }

            if (side == 2 || side == 4)
            {
                float centerX = element.Center.X;
                float spacingY = (element.Height - pwdK * count) / divisions;
                for (int index = 1; index <= count; index++)
                {
                    float position = element.Point1.Y + index * spacingY + (index - 0.5f) * pwdK;
                    PointF point = new PointF(centerX, position);
                    points.Add(point);
                }
            }

            return points;
        }
    }
}
