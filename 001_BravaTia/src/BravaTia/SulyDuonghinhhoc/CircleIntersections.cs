using System;
using System.Collections.Generic;
using System.Drawing;

using BravaTia.SulyToado;
using BravaTia.DuongHinhhoc;

namespace BravaTia.SulyDuonghinhhoc
{
    public class CircleIntersections
    {
        //hàm nhận vào pt đường tròn (c1): (x-a)^2+(y-b)^2=R^2;(c2): x=pX đường thẳng đứng qua pX vuông góc với o->x;(o là gốc o = a,b)
        /// <summary>
        /// Hàm tìm giao điểm của đường tròn và một đường thẳng đứng qua pX vuông góc với o->x; (o là gốc o(a, b))
        /// </summary>
        /// <param name="a">x (tọa độ trên hệ o)</param>
        /// <param name="b">y (tọa độ trên hệ o)</param>
        /// <param name="R">bán kính đường tròn</param>
        /// <param name="pX">giá trị pX</param>
        /// <returns></returns>
        public static List<PointF> CircleVerticalIntersections(float a, float b, float R, float pX)
        {
            List<PointF> lstPoint = new List<PointF>();
            float distance = System.Math.Abs(pX - a);
            // Tangent within Step2. The touch point (a +/- R, b) is added twice so that callers
            // can always index [0] and [1].
            if (GeometryHelper.IsWithinTolerance(distance, R, StepValues.Step2)) // 1 nghiệm
            {
                if (pX < a)
                {
                    PointF leftPoint = new PointF(a - R, b);
                    lstPoint.Add(leftPoint);
                    lstPoint.Add(leftPoint);
                }
                else
                {
                    PointF rightPoint = new PointF(a + R, b);
                    lstPoint.Add(rightPoint);
                    lstPoint.Add(rightPoint);
                }
            }
            else
            {// 2 nghiệm
                if (distance > R)
                {
                    // No intersection is reported as two origin points, not as an empty list. The
                    // origin is therefore ambiguous with a real hit at (0,0).
                    return new List<PointF> { ModelState.OriginPoint, ModelState.OriginPoint };
                }
                else
                {
                    float x1 = pX, x2 = pX;
                    // y1 < y2 always, so [0] is the upper point on screen (smaller y).
                    float y1 = b - (float)Math.Sqrt(R * R - (pX - a) * (pX - a));
                    float y2 = b + (float)Math.Sqrt(R * R - (pX - a) * (pX - a));
                    PointF point1 = new PointF(x1, y1);
                    PointF point2 = new PointF(x2, y2);
                    lstPoint.Add(point1);
                    lstPoint.Add(point2);

                }
            }
            return lstPoint;
        }

        /// <summary>
        /// Tìm giao điểm của một đường tròn và một đương thẳng khác
        /// </summary>
        /// <param name="a">tâm của a(a, b)</param>
        /// <param name="b"></param>
        /// <param name="R"></param>
        /// <param name="k">đường thẳng y = kx + m</param>
        /// <param name="m"></param>
        /// <returns></returns>
        public static List<PointF> CircleLineIntersections(float a, float b, float R, float k, float m)
        {
            return SolveCircleLine(a, b, R, k, m);
        }

        /// <summary>
        /// hàm này tìm giao điểm của 1 đường tròn và 1 đường thẳng
        /// </summary>
        /// <param name="a">tọa độ tâm theo hệ o(a,b)</param>
        /// <param name="b"></param>
        /// <param name="R">bán kính</param>
        /// <param name="k">tham số của đương thẳng</param>
        /// <param name="m"></param>
        /// <returns></returns>
        public static List<PointF> SolveCircleLine(float a, float b, float R, float k, float m)
        {
            List<PointF> lstPoint = new List<PointF>();
            // Substituting y = kx + m into (x-a)^2 + (y-b)^2 = R^2 gives (1+k^2)x^2 + 2(k(m-b) -
            // a)x + a^2 + (m-b)^2 - R^2 = 0.
            float quadA = 1 + k * k;
            float quadB = 2 * (k * (m - b) - a);
            float quadC = a * a + (m - b) * (m - b) - R * R;


            List<float> lstX = MathUtil.SolveQuadratic(quadA, quadB, quadC);
            //Nếu có nghiệm của lstX
            if (lstX.Count > 0)
            {
                float x1 = 0, x2 = 0;
                if (lstX.Count == 2)
                {
                    x1 = lstX[0];
                    x2 = lstX[1];
                }
                else
                {
                    // A single root (tangent) is duplicated so that the list always holds two
                    // points.
                    x1 = lstX[0];
                    x2 = lstX[0];
                }
                float y1 = k * x1 + m;
                float y2 = k * x2 + m;

                PointF p1 = new PointF(x1, y1);
                PointF p2 = new PointF(x2, y2);
                lstPoint.Add(p1);
                lstPoint.Add(p2);
            }
            else
            {
                //Nếu đường tròn h không cắt đường thẳng ab
                return new List<PointF> { ModelState.OriginPoint, ModelState.OriginPoint };
            }
            return lstPoint;
        }
        /// <summary>
        /// Tìm giao điểm của đường tròn và đường thẳng đi qua 2 điểm
        /// </summary>
        /// <param name="a">tâm a đường tròn</param>
        /// <param name="b">tâm b đường tròn</param>
        /// <param name="R">bán kính</param>
        /// <param name="pp1">điểm pT1 thuộc đường thẳng</param>
        /// <param name="pp2">điểm pT2 thuộc đường thẳng</param>
        /// <returns></returns>
        public static List<PointF> CircleTwoPointIntersections(float a, float b, float R, PointF pp1, PointF pp2)
        {
            List<PointF> result = new List<PointF>();
            // Near-vertical lines (x within Step1) would give an infinite slope, so they are
            // handled as x = const.
            if (GeometryHelper.IsXNear(pp1, pp2, StepValues.Step1))
            {
                return CircleVerticalIntersections(a, b, R, pp1.X);
            }
            Extent line = SlopeLines.SlopeInterceptFromPoints(pp1, pp2);
            // Extent is reused as a (slope, intercept) pair: Width holds k and Height holds m.
            float slope = line.Width, intercept = line.Height;


            float quadA = 1 + slope * slope;
            float quadB = 2 * (slope * (intercept - b) - a);
            float quadC = a * a + (intercept - b) * (intercept - b) - R * R;


            List<float> roots = MathUtil.SolveQuadratic(quadA, quadB, quadC);
            if (roots.Count == 0)
            {
                return new List<PointF> { ModelState.OriginPoint, ModelState.OriginPoint };
            }
            float x1 = 0, x2 = 0;
            if (roots.Count == 2)
            {
                x1 = roots[0];
                x2 = roots[1];
            }
            else
            {
                x1 = roots[0];
                x2 = roots[0];
            }
            float y1 = slope * x1 + intercept;
            float y2 = slope * x2 + intercept;

            PointF p1 = new PointF(x1, y1);
            PointF p2 = new PointF(x2, y2);
            result.Add(p1);
            result.Add(p2);
            return result;

        }

    }
}
