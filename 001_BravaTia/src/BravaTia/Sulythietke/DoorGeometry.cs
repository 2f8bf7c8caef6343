/*
 * Geometry and parameter helpers for door drawings. They lay out sorted dimension points along a
 * row or column, and turn a door outline's numbered vertices into a closed chain of segments
 * chosen by its shape code. They compare elements and drawings for near-duplicate positions and
 * test whether an element sits over a panel opening. They also push glass and glazing-bead values
 * from lookup tables down an assembly's leaves, frames, joints and handle corners. Both push
 * methods get their bead values from SelectParameterSet, which picks one of three bead columns of
 * a profile row by thickness range. Elements are rebuilt with BuildGlazing then BuildHardware only
 * after their values are set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Data;
using BravaTia.ThanhphanHecua;
using BravaTia.DuongHinhhoc;
using BravaTia.ThongsoTable;
namespace BravaTia.Sulythietke
{
    /// <summary>
    /// Stateless apart from ModelState.PanelPart, which ApplyElementParameters overwrites with each
    /// element it processes.
    /// </summary>
    public class DoorGeometry
    {
        // TÍNH TOÁN ĐƯỜNG DTDT V2
        public static PointF[] BuildDimensionPoints(List<float> values,float offset,global::Dimension dimensionType)
        {
            // Distinct().ToList() gives a new list, so the Sort below does not reorder the
            // caller's list. Duplicates collapse to one point, and the array is sized to the
            // distinct count. Example: {30, 10, 30, 20} becomes {10, 20, 30}.
            values = values.Distinct().ToList();
            values.Sort();
            // For a dimension type other than the three handled below, the array is returned with
            // every entry left at the default (0,0).
            PointF[] p = new PointF[values.Count];
            // Width dimension: the sorted values become X coordinates on one horizontal row at Y =
            // offset. Example: values {10, 20, 30} with offset 5 give (10,5), (20,5), (30,5).
            if (dimensionType == global::Dimension.eChieurong)
            {
                float y = offset;
                int idx = 0;
                foreach (float x in values) { PointF pp = new PointF(x, y); p[idx] = pp; idx++; }
            }
            // Vertical dimension kinds: the sorted values become Y coordinates in one column at X
            // = offset, so {10, 20, 30} with offset 5 give (5,10), (5,20), (5,30).
            if (dimensionType == global::Dimension.eKichthuocDung || dimensionType == global::Dimension.eKichthuoc_duongtachkhung)
            {
                float x = offset;
                int idx = 0;
                foreach (float y in values) { PointF pp = new PointF(x, y); p[idx] = pp; idx++; }
            }
            // Points are in ascending order of the varying coordinate, so consecutive pairs span
            // adjacent dimension intervals.
            return p;
        }
        /// <summary>
        /// Every branch builds a closed chain: each segment starts where the previous one ends, and
        /// the last ends at the first one's start. Example: code 1 gives p1→p2, p2→p3, p3→p4,
        /// p4→p1. A chain has between two and six segments.
        /// </summary>
        public static List<Arc> BuildSectionSegments(DoorOutline outline)
        {
            // All twelve vertices are read up front whatever the shape code. Each branch then uses
            // only the subset its chain needs.
            PointF p1 = outline.Vertex1;
            PointF p2 = outline.Vertex2;
            PointF p3 = outline.Vertex3;
            PointF p4 = outline.Vertex4;
            PointF p5 = outline.Vertex5;
            PointF p6 = outline.Vertex6;
            PointF p7 = outline.Vertex7;
            PointF p8 = outline.Vertex8;
            PointF p9 = outline.Vertex9;
            PointF p10 = outline.Vertex10;
            PointF p11 = outline.Vertex11;
            PointF p12 = outline.Vertex12;
            // The first radius and center go to the curved pieces of codes 61 to 95. The second
            // pair is used only by some codes from 81 up, always on the p7→p8 piece.
            float rr = outline.Radius;
            PointF pTam = outline.Center;
            float rr2 = outline.Radius2;
            PointF pTam2 = outline.Center2;
            // Starts empty. A shape code with no branch below, such as 0, 36 or 62, returns this
            // empty list.
            List<Arc> segments = new List<Arc>();
            // The branches are separate if statements, but each tests a distinct code, so at most
            // one of them assigns the list.
            int iInt1 = outline.ShapeType;
            // Codes 1 to 53 build chains only from two-point Arc constructors, from the vertex
            // endpoints alone.
            if (iInt1 == 1)
            {
                Arc ad1 = new Arc(p1, p2);
                Arc ad2 = new Arc(p2, p3);
                Arc ad3 = new Arc(p3, p4);
                Arc ad4 = new Arc(p4, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 2)
            {
                Arc ad1 = new Arc(p1, p7);
                Arc ad2 = new Arc(p7, p9);
                Arc ad3 = new Arc(p9, p8);
                Arc ad4 = new Arc(p8, p3);
                Arc ad5 = new Arc(p3, p4);
                Arc ad6 = new Arc(p4, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5, ad6 };
            }
            if (iInt1 == 3)
            {
                Arc ad1 = new Arc(p6, p2);
                Arc ad2 = new Arc(p2, p3);
                Arc ad3 = new Arc(p3, p4);
                Arc ad4 = new Arc(p4, p5);
                Arc ad5 = new Arc(p5, p7);
                Arc ad6 = new Arc(p7, p6);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5, ad6 };
            }
            if (iInt1 == 4)
            {
                Arc ad1 = new Arc(p4, p5);
                Arc ad2 = new Arc(p5, p6);
                Arc ad3 = new Arc(p6, p3);
                Arc ad4 = new Arc(p3, p4);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 5)
            {
                Arc ad1 = new Arc(p8, p3);
                Arc ad2 = new Arc(p3, p4);
                Arc ad3 = new Arc(p4, p7);
                Arc ad4 = new Arc(p7, p8);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 6)
            {
                Arc ad1 = new Arc(p6, p2);
                Arc ad2 = new Arc(p2, p3);
                Arc ad3 = new Arc(p3, p4);
                Arc ad4 = new Arc(p4, p5);
                Arc ad5 = new Arc(p5, p6);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 7)
            {
                Arc ad1 = new Arc(p1, p7);
                Arc ad2 = new Arc(p7, p8);
                Arc ad3 = new Arc(p8, p3);
                Arc ad4 = new Arc(p3, p4);
                Arc ad5 = new Arc(p4, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 8)
            {
                Arc ad1 = new Arc(p6, p3);
                Arc ad2 = new Arc(p3, p5);
                Arc ad3 = new Arc(p5, p6);
                segments = new List<Arc>() { ad1, ad2, ad3 };
            }
            if (iInt1 == 9)
            {
                Arc ad1 = new Arc(p8, p4);
                Arc ad2 = new Arc(p4, p7);
                Arc ad3 = new Arc(p7, p8);
                segments = new List<Arc>() { ad1, ad2, ad3 };
            }
            if (iInt1 == 10)
            {
                Arc ad1 = new Arc(p1, p2);
                Arc ad2 = new Arc(p2, p11);
                Arc ad3 = new Arc(p11, p12);
                Arc ad4 = new Arc(p12, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 11)
            {
                Arc ad1 = new Arc(p1, p2);
                Arc ad2 = new Arc(p2, p9);
                Arc ad3 = new Arc(p9, p10);
                Arc ad4 = new Arc(p10, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 12)
            {
                Arc ad1 = new Arc(p1, p2);
                Arc ad2 = new Arc(p2, p3);
                Arc ad3 = new Arc(p3, p11);
                Arc ad4 = new Arc(p11, p12);
                Arc ad5 = new Arc(p12, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 13)
            {
                Arc ad1 = new Arc(p1, p2);
                Arc ad2 = new Arc(p2, p9);
                Arc ad3 = new Arc(p9, p10);
                Arc ad4 = new Arc(p10, p4);
                Arc ad5 = new Arc(p4, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 14)
            {
                Arc ad1 = new Arc(p12, p2);
                Arc ad2 = new Arc(p2, p11);
                Arc ad3 = new Arc(p11, p12);
                segments = new List<Arc>() { ad1, ad2, ad3 };
            }
            if (iInt1 == 15)
            {
                Arc ad1 = new Arc(p1, p9);
                Arc ad2 = new Arc(p9, p10);
                Arc ad3 = new Arc(p10, p1);
                segments = new List<Arc>() { ad1, ad2, ad3 };
            }
            if (iInt1 == 16)
            {
                Arc ad1 = new Arc(p6, p2);
                Arc ad2 = new Arc(p2, p3);
                Arc ad3 = new Arc(p3, p5);
                Arc ad4 = new Arc(p5, p6);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 17)
            {
                Arc ad1 = new Arc(p1, p7);
                Arc ad2 = new Arc(p7, p8);
                Arc ad3 = new Arc(p8, p4);
                Arc ad4 = new Arc(p4, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 18)
            {
                Arc ad1 = new Arc(p6, p7);
                Arc ad2 = new Arc(p7, p8);
                Arc ad3 = new Arc(p8, p3);
                Arc ad4 = new Arc(p3, p4);
                Arc ad5 = new Arc(p4, p5);
                Arc ad6 = new Arc(p5, p6);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5, ad6 };
            }
            if (iInt1 == 19)
            {
                Arc ad1 = new Arc(p6, p7);
                Arc ad2 = new Arc(p7, p8);
                Arc ad3 = new Arc(p8, p5);
                Arc ad4 = new Arc(p5, p6);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 20)
            {
                Arc ad1 = new Arc(p6, p2);
                Arc ad2 = new Arc(p2, p3);
                Arc ad3 = new Arc(p3, p11);
                Arc ad4 = new Arc(p11, p12);
                Arc ad5 = new Arc(p12, p5);
                Arc ad6 = new Arc(p5, p6);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5, ad6 };
            }
            if (iInt1 == 21)
            {
                Arc ad1 = new Arc(p1, p7);
                Arc ad2 = new Arc(p7, p8);
                Arc ad3 = new Arc(p8, p9);
                Arc ad4 = new Arc(p9, p10);
                Arc ad5 = new Arc(p10, p4);
                Arc ad6 = new Arc(p4, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5, ad6 };
            }
            if (iInt1 == 22)
            {
                Arc ad1 = new Arc(p12, p2);
                Arc ad2 = new Arc(p2, p3);
                Arc ad3 = new Arc(p3, p11);
                Arc ad4 = new Arc(p11, p12);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 23)
            {
                Arc ad1 = new Arc(p1, p9);
                Arc ad2 = new Arc(p9, p10);
                Arc ad3 = new Arc(p10, p4);
                Arc ad4 = new Arc(p4, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 24)
            {
                Arc ad1 = new Arc(p1, p2);
                Arc ad2 = new Arc(p2, p9);
                Arc ad3 = new Arc(p9, p10);
                Arc ad4 = new Arc(p10, p11);
                Arc ad5 = new Arc(p11, p12);
                Arc ad6 = new Arc(p12, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5, ad6 };
            }
            if (iInt1 == 25)
            {
                Arc ad1 = new Arc(p12, p9);
                Arc ad2 = new Arc(p9, p10);
                Arc ad3 = new Arc(p10, p11);
                Arc ad4 = new Arc(p11, p12);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 26)
            {
                Arc ad1 = new Arc(p6, p7);
                Arc ad2 = new Arc(p7, p8);
                Arc ad3 = new Arc(p8, p3);
                Arc ad4 = new Arc(p3, p5);
                Arc ad5 = new Arc(p5, p6);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 27)
            {
                Arc ad1 = new Arc(p6, p7);
                Arc ad2 = new Arc(p7, p8);
                Arc ad3 = new Arc(p8, p4);
                Arc ad4 = new Arc(p4, p5);
                Arc ad5 = new Arc(p5, p6);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 28)
            {
                Arc ad1 = new Arc(p5, p6);
                Arc ad2 = new Arc(p6, p11);
                Arc ad3 = new Arc(p11, p12);
                Arc ad4 = new Arc(p12, p5);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 29)
            {
                Arc ad1 = new Arc(p7, p8);
                Arc ad2 = new Arc(p8, p9);
                Arc ad3 = new Arc(p9, p10);
                Arc ad4 = new Arc(p10, p7);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 30)
            {
                Arc ad1 = new Arc(p6, p2);
                Arc ad2 = new Arc(p2, p11);
                Arc ad3 = new Arc(p11, p12);
                Arc ad4 = new Arc(p12, p5);
                Arc ad5 = new Arc(p5, p6);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 31)
            {
                Arc ad1 = new Arc(p1, p7);
                Arc ad2 = new Arc(p7, p8);
                Arc ad3 = new Arc(p8, p9);
                Arc ad4 = new Arc(p9, p10);
                Arc ad5 = new Arc(p10, p4);
                Arc ad6 = new Arc(p4, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5, ad6 };
            }
            if (iInt1 == 32)
            {
                Arc ad1 = new Arc(p5, p6);
                Arc ad2 = new Arc(p6, p3);
                Arc ad3 = new Arc(p3, p11);
                Arc ad4 = new Arc(p11, p12);
                Arc ad5 = new Arc(p12, p5);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 33)
            {
                Arc ad1 = new Arc(p7, p8);
                Arc ad2 = new Arc(p8, p9);
                Arc ad3 = new Arc(p9, p10);
                Arc ad4 = new Arc(p10, p4);
                Arc ad5 = new Arc(p4, p7);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 34)
            {
                Arc ad1 = new Arc(p1, p9);
                Arc ad2 = new Arc(p9, p10);
                Arc ad3 = new Arc(p10, p11);
                Arc ad4 = new Arc(p11, p12);
                Arc ad5 = new Arc(p12, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 35)
            {
                Arc ad1 = new Arc(p12, p2);
                Arc ad2 = new Arc(p2, p9);
                Arc ad3 = new Arc(p9, p10);
                Arc ad4 = new Arc(p10, p11);
                Arc ad5 = new Arc(p11, p12);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 50)
            {
                Arc ad1 = new Arc(p1, p7);
                Arc ad2 = new Arc(p7, p9);
                Arc ad3 = new Arc(p9, p4);
                Arc ad4 = new Arc(p4, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 51)
            {
                Arc ad1 = new Arc(p6, p2);
                Arc ad2 = new Arc(p2, p3);
                Arc ad3 = new Arc(p3, p7);
                Arc ad4 = new Arc(p7, p6);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 52)
            {
                Arc ad1 = new Arc(p9, p8);
                Arc ad2 = new Arc(p8, p3);
                Arc ad3 = new Arc(p3, p4);
                Arc ad4 = new Arc(p4, p9);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 53)
            {
                Arc ad1 = new Arc(p5, p7);
                Arc ad2 = new Arc(p7, p3);
                Arc ad3 = new Arc(p3, p4);
                Arc ad4 = new Arc(p4, p5);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }

            // From here the five-argument Arc constructor adds a radius, a center and
            // Priority.Option1. Code 61 is the shortest chain: one curved piece p5→p8 closed by
            // the two-point piece p8→p5.
            if (iInt1 == 61)
            {
                Arc ad1 = new Arc(p5, p8, rr, pTam, Priority.Option1);
                Arc ad2 = new Arc(p8, p5);
                segments = new List<Arc>() { ad1, ad2 };
            }
            // Codes 63 and 64 share one chain, so changing it changes both shapes.
            if (iInt1 == 63 || iInt1 == 64)
            {
                Arc ad1 = new Arc(p4, p5);
                Arc ad2 = new Arc(p5, p8, rr, pTam, Priority.Option1);
                Arc ad3 = new Arc(p8, p3);
                Arc ad4 = new Arc(p3, p4);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 65)
            {
                Arc ad1 = new Arc(p6, p7);
                Arc ad2 = new Arc(p7, p8, rr, pTam, Priority.Option1);
                Arc ad3 = new Arc(p8, p5);
                Arc ad4 = new Arc(p5, p6, rr, pTam, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            // A six-piece chain whose two curved pieces, p7→p8 and p5→p6, share the same radius
            // and center.
            if (iInt1 == 66)
            {
                Arc ad1 = new Arc(p6, p7);
                Arc ad2 = new Arc(p7, p8, rr, pTam, Priority.Option1);
                Arc ad3 = new Arc(p8, p3);
                Arc ad4 = new Arc(p3, p4);
                Arc ad5 = new Arc(p4, p5);
                Arc ad6 = new Arc(p5, p6, rr, pTam, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5, ad6 };
            }
            if (iInt1 == 67)
            {
                Arc ad1 = new Arc(p6, p3);
                Arc ad2 = new Arc(p3, p5);
                Arc ad3 = new Arc(p5, p6, rr, pTam, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3 };
            }
            if (iInt1 == 68)
            {
                Arc ad1 = new Arc(p7, p8, rr, pTam, Priority.Option1);
                Arc ad2 = new Arc(p8, p4);
                Arc ad3 = new Arc(p4, p7);
                segments = new List<Arc>() { ad1, ad2, ad3 };
            }
            if (iInt1 == 69)
            {
                Arc ad1 = new Arc(p6, p2);
                Arc ad2 = new Arc(p2, p3);
                Arc ad3 = new Arc(p3, p4);
                Arc ad4 = new Arc(p4, p5);
                Arc ad5 = new Arc(p5, p6, rr, pTam, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 70)
            {
                Arc ad1 = new Arc(p1, p7);
                Arc ad2 = new Arc(p7, p8, rr, pTam, Priority.Option1);
                Arc ad3 = new Arc(p8, p3);
                Arc ad4 = new Arc(p3, p4);
                Arc ad5 = new Arc(p4, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 71)
            {
                Arc ad1 = new Arc(p6, p2);
                Arc ad2 = new Arc(p2, p3);
                Arc ad3 = new Arc(p3, p5);
                Arc ad4 = new Arc(p5, p6, rr, pTam, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 72)
            {
                Arc ad1 = new Arc(p1, p7);
                Arc ad2 = new Arc(p7, p8, rr, pTam, Priority.Option1);
                Arc ad3 = new Arc(p8, p4);
                Arc ad4 = new Arc(p4, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 73)
            {
                Arc ad1 = new Arc(p6, p7);
                Arc ad2 = new Arc(p7, p8, rr, pTam, Priority.Option1);
                Arc ad3 = new Arc(p8, p3);
                Arc ad4 = new Arc(p3, p5);
                Arc ad5 = new Arc(p5, p6, rr, pTam, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 74)
            {
                Arc ad1 = new Arc(p6, p7);
                Arc ad2 = new Arc(p7, p8, rr, pTam, Priority.Option1);
                Arc ad3 = new Arc(p8, p4);
                Arc ad4 = new Arc(p4, p5);
                Arc ad5 = new Arc(p5, p6, rr, pTam, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            // The 8x and 9x codes can mix both curves: p7→p8 uses the second radius and center
            // while p5→p6 uses the first. Codes 83, 86, 92 and 94 use only the first pair.
            if (iInt1 == 81)
            {
                Arc ad1 = new Arc(p6, p7);
                Arc ad2 = new Arc(p7, p8, rr2, pTam2, Priority.Option1);
                Arc ad3 = new Arc(p8, p5);
                Arc ad4 = new Arc(p5, p6, rr, pTam, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 82)
            {
                Arc ad1 = new Arc(p6, p7);
                Arc ad2 = new Arc(p7, p8, rr2, pTam2, Priority.Option1);
                Arc ad3 = new Arc(p8, p3);
                Arc ad4 = new Arc(p3, p5);
                Arc ad5 = new Arc(p5, p6, rr, pTam, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 83)
            {
                Arc ad1 = new Arc(p6, p2);
                Arc ad2 = new Arc(p2, p3);
                Arc ad3 = new Arc(p3, p5);
                Arc ad4 = new Arc(p5, p6, rr, pTam, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 84)
            {
                Arc ad1 = new Arc(p6, p7);
                Arc ad2 = new Arc(p7, p8, rr2, pTam2, Priority.Option1);
                Arc ad3 = new Arc(p8, p4);
                Arc ad4 = new Arc(p4, p5);
                Arc ad5 = new Arc(p5, p6, rr, pTam, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 85)
            {
                Arc ad1 = new Arc(p1, p7);
                Arc ad2 = new Arc(p7, p8, rr2, pTam2, Priority.Option1);
                Arc ad3 = new Arc(p8, p4);
                Arc ad4 = new Arc(p4, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            // Same chain as code 67, just as 83 matches 71, 92 matches 69 and 31 matches 21. Each
            // code is a separate branch, so editing one does not change its twin.
            if (iInt1 == 86)
            {
                Arc ad1 = new Arc(p6, p3);
                Arc ad2 = new Arc(p3, p5);
                Arc ad3 = new Arc(p5, p6, rr, pTam, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3 };
            }
            if (iInt1 == 87)
            {
                Arc ad1 = new Arc(p8, p4);
                Arc ad2 = new Arc(p4, p7);
                Arc ad3 = new Arc(p7, p8, rr2, pTam2, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3 };
            }
            if (iInt1 == 91)
            {
                Arc ad1 = new Arc(p6, p7);
                Arc ad2 = new Arc(p7, p8, rr2, pTam2, Priority.Option1);
                Arc ad3 = new Arc(p8, p3);
                Arc ad4 = new Arc(p3, p4);
                Arc ad5 = new Arc(p4, p5);
                Arc ad6 = new Arc(p5, p6, rr, pTam, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5, ad6 };
            }
            if (iInt1 == 92)
            {
                Arc ad1 = new Arc(p6, p2);
                Arc ad2 = new Arc(p2, p3);
                Arc ad3 = new Arc(p3, p4);
                Arc ad4 = new Arc(p4, p5);
                Arc ad5 = new Arc(p5, p6, rr, pTam, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 93)
            {
                Arc ad1 = new Arc(p1, p7);
                Arc ad2 = new Arc(p7, p8, rr2, pTam2, Priority.Option1);
                Arc ad3 = new Arc(p8, p3);
                Arc ad4 = new Arc(p3, p4);
                Arc ad5 = new Arc(p4, p1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4, ad5 };
            }
            if (iInt1 == 94)
            {
                Arc ad1 = new Arc(p6, p3);
                Arc ad2 = new Arc(p3, p4);
                Arc ad3 = new Arc(p4, p5);
                Arc ad4 = new Arc(p5, p6, rr, pTam, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3, ad4 };
            }
            if (iInt1 == 95)
            {
                Arc ad1 = new Arc(p8, p3);
                Arc ad2 = new Arc(p3, p4);
                Arc ad3 = new Arc(p4, p7);
                Arc ad4 = new Arc(p7, p8, rr2, pTam2, Priority.Option1);
                segments = new List<Arc>() { ad1, ad2, ad3,ad4 };
            }

            // A new list is built on each call, so callers may change it freely.
            return segments;
        }
        // KIỂM TRA TẠO ĐỐ QUẠT OVER CỬA PHỤ
        public static bool IsWithinOpening(DoorElement element, DoorPanel5 panel)
        {
            // First test: for a flipped panel, the Y gap between the panel's and the element's
            // CornerD is checked against panel.Thickness3 with tolerance StepValues.Step2. A match
            // returns true before any handle is looked at.
            if (panel.Flipped == true && GeometryHelper.IsWithinTolerance(panel.CornerD.Y - element.CornerD.Y, panel.Thickness3, StepValues.Step2))
            {
                return true;
            }
            else if (panel.Handles.Count > 0 && GeometryHelper.IsYNear(element.CornerD, panel.InnerPoint4, StepValues.Step1))
            {
                // Reached only when the panel has handles and the element's CornerD lies near the
                // panel's InnerPoint4 in Y, within StepValues.Step1.
                foreach (DoorPanel2 handle in panel.Handles)
                {
                    // Only handles with OuterWidth exactly zero are tested. Any other handle is
                    // skipped.
                    if (handle.OuterWidth == 0)
                    {
                        // True when the element's X span covers the handle's span. Example:
                        // element Point4.X 100 and Point3.X 500 with handle OuterFourth.X 150 and
                        // OuterThird.X 400 gives 100 ≤ 150 and 400 ≤ 500, so true.
                        if (element.Point4.X <= handle.OuterFourth.X && handle.OuterThird.X <= element.Point3.X) { return true; }
                    }
                }
            }
            // Also reached when the panel has no handles, or when no zero-width handle lies inside
            // the element's span.
            return false;
        }
        // KIỂM TRA GẤP KHÚC ĐỐ QUẠT BỊ TRÙNG
        public static bool ArePositionsEqual(DoorElement first, DoorElement second)
        {
            // Compares CornerA with CornerA and CornerB with CornerB, each within
            // StepValues.Step5. The non-short-circuit & runs both IsNear calls. An element whose
            // corners are the other's swapped does not count as equal.
            if (GeometryHelper.IsNear(first.CornerA, second.CornerA, StepValues.Step5) & GeometryHelper.IsNear(first.CornerB, second.CornerB, StepValues.Step5)) { return true; }
            return false;
        }
        // KIỂM TRA TRANG TRÍ MẶT KHUNG GÂY LỖI TRANG TRI TRÙNG SẮT
        public static bool ArePointPairsEqual(DoorDrawing first, DoorDrawing second)
        {
            // Same pairing rule as ArePositionsEqual, applied to Corner1 and Corner2 of two
            // drawings. Both comparisons are always evaluated.
            if (GeometryHelper.IsNear(first.Corner1, second.Corner1, StepValues.Step5) & GeometryHelper.IsNear(first.Corner2, second.Corner2, StepValues.Step5)) { return true; }
            return false;
        }

        // ĐƯA ĐỘ DÀY KHUNG CHÍNH VÀO CÁC LINE KHUNG  13_7_2021
        public static void ApplyParametersToLayout(int glassId, DoorAssembly assembly)
        {
            // The glass spec is looked up once. Its thickness and frame code are then applied to
            // every joint and corner element in the assembly.
            GlassSpec glassSpec = ProfileLookup.GetGlassSpec(glassId);
            float glassThickness = glassSpec.Thickness;
            int glassFrameCode = glassSpec.FrameCode;

            // Walks assembly, then leaves, then frames, then joints. Each joint is updated before
            // the hardware of its handle's corners.
            foreach (DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (DoorPanel5 panel in leaf.Frames)
                {
                    foreach (DoorElement element in panel.Joints)
                    {
                        // Frame joints take their profile key and material code from the panel:
                        // StyleKey1 and Tag.
                        ApplyElementParameters(glassId, glassThickness, glassFrameCode, panel.StyleKey1, panel.Tag, element);
                        // Joints without a handle get only their own update. Each of the four
                        // corners below is handled only when present.
                        if (element.Handle != null)
                        {
                            DoorDrawing drawing = element.Handle;
                            if (drawing.CornerA != null)
                            {
                                // Corner hardware takes its profile key and material code from the
                                // corner assembly itself, ProfileCode and Variant, not from the
                                // panel.
                                DoorAssembly2 cornerAssembly = drawing.CornerA;
                                foreach (DoorElement cornerElement in cornerAssembly.Hardware)
                                {
                                    ApplyElementParameters(glassId, glassThickness, glassFrameCode, cornerAssembly.ProfileCode, cornerAssembly.Variant, cornerElement);
                                }
                            }
                            if (drawing.CornerB != null)
                            {
                                DoorAssembly2 cornerAssembly = drawing.CornerB;
                                foreach (DoorElement cornerElement in cornerAssembly.Hardware)
                                {
                                    ApplyElementParameters(glassId, glassThickness, glassFrameCode, cornerAssembly.ProfileCode, cornerAssembly.Variant, cornerElement);
                                }
                            }
                            if (drawing.CornerC != null)
                            {
                                DoorAssembly2 cornerAssembly = drawing.CornerC;
                                foreach (DoorElement cornerElement in cornerAssembly.Hardware)
                                {
                                    ApplyElementParameters(glassId, glassThickness, glassFrameCode, cornerAssembly.ProfileCode, cornerAssembly.Variant, cornerElement);
                                }
                            }
                            if (drawing.CornerD != null)
                            {
                                DoorAssembly2 cornerAssembly = drawing.CornerD;
                                foreach (DoorElement cornerElement in cornerAssembly.Hardware)
                                {
                                    ApplyElementParameters(glassId, glassThickness, glassFrameCode, cornerAssembly.ProfileCode, cornerAssembly.Variant, cornerElement);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Does a full update: it sets the glass values and the bead values from
        /// SelectParameterSet, then rebuilds. It calls SelectParameterSet anew for each element, so
        /// each call does a table lookup.
        /// </summary>
        public static void ApplyElementParameters(int glassId, float glassThickness, int glassFrameCode, string profileKey, string materialCode, DoorElement element)
        {
            // The glass id goes into ProfileCode and the glass thickness into Clearance. The
            // thickness also picks the bead range below.
            element.ProfileCode = glassId;
            element.Clearance = glassThickness;
            element.BrushIndex= glassFrameCode;
            // Throws when no row of Table15 matches profileKey (see SelectParameterSet). Nothing
            // on the element after this line is then updated.
            CutCharge charge = SelectParameterSet(glassThickness, profileKey, materialCode);
            element.ThicknessCode = charge.Label;
            element.NepWidth = charge.Length;
            element.FrameDepth = charge.Cost;
            // The rebuild calls come after all assignments, so the glazing and hardware are built
            // from the new thickness and bead values.
            element.BuildGlazing();
            element.BuildHardware();
            // Overwritten on every call. After an assembly walk, ModelState.PanelPart holds the
            // last element processed.
            ModelState.PanelPart= element;
        }
        // ĐƯA ĐỘ DÀY NẸP KÍNH MẶC ĐỊNH VÀO CÁC LINE  2_8_2021
        public static void UpdateLayoutLengths(int glassId, DoorAssembly assembly)
        {
            // Unlike ApplyParametersToLayout, only the glass thickness is used here. BrushIndex
            // and NepWidth are not set, and ModelState.PanelPart is not changed.
            GlassSpec glassSpec = ProfileLookup.GetGlassSpec(glassId);
            float glassThickness = glassSpec.Thickness;
            foreach (DoorAssembly3 leaf in assembly.Leaves)
            {
                foreach (DoorPanel5 panel in leaf.Frames)
                {
                    // The bead charge is chosen once per frame, from the panel's StyleKey1 and
                    // Tag, and reused for all of its joints.
                    CutCharge charge = SelectParameterSet(glassThickness, panel.StyleKey1, panel.Tag);
                    foreach (DoorElement element in panel.Joints)
                    {
                        // Only joints in the eLA state get the glass and bead update. Handle
                        // corners and companions below are processed whatever the joint's state.
                        if (element.ElementState == MullionStyle.eLA) { SetElementParameter(element, glassId, glassThickness, charge); }
                        if (element.Handle != null)
                        {
                            DoorDrawing drawing = element.Handle;
                            // cornerCharge stays null only when all four corners are null. Then
                            // none of the four loops below runs, so SetElementParameter never
                            // receives a null charge from here.
                            DoorAssembly2 cornerAssembly = drawing.CornerA ?? drawing.CornerB ?? drawing.CornerC ?? drawing.CornerD;
                            // One corner charge is built from the first present corner's ProfileCode
                            // (CornerA when it exists) and the drawing's ModelCode, and it is
                            // reused for all four corners.
                            CutCharge cornerCharge = cornerAssembly != null ? SelectParameterSet(glassThickness, cornerAssembly.ProfileCode, drawing.ModelCode) : null;
                            // Each present corner's hardware goes through SetElementParameter,
                            // which rebuilds an element only when its clearance changes.
                            if (drawing.CornerA != null) { foreach (DoorElement cornerElement in drawing.CornerA.Hardware) { SetElementParameter(cornerElement, glassId, glassThickness, cornerCharge); } }
                            if (drawing.CornerB != null) { foreach (DoorElement cornerElement in drawing.CornerB.Hardware) { SetElementParameter(cornerElement, glassId, glassThickness, cornerCharge); } }
                            if (drawing.CornerC != null) { foreach (DoorElement cornerElement in drawing.CornerC.Hardware) { SetElementParameter(cornerElement, glassId, glassThickness, cornerCharge); } }
                            if (drawing.CornerD != null) { foreach (DoorElement cornerElement in drawing.CornerD.Hardware) { SetElementParameter(cornerElement, glassId, glassThickness, cornerCharge); } }
                        }
                        // Companion joints are updated without the bead charge and without any
                        // rebuild. Only ProfileCode and Clearance are written.
                        if (element.Companion != null)
                        {
                            foreach (DoorElement companionElement in element.Companion.Joints)
                            {
                                // A companion joint with a handle but no bracket takes the glass
                                // values itself. The & evaluates both null checks.
                                if (companionElement.Handle != null & companionElement.Bracket == null) { companionElement.Clearance = glassThickness; companionElement.ProfileCode = glassId; }
                                if (companionElement.Handle != null)
                                {
                                    DoorDrawing drawing = companionElement.Handle;
                                    // Only the CornerA and CornerB hardware of a companion drawing
                                    // is written here. CornerC and CornerD are not visited.
                                    if (drawing.CornerA != null) { foreach (DoorElement cornerElement in drawing.CornerA.Hardware) { cornerElement.ProfileCode = glassId; cornerElement.Clearance = glassThickness; } }
                                    if (drawing.CornerB != null) { foreach (DoorElement cornerElement in drawing.CornerB.Hardware) { cornerElement.ProfileCode = glassId; cornerElement.Clearance = glassThickness; } }
                                }
                            }
                        }
                    }
                }
            }
        }
        // 3_8_2021 Lấy giá trị nẹp kính mặc định
        public static CutCharge SelectParameterSet(float thickness, string profileKey, string materialCode)
        {
            // Picks the first Table15 row whose maProfile equals the key. Single quotes are
            // doubled to escape them in the DataTable filter string, and a null key is searched as
            // empty. When no row matches, [0] on the empty result throws IndexOutOfRangeException.
            DataRow dr = DataTables.Table15.Select("maProfile='" + (profileKey ?? "").Replace("'", "''") + "'")[0];
            // Material NHOMTL uses ranges up to 12, above 12 up to 18, and above 18. Example:
            // thickness 15 picks the second bead column and 19 the third.
            if (materialCode== "NHOMTL")
            {
                if (thickness <= 12) { return ReadFirstRangeParameters(dr); }
                if (12 < thickness & thickness <= 18) { return ReadSecondRangeParameters(dr); }
                if (thickness > 18) { return ReadThirdRangeParameters(dr); }
            }
            else
            {
                // Other materials use ranges up to 10, above 10 up to 19, and above 19. Example:
                // 10 picks the first column and 19 still the second.
                if (thickness <= 10) { return ReadFirstRangeParameters(dr); }
                if (10 < thickness & thickness <= 19) { return ReadSecondRangeParameters(dr); }
                if (thickness > 19) { return ReadThirdRangeParameters(dr); }
            }             
            // Every real thickness falls in one range above, so this empty charge is reached only
            // for a NaN thickness, where all comparisons are false.
            return new CutCharge("", 0, 0);
        }
        // 3_8_2021 Lấy giá trị nẹp kính mặc định -03-09-21
        public static CutCharge ReadFirstRangeParameters(DataRow row)
        {
            // Uses the bead code in column manepkinh1 only when it is neither DBNull nor empty.
            // The charge is then built from that code and its profile's Thickness and Depth.
            if (row["manepkinh1"] != DBNull.Value && (string)row["manepkinh1"] != "")
            {
                string mabaseNK = (string)row["manepkinh1"];
                ProfileDimensions dimensions = ProfileLookup.GetProfileDimensions(mabaseNK);
                float tnNK = dimensions.Thickness;
                float tmhNK = dimensions.Depth;
                CutCharge charge = new CutCharge(mabaseNK, tnNK, tmhNK);
                return charge;
            }
            // A missing or empty code gives an empty label with zero values. These are written
            // into the element like any other charge.
            return new CutCharge("", 0, 0);
        }
        // 3_8_2021 Lấy giá trị nẹp kính mặc định -03-09-21
        public static CutCharge ReadSecondRangeParameters(DataRow row)
        {
            // Same steps as ReadFirstRangeParameters but on column manepkinh2, the middle
            // thickness range.
            if (row["manepkinh2"] != DBNull.Value && (string)row["manepkinh2"] != "")
            {
                string mabaseNK = (string)row["manepkinh2"];
                ProfileDimensions dimensions = ProfileLookup.GetProfileDimensions(mabaseNK);
                float tnNK = dimensions.Thickness;
                float tmhNK = dimensions.Depth;
                CutCharge charge = new CutCharge(mabaseNK, tnNK, tmhNK);
                return charge;
            }
            return new CutCharge("", 0, 0);
        }
        // 3_8_2021 Lấy giá trị nẹp kính mặc định -03-09-21
        public static CutCharge ReadThirdRangeParameters(DataRow row)
        {
            // Same steps on column manepkinh3, the highest thickness range. An empty or null cell
            // also gives the empty zero charge.
            if (row["manepkinh3"] != DBNull.Value && (string)row["manepkinh3"] != "")
            {
                string mabaseNK = (string)row["manepkinh3"];
                ProfileDimensions dimensions = ProfileLookup.GetProfileDimensions(mabaseNK);
                float tnNK = dimensions.Thickness;
                float tmhNK = dimensions.Depth;
                CutCharge charge = new CutCharge(mabaseNK, tnNK, tmhNK);
                return charge;
            }
            return new CutCharge("", 0, 0);
        }
        /// <summary>
        /// Does a lighter update than ApplyElementParameters. NepWidth and BrushIndex are never
        /// written, and bead values change only together with the clearance.
        /// </summary>
        public static void SetElementParameter(DoorElement element, int glassId, float thickness, CutCharge charge)
        {

            // ProfileCode is set unconditionally, even when nothing else changes.
            element.ProfileCode = glassId;
            // Exact float comparison. An element whose Clearance already equals the thickness
            // keeps its current ThicknessCode and FrameDepth and is not rebuilt. Example:
            // clearance 8 with thickness 10 triggers the update, while clearance 10 does not.
            if (element.Clearance != thickness)
            {
                element.ThicknessCode = charge.Label;
                element.Clearance = thickness;
                element.FrameDepth = charge.Cost;
                // The rebuild runs after Clearance and the bead values are assigned, so it uses
                // the new values.
                element.BuildGlazing();
                element.BuildHardware();
            }
        }
    }
}
