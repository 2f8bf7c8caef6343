using System.Collections.Generic;
using System.Drawing;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyToado;

namespace BravaTia.SulyDuonghinhhoc
{
    public class VectorMath
    {


        /// <summary>
        /// Vector cùng hướng GH (hoặc HG) có độ dài cho trước
        /// </summary>
        /// <param name="pG">điểm G</param>
        /// <param name="pH">điểm H</param>
        /// <param name="length"></param>
        /// <param name="placement"></param>
        /// <returns></returns>
        public static PointF ScaleVectorToLength(PointF pG, PointF pH, float length, Placement placement)
        {
            //F(x) : pG.x + t( pH.x - pG.x )         (1)
            //F(y) : pG.y + t( pH.y - pG.y )         (2)
            if (GeometryHelper.IsNear(pG, pH, StepValues.Step1))
            {
                return ModelState.InvalidPoint;
            }
            PointF result = ModelState.InvalidPoint;
            // eNgoai_ points from G toward H, and any other placement points from H toward G. The
            // result is a vector (offset), not a point.
            if (placement == Placement.eNgoai_)
            {
                PointF direction = VectorBetween(pG, pH);
                float distance = MathUtil.Distance(pG, pH);
                float unitX = direction.X / distance;
                float unitY = direction.Y / distance;
                result = new PointF(unitX * length, unitY * length);
            }
            else
            {
                PointF direction = VectorBetween(pH, pG);
                float distance = MathUtil.Distance(pG, pH);
                float unitX = direction.X / distance;
                float unitY = direction.Y / distance;


                result = new PointF(unitX * length, unitY * length);
            }

            return result;
        }


        /// <summary>
        /// Giống hàm trên, hướng từ hình chiếu của điểm lên đường thẳng tới điểm
        /// </summary>
        /// <param name="pmouseDown">điểm người sử dụng vừa click</param>
        /// <param name="length"></param>
        /// <param name="line">đường thẳng</param>
        /// <returns></returns>
        public static PointF ScaleVectorFromPoint(PointF pmouseDown, float length, LineEquation line)// khac ok
        {
            // Points from the foot on the line toward the clicked point, so the vector always
            // faces the click's side.
            return ScaleVectorToLength(PointTransform.ProjectOntoLine(pmouseDown, line), pmouseDown, length, Placement.eNgoai_);
        }

        /// <summary>
        /// Tìm giao điểm của đường tròn tâm gốc với đường vuông góc qua chân đường vuông góc
        /// </summary>
        /// <param name="pa1"></param>
        /// <param name="pa2"></param>
        /// <param name="distance"></param>
        /// <returns></returns>
        public static PointF TangentIntersectionPoint(PointF pa1, PointF pa2, float distance)//khac ok
        {
            List<PointF> intersections = new List<PointF>();
            PointF foot = PointTransform.ProjectOntoLineThrough(ModelState.OriginPoint, pa1, pa2);
            // When the foot coincides with the origin, the origin cannot define a direction. A
            // quarter-turn point from PerpendicularPoint is used instead to build the second line
            // point.
            if (GeometryHelper.IsNear(foot, ModelState.OriginPoint, StepValues.Step1))
            {
                intersections = IntersectionCalculator.IntersectLineWithCircle(PointTools.PerpendicularPoint(pa2, foot), foot, distance, ModelState.OriginPoint);
            }
            else
            {
                intersections = IntersectionCalculator.IntersectLineWithCircle(ModelState.OriginPoint, foot, distance, ModelState.OriginPoint);
            }
            PointF result = intersections[0];
            // Prefers the second intersection when its Y <= 0, that is, at or above the x axis in
            // screen coordinates. Otherwise it keeps the first.
            if (intersections[1].Y <= 0)//lấy giao điểm có Y <= 0
            {
                result = intersections[1];
            }
            return result;
        }

        /// <summary>
        /// Vector pháp tuyến nhận từ vector AB
        /// </summary>
        public static PointF PerpendicularVector(PointF pA, PointF pB)
        {
            return RotateQuarterTurn(VectorBetween(pA, pB));
        }

        /// <summary>
        /// Lập vector pháp tuyến từ vector chỉ phương
        /// </summary>
        /// <param name="vector"></param>
        /// <returns></returns>
        public static PointF RotateQuarterTurn(PointF vector)
        {

            // A quarter turn with the length preserved. Example: (1,0) becomes (0,1), which on
            // screen with y down points downward.
            return new PointF(-vector.Y, vector.X);
        }

        /// <summary>
        /// Vector AB
        /// </summary>
        /// <param name="pA"></param>
        /// <param name="pB"></param>
        /// <returns></returns>
        public static PointF VectorBetween(PointF pA, PointF pB) // ok check
        {
            return new PointF(pB.X - pA.X, pB.Y - pA.Y);
        }
    }
}
