using System.Drawing;

namespace BravaTia.ThanhphanHecua
{
    /// <summary>
    /// A plain filled part between four corners, clipped to its source outline.
    /// </summary>
    public class FlatPanel : ProfileBase
    {
        public bool IsSelected;
        public FlatPanel(DoorOutline source, PointF pp1, PointF pp2, PointF pp3, PointF pp4) : base(source, pp1, pp2, pp3, pp4)
        {
        }

        public void Paint(Graphics pGrs, SolidBrush brush)
        {
            pGrs.FillPath(IsSelected ? AppBrushes.InactiveCaptionBrush : brush, MainPath);
            pGrs.DrawPath(AppPens.BlackPen, MainPath);
            if (!ModelState.IsDrawing) IsSelected = false;
        }
    }
}
