/*
 * Two groups of static helpers. NameHelper trims the first character from a code string and can
 * also strip its underscores. GridPointFactory turns a drawing point into a labelled
 * XEditablePoint, YEditablePoint or EditablePoint. Every factory method shares one conversion: X
 * is kept, Y becomes hgc minus Y, and both are rounded to one decimal. The named wrappers only fix
 * the label text and choose which of the three point types comes back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar;
using BravaTia.AthongsoPgrid;
using BravaTia.SulyToado;

namespace BravaTia.Sulythietke.getObji
{
    public class NameHelper
    {
        /// <summary>
        /// Removes just the first character. An empty string gives an empty string, and null throws
        /// NullReferenceException.
        /// </summary>
        public static string TrimFirstChar(string makat)
        {
            return makat.Substring(1);
        }
        /// <summary>
        /// Removes the first character, then every underscore in what is left. For example, "A_1_2"
        /// becomes "12". An empty input gives an empty string.
        /// </summary>
        public static string TrimFirstCharAndUnderscores(string makat)
        {
            string subMakat = makat.Substring(1);
            if (subMakat.Contains("_"))
            {
                return subMakat.Replace("_", "");
            }
            else
            {
                return subMakat;
            }
        }


    }
    //Lop tao cac diem cho cac dieu kien ra ban ve
    public class GridPointFactory
    {
        /// <summary>
        /// These wrappers pass a fixed label ("P6", "P7" and so on) to CreatePointItem. The marker
        /// and label groups below do the same with CreateMarkerItem and CreateLabelItem, so one
        /// point can get several kinds of item.
        /// </summary>
        public static XEditablePoint CreateP6Point(PointF p6, float hgc)
        {
            return CreatePointItem("P6", p6, hgc);
        }
        public static XEditablePoint CreateP7Point(PointF p7, float hgc)
        {
            return CreatePointItem("P7", p7, hgc);
        }
        public static XEditablePoint CreateP10Point(PointF p10, float hgc)
        {
            return CreatePointItem("P10", p10, hgc);
        }
        public static XEditablePoint CreateP11Point(PointF p11, float hgc)
        {
            return CreatePointItem("P11", p11, hgc);
        }

        public static YEditablePoint CreateP5Marker(PointF p5, float hgc)
        {
            return CreateMarkerItem("P5", p5, hgc);
        }
        public static YEditablePoint CreateP8Marker(PointF p8, float hgc)
        {
            return CreateMarkerItem("P8", p8, hgc);
        }
        public static YEditablePoint CreateP9Marker(PointF p9, float hgc)
        {
            return CreateMarkerItem("P9", p9, hgc);
        }
        public static YEditablePoint CreateP10Marker(PointF p10, float hgc)
        {
            return CreateMarkerItem("P10", p10, hgc);
        }
        public static YEditablePoint CreateP12Marker(PointF p12, float hgc)
        {
            return CreateMarkerItem("P12", p12, hgc);
        }

        public static EditablePoint CreateP7Label(PointF p7, float hgc)
        {
            return CreateLabelItem("P7", p7, hgc);
        }
        public static EditablePoint CreateP9Label(PointF p9, float hgc)
        {
            return CreateLabelItem("P9", p9, hgc);
        }

        //Tao PointObji P6
        public static XEditablePoint CreatePointItem(string maDiem_, PointF pD_, float hgc)
        {
            // Y is re-expressed against hgc before rounding. For example, pD_ = (12.34, 40) with
            // hgc = 100 gives X 12.3 and Y 60.0. Math.Round on a double rounds exact midpoints to
            // even.
            return new XEditablePoint
            {
                Label = maDiem_,
                X = (float)System.Math.Round(pD_.X, 1),
                Y = (float)System.Math.Round(hgc - pD_.Y, 1)
            };
        }
        //Tao PointObji P5
        public static YEditablePoint CreateMarkerItem(string maDiem_, PointF pD_, float hgc)
        {
            // Same conversion as CreatePointItem, but it returns a YEditablePoint.
            return new YEditablePoint
            {
                Label = maDiem_,
                X = (float)System.Math.Round(pD_.X, 1),
                Y = (float)System.Math.Round(hgc - pD_.Y, 1)
            };
        }
        //Tao PointObji P7Ma8
        public static EditablePoint CreateLabelItem(string maDiem_, PointF pD_, float hgc)
        {
            // Same conversion again, but it returns a plain EditablePoint.
            return new EditablePoint
            {
                Label = maDiem_,
                X = (float)System.Math.Round(pD_.X, 1),
                Y = (float)System.Math.Round(hgc - pD_.Y, 1)
            };
        }

    }

}
