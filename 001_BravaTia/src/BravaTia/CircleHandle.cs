/*
 * Wraps a single point as the center of a circle and builds that circle as a path for drawing,
 * with a radius that grows with the given scale.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BravaTia
{
    public class CircleHandle
    {
        public CircleHandle(PointF pP)
        {
            Center = pP;
           
        }


        public PointF Center;
        public GraphicsPath CreateCirclePath(float scale)
        {
            GraphicsPath Path = new GraphicsPath();
            float LocX = Center.X;
            float LocY = Center.Y;
            // Radius is 10 units times scale, so scale 2 gives radius 20 and a 40 by 40 bounding
            // square centered on Center.
            float nRadius = 10 * scale;
            RectangleF Rect = new RectangleF(LocX - nRadius, LocY - nRadius,
                                              2 * nRadius, 2 * nRadius);
            Path.AddArc(Rect, 0, 360);
            Path.CloseFigure();
            return Path;
        }

        public void DrawHandle(Graphics pGrs, float scale)
        {
            pGrs.DrawPath(AppPens.RedPen, CreateCirclePath(scale));
          
        }
    }

}
