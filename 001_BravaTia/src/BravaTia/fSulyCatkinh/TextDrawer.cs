/*
 * Draws bold black Arial labels on a Graphics surface, either level at a point or turned to read
 * upward.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace BravaTia.fSulyCatkinh
{
    public class TextDrawer
    {
        public static void DrawRotatedText(Graphics pGrs, string text, int fontSize, PointF location)
        {
            // Resetting before and after drawing drops any transform the caller had set. Rotating
            // by -90 before translating turns the text about the origin, then moves it 15 left and
            // 15 down from location.
            pGrs.ResetTransform();
            Point point1 = new Point(0, 0);
            pGrs.RotateTransform(-90, MatrixOrder.Append);
            pGrs.TranslateTransform(location.X - 15, location.Y + 15, MatrixOrder.Append);
            System.Drawing.Font font =
                new System.Drawing.Font("Arial", fontSize, System.Drawing.FontStyle.Bold);
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            pGrs.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            pGrs.DrawString(text, font, brush, point1);
            pGrs.ResetTransform();
        }

        public static void DrawText(Graphics pGrs, string text, int fontSize,
            PointF location)
        {
            System.Drawing.Font font =
                new System.Drawing.Font("Arial", fontSize, System.Drawing.FontStyle.Bold);
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            pGrs.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            // This draws under whatever transform the Graphics already has.
            pGrs.DrawString(text, font, brush, location);
        }
    }
}
