/*
 * Applies one fixed look to DevComponents DotNetBar explorer controls: a bar, its expandable
 * groups and the image-and-text buttons inside them. Each static method only assigns properties on
 * the control it is given, using system colors so the look follows the Windows theme. None of the
 * methods creates controls, keeps state or adds items to a parent, so the caller builds the
 * hierarchy and may call them in any order.
 */
namespace BravaTia.B_Admin
{
    public class BarStyler
    {

        /// <summary>
        /// Gives every bar passed in the same Name, Text, location and tab index, so styling two
        /// bars on one form leaves both named explorerBar1.
        /// </summary>
        public static void StyleExplorerBar(DevComponents.DotNetBar.ExplorerBar explorerBar)
        {
            explorerBar.BackStyle.BackColor = System.Drawing.SystemColors.Control;
            explorerBar.BackStyle.BackColor2 = System.Drawing.SystemColors.Control;
            explorerBar.BackStyle.BackColorGradientAngle = 90;
            explorerBar.BackStyle.Class = "";
            explorerBar.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            explorerBar.ColorScheme.PredefinedColorScheme = DevComponents.DotNetBar.ePredefinedColorScheme.SystemColors;
            explorerBar.Cursor = System.Windows.Forms.Cursors.Hand;
            // With Dock set to Fill, the layout engine sizes the bar to its parent's client area,
            // so the fixed 457 by 530 size below only lasts until the parent lays it out.
            explorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
            // Both image lists are cleared; buttons styled by StyleButtonItem carry their own
            // Image rather than an index into a list.
            explorerBar.GroupImages = null;
            explorerBar.Images = null;
            explorerBar.Location = new System.Drawing.Point(0, 0);
            explorerBar.Margin = new System.Windows.Forms.Padding(2);
            explorerBar.Name = "explorerBar1";
            explorerBar.Size = new System.Drawing.Size(457, 530);
            explorerBar.TabIndex = 1;
            explorerBar.Text = "explorerBar1";
        }

        /// <summary>
        /// Only the name, caption and starting expanded state vary per call; borders, title shapes
        /// and hover colors are identical for every group styled here.
        /// </summary>
        public static void StyleGroupItem(DevComponents.DotNetBar.ExplorerBarGroupItem groupItem,
            string name,string text, bool expanded)
        {
            groupItem.BackStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
            // All four borders are solid, one pixel wide and drawn in the Window color, the same
            // color as ExpandBackColor below, so the frame blends into the group body.
            groupItem.BackStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupItem.BackStyle.BorderBottomColor = System.Drawing.SystemColors.Window;
            groupItem.BackStyle.BorderBottomWidth = 1;
            groupItem.BackStyle.BorderColor = System.Drawing.Color.White;
            groupItem.BackStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupItem.BackStyle.BorderLeftColor = System.Drawing.SystemColors.Window;
            groupItem.BackStyle.BorderLeftWidth = 1;
            groupItem.BackStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupItem.BackStyle.BorderRightColor = System.Drawing.SystemColors.Window;
            groupItem.BackStyle.BorderRightWidth = 1;
            groupItem.BackStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupItem.BackStyle.BorderTopColor = System.Drawing.SystemColors.Window;
            groupItem.BackStyle.BorderTopWidth = 1;
            groupItem.BackStyle.Class = "";
            groupItem.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupItem.CanCustomize = false;
            groupItem.Cursor = System.Windows.Forms.Cursors.Default;
            groupItem.ExpandBackColor = System.Drawing.SystemColors.Window;
            groupItem.ExpandBorderColor = System.Drawing.SystemColors.InactiveCaption;
            groupItem.Expanded = expanded;
            groupItem.ExpandForeColor = System.Drawing.SystemColors.Highlight;
            groupItem.ExpandHotBackColor = System.Drawing.SystemColors.Window;
            groupItem.ExpandHotBorderColor = System.Drawing.SystemColors.ActiveCaption;
            groupItem.Name = name;
            groupItem.Text = text;
            groupItem.TitleHotStyle.BackColor = System.Drawing.SystemColors.Window;
            groupItem.TitleHotStyle.BackColor2 = System.Drawing.SystemColors.InactiveCaption;
            groupItem.TitleHotStyle.Class = "";
            // The hot and normal title styles both round only the two top corners with a 3-pixel
            // diameter, so hovering changes the title's colors but not its shape.
            groupItem.TitleHotStyle.CornerDiameter = 3;
            groupItem.TitleHotStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupItem.TitleHotStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            groupItem.TitleHotStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            groupItem.TitleHotStyle.TextColor = System.Drawing.SystemColors.ActiveCaption;
            groupItem.TitleStyle.BackColor = System.Drawing.SystemColors.Window;
            groupItem.TitleStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            groupItem.TitleStyle.Class = "";
            groupItem.TitleStyle.CornerDiameter = 3;
            groupItem.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            groupItem.TitleStyle.CornerTypeTopLeft = DevComponents.DotNetBar.eCornerType.Rounded;
            groupItem.TitleStyle.CornerTypeTopRight = DevComponents.DotNetBar.eCornerType.Rounded;
            groupItem.TitleStyle.TextColor = System.Drawing.SystemColors.ControlText;

        }

        public static void StyleButtonItem(DevComponents.DotNetBar.ButtonItem button,
            string pname,string text,System.Drawing.Image pimg)
        {
            button.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            button.Cursor = System.Windows.Forms.Cursors.Hand;
            button.ForeColor = System.Drawing.SystemColors.ControlText;
            // On hover the caption is underlined and drawn in ControlDark, which together with the
            // hand cursor gives the button a link-like look.
            button.HotFontUnderline = true;
            button.HotForeColor = System.Drawing.SystemColors.ControlDark;
            button.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            button.Image = pimg;
            button.Name = pname;
            // Four leading spaces push the caption away from the image, and Text keeps them, so
            // "Users" is stored as "    Users".
            button.Text = "    " + text;
        }

    }
}
