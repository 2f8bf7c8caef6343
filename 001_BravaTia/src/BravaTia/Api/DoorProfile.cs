/*
 * Bundles a profile's code, label, twelve points, a side count, two arc values, a radius and a
 * SashMotion opening into one object; the constructor copies every argument into its field in the
 * order given, with no checks.
 */
using System.Drawing;

namespace BravaTia.Api
{
    public class DoorProfile
    {
        public string Code;
        public string Label;
        /// <summary>
        /// PointF is a struct, so each point field holds its own copy of the caller's value.
        /// </summary>
        public PointF Point1;
        public PointF Point2;
        public PointF Point3;
        public PointF Point4;
        public PointF Point5;
        public PointF Point6;
        public PointF Point7;
        public PointF Point8;
        public PointF Point9;
        public PointF Point10;
        public PointF Point11;
        public PointF Point12;
        public int Sides;
        public float ArcStart;
        public float ArcEnd;
        public float Radius;
        public SashMotion Opening;

        public DoorProfile(string code, string label, PointF pp1, PointF pp2, PointF pp3, PointF pp4,
                                   PointF pp5, PointF pp6, PointF pp7, PointF pp8, PointF pp9, PointF pp10, PointF pp11, PointF pp12,
                                   int sides, float pa, float pb, float pR, SashMotion opening)
        {
            Code = code;
            Label = label;
            Point1 = pp1;
            Point2 = pp2;
            Point3 = pp3;
            Point4 = pp4;
            Point5 = pp5;
            Point6 = pp6;
            Point7 = pp7;
            Point8 = pp8;
            Point9 = pp9;
            Point10 = pp10;
            Point11 = pp11;
            Point12 = pp12;
            Sides = sides;
            // pa, pb and pR land in ArcStart, ArcEnd and Radius in that order; all three are
            // floats, so a call with two of them swapped still compiles.
            ArcStart = pa;
            ArcEnd = pb;
            Radius = pR;
            Opening = opening;
        }
    }
}
