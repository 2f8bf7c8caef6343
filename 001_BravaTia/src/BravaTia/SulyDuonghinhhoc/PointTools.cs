using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BravaTia.SulyDuonghinhhoc
{
    /// <summary>
    /// Các hàm xử lý điểm: trọng tâm, điểm đầu cuối, điểm gần nhất
    /// </summary>
    public class PointTools
    {
        /// <summary>
        /// Giá trị trung bình cộng của các x và y trong danh sách điểm
        /// </summary>
        /// <param name="points"></param>
        // 2  ok
        public static PointF Centroid(List<PointF> points)
        {
            // Plain mean of the coordinates. An empty list divides 0 by 0 and returns NaN for both
            // axes rather than throwing.
            float sumX = 0, sumY = 0;
            foreach (PointF point in points)
            {
                sumX += point.X;
                sumY += point.Y;
            }
            float centerX = sumX / points.Count;
            float centerY = sumY / points.Count;

            return new PointF(centerX, centerY);
        }
        /// <summary>
        /// Tìm điểm đầu của dãy cung
        /// </summary>
        public static PointF FindTangentEndpoint(List<BravaTia.DuongHinhhoc.Arc> arcs)
        {
            #region  Khai báo
            // allPoints keeps every arc endpoint, including shared joints, so the side test below
            // sees the interior points of the chain.
            List<PointF> allPoints = PathConverter.SortedEndpoints(arcs);// Unified Collection
            List<PointF> endpoints = FindEndpoints(arcs);
            bool found = false;
            // Needs FindEndpoints to return at least one point; First() throws on an empty list,
            // which happens when the chain is closed and every endpoint is shared.
            PointF firstPoint = endpoints.First();
            PointF lastPoint = endpoints.Last();
            BravaTia.DuongHinhhoc.LineEquation line = LineMath.LineThrough(firstPoint, lastPoint);
            PointF midpoint = BravaTia.SulyToado.PointCalculator.Midpoint(firstPoint, lastPoint);
            float radius = MathUtil.Distance(midpoint, firstPoint);
            // A half circle on the chord first-last; rotating the start point by half its sweep
            // about the midpoint gives a reference point on one side of the chord.
            BravaTia.DuongHinhhoc.Arc arc = new BravaTia.DuongHinhhoc.Arc(firstPoint, lastPoint, radius, midpoint, Priority.Option1);
            Tier side = PointPositionClassifier.ClassifySideOfLine(PointTransform.RotatePoint(firstPoint, midpoint, arc.SweepAngle / 2), line);
            List<PointF> remaining = allPoints.ToList();
            // The two chord ends are removed so that only interior points are tested against the
            // reference side.
            remaining.Remove(firstPoint);
            remaining.Remove(lastPoint);
            #endregion

            if (HitTest.HasPointWithLocation(remaining, side, line))
            {
                found = true;
                return firstPoint;
            }
            // found is never true here, because the branch above returns, so this block always
            // runs when the first test fails.
            if (found == false)
            {
                // The same test with the chord reversed. The reversed arc bulges to the other
                // side, so the second test can succeed where the first failed.
                lastPoint = endpoints.Last();
                firstPoint = endpoints.First();
                BravaTia.DuongHinhhoc.LineEquation reverseLine = LineMath.LineThrough(lastPoint, firstPoint);
                PointF reverseMidpoint = BravaTia.SulyToado.PointCalculator.Midpoint(lastPoint, firstPoint);
                float reverseRadius = MathUtil.Distance(reverseMidpoint, lastPoint);
                BravaTia.DuongHinhhoc.Arc reverseArc = new BravaTia.DuongHinhhoc.Arc(lastPoint, firstPoint, reverseRadius, reverseMidpoint, Priority.Option1);
                Tier reverseSide = PointPositionClassifier.ClassifySideOfLine(PointTransform.RotatePoint(lastPoint, reverseMidpoint, reverseArc.SweepAngle / 2), reverseLine);
                List<PointF> reverseRemaining = allPoints.ToList();
                reverseRemaining.Remove(lastPoint);
                reverseRemaining.Remove(firstPoint);
                if (HitTest.HasPointWithLocation(reverseRemaining, reverseSide, reverseLine))
                {
                    return lastPoint;
                }

            }

            // Neither direction placed an interior point on the tested side.
            return ModelState.InvalidPoint;

        }
        /// <summary>
        /// Tìm 2 điểm đầu và cuối của dãy cung
        /// </summary>
        // 2  ok
        public static List<PointF> FindEndpoints(List<BravaTia.DuongHinhhoc.Arc> arcs)
        {
            #region Tao list va khai bao
            // ElementEndpoints presumably lists each arc's endpoints. A point that appears exactly
            // once (counting itself) within Step2 belongs to only one arc, so it is an end of the
            // chain.
            List<PointF> uniquePoints = PathConverter.ElementEndpoints(arcs); //danh dinh rieng khong lap lai
            // TẠO LIST ĐỂ CHỨA ĐIỂM TÌM BIÊN---------
            List<PointF> result = new List<PointF>();

            #endregion

            //XỬ LÝ LẤY ĐIỂM ĐỈNH VÀ CHÂN ĐƯỜNG-----
            //——————————————————
            foreach (PointF p in uniquePoints) //Chạy đinh rieng danh dinh pA--------- 
            {
                int matchCount = 0;
                for (int j = 0; j < uniquePoints.Count; j++)//-Chạy đinh riêng danh dinh pB--------
                {
                    if (GeometryHelper.IsNear(p, uniquePoints[j], StepValues.Step2))
                        matchCount++;
                }
                // matchCount always includes p itself, so 1 means no other endpoint lies near it.
                if (matchCount == 1) //Đỉnh đầu hoặc cuối
                    result.Add(p);
                // Stops after two ends. A closed chain yields none, and a chain with joints
                // slightly apart can yield more than two candidates, of which only the first two
                // are kept.
                if (result.Count == 2) //Dung khi tim du 2 ket qua-
                    break;
            }
            return result;
        }
        /// <summary>
        /// Tìm điểm gần nhất trong danh sách điểm
        /// </summary>
        // 2   ok
        public static PointF NearestPoint(PointF point, List<PointF> candidates)
        {
            // candidates must be non-empty, otherwise candidates[0] throws. Compare
            // NearestPointInList, which returns InvalidPoint instead.
            PointF nearest = candidates[0];
            float minDistance = MathUtil.Distance(point, nearest);
            for (int z = 0; z < candidates.Count; z++)
            {
                PointF candidate = candidates[z];
                float distance = MathUtil.Distance(point, candidate);
                // The strict < means the earliest of several equally near points wins.
                if (distance < minDistance)
                {
                    nearest = candidate;
                    minDistance = distance;

                }
            }
            return nearest;
        }

        /// <summary>
        /// tìm điểm gần nhất trong list
        /// </summary>
        /// <param name="pM">điểm M bắt đầu </param>
        /// <param name="points">list các điểm</param>
        /// <returns>điểm được tìm thấy kết quả</returns>
        public static PointF NearestPointInList(PointF pM, List<PointF> points)
        {

            PointF nearest = ModelState.InvalidPoint; //điểm nhỏ nhất

            // An empty list returns InvalidPoint instead of throwing.
            if (points.Count > 0)
            {
                nearest = points.First();
                float minDistance = MathUtil.Distance(pM, nearest); //khoảng cách nhỏ nhất
                foreach (PointF p in points)
                {
                    float distance = MathUtil.Distance(pM, p);
                    if (distance < minDistance)
                    {
                        minDistance = distance;
                        nearest = p;
                    }
                }
            }
            return nearest;
        }


        /// <summary>
        /// Điểm vuông góc với AB tại B
        /// </summary>
        ///🔶 //2 počítáme posunutí , obrátíme a přidáme 
        // 2 ok
        public static PointF PerpendicularPoint(PointF pA, PointF pB)
        {

            PointF offset = new PointF(pB.X - pA.X, pB.Y - pA.Y);
            // (x, y) -> (-y, x) turns AB a quarter turn, keeping its length. Example: A(0,0),
            // B(2,0) gives offset (2,0), rotated (0,2), result (2,2).
            PointF rotated = new PointF(-1 * offset.Y, offset.X);
            PointF _max = new PointF(pB.X + rotated.X, pB.Y + rotated.Y);  //přidáme vektor k bodu

            return _max;
        }




        /// <summary>
        /// Tìm điểm đầu tiên nằm trong vùng path
        /// </summary>
        // 2 ok
        public static PointF FirstVisiblePoint(List<PointF> points, GraphicsPath path)
        {

            foreach (PointF point in points)
            {
                // Order matters: the first listed point inside the path is returned, not the
                // nearest one.
                if (path.IsVisible(point))
                {
                    return point;
                }
            }
            return ModelState.InvalidPoint;
        }

    }
}
