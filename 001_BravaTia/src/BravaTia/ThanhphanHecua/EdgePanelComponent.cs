/*
 * A panel piece whose outline, width and height come from PanelShape2. The constructor adds a
 * 90°/90° dimension sized by the orientation: Height for Fit.Option2 and Width for Fit.Option1.
 * For any other orientation Dimensions stays null. Draw fills and outlines FramePath, using the
 * highlight brush when IsHighlighted is set.
 */
using System.Drawing;
using DevComponents.DotNetBar;
using BravaTia.DuongHinhhoc;
using BravaTia.eProfilevaPhoi;
using BravaTia.ThongsoTable;

namespace BravaTia.ThanhphanHecua
{
    public class EdgePanelComponent : PanelShape2
    {
        public Component Dimensions;
        public string Label;
        public DoorType Profile;

        public bool IsHighlighted;
        public EdgePanelComponent(DoorOutline frame, PointF ppM1, PointF ppM2, float thickness, 
            Fit orientation, string label, DoorType profile) : 
            base(frame, ppM1, ppM2, thickness, orientation)
        {
            Label = label;
            Profile = profile;

            if (Orientation == Fit.Option2)
            {
                float w = Height;
                Dimensions = new Component(w, 90, 90, Orientation, Label, 7);
            }
            if (Orientation == Fit.Option1)
            {
                float w = Width;
                Dimensions = new Component(w, 90, 90, Orientation, Label, 7);
            }
        }

        public void Draw(Graphics pGrs, SolidBrush fillBrush)
        {
            SolidBrush brush = fillBrush;
            if (IsHighlighted) brush = AppBrushes.InactiveCaptionBrush;
            pGrs.FillPath(brush, FramePath);
            pGrs.DrawPath(AppPens.BlackPen, FramePath);
            // The highlight lasts for one paint only, unless ModelState.IsDrawing is set, in which
            // case it stays on for the following paints.
            if (!ModelState.IsDrawing) IsHighlighted = false;
        }
    }
}
