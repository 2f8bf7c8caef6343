/*
 * A BorderProfile whose twelve width arguments are all 10; DrawFill fills its combined path
 * without drawing an outline.
 */
using System.Drawing;
using BravaTia.DuongHinhhoc;

namespace BravaTia.ThanhphanHecua
{
    public class SolidPanel : BorderProfile
    {
        /// <summary>
        /// Not passed to the base, which gets the literal 10f, so changing Margin does not change
        /// the geometry.
        /// </summary>
        public float
            Margin = 10f;

        public SolidPanel(
            DoorOutline outline,
            PointF pp1, PointF pp2, PointF pp3, PointF pp4)
            : base(
                 outline,
                 pp1, pp2, pp3, pp4,
                 10f, 10f, 10f, 10f,
                 10f, 10f, 10f, 10f)
        {
        }

        public void DrawFill(Graphics pGrs, SolidBrush brush)
        {
            pGrs.FillPath(brush, CombinedPath);
        }
    }
}
