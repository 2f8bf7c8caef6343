/*
 * Pens and brushes created once in static fields and shared by the drawing code, so every caller
 * draws with the same objects. Because they are shared, disposing one or changing its width or
 * colour affects every other drawing that uses it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BravaTia
{
    public class AppPens
    {
        /// <summary>
        /// Most pens are 1 unit wide; BlackPen is 1.5, GreenPen is 2, and the two thick pens are
        /// 10.
        /// </summary>
        public static Pen BlackPen = new Pen(Brushes.Black, 1.5f);
        public static Pen BluePen = new Pen(Brushes.Blue, 1f);
        public static Pen RedPen = new Pen(Brushes.Red, 1f);
        public static Pen OrangePen = new Pen(Brushes.Orange, 1f);
        public static Pen GreenPen = new Pen(Brushes.Green, 2f);
        public static Pen SilverPen = new Pen(Brushes.Silver, 1f);

        public static Pen GrayPen = new Pen(Brushes.Gray, 1f);
        public static Pen ThinBlackPen = new Pen(Brushes.Black, 1f);
        public static Pen ThickBlackPen = new Pen(Brushes.Black, 10f);
        public static Pen ThickBluePen = new Pen(Brushes.Blue, 10f);
    }

    public class AppBrushes
    {
        /// <summary>
        /// Alpha 0 makes this brush fully transparent, so filling with it leaves the surface
        /// unchanged under normal blending.
        /// </summary>
        public static SolidBrush TransparentRedBrush = new SolidBrush(Color.FromArgb(0, Color.Red));
        public static SolidBrush InactiveCaptionBrush = new SolidBrush(SystemColors.InactiveCaption);
        public static SolidBrush InactiveCaptionFillBrush = new SolidBrush(SystemColors.InactiveCaption);
        public static SolidBrush FormBackgroundBrush = new SolidBrush(Color.FromArgb(236, 233, 216));
        public static SolidBrush BlueBrush = new SolidBrush(Color.Blue);
        public static SolidBrush BlackBrush = new SolidBrush(Color.Black);
        public static SolidBrush RedBrush = new SolidBrush(Color.Red);
        public static SolidBrush HighlightBrush = new SolidBrush(Color.FromArgb(255, 240, 130));
        public static SolidBrush WhiteSmokeBrush = new SolidBrush(Color.WhiteSmoke);
        
        public static SolidBrush SilverBrush = new SolidBrush(Color.Silver);
        public static SolidBrush PaleBlueBrush = new SolidBrush(Color.FromArgb(226, 233, 239));
        public static SolidBrush InactiveBorderBrush = new SolidBrush(SystemColors.InactiveBorder);
        public static SolidBrush WhiteBrush = new SolidBrush(Color.White);
        /// <summary>
        /// Draws outlined diamonds in dark green over a white background.
        /// </summary>
        public static HatchBrush DiamondHatchBrush = new HatchBrush(HatchStyle.OutlinedDiamond, Color.DarkGreen, Color.White);
    }
}
