/*
 * Scales the pivot points of a list of DoorProfile objects along one axis and returns them as new
 * profiles in a new list.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;

using System.Windows.Forms;
using DevComponents.DotNetBar;
using BravaTia.ThanhphanHecua;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;

namespace BravaTia.Sulythietke.getObji
{
    public class PointScaler
    {
        /// <summary>
        /// The chosen coordinate is multiplied about zero, not about an origin. Horizontal2 turns a
        /// pivot X of 400 at scale 1.5 into 600 and keeps Y; Vertical does the same on Y. Height is
        /// copied unchanged, and any other axis returns an empty list.
        /// </summary>
        public static List<DoorProfile> ScalePoints(List<DoorProfile> profiles, Mode axis, float scale)
        {
            List<DoorProfile> dsLePhong = new List<DoorProfile>();
            DoorProfile lePhongChiTietNew = null;
            if (axis == Mode.Horizontal2)
            {
                foreach (DoorProfile lePhongChiTiet in profiles)
                {
                    PointF pM1 = new PointF(lePhongChiTiet.PivotPoint1.X * scale, lePhongChiTiet.PivotPoint1.Y);
                    PointF pM2 = new PointF(lePhongChiTiet.PivotPoint2.X * scale, lePhongChiTiet.PivotPoint2.Y);
                    float h = lePhongChiTiet.Height;
                    lePhongChiTietNew = new DoorProfile(pM1, pM2, h);
                    dsLePhong.Add(lePhongChiTietNew);
                }
            }

            if (axis == Mode.Vertical)
            {
                foreach (DoorProfile lePhongChiTiet in profiles)
                {
                    PointF pM1 = new PointF(lePhongChiTiet.PivotPoint1.X, lePhongChiTiet.PivotPoint1.Y * scale);
                    PointF pM2 = new PointF(lePhongChiTiet.PivotPoint2.X, lePhongChiTiet.PivotPoint2.Y * scale);
                    float h = lePhongChiTiet.Height;
                    lePhongChiTietNew = new DoorProfile(pM1, pM2, h);
                    dsLePhong.Add(lePhongChiTietNew);
                }
            }
            return dsLePhong;
        }
    }
}
