using System.Drawing;

namespace BravaTia.ThanhphanHecua
{
    /// <summary>
    /// Profile part drawn as one filled and outlined shape; the shade offset and width are stored
    /// only.
    /// </summary>
    public class ShadedDoorPart: ProfileBase
    {
        public eProfilevaPhoi.Component Material;            // Thoat nuoc
        public float ShadeOffset;       // Khoang cach tu duong vao canh cua den day mieng thoat nuoc
        public string FinishCode;    // loai uPVC
        public float ShadeWidth;    // chieu ngang mieng thoat nuoc
        public ShadedDoorPart(DoorOutline outline, PointF pp1, PointF pp2, PointF pp3, PointF pp4 
            , string finishCode, float shadeOffset, float shadeWidth) :
            base(outline, pp1, pp2, pp3, pp4)
        {
            FinishCode = finishCode;
            ShadeOffset = shadeOffset;
            ShadeWidth = shadeWidth;
        }

        public void DrawShaded(Graphics pGrs, SolidBrush brush)
        {
            // Fill comes first so the outline stays visible on top of it.
            pGrs.FillPath(brush, MainPath);
            pGrs.DrawPath(AppPens.BlackPen, MainPath);
            pGrs.DrawPath(AppPens.BlackPen, MainPath);
        }
    }
}
