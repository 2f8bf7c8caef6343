/*
 * Turns a Figure into one closed GraphicsPath for painting. A Figure in mode 0 uses only its
 * Segments list. Any other mode puts Segments and SecondarySegments into the same path as two
 * separate figures. DrawPolylines fills and outlines that path, and Clone copies the Figure while
 * sharing the path.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar;
using BravaTia.DuongHinhhoc;

namespace BravaTia.ThanhphanHecua
{
    public class PolylineComponent
    {
        public int PanelIndex;
        public string SectionName;
        public float Offset;
        public Figure Source;

        public GraphicsPath Path = new GraphicsPath();
        
        public bool IsHighlighted;

        public PolylineComponent(int panelIndex, string pmanep, float offset, Figure source)
        {
            PanelIndex = panelIndex;
            SectionName = pmanep;
            Offset = offset;
            Source = source;

            // The cast compares the raw enum value, so only the value 0 takes the single-outline
            // branch.
            if ((int)Source.Mode == 0)
            {
                // This branch replaces the path created by the field initializer.
                Path = SulyDuonghinhhoc.PathConverter.BuildGraphicsPath(Source.Segments);
                Path.CloseFigure();
            }
            else
            {
                GraphicsPath gpTrang1 = SulyDuonghinhhoc.PathConverter.BuildGraphicsPath(Source.Segments);
                GraphicsPath gpTrang2 = SulyDuonghinhhoc.PathConverter.BuildGraphicsPath(Source.SecondarySegments);

                // Passing false keeps the two outlines as separate figures. A new GraphicsPath
                // uses FillMode.Alternate, so when one outline lies inside the other, only the
                // band between them is filled. CloseFigure below closes only the second figure.
                Path.AddPath(gpTrang1, false);
                Path.AddPath(gpTrang2, false);
                Path.CloseFigure();
            }
        }

        public void DrawPolylines(Graphics pGrs, SolidBrush fillBrush, SolidBrush polylineBrush)
        {
            // Only polylineBrush or the highlight brush is used for the fill.
            SolidBrush brush = polylineBrush;
            if (IsHighlighted) brush = AppBrushes.InactiveCaptionFillBrush;
            pGrs.FillPath(brush, Path);
            pGrs.DrawPath(AppPens.BlackPen, Path);
            // Unlike the panel classes, the highlight is cleared after every paint, with no
            // ModelState.IsDrawing check.
            IsHighlighted = false;
        }

        public PolylineComponent Clone()
        {
            // Source is replaced with its own Clone, but Path is still shared, so changing the
            // copy's path also changes this object's.
            PolylineComponent copy = (PolylineComponent)MemberwiseClone();
            copy.Source = Source.Clone();
            return copy;
        }
    }
}
