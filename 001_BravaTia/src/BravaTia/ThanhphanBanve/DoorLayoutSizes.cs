/*
 * Pixel sizes for the design canvas blocks and for the large and small panel icons, held in static
 * fields that any caller can read or reassign. DoorPanelBox builds a white PictureBox that sits
 * just inside a grid cell of a given size.
 */
using System.Windows.Forms;
using System.Drawing;
using BravaTia.ThanhphanHecua;
using BravaTia.Sulythietke;
using BravaTia.ThongsoTable;

namespace BravaTia.ThanhphanBanve
{
    public class DoorLayoutSizes
    {
        public DoorLayoutSizes() { }
        public static int LayoutBlock1Width = 142;
        public static int LayoutBlock1Height = 142;
        public static int LayoutBlock2Width = 80;
        public static int LayoutBlock2Height = 80;
        public static int LayoutBlock3Width = 680;
        public static int LayoutBlock3Height = 680;
        public static int LayoutBlock4Width = 220;
        public static int LayoutBlock4Height = 220;
        public static int LayoutBlock5Width = 410;
        public static int LayoutBlock5Height = 310;
        public static int GridSpacingX = 100;
        public static int GridSpacingY = 100;
        public static int LayoutBlock6Width = 660;
        public static int LayoutBlock6Height = 890;
    }
    public class PanelSizes
    {
        public PanelSizes() { }
        public static int LargeIconWidth = 190;
        public static int LargeIconHeight = 190;
        public static int SmallIconWidth = 105;
        public static int SmallIconHeight = 105;
    }
    public class DoorPanelBox
    {
        /// <summary>
        /// This constructor leaves Picture null and every size at zero.
        /// </summary>
        public DoorPanelBox() { }
        public PictureBox Picture;
        public Point Position;
        public int Width;
        public int Height;
        /// <summary>
        /// The box is inset 2 pixels from the cell's width, height and position. A 190 by 190 cell
        /// at (0,0) gives a 188 by 188 picture at (2,2). The padding is Width / 8 on the left and
        /// Height / 4.2, truncated, on top, so 188 gives 23 and 44.
        /// </summary>
        public DoorPanelBox(string name, Image pimg, Point location, int pw, int ph)
        {
            Width = pw - 2;
            Height = ph - 2;
            Position = location;
            Picture = new PictureBox();
            Picture.Size = new Size(Width, Height);
            Picture.Location = new Point(location.X + 2, location.Y + 2);
            Picture.Padding = new Padding(Width / 8, (int)(Height / 4.2f), 0, 0);
            Picture.BorderStyle = BorderStyle.None;
            Picture.BackColor = Color.White;
            // A blank bitmap of the box's size fills the background without scaling, and pimg is
            // drawn over it as the foreground image.
            Picture.BackgroundImage = new Bitmap(Width, Height);
            Picture.BackgroundImageLayout = ImageLayout.None;
            Picture.Name = name;
            Picture.Image = pimg;
        }
    }
}
