// Stand-in for DevComponents.DotNetBar.ExplorerBar, ExplorerBarGroupItem, ButtonItem and their item
// collection (commercial control suite, not served here): a scrolling Windows Forms panel of
// collapsible groups, each a panel with a clickable title holding image-and-text buttons.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SubItemsCollection
    {
        private readonly Control owner;

        internal SubItemsCollection(Control owner)
        {
            this.owner = owner;
        }

        public void Add(Control item)
        {
            owner.Controls.Add(item);
        }
    }

    public class ExplorerBar : Panel
    {
        private const int Gap = 8;

        public ExplorerBar()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            Groups = new SubItemsCollection(this);
        }

        public ElementStyle BackStyle { get; } = new ElementStyle();
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public ImageList GroupImages { get; set; }
        public ImageList Images { get; set; }
        public SubItemsCollection Groups { get; }

        // Stacks the groups top-down at the full client width, in the order they were added.
        protected override void OnLayout(LayoutEventArgs levent)
        {
            int y = AutoScrollPosition.Y + Gap;
            foreach (Control group in Controls)
            {
                group.SetBounds(Gap, y, Math.Max(0, ClientSize.Width - 2 * Gap), group.Height);
                y += group.Height + Gap;
            }
            base.OnLayout(levent);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            BackStyle.Paint(e.Graphics, ClientRectangle, ColorScheme);
        }
    }

    public class ExplorerBarGroupItem : Panel
    {
        private const int Inset = 4;
        private bool expanded = true;
        private bool hot;

        public ExplorerBarGroupItem()
        {
            DoubleBuffered = true;
            SubItems = new SubItemsCollection(this);
        }

        public ElementStyle BackStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleHotStyle { get; } = new ElementStyle();
        public SubItemsCollection SubItems { get; }
        public bool CanCustomize { get; set; }
        public Color ExpandBackColor { get; set; }
        public Color ExpandBorderColor { get; set; }
        public Color ExpandForeColor { get; set; }
        public Color ExpandHotBackColor { get; set; }
        public Color ExpandHotBorderColor { get; set; }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                expanded = value;
                foreach (Control item in Controls)
                {
                    item.Visible = value;
                }
                PerformLayout();
                Invalidate();
            }
        }

        private int TitleHeight
        {
            get { return Font.Height + 10; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            e.Control.Visible = expanded;
            base.OnControlAdded(e);
        }

        // The title stays; when expanded the items stack below it and the group grows to hold them.
        protected override void OnLayout(LayoutEventArgs levent)
        {
            int y = TitleHeight + Inset;
            Color back = BackStyle.BackColorOr(Scheme);
            if (!back.IsEmpty)
            {
                BackColor = back;
            }
            if (expanded)
            {
                foreach (Control item in Controls)
                {
                    int h = Math.Max(item.GetPreferredSize(Size.Empty).Height, item is ButtonItem b && b.Image != null ? b.Image.Height + 6 : 0);
                    item.SetBounds(Inset, y, Math.Max(0, ClientSize.Width - 2 * Inset), h);
                    y += h;
                }
            }
            Height = expanded ? y + Inset : TitleHeight;
            base.OnLayout(levent);
        }

        private ColorScheme Scheme
        {
            get { return Parent is ExplorerBar bar ? bar.ColorScheme : new ColorScheme(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, 0, ClientSize.Width, TitleHeight);
            BackStyle.Paint(e.Graphics, new Rectangle(0, TitleHeight, ClientSize.Width, ClientSize.Height - TitleHeight), Scheme);
            ElementStyle style = hot ? TitleHotStyle : TitleStyle;
            style.Paint(e.Graphics, title, Scheme);
            Rectangle glyph = new Rectangle(title.Right - TitleHeight + 4, 3, TitleHeight - 8, TitleHeight - 8);
            using (Brush back = new SolidBrush(hot ? ExpandHotBackColor : ExpandBackColor))
            using (Pen border = new Pen(hot ? ExpandHotBorderColor : ExpandBorderColor))
            using (Pen arrow = new Pen(ExpandForeColor, 2))
            {
                e.Graphics.FillEllipse(back, glyph);
                e.Graphics.DrawEllipse(border, glyph);
                int cx = glyph.Left + glyph.Width / 2, cy = glyph.Top + glyph.Height / 2, s = glyph.Width / 4;
                int dir = expanded ? -1 : 1;
                e.Graphics.DrawLines(arrow, new[] { new Point(cx - s, cy - dir * s / 2), new Point(cx, cy + dir * s / 2), new Point(cx + s, cy - dir * s / 2) });
            }
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, Text, bold, new Rectangle(6, 0, glyph.Left - 6, TitleHeight),
                    style.TextColorOr(ForeColor), TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SetHot(e.Y < TitleHeight);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHot(false);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < TitleHeight)
            {
                Expanded = !expanded;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        private void SetHot(bool value)
        {
            if (hot != value)
            {
                hot = value;
                Invalidate(new Rectangle(0, 0, ClientSize.Width, TitleHeight));
            }
        }
    }

    public class ButtonItem : Button
    {
        private Color normalForeColor;
        private Font normalFont;

        public ButtonItem()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            TextAlign = ContentAlignment.MiddleLeft;
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
            UseVisualStyleBackColor = false;
        }

        public eButtonStyle ButtonStyle { get; set; }
        public bool HotFontUnderline { get; set; }
        public Color HotForeColor { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }

        // Under the mouse the text takes the hot color and, if asked, an underline, as a link does.
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (HotTrackingStyle == eHotTrackingStyle.Color)
            {
                normalForeColor = ForeColor;
                normalFont = Font;
                if (!HotForeColor.IsEmpty) ForeColor = HotForeColor;
                if (HotFontUnderline) Font = new Font(Font, Font.Style | FontStyle.Underline);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (normalFont != null)
            {
                ForeColor = normalForeColor;
                Font = normalFont;
                normalFont = null;
            }
        }
    }
}
