// Stand-in for DevComponents.DotNetBar.ElementStyle and ColorScheme (commercial control suite, not
// served here): the look of a bar, group or title, painted with System.Drawing.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevComponents.DotNetBar
{
    public class ColorScheme
    {
        public ePredefinedColorScheme PredefinedColorScheme { get; set; }

        internal Color GetColor(eColorSchemePart part)
        {
            switch (part)
            {
                case eColorSchemePart.ItemBackground: return SystemColors.Window;
                case eColorSchemePart.PanelBackground: return SystemColors.Control;
                default: return Color.Empty;
            }
        }
    }

    public class ElementStyle
    {
        public string Class { get; set; } = "";
        public eCornerType CornerType { get; set; }
        public eCornerType CornerTypeTopLeft { get; set; }
        public eCornerType CornerTypeTopRight { get; set; }
        public int CornerDiameter { get; set; } = 4;
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color TextColor { get; set; }
        public Color BorderColor { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public Color BorderTopColor { get; set; }
        public Color BorderLeftColor { get; set; }
        public Color BorderRightColor { get; set; }
        public Color BorderBottomColor { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderBottomWidth { get; set; }

        internal Color TextColorOr(Color fallback)
        {
            return TextColor.IsEmpty ? fallback : TextColor;
        }

        internal Color BackColorOr(ColorScheme scheme)
        {
            return BackColor.IsEmpty ? scheme.GetColor(BackColorSchemePart) : BackColor;
        }

        // Fills the rectangle with the back color (a gradient when a second color is set), rounding
        // the corners whose type is Rounded, then draws the solid borders.
        internal void Paint(Graphics g, Rectangle r, ColorScheme scheme)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            Color c1 = BackColorOr(scheme);
            Color c2 = BackColor2.IsEmpty ? scheme.GetColor(BackColor2SchemePart) : BackColor2;
            if (!c1.IsEmpty)
            {
                using (GraphicsPath path = Outline(r))
                using (Brush brush = c2.IsEmpty ? (Brush)new SolidBrush(c1) : new LinearGradientBrush(r, c1, c2, BackColorGradientAngle))
                {
                    g.FillPath(brush, path);
                }
            }
            DrawSide(g, BorderTop, BorderTopColor, BorderTopWidth, r.Left, r.Top, r.Right - 1, r.Top);
            DrawSide(g, BorderLeft, BorderLeftColor, BorderLeftWidth, r.Left, r.Top, r.Left, r.Bottom - 1);
            DrawSide(g, BorderRight, BorderRightColor, BorderRightWidth, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            DrawSide(g, BorderBottom, BorderBottomColor, BorderBottomWidth, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
        }

        private GraphicsPath Outline(Rectangle r)
        {
            GraphicsPath path = new GraphicsPath();
            int d = System.Math.Max(1, System.Math.Min(CornerDiameter, System.Math.Min(r.Width, r.Height)));
            if (Corner(CornerTypeTopLeft) == eCornerType.Rounded) path.AddArc(r.Left, r.Top, d, d, 180, 90);
            else path.AddLine(r.Left, r.Top, r.Left, r.Top);
            if (Corner(CornerTypeTopRight) == eCornerType.Rounded) path.AddArc(r.Right - d, r.Top, d, d, 270, 90);
            else path.AddLine(r.Right, r.Top, r.Right, r.Top);
            if (CornerType == eCornerType.Rounded) path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
            else path.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
            if (CornerType == eCornerType.Rounded) path.AddArc(r.Left, r.Bottom - d, d, d, 90, 90);
            else path.AddLine(r.Left, r.Bottom, r.Left, r.Bottom);
            path.CloseFigure();
            return path;
        }

        private eCornerType Corner(eCornerType own)
        {
            return own == eCornerType.Inherit ? CornerType : own;
        }

        private void DrawSide(Graphics g, eStyleBorderType type, Color color, int width, int x1, int y1, int x2, int y2)
        {
            Color c = color.IsEmpty ? BorderColor : color;
            if (type != eStyleBorderType.Solid || width <= 0 || c.IsEmpty)
            {
                return;
            }
            using (Pen pen = new Pen(c, width))
            {
                g.DrawLine(pen, x1, y1, x2, y2);
            }
        }
    }
}
