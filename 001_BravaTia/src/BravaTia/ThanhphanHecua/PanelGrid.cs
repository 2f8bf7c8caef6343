using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using BravaTia.eProfilevaPhoi;

namespace BravaTia.ThanhphanHecua
{
    /// <summary>
    /// A pano filling of an opening: laths of width Spacing laid side by side across the rectangle
    /// A, B, C, D (top-left, top-right, bottom-right, bottom-left). Right2 gives upright laths,
    /// any other direction horizontal ones. Each lath reaches Thickness past both edges of the
    /// opening, and the last one is cut to what is left.
    /// </summary>
    public class PanelGrid
    {
        public string Code;
        public float Spacing;
        public float Thickness;
        public Fit Direction;
        public List<GridCell2> Laths = new List<GridCell2>();
        bool selected;
        public PanelGrid(DoorOutline body, PointF pA, PointF pB, PointF pC, PointF pD, string code, float spacing, float thickness, Fit direction)
        {
            Code = code;
            Spacing = spacing;
            Thickness = thickness;
            Direction = direction;
            bool upright = Direction == Fit.Right2;
            float span = upright ? pB.X - pA.X : pD.Y - pA.Y;
            float length = (upright ? pD.Y - pA.Y : pB.X - pA.X) + 2 * Thickness;
            if (Spacing <= 0) return;
            for (float at = 0; at < span; at += Spacing)
            {
                float w = Math.Min(Spacing, span - at);
                RectangleF r = upright
                    ? new RectangleF(pA.X + at, pA.Y - Thickness, w, length)
                    : new RectangleF(pA.X - Thickness, pA.Y + at, length, w);
                Laths.Add(new GridCell2(r, new Component(length, 90, 90, Direction, Code, 7)));
            }
        }

        public void SetSelected(bool value)
        {
            selected = value;
        }

        public void Draw(Graphics pGrs, SolidBrush brush)
        {
            SolidBrush fill = selected ? AppBrushes.InactiveCaptionBrush : brush;
            foreach (GridCell2 cell in Laths)
            {
                pGrs.FillPath(fill, cell.Path);
                pGrs.DrawPath(AppPens.BlackPen, cell.Path);
            }
            if (!ModelState.IsDrawing) selected = false;
        }
    }

    /// <summary>
    /// One lath of a PanelGrid: its rectangle and the cut piece it takes.
    /// </summary>
    public class GridCell2
    {
        public GraphicsPath Path = new GraphicsPath();
        public Component Trim;
        public GridCell2(RectangleF bounds, Component trim)
        {
            Path.AddRectangle(bounds);
            Trim = trim;
        }
    }
}
