/*
 * Builds dimension segments for a door drawing from its circular parts, and filters parts and
 * segments against the door's main path. CreateAccessoryDimensions drives the main flow. It keeps
 * the parts that have one accessory code, groups them into columns by exact center X, and sorts
 * each column by Y. Each column then goes to CreateDimensionsFromFirst or
 * CreateDimensionsFromLast, which build position and diameter dimensions through
 * CreateDimensionLine and add spacing dimensions between neighbouring parts. CreateDimensionLine
 * picks the endpoints and label side from the quadrant that QuadrantClassifier assigns to a part.
 * Every method is static and returns a new list, so no state is shared between calls.
 */
using System.Collections.Generic;
using System.Drawing;
using BravaTia.ThanhphanBanve;
using BravaTia.ThanhphanHecua;
using BravaTia.Sulythietke.getObji;
using System.Linq;
namespace BravaTia.SulyBanve
{

    public class DimensionBuilder
    {
       /// <summary>
       /// Keeps only the parts whose center passes door.MainPath.IsVisible. The kept parts stay in
       /// their input order, and the input list is left unchanged.
       /// </summary>
       public static List<CircleShape> FilterVisibleParts(DoorElement door,List<CircleShape> parts)
        {
            List<CircleShape> lstphukien = new List<CircleShape>();
            foreach (var ph in parts)
            {
                if (door.MainPath.IsVisible(ph.Center))
                {
                    lstphukien.Add(ph);
                }
            }
            return lstphukien;
          
        }
       /// <summary>
       /// Keeps a segment if either endpoint passes the MainPath test, so a segment that crosses
       /// the outline with one end outside is still kept.
       /// </summary>
       public static    List<ArcSegment> FilterVisibleLines(DoorElement door,List<ArcSegment> lines)
        {
            List<ArcSegment> _lstclDim = new List<ArcSegment>();
            foreach (var dim in lines)
              
            {
                if (door.MainPath.IsVisible(dim.PointA)|| door.MainPath.IsVisible(dim.PointB))
                {
                    _lstclDim.Add(dim);
                }
            }
            return _lstclDim;
        }
        /// <summary>
        /// For each column of parts that carry the requested code, emits horizontal, vertical and
        /// diameter dimensions plus spacings between adjacent parts. If no part has the code, the
        /// result is an empty list.
        /// </summary>
        public static    List<ArcSegment> CreateAccessoryDimensions(DoorElement door, List<CircleShape> parts, int pmaPhukien)
        {
            List<ArcSegment> returnlist = new List<ArcSegment>();
            List<CircleShape> _lstphukien = FilterByAccessoryCode(parts, pmaPhukien);
            //tach danh sach cac x, tao cac list theo x
            //tao ra 1 list tap hop cac gia tri x unique
            List<float> _lstdnsX = new List<float>();
            // Distinct X values are found with exact float equality, so centers at 100 and
            // 100.0001 become two separate columns.
            foreach (CircleShape ph in _lstphukien)
            {
                if (!_lstdnsX.Contains(ph.Center.X))
                    _lstdnsX.Add(ph.Center.X);
            }
            _lstdnsX.Sort();
            //*2 list chua cac phu kien theo x
            List<List<CircleShape>> _lstphukien_theox = new List<List<CircleShape>>();
            // Each column is built from an X value taken from a real part, so it holds at least
            // one element and First/Last below always find one; each column is sorted by ascending
            // Y.
            foreach (float fx in _lstdnsX)
            {
                List<CircleShape> newphux = new List<CircleShape>();
                foreach (CircleShape ph in _lstphukien)
                {
                    if (ph.Center.X == fx)
                    {
                        newphux.Add(ph);
                    }
                }
                newphux = newphux.OrderBy(o => o.Center.Y).ToList();
                _lstphukien_theox.Add(newphux);
            }
            foreach (var _1lst in _lstphukien_theox)
            {
                List<ArcSegment> _addlist = new List<ArcSegment>();
                CircleShape pX = _1lst.First();
                CircleShape pY = _1lst.Last();
                // pX is the part with the smallest Y in the column and pY the one with the
                // largest. Both are classified, but only horvspr, the first part's quadrant, is
                // passed on as the anchor.
                Anchor horvspr = QuadrantClassifier.ClassifyQuadrant(door, pX);
                Anchor horvspr2 = QuadrantClassifier.ClassifyQuadrant(door, pY);
                // On doors taller than 1500, a column is dimensioned from its first part only when
                // both ends classify as eTraitren or ePhaitren; otherwise it is dimensioned from
                // its last part. For example, height 2000 with the first part eTraitren and the
                // last eTraiduoi goes to CreateDimensionsFromLast. Doors of height 1500 or less
                // always use CreateDimensionsFromFirst.
                if (door.Height > 1500)
                {
                    if ((horvspr == Anchor.eTraitren || horvspr == Anchor.ePhaitren) && (horvspr2 == Anchor.eTraitren || horvspr2 == Anchor.ePhaitren))
                    {
                        _addlist = CreateDimensionsFromFirst(door, _1lst, pX, pY, horvspr);
                    }
                    else
                    {
                        _addlist = CreateDimensionsFromLast(door, _1lst, pX, pY, horvspr);
                    }
                }
                else
                {
                    _addlist = CreateDimensionsFromFirst(door, _1lst, pX, pY, horvspr);
                }
                returnlist.AddRange(_addlist);
            }
            return returnlist;
        }
        /// <summary>
        /// Puts the vertical and horizontal position dimensions on the last part (largest Y), and
        /// the diameter dimension carrying the column count on the first part. The diameter
        /// dimension uses row offset 8 instead of 1.
        /// </summary>
        static List<ArcSegment> CreateDimensionsFromLast(DoorElement door, List<CircleShape> column, CircleShape first, CircleShape last, Anchor anchor)
        {
            float rowOffset = 1; // row lst dim
            float quantOffset = 8; // quantoffset
            List<ArcSegment> rt = new List<ArcSegment>();
            //dimension
            //dim1 650-B-1000 //tu trai qua
            ArcSegment dim1 = CreateDimensionLine(door, last, Dimension.eKichthuocDung, DoorType.eKhungbaoN_, rowOffset, 1);
            //dim2 600-T-1000 //tu tren xuong
            ArcSegment dim2 = CreateDimensionLine(door, last, Dimension.eKichthuocNgang, DoorType.eKhungbaoN_, rowOffset, 1);
            ArcSegment dim31 = CreateDimensionLine(door, first, Dimension.eKichthuocDuongkinh, DoorType.eKhungbaoN_, quantOffset, column.Count);
            rt.Add(dim1);
            rt.Add(dim2);
            rt.Add(dim31);
            //dim 3
            if (anchor == Anchor.eTraitren || anchor == Anchor.eTraiduoi)
            {
                // A column anchored in a left quadrant gets its spacing labels on eBenphai, and
                // one anchored on the right gets them on eBentrai. A one-part column has no gap to
                // measure, so it gets no spacing dimensions.
                if (column.Count > 1)
                {
                    List<ArcSegment> dim32 = CreateSpacingDimensions(column, Anchor.eBenphai);
                    rt.AddRange(dim32);
                }
            }
            if (anchor == Anchor.ePhaitren || anchor == Anchor.ePhaiduoi)
            {
                if (column.Count > 1)
                {
                    List<ArcSegment> dim32 = CreateSpacingDimensions(column, Anchor.eBentrai);
                    rt.AddRange(dim32);
                }
            }
            return rt;
        }
        /// <summary>
        /// Mirrors CreateDimensionsFromLast. Here the position dimensions sit on the first part and
        /// the diameter with count sits on the last part, all at row offset 1.
        /// </summary>
        static List<ArcSegment> CreateDimensionsFromFirst(DoorElement door, List<CircleShape> column, CircleShape first, CircleShape last, Anchor anchor)
        {
            float rowOffset = 1; // row lst dim
            //dimension
            List<ArcSegment> rt = new List<ArcSegment>();
            //dim1 650-B-1000 //tu trai qua
            ArcSegment dim1 = CreateDimensionLine(door, first, Dimension.eKichthuocDung, DoorType.eKhungbaoN_, rowOffset, 1);
            //dim2 600-T-1000 //tu tren xuong
            ArcSegment dim2 = CreateDimensionLine(door, first, Dimension.eKichthuocNgang, DoorType.eKhungbaoN_, rowOffset, 1);
            ArcSegment dim31 = CreateDimensionLine(door, last, Dimension.eKichthuocDuongkinh, DoorType.eKhungbaoN_, rowOffset, column.Count);
            rt.Add(dim1);
            rt.Add(dim2);
            rt.Add(dim31);
            //dim 3
            if (anchor == Anchor.eTraitren || anchor == Anchor.eTraiduoi)
            {
                if (column.Count > 1)
                {
                    List<ArcSegment> dim32 = CreateSpacingDimensions(column, Anchor.eBenphai);
                    rt.AddRange(dim32);
                }
            }
            if (anchor == Anchor.ePhaitren || anchor == Anchor.ePhaiduoi)
            {
                if (column.Count > 1)
                {
                    List<ArcSegment> dim32 = CreateSpacingDimensions(column, Anchor.eBentrai);
                    rt.AddRange(dim32);
                }
            }
            return rt;
        }
        /// <summary>
        /// Makes one vertical segment per adjacent pair, running center to center, so n parts give
        /// n-1 segments. For example, Ys of 100, 250 and 400 give 100→250 and 250→400. The column
        /// must already be sorted by Y for these to be consecutive gaps.
        /// </summary>
        static List<ArcSegment> CreateSpacingDimensions(List<CircleShape> column, Anchor side)
        {
            List<ArcSegment> _returnlst = new List<ArcSegment>();
            for (int i = 0; i < column.Count - 1; i++)
            {
                CircleShape py1 = column[i];
                CircleShape py2 = column[i + 1];
                ArcSegment _add = new ArcSegment(py1.Center, py2.Center, 0, Dimension.eKichthuocDung, side, DoorType.eKhungbaoN_, 1, DrawingMode.eBanveLo, 1);
                _returnlst.Add(_add);
            }
            return _returnlst;
        }
        /// <summary>
        /// Returns true at the first part whose code matches, and false for an empty list.
        /// </summary>
        public static bool HasAccessory(List<CircleShape> parts, int pmaPhukien)
        {
            foreach (CircleShape ph in parts)
            {
                if (ph.AccessoryCode == pmaPhukien)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Keeps the matching parts in their input order.
        /// </summary>
        static List<CircleShape> FilterByAccessoryCode(List<CircleShape> parts, int pmaPhukien)
        {
            List<CircleShape> rt = new List<CircleShape>();
            foreach (CircleShape ph in parts)
            {
                if (ph.AccessoryCode == pmaPhukien)
                {
                    rt.Add(ph);
                }
            }
            return rt;
        }
        /// <summary>
        /// Endpoints depend on the quadrant. In top quadrants the vertical dimension runs from
        /// door.Point1.Y to the center; in bottom quadrants it runs from the center to
        /// door.Point4.Y. The horizontal dimension starts at Point1.X or Point4.X on the left, and
        /// ends at Point2.X or Point3.X on the right. The result is null when the quadrant is none
        /// of the four corners or when dimensionType matches no branch.
        /// </summary>
        public static ArcSegment CreateDimensionLine(DoorElement door,  CircleShape part, Dimension dimensionType, DoorType doorType, float rowOffset, int count)
        {

            Anchor horizval = QuadrantClassifier.ClassifyQuadrant(door, part);
            ArcSegment _run = null;
            if (horizval == Anchor.eTraitren)
            {
                if (dimensionType == Dimension.eKichthuocDung)
                {
                    _run = new ArcSegment(new PointF(part.Center.X, door.Point1.Y), part.Center, 0, dimensionType, Anchor.eBenphai, doorType, rowOffset, DrawingMode.eCahai_, count);
                }
                // The horizontal branch is chosen by the enum's zero value rather than by a named
                // member.
                if (dimensionType == 0)
                {
                    _run = new ArcSegment(new PointF(door.Point1.X, part.Center.Y), part.Center, 0, dimensionType, Anchor.eBentren, doorType, rowOffset, DrawingMode.eBanveLo, count);
                }
                if (dimensionType == Dimension.eKichthuocDuongkinh)
                {
                    // A diameter dimension uses the center for both ends and carries the radius.
                    // In left quadrants its label goes to ePhaiduoi; in right quadrants it goes to
                    // eTraiduoi.
                    _run = new ArcSegment(part.Center, part.Center, part.Radius, Dimension.eKichthuocDuongkinh, Anchor.ePhaiduoi, doorType, rowOffset, DrawingMode.eBanveLo, count);
                }

            }
            if (horizval == Anchor.eTraiduoi)
            {
                if (dimensionType == Dimension.eKichthuocDung)
                {
                    _run = new ArcSegment(part.Center, new PointF(part.Center.X, door.Point4.Y), 0, dimensionType, Anchor.eBenphai, doorType, rowOffset, DrawingMode.eCahai_, count);
                    // For codes 6121 and 6061, this replaces the segment built on the previous
                    // line, so the vertical dimension is measured from Point1.Y instead of
                    // Point4.Y. It must come after the default assignment to take effect.
                    if(part.AccessoryCode==6121|| part.AccessoryCode == 6061)
                    {
                        _run = new ArcSegment(new PointF(part.Center.X, door.Point1.Y), part.Center, 0, dimensionType, Anchor.eBenphai, doorType, rowOffset, DrawingMode.eCahai_, count);
                    }
                }
                if (dimensionType == 0)
                {
                    _run = new ArcSegment(new PointF(door.Point4.X, part.Center.Y), part.Center, 0, dimensionType, Anchor.eBentren, doorType, rowOffset, DrawingMode.eBanveLo, count);
                }
                if (dimensionType == Dimension.eKichthuocDuongkinh)
                {
                    _run = new ArcSegment(part.Center, part.Center, part.Radius, Dimension.eKichthuocDuongkinh, Anchor.ePhaiduoi, doorType, rowOffset, DrawingMode.eBanveLo, count);
                }
            }
            if (horizval == Anchor.ePhaitren)
            {
                if (dimensionType == Dimension.eKichthuocDung)
                {
                    _run = new ArcSegment(new PointF(part.Center.X, door.Point1.Y), part.Center, 0, dimensionType, Anchor.eBentrai, doorType, rowOffset, DrawingMode.eCahai_, count);
                }
                if (dimensionType == 0)
                {
                    _run = new ArcSegment(part.Center, new PointF(door.Point2.X, part.Center.Y), 0, dimensionType, Anchor.eBentren, doorType, rowOffset, DrawingMode.eBanveLo, count);
                }
                if (dimensionType == Dimension.eKichthuocDuongkinh)
                {
                    _run = new ArcSegment(part.Center, part.Center, part.Radius, Dimension.eKichthuocDuongkinh, Anchor.eTraiduoi, doorType, rowOffset, DrawingMode.eBanveLo, count);
                }
            }
            if (horizval == Anchor.ePhaiduoi)
            {
                if (dimensionType == Dimension.eKichthuocDung)
                {
                    _run = new ArcSegment(part.Center, new PointF(part.Center.X, door.Point4.Y), 0, dimensionType, Anchor.eBentrai, doorType, rowOffset, DrawingMode.eCahai_, count);
                    // Same override as in the left-bottom case, keeping the eBentrai label side.
                    if (part.AccessoryCode == 6121 || part.AccessoryCode == 6061)
                    {
                        _run = new ArcSegment(new PointF(part.Center.X, door.Point1.Y), part.Center, 0, dimensionType, Anchor.eBentrai, doorType, rowOffset, DrawingMode.eCahai_, count);
                    }
                }
                if (dimensionType == 0)
                {
                    _run = new ArcSegment(part.Center, new PointF(door.Point3.X, part.Center.Y), 0, dimensionType, Anchor.eBentren, doorType, rowOffset, DrawingMode.eBanveLo, count);
                }
                if (dimensionType == Dimension.eKichthuocDuongkinh)
                {
                    _run = new ArcSegment(part.Center, part.Center , part.Radius, Dimension.eKichthuocDuongkinh, Anchor.eTraiduoi, doorType, rowOffset, DrawingMode.eBanveLo, count);
                }
            }
            // Callers add this value to their lists directly, so a null from an unmatched quadrant
            // ends up in the returned dimension list.
            return _run;
        }
    }
}
