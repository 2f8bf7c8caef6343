/*
 * Computes four frame-member lengths for a four-cornered opening and returns them as Component
 * entries. The pT corners are offset by 50 on every side, and each pT corner is paired with its
 * offset corner. Those pairs are sampled at the p corners' coordinates, and the distances between
 * the sampled points give the top, right, bottom and left lengths.
 */
using BravaTia.DuongHinhhoc;
using BravaTia.eProfilevaPhoi;
using BravaTia.SulyDuonghinhhoc;
using System.Collections.Generic;
using System.Drawing;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
    public class FixedWidthLayoutCalculator
    {
        public static List<Component> Calculate(PointF p1, PointF p2, PointF p3, PointF p4,
                                                          PointF pT1, PointF pT2, PointF pT3, PointF pT4,
                                                          string topCode, string rightCode,
                                                          string bottomCode, string leftCode,
                                                          int reserved, int quantity, bool noBottom)
        {
            // The same offset is used on all four sides; MinWidthLayoutCalculator uses the
            // smallest of four supplied widths instead.
            float Min_wT = 50f;

            //Step1: Lấy 4 pt ngoài tường chính giữa 4 lỗ bao
            RectangleShape _ie_xy1_pt = PolygonFactory.OffsetRectangle(pT1, pT2, pT3, pT4, Min_wT, Min_wT, Min_wT, Min_wT, Placement.eNgoai_);
            // Taking TopLeft, TopRight, BottomRight, BottomLeft pairs p_i1..p_i4 with pT1..pT4, so
            // pT1 must be the top-left corner.
            PointF p_i1 = _ie_xy1_pt.TopLeft; PointF p_i2 = _ie_xy1_pt.TopRight; PointF p_i3 = _ie_xy1_pt.BottomRight; PointF p_i4 = _ie_xy1_pt.BottomLeft;
            //Step1
            Extent e1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT1, p_i1);
            Extent e2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT2, p_i2);
            Extent e3 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT3, p_i3);
            Extent e4 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT4, p_i4);
            // The x points sample at each p corner's Y and give the top and bottom lengths; the y
            // points sample at its X and give the right and left lengths.
            PointF x1 = SlopeLines.PointOnLineAtY(e1, p1.Y); //khoảng ngoài tường nằm đứng
            PointF x2 = SlopeLines.PointOnLineAtY(e2, p2.Y);
            PointF x3 = SlopeLines.PointOnLineAtY(e3, p3.Y);
            PointF x4 = SlopeLines.PointOnLineAtY(e4, p4.Y);
            PointF y1 = SlopeLines.PointOnLineAtX(e1, p1.X); //khoảng ngoài tường nằm ngang
            PointF y2 = SlopeLines.PointOnLineAtX(e2, p2.X);
            PointF y3 = SlopeLines.PointOnLineAtX(e3, p3.X);
            PointF y4 = SlopeLines.PointOnLineAtX(e4, p4.X);
            float wsn1 = MathUtil.DistanceRoundedAlt(x1, x2);
            float wsn2 = MathUtil.DistanceRoundedAlt(y2, y3);
            float wsn3 = MathUtil.DistanceRoundedAlt(x3, x4);
            float wsn4 = MathUtil.DistanceRoundedAlt(y4, y1);
            // Top and bottom use Fit.Outer and right and left use Fit.Inner; all four share the
            // 45, 45 values and the same quantity.
            Component _dt_a = new Component(wsn1, 45, 45, Fit.Outer, topCode, quantity);
            Component _dt_b = new Component(wsn2, 45, 45, Fit.Inner, rightCode, quantity);
            Component _dt_c = new Component(wsn3, 45, 45, Fit.Outer, bottomCode, quantity);
            Component _dt_d = new Component(wsn4, 45, 45, Fit.Inner, leftCode, quantity);
            // Zeroing wsn3 as well as nulling _dt_c keeps the null out of the list, because the
            // add below checks wsn3 > 0.
            if (noBottom)
            {
                wsn3 = 0f;
                _dt_c = null;
            }
            // Sides whose rounded length is 0 or less are skipped, so the list holds zero to four
            // components in top, right, bottom, left order.
            List<Component> tt_dt = new List<Component>();
            if (wsn1 > 0) { tt_dt.Add(_dt_a); }
            if (wsn2 > 0) { tt_dt.Add(_dt_b); }
            if (wsn3 > 0) { tt_dt.Add(_dt_c); }
            if (wsn4 > 0) { tt_dt.Add(_dt_d); }
            ProfileAggregator.SwapDimensions(tt_dt);
            return tt_dt;
        }
    }
}
