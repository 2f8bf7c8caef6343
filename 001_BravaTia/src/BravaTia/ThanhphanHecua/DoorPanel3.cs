/*
 * Builds a two-outline door panel from a DoorOutline and draws it. The constructor makes an outer
 * shape by passing Width for each of its widths, then an inner shape derived from the outer one
 * using Thickness. For double-sided panels it rebuilds both shapes with the third width set to
 * zero. The two outlines are merged into one fill path, and annotation lines link their matching
 * vertices. Draw fills that path, strokes both outlines, adds the annotations and applies a
 * one-shot selection highlight.
 */
using BravaTia.DuongHinhhoc;
using BravaTia.SulyDuonghinhhoc;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using BravaTia.Sulythietke;


namespace BravaTia.ThanhphanHecua
{
    public class DoorPanel3
    {
        public DoorOutline Profile;
        public float Width;
        public float Thickness;
        public string Label;
        public bool IsDoubleSided;
        public Sided Style;

        public DoorOutline OuterProfile;
        public DoorOutline InnerProfile;
        public GraphicsPath Outline;
        public List<LineSegment> Annotations = new List<LineSegment>();
        public bool IsSelected;

        /// <summary>
        /// Leaves the profiles and Outline unset; only Annotations starts out as an empty list.
        /// </summary>
        public DoorPanel3()
        {

        }
        public DoorPanel3(DoorOutline profile, float width, string label, float pwT,
                    bool isDoubleSided, Sided style)
        {
            Profile = profile;
            Width = width;
            Label = label;
            Thickness = pwT;
            IsDoubleSided = isDoubleSided;
            Style = style;

            // The outer shape takes Width for all eight of its widths. The inner shape is then
            // built from the outer shape rather than from Profile, with Thickness for each width.
            OuterProfile = DoorShapeBuilder.BuildDoorShape(Profile, Width, Width,
                                                Width, Width, Width, Width,
                                                Width, Width,
                                                Placement.eNgoai_, ColorCode.Option0);
            InnerProfile = DoorShapeBuilder.BuildDoorShape(OuterProfile, Thickness, Thickness, Thickness, Thickness, Thickness, Thickness, Thickness, Thickness,
                                                Placement.eTrong_, ColorCode.Option1);

            // Double-sided panels rebuild both shapes with the third width set to zero, replacing
            // the pair just built.
            if (IsDoubleSided)
            {
                OuterProfile = DoorShapeBuilder.BuildDoorShape(Profile, Width, Width,
                                                    0f, Width, Width, Width,
                                                    Width, Width,
                                                    Placement.eNgoai_, ColorCode.Option0);
                InnerProfile = DoorShapeBuilder.BuildDoorShape(OuterProfile, Thickness, Thickness, 0f, Thickness, Thickness, Thickness, Thickness, Thickness,
                                                    Placement.eTrong_, ColorCode.Option1);
            }

            // The outlines are added as separate figures. Under the default alternate fill mode,
            // an inner outline lying inside the outer one leaves a hole, so the fill covers only
            // the band between them.
            Outline = new GraphicsPath();
            Outline.AddPath(OuterProfile.OutlinePath, false);
            Outline.AddPath(InnerProfile.OutlinePath, false);

            // Annotations pair the twelve outer vertices with the twelve inner ones, using the
            // outer shape's type.
            Annotations = DoorOutlineBuilder2.BuildShapeSegments(OuterProfile.Vertex1, OuterProfile.Vertex2, OuterProfile.Vertex3,
                                                        OuterProfile.Vertex4, OuterProfile.Vertex5, OuterProfile.Vertex6,
                                                        OuterProfile.Vertex7, OuterProfile.Vertex8, OuterProfile.Vertex9, OuterProfile.Vertex10,
                                                        OuterProfile.Vertex11, OuterProfile.Vertex12,
                                                        InnerProfile.Vertex1, InnerProfile.Vertex2, InnerProfile.Vertex3, InnerProfile.Vertex4, InnerProfile.Vertex5, InnerProfile.Vertex6,
                                                        InnerProfile.Vertex7, InnerProfile.Vertex8, InnerProfile.Vertex9, InnerProfile.Vertex10, InnerProfile.Vertex11, InnerProfile.Vertex12,
                                                        OuterProfile.ShapeType);
        }
        /// <summary>
        /// Selection swaps the fill to the inactive-caption brush. IsSelected is cleared on every
        /// call, so the highlight applies to one paint only.
        /// </summary>
        public void Draw(Graphics pGrs, SolidBrush brush)
        {
            SolidBrush fillBrush = brush;
            if (IsSelected)
            {
                fillBrush = AppBrushes.InactiveCaptionBrush;
            }

            pGrs.FillPath(fillBrush, Outline);
            pGrs.DrawPath(AppPens.BlackPen, OuterProfile.OutlinePath);
            pGrs.DrawPath(AppPens.BlackPen, InnerProfile.OutlinePath);
            if (Annotations.Count > 0)
            {
                foreach (LineSegment item in Annotations)
                {
                    item.Draw(pGrs);
                }
            }
            IsSelected = false;
        }
    }
}
