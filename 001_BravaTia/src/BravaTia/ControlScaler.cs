/*
 * Static helpers that enlarge WinForms controls, toolstrip buttons and fonts by the shared
 * ModelState.ZoomScale factor, and resample images to a new pixel size. Each scaling method
 * multiplies the control's current size, so calling it twice compounds the factor.
 * ScaleToolStripButtons looks for ToolStrips among the form's direct children and passes each
 * ToolStripButton to ScaleToolStripButton. ResizeImageByFactor turns a factor into a pixel size
 * for ResizeImage.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace BravaTia
{
    public class ControlScaler
    {
        /// <summary>
        /// Copies only the direct children, so a ToolStrip placed inside a panel or other container
        /// is not seen by ScaleToolStripButtons.
        /// </summary>
        public static List<Control> GetChildControls(Control parent)
        {

            List<Control> children = new List<Control> { };
           
            foreach (Control oC in parent.Controls)
            {

                children.Add(oC);
            }

            return children;
        }
        public static void ScaleToolStripButtons(Form form, int w0, int h0) 
        {
            List<Control> controls = GetChildControls(form);

            foreach (ToolStrip ts in controls.OfType<ToolStrip>())
            {
                foreach (ToolStripItem item in ts.Items)
                {


                    if (ts.Items.Count > 0 && item is ToolStripButton)
                    {
                        ScaleToolStripButton((ToolStripButton)item, w0, h0);
                    }
                }
            }
        }

        public static void ScaleFont(Control control, int w0, int h0)
        {
            float scale = ModelState.ZoomScale;

            // The scaled size is truncated to a whole point: 8.25 at zoom 1.5 gives 12.375 and
            // becomes 12. A product below 1 becomes 0, which the Font constructor rejects. The new
            // font is always MS Sans Serif in regular style.
            int fontSize =(int)( control.Font.Size*scale);

            control.Font = new System.Drawing.Font("MS Sans Serif",fontSize);
        }


        public static void ScaleControlSize(Control control, int w0, int h0)
        {
            float scale = ModelState.ZoomScale;

            // Both sides are truncated after scaling. At zoom 1.2 a 100-pixel control becomes 120,
            // and a second call makes it 144.
            control.Size = new Size((int)(control.Width * scale), (int)(control.Height * scale));

        }
        public static void ScaleControlBounds(Control control, int w0, int h0)
        {
            float scale = ModelState.ZoomScale;

            control.Size = new Size((int)(control.Width * scale), (int)(control.Height * scale));

        }
        public static void ScaleToolStripButton(ToolStripButton button, int w0, int h0)
        {
            // Buttons get 10% more than the zoom, so at zoom 1.0 a 23-pixel button becomes 25
            // (25.3 truncated).
            float scale = 1.1f * ModelState.ZoomScale;

            button.Size = new Size((int)(button.Width * scale), (int)(button.Height * scale));

        }

        public static Image ResizeImageByFactor(Image image, float factor)
        {
            // A 200x100 image at factor 0.5 becomes 100x50. A factor that truncates a side to 0
            // makes the Bitmap constructor throw.
            Size newSize = new Size((int)(image.Width * factor), (int)(image.Height * factor));


            return ResizeImage(image, newSize.Width, newSize.Height);
        }

        public static Image ResizeImage(Image image, int width, int height)
        {

            Rectangle destRect = new Rectangle(0, 0, width, height);
            Bitmap destImage = new Bitmap(width, height);

            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (Graphics graphics = Graphics.FromImage(destImage))
            {

                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                using (ImageAttributes attributes = new ImageAttributes())
                {
                    // Mirroring at the edges gives the bicubic filter pixels to sample past the
                    // border, which avoids a faint semi-transparent rim on the result.
                    attributes.SetWrapMode(WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                }
            }

            return destImage;

        }
        public static byte[] ResizeImageBytes(byte[] imageBytes, int width, int height)
        {
            // Here the Bitmap(Image, width, height) constructor does the scaling, without the
            // quality settings that ResizeImage applies.
            Bitmap resized = new Bitmap(SulyBanve.ImageCodec.ToImage(imageBytes), width, height);
            return SulyBanve.ImageCodec.ToPngBytes(resized);

        }
    };
}
