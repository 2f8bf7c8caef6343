using System.Drawing;

namespace BravaTia.ThanhphanHecua
{
    /// <summary>
    /// A horizontal crossbar of a sash. Start and End are its ends on the outer frame, and the
    /// bar itself is laid between pM1 and pM2 (MidPointA, MidPointB) and trimmed against the sash.
    /// </summary>
    public class Mullion : PanelShape2
    {
        public PointF Start, End;
        public string Code;
        // Distances from Start to the bar's first point and from its last point to End.
        public float LeadX, TrailX;
        public bool IsSelected;
        public Mullion(DoorOutline owner, PointF start, PointF end, PointF pM1, PointF pM2, float thickness, string code)
            : base(owner, pM1, pM2, thickness, Fit.Left2)
        {
            Start = start;
            End = end;
            Code = code;
            LeadX = MidPointA.X - Start.X;
            TrailX = End.X - MidPointB.X;
        }

        public void Draw(Graphics pGrs, SolidBrush brush)
        {
            pGrs.FillPath(IsSelected ? AppBrushes.InactiveCaptionBrush : brush, FramePath);
            pGrs.DrawPath(AppPens.BlackPen, FramePath);
            if (!ModelState.IsDrawing) IsSelected = false;
        }
    }
}
