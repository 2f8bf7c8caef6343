/*
 * Static helpers that turn point lists into display strings, convert between bare points and
 * CircleHandle wrappers, and map small integer ids to colour names, brushes and flags. Each id
 * lookup stands alone and returns an empty string or null for ids it does not know. The bool
 * helpers encode true as 1 and false as 2, so converting a bool to an index and back gives the
 * original value.
 */
using System.Collections.Generic;
using System.Drawing;

namespace BravaTia
{
    public class ConversionHelpers
    {


        #region "Toancuc"
        /// <summary>
        /// Turns (1.4,2.6) and (3,4) into "(1,3)-(3,4)-": each coordinate is rounded to a whole
        /// number and every pair ends with a dash, the last one included; an empty list gives an
        /// empty string.
        /// </summary>
        public static string PointListToString(List<PointF> points)
        {
            string mssg = "";
            foreach (PointF plst1 in points)
            {
                // Math.Round without a mode rounds halves to the even neighbour, so 2.5 becomes 2
                // and 3.5 becomes 4.
                float x = (float)System.Math.Round(plst1.X, 0);
                float y = (float)System.Math.Round(plst1.Y, 0);
                mssg = mssg + "(" + x.ToString() + "," + y.ToString() + ")-";
            }

            return mssg;
        }
        /// <summary>
        /// Puts a dash before every item, so ["a","b"] gives "-a-b" and an empty list gives an
        /// empty string.
        /// </summary>
        public static string JoinStrings(List<string> values)
        {
            string mssg = "";
            foreach (string plst1 in values)
            {
                mssg = mssg + "-" + plst1;
            }
            return mssg;
        }

        /// <summary>
        /// PointF is a struct, so the returned list holds copies; changing them does not move the
        /// handles.
        /// </summary>
        public static List<PointF> LstHandle_to_LstPointF(List<CircleHandle> handles)
        {
            List<PointF> plstPointF = new List<PointF>();
            foreach (CircleHandle objs in handles)
            {
                plstPointF.Add(objs.Center);
            }
            return plstPointF;

        }
        public static List<CircleHandle> LstPointF_to_LstHandle(List<PointF> points)
        {
            List<CircleHandle> handles = new List<CircleHandle>();

            foreach (PointF plstPointF in points)
            {
                CircleHandle handle = new CircleHandle(plstPointF);
                handles.Add(handle);
            }
            return handles;

        }


        /// <summary>
        /// Ids 1 to 4 each map to one name; any other id, including 0, returns an empty string.
        /// </summary>
        public static string GetColorName(int colorId)
        {
            string a = "";
            if (colorId == 1)
            {
                a = "Trắng sứ";
            }
            if (colorId == 2)
            {
                a = "Vân gỗ";
            }
            if (colorId == 3)
            {
                a = "Ghi sần";
            }
            if (colorId == 4)
            {
                a = "Cát cháy";
            }
            return a;
        }

        /// <summary>
        /// Returns a new brush for ids 1 to 4 and null for any other id, so callers must check
        /// before filling; each call creates a new brush, which the caller then owns.
        /// </summary>
        public static SolidBrush GetSolidBrush(int colorId)
        {
            SolidBrush brush = null;
            if (colorId == 1)
            {
                brush = new SolidBrush(Color.Snow);
            }
            if (colorId == 2)
            {
                brush = new SolidBrush(Color.FromArgb(200, 120, 65));
            }
            if (colorId == 3)
            {
                brush = new SolidBrush(Color.DimGray);
            }
            if (colorId == 4)
            {
                brush = new SolidBrush(Color.FromArgb(125, 120, 120));
            }
            return brush;
        }

        /// <summary>
        /// Same pattern for ids 1 to 7, with alpha 150 or 180 out of 255 so fills stay partly
        /// see-through; other ids give null.
        /// </summary>
        public static SolidBrush GetTransparentBrush(int glassId)
        {
            SolidBrush brush = null;
            if (glassId == 1)
            {
                brush = new SolidBrush(Color.FromArgb(150, 210, 225, 220));
            }
            if (glassId == 2)
            {
                brush = new SolidBrush(Color.FromArgb(150, 100, 170, 245));
            }
            if (glassId == 3)
            {
                brush = new SolidBrush(Color.FromArgb(180, 115, 155, 160));
            }
            if (glassId == 4)
            {
                brush = new SolidBrush(Color.FromArgb(180, 220, 245, 250));
            }
            if (glassId == 5)
            {
                brush = new SolidBrush(Color.FromArgb(180, 0, 20, 30));
            }
            if (glassId == 6)
            {
                brush = new SolidBrush(Color.FromArgb(180, 0, 20, 30));
            }
            if (glassId == 7)
            {
                brush = new SolidBrush(Color.FromArgb(150, 100, 170, 245));
            }
            return brush;
        }

        /// <summary>
        /// true becomes 1 and false becomes 2, never 0.
        /// </summary>
        public static int BoolToIndex(bool value)
        {

            int a = 0;

            if (value)
            {
                a = 1;
            }
            else
            {
                a = 2;
            }

            return a;
        }
        /// <summary>
        /// Only 1 gives true; 2, 0 and every other value give false.
        /// </summary>
        public static bool IndexToBool(int index)
        {
            bool a = false;

            if (index == 1)
            {
                a = true;
            }
            else
            {
                a = false;
            }

            return a;
        }
        #endregion

    }


}
