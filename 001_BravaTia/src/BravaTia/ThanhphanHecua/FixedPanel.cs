using System.Drawing;

namespace BravaTia.ThanhphanHecua
{
    /// <summary>
    /// A fixed profile strip built from a source outline and four corners, with its profile code
    /// and width.
    /// </summary>
    public class FixedPanel : ProfileBase
    {
        public string Code;
        public float Inset;
        public FixedPanel(DoorOutline source, PointF pp1, PointF pp2, PointF pp3, PointF pp4, string code, float inset) : base(source, pp1, pp2, pp3, pp4)
        {
            Code = code;
            Inset = inset;
        }

        public void Paint(Graphics pGrs, SolidBrush brush)
        {
            pGrs.FillPath(brush, MainPath);
            pGrs.DrawPath(AppPens.BlackPen, MainPath);
        }
    }
}
