/*
 * Builds and paints the drawable shapes of a door design: an offset outline with a dimension line,
 * a labelled rectangle, a quad that carries a rounded area figure, and a door panel made from an
 * inner and an outer profile. Each constructor works out its GraphicsPath up front, so the draw
 * methods only fill and stroke stored paths. Highlighted is a one-shot flag: a caller sets it
 * before a paint, the draw uses a highlight brush, and every draw method clears it, so the
 * highlight lasts for one paint only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using BravaTia.DuongHinhhoc;
using BravaTia.eTamkinhvaKhokinh;
using BravaTia.ThanhphanHecua;
using BravaTia.Sulythietke;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.eProfilevaPhoi;

namespace BravaTia.ThanhphanHecua
{
    public class OffsetOutline
    {
        public int Id = default;
        public string Name = default;
        public float Width = default;
        public float Offset = default;
        /// <summary>
        /// Holds the list passed to the constructor itself, not a copy of it.
        /// </summary>
        public List<Arc> Points = new List<Arc>();
        public DimensionLine Hatch = default;
        public GraphicsPath Path = new GraphicsPath();

        public bool Highlighted = default;

        /// <summary>
        /// Path and Hatch are built once from the points, so assigning Points later does not change
        /// what is drawn.
        /// </summary>
        public OffsetOutline(int id, string name, float width, float offset, List<Arc> points)
        {
            Id = id;
            Name = name;
            Width = width;
            Offset = offset;
            Points = points;

            Path = PathConverter.BuildGraphicsPath(Points);
            // Closing the figure joins the last point back to the first, so FillPath covers a
            // closed region.
            Path.CloseFigure();
            Hatch = new DimensionLine(Points, Name, Width);
        }

        public void DrawPolylines(Graphics pGrs, SolidBrush textBrush, SolidBrush fillBrush)
        {
            var brush = fillBrush;
            if (Highlighted)
            {
                brush = AppBrushes.InactiveCaptionFillBrush;
            }
            pGrs.FillPath(brush, Path);
            pGrs.DrawPath(AppPens.BlackPen, Path);

            if (Hatch != null)
            {

                Hatch.Draw(pGrs, textBrush);
            }
            // Cleared here so that the next paint goes back to fillBrush unless Highlighted is set
            // again.
            Highlighted = false;
        }

        /// <summary>
        /// Measures the offset curve, not the source points, and truncates to whole units: bounds
        /// of 120.7 by 80.9 give a size of 120 by 80.
        /// </summary>
        public Dimensions GetSize()
        {
            var bounds = PolygonFactory.GetBoundingBox(GetOffsetPoints());
            var size = new Dimensions((int)bounds.Width, (int)bounds.Height);
            return size;
        }

        public List<Arc> GetOffsetPoints()
        {
            var plist = new List<Arc>();
            // Only the sign of Offset picks the side, and the curve always gets the absolute
            // distance. Offset -5 builds with distance 5 and Placement.eTrong_. Zero also takes
            // the else branch, with distance 0.
            var distance = Math.Abs(Offset);
            if (Offset > 0)
            {
                plist = OffsetCurveBuilder.BuildOffsetCurve(Points, distance, Placement.eNgoai_);
            }
            else
            {
                plist = OffsetCurveBuilder.BuildOffsetCurve(Points, distance, Placement.eTrong_);
            }
            return plist;
        }

        public OffsetOutline Clone()
        {
            // MemberwiseClone leaves the copy sharing the same Path object. Points then gets a new
            // list holding the same elements, and Hatch is cloned on its own.
            OffsetOutline copy = (OffsetOutline)this.MemberwiseClone();
            copy.Points = Points.ToList();
            if (Hatch != null)
            {
                DimensionLine ne = Hatch.Clone();
                copy.Hatch = ne;
            }
            return copy;
        }
    }

    public class LabeledPolygon : RectangleShape
    {
        public bool Highlighted = default;
        public string Label = default;
        public GraphicsPath Polygon = new GraphicsPath();
        public eProfilevaPhoi.Component Text;

        public LabeledPolygon(string label, PointF pp1, float pw, float ph)
            : base(pp1, pw, ph, ProfilePoint.Point1)
        {
            Label = label;
            Polygon = new GraphicsPath();
            // Corners comes from RectangleShape after the base constructor has placed the
            // rectangle at pp1 with size pw by ph.
            Polygon.AddPolygon(Corners);
            Text = new eProfilevaPhoi.Component(pw, 90, 90, Fit.Option1, Label, 7);
        }

        public void Draw(Graphics Grs, SolidBrush brush)
        {
            if (Highlighted)
            {
                Grs.FillPath(AppBrushes.InactiveCaptionBrush, Polygon);
                Grs.DrawPath(AppPens.BlackPen, Polygon);
                Highlighted = false;
            }
            else
            {
                Grs.FillPath(brush, Polygon);
                Grs.DrawPath(AppPens.BlackPen, Polygon);

            }
        }
    }

    public class QuadSpace : RectangleShape
    {
        public float Area2 = default;
        public int Offset = default;
        public QuadSpace(PointF pp1, PointF pp2, PointF pp3, PointF pp4, int offset) : base(pp1, pp2, pp3, pp4)
        {
            // The area uses the constructor argument and adds offset to each side before dividing
            // by 1,000,000, rounded to two decimals. Width 1200, height 800 and offset 10 give
            // 1210 × 810 = 980100, which stores 0.98.
            Area2 = (float)Math.Round((Width + offset) * (Height + offset) / 1000000f, 2);
            Offset = offset;
        }
    }

    public class DoorPanel4
    {
        public DoorOutline InnerProfile = default;
        public DoorOutline OuterProfile = default;
        public float Thickness = default;
        public string Label = default;
        public bool IsSplit = default;
        public Sided Material = default;
        public CutPattern Shape = default;

        public GraphicsPath Outline = new GraphicsPath();
        public bool Highlighted = default;
        public List<LineSegment> Decorations = new List<LineSegment>();

        public DoorPanel4(DoorOutline innerProfile, string label, float pwT, bool isSplit, Sided material, CutPattern shape)
        {
            InnerProfile = innerProfile;
            Label = label;
            this.Thickness = pwT;
            IsSplit = isSplit;
            Material = material;
            Shape = shape;
            // Every edge parameter gets Thickness. For a split panel the profile is rebuilt with 0
            // in the third position, so that one side has no band.
            OuterProfile = DoorShapeBuilder.BuildDoorShape(InnerProfile, this.Thickness, this.Thickness, this.Thickness, this.Thickness, this.Thickness, this.Thickness, this.Thickness, this.Thickness, Placement.eTrong_, ColorCode.Option10);
            if (IsSplit)
            {
                OuterProfile = DoorShapeBuilder.BuildDoorShape(InnerProfile, this.Thickness, this.Thickness, 0, this.Thickness, this.Thickness, this.Thickness, this.Thickness, this.Thickness, Placement.eTrong_, ColorCode.Option10);
            }
            Outline = new GraphicsPath();
            // Both paths are added unconnected. Under GraphicsPath's default alternate fill mode,
            // filling Outline covers the band between the profiles when one lies inside the other.
            Outline.AddPath(InnerProfile.OutlinePath, false);
            Outline.AddPath(OuterProfile.OutlinePath, false);

            // Only eCheo and eVuong1 produce decoration segments. Any other pattern leaves
            // Decorations as the empty list from its initializer.
            if (Shape == CutPattern.eCheo)
            {
                Decorations = DoorOutlineBuilder2.BuildShapeSegments(InnerProfile.Vertex1, InnerProfile.Vertex2, InnerProfile.Vertex3, InnerProfile.Vertex4, InnerProfile.Vertex5, InnerProfile.Vertex6, InnerProfile.Vertex7, InnerProfile.Vertex8, InnerProfile.Vertex9, InnerProfile.Vertex10, InnerProfile.Vertex11, InnerProfile.Vertex12, OuterProfile.Vertex1, OuterProfile.Vertex2, OuterProfile.Vertex3, OuterProfile.Vertex4, OuterProfile.Vertex5, OuterProfile.Vertex6, OuterProfile.Vertex7, OuterProfile.Vertex8, OuterProfile.Vertex9, OuterProfile.Vertex10, OuterProfile.Vertex11, OuterProfile.Vertex12, InnerProfile.ShapeType);
            }
            if (Shape == CutPattern.eVuong1)
            {
                // Unlike the eCheo case, this builder also takes the centres and both radii of the
                // profiles.
                Decorations = DoorOutlineBuilder2.BuildShapes(InnerProfile.Vertex1, InnerProfile.Vertex2, InnerProfile.Vertex3, InnerProfile.Vertex4, InnerProfile.Vertex5, InnerProfile.Vertex6, InnerProfile.Vertex7, InnerProfile.Vertex8, InnerProfile.Vertex9, InnerProfile.Vertex10, InnerProfile.Vertex11, InnerProfile.Vertex12, OuterProfile.Vertex1, OuterProfile.Vertex2, OuterProfile.Vertex3, OuterProfile.Vertex4, OuterProfile.Vertex5, OuterProfile.Vertex6, OuterProfile.Vertex7, OuterProfile.Vertex8, OuterProfile.Vertex9, OuterProfile.Vertex10, OuterProfile.Vertex11, OuterProfile.Vertex12, InnerProfile.Center, InnerProfile.Radius, OuterProfile.Radius, InnerProfile.Center2, InnerProfile.Radius2, OuterProfile.Radius2, InnerProfile.ShapeType);
            }
        }

        public void Draw(Graphics pGrs, SolidBrush brush)
        {
            // Keeps the colour of the given brush but sets alpha to 180, so the panel fill is
            // partly transparent. A new brush is made on each draw.
            var fill = new SolidBrush(Color.FromArgb(180, brush.Color.R, brush.Color.G, brush.Color.B));
            if (Highlighted)
            {
                fill = AppBrushes.InactiveCaptionBrush;
            }
            pGrs.FillPath(fill, Outline);
            // The two profiles are stroked separately after the fill, so their edges stay visible
            // on top of the band.
            pGrs.DrawPath(AppPens.BlackPen, InnerProfile.OutlinePath);
            pGrs.DrawPath(AppPens.BlackPen, OuterProfile.OutlinePath);
            if (Decorations.Count > 0)
            {
                foreach (var p in Decorations)
                {
                    p.Draw(pGrs);
                }
            }
            Highlighted = false;
        }
    }
}
