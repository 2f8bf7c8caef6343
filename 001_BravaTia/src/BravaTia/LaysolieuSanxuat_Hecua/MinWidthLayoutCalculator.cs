/*
 * Works like FixedWidthLayoutCalculator, but the offset is the smallest of wT1..wT4 rather than a
 * fixed 50. The right and left lengths are also taken directly between the offset corners rather
 * than from points sampled at the p corners' X. The top and bottom lengths still come from the
 * corner lines sampled at the p corners' Y. Each non-empty side becomes a Component, and the list
 * goes through ProfileAggregator.SwapDimensions before it is returned.
 */
using BravaTia.DuongHinhhoc;
using BravaTia.eProfilevaPhoi;
using BravaTia.SulyDuonghinhhoc;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
    public class MinWidthLayoutCalculator
    {
        public static List<Component> Calculate(PointF p1, PointF p2, PointF p3, PointF p4,
                                                          PointF pT1, PointF pT2, PointF pT3, PointF pT4,
                                                          float wT1, float wT2, float wT3, float wT4,
                                                          string topCode, string rightCode,
                                                          string bottomCode, string leftCode,
                                                          int reserved, int quantity, bool noBottom)
        {
            // For example, widths 60, 80, 50, 70 give an offset of 50 on every side, so the
            // largest widths never widen any side.
            float Min_wT = (new List<float>() { wT1, wT2, wT3, wT4 }).Min();

            //Step1: Lấy 4 pt ngoài tường chính giữa 4 lỗ bao
            RectangleShape _ie_xy1_pt = PolygonFactory.OffsetRectangle(pT1, pT2, pT3, pT4, Min_wT, Min_wT, Min_wT, Min_wT, Placement.eNgoai_);
            PointF p_i1 = _ie_xy1_pt.TopLeft; PointF p_i2 = _ie_xy1_pt.TopRight; PointF p_i3 = _ie_xy1_pt.BottomRight; PointF p_i4 = _ie_xy1_pt.BottomLeft;
            //Step1
            Extent e1 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT1, p_i1);
            Extent e2 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT2, p_i2);
            Extent e3 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT3, p_i3);
            Extent e4 = SulyDuonghinhhoc.SlopeLines.SlopeInterceptFromPoints(pT4, p_i4);
            PointF x1 = SlopeLines.PointOnLineAtY(e1, p1.Y);
            PointF x2 = SlopeLines.PointOnLineAtY(e2, p2.Y);
            PointF x3 = SlopeLines.PointOnLineAtY(e3, p3.Y);
            PointF x4 = SlopeLines.PointOnLineAtY(e4, p4.Y); float wsn1 = MathUtil.DistanceRoundedAlt(x1, x2);
            // The right length is the distance from offset TopRight to offset BottomRight, and the
            // left length is from BottomLeft to TopLeft, so the p corners do not affect these two.
            float wsn2 = MathUtil.DistanceRoundedAlt(p_i2, p_i3);
            float wsn3 = MathUtil.DistanceRoundedAlt(x3, x4);
            float wsn4 = MathUtil.DistanceRoundedAlt(p_i4, p_i1);            
            Component _dt_a = new Component(wsn1, 45, 45, Fit.Outer, topCode, quantity);
            Component _dt_b = new Component(wsn2, 45, 45, Fit.Inner, rightCode, quantity);
            Component _dt_c = new Component(wsn3, 45, 45, Fit.Outer, bottomCode, quantity);
            Component _dt_d = new Component(wsn4, 45, 45, Fit.Inner, leftCode, quantity);
            // Without a bottom, wsn3 becomes 0, so the check below leaves the nulled _dt_c out of
            // the list.
            if (noBottom)
            {
                wsn3 = 0f;
                _dt_c = null;
            }
            // Components with a length of 0 or less are dropped, and the order stays top, right,
            // bottom, left.
            List<Component> tt_dt = new List<Component>();
            if (wsn1 > 0) { tt_dt.Add(_dt_a); }
            if (wsn2 > 0) { tt_dt.Add(_dt_b); }
            if (wsn3 > 0) { tt_dt.Add(_dt_c); }
            if (wsn4 > 0) { tt_dt.Add(_dt_d); }
            // Callers get the list after SwapDimensions has been applied to it.
            ProfileAggregator.SwapDimensions(tt_dt);
            return tt_dt;
        }
    }
}
