/*
 * Adds, moves, re-heights and deletes DoorProfile lines in a DoorAssembly's Trims, with
 * ModelState.SashPart holding the one being edited. No edit changes a profile in place: each
 * builds a new DoorProfile from the old one's points and height, swaps it into Trims and repoints
 * SashPart, so the next call finds it by reference. Add warns when the point lies outside
 * Geometry.Bounds, and move warns when its Y lies outside the geometry's top-to-bottom span;
 * neither then changes anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravaTia.ThanhphanHecua;
using System.Drawing;


namespace BravaTia.Sulythietke
{
    public class DimensionEditor
    {
        public static void AddDimension(PointF point, float height, DoorAssembly assembly)
        {
            // The line runs the full width, from TopLeft.X to TopRight.X, at the clicked Y.
            if (assembly.Geometry.Bounds.Contains(point))
            {
                var pMK1 = new PointF(assembly.Geometry.TopLeft.X, point.Y);
                var pMK2 = new PointF(assembly.Geometry.TopRight.X, point.Y);

                // The new line is created with the requested height.
                var dimension = new DoorProfile(pMK1, pMK2, height);

                assembly.Trims.Add(dimension);

                ModelState.SashPart = dimension;
            }
            else
            {
                DrawingWarnings.WarnSplitLinePosition();
                return;
            }

        }
        /// <summary>
        /// Only Y changes, and the pivots keep their X. The range is inclusive: with TopLeft.Y at 0
        /// and BottomLeft.Y at 1000, a Y of 1000 is accepted and 1001 warns.
        /// </summary>
        public static void MoveDimension(PointF point, DoorAssembly assembly)
        {
            if (point.Y < assembly.Geometry.TopLeft.Y
                || point.Y > assembly.Geometry.BottomLeft.Y)
            {
                DrawingWarnings.WarnSplitLinePosition();
                return;
            }
            foreach (DoorProfile cuc in assembly.Trims)
            {
                if (cuc == ModelState.SashPart)
                {
                    var pM1 = new PointF(cuc.PivotPoint1.X, point.Y);
                    var pM2 = new PointF(cuc.PivotPoint2.X, point.Y);
                    var dimensionHeight = cuc.Height;

                    var dsk = new DoorProfile(pM1, pM2, dimensionHeight);


                    // Returning right after the swap stops the loop before it goes on over the
                    // changed Trims.
                    assembly.Trims.Remove(cuc);
                    assembly.Trims.Add(dsk);

                    ModelState.SashPart = dsk;
                    return;
                }
            }
        }
        public static void ChangeDimensionHeight(float newHeight, DoorAssembly assembly)
        {
            foreach (DoorProfile ctf in assembly.Trims)
            {
                if (ctf == ModelState.SashPart)
                {

                    var d = new DoorProfile(ctf.PivotPoint1, ctf.PivotPoint2, newHeight);



                    assembly.Trims.Remove(ctf);
                    assembly.Trims.Add(d);

                    ModelState.SashPart = d;
                    return;
                }
            }
        }
        public static void DeleteDimension(DoorAssembly assembly)
        {
            foreach (DoorProfile ctf in assembly.Trims)
            {
                if (ctf == ModelState.SashPart)
                {
                    assembly.Trims.Remove(ctf);
                    // After the removal CurrentType returns to Option0, and SashPart is left as it
                    // is.
                    ModelState.CurrentType = PartCode.Option0;
                    return;
                }
            }
        }
    }
}
