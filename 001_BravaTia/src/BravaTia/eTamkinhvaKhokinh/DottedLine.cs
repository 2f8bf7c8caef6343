/*
 * Holds two endpoints and draws a dotted line between them with the shared thick blue pen.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BravaTia.eTamkinhvaKhokinh
{
    public class DottedLine
    {
        public Point StartPoint;
        public Point EndPoint;
        /// <summary>
        /// Both points keep the Point default of (0, 0) until they are set.
        /// </summary>
        public DottedLine()
        {
        }
        public DottedLine(Point pp1, Point pp2)
        {
            this.StartPoint = pp1;
            this.EndPoint = pp2;
        }
        public void Draw(Graphics grs)
        {
            AppPens.ThickBluePen.DashStyle = DashStyle.Dot;
            grs.DrawLine(AppPens.ThickBluePen, StartPoint, EndPoint);
        }
    }
}
