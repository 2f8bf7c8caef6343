/*
 * Builds the ordered list of FrameBar entries, each pairing a fixed label "T1" to "T8" with its
 * value string, for one door type. Each call creates up to eight FrameBar objects, and doorType
 * alone picks which of them go into the list and in what order. When panels is not empty, the T3
 * entry is replaced by a FootBar that carries one ProfileName per panel instead of t3Value. Types
 * that match no branch, such as 0, 36, 62, 80, 90 or anything from 100 up, return an empty list,
 * never null.
 */
using System.Collections.Generic;

using BravaTia.AthongsoPgrid;
using BravaTia.ThanhphanHecua;

namespace BravaTia.Sulythietke.getObji
{
    public class ParameterGridBuilder
    {
        /// <summary>
        /// t1Value to t4Value reach a constructor on every call; t5Value and t6Value only inside
        /// the three numbered ranges; t7Value and t8Value only for 2 to 60. panels must not be
        /// null, since its Count is read before any type check.
        /// </summary>
        public static List<FrameBar> BuildParameterGrid(string t1Value, string t2Value, string t3Value, string t4Value,
            string t5Value, string t6Value, string t7Value, string t8Value, List<DoorPanel2> panels, int doorType )
        {
            // Starts empty, so an unmatched doorType returns a list with no entries.
            List<FrameBar> result = new List<FrameBar>();
            FrameBar pt1 = new FrameBar("T1", t1Value);
            FrameBar pt2 = new FrameBar("T2", t2Value);
            FrameBar pt3 = new FrameBar("T3", t3Value);


            // With one or more panels, T3 becomes a FootBar built without a value string, and the
            // FrameBar made from t3Value is dropped.
            if(panels.Count>0)
            {
                pt3 = new FootBar("T3");
                //xu ly lai pt3 thanh datagridview
                List<ProfileName> profileNames = new List<ProfileName>();

                foreach (DoorPanel2 panel in panels)
                {
                    // One lookup per panel, in panel order, so the list follows the order of
                    // panels; each result is wrapped as returned, with no removal of repeats.
                    ProfileName profileName = new ProfileName(Sql_Bll.SqlLookup.GetCompanyNameByProfile(panel.Label));
                    profileNames.Add(profileName);
                }
                // Set through the FrameBar-typed pt3, so every branch below that lists T3 carries
                // this FootBar and its list; types without T3, such as 10, 11 or 28, leave the
                // panel data out.
                pt3.lst_Thanhkbchan = profileNames;
            }
            // T4 is built on every call and is added only by the branches that list it.
            FrameBar pt4n = new FrameBar("T4", t4Value);


            // Type 1 uses T1 to T4 alone; none of the range checks below match 1, so this list is
            // what is returned.
            if (doorType == 1)
            {
                result = new List<FrameBar> { pt1, pt2, pt3, pt4n };
            }
            // The checks are separate ifs, not else-ifs, but the ranges 2 to 60, 61 to 79 and 81
            // to 99 do not overlap and each type value is tested once inside them, so at most one
            // assignment runs.
            if (2 <= doorType & doorType <= 60)
            {
                // T5 to T8 are created only here; within 2 to 60, types 36 to 49 and 54 to 60
                // match nothing and return the empty list.
                FrameBar pt5n = new FrameBar("T5", t5Value);
                FrameBar pt6n = new FrameBar("T6", t6Value);
                FrameBar pt7n = new FrameBar("T7", t7Value);
                FrameBar pt8n = new FrameBar("T8", t8Value);
                // Every branch in this method lists its labels in ascending T order; for example
                // doorType 2 yields T1, T2, T3, T4, T7, T8 and leaves out T5 and T6.
                if (doorType == 2)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt7n, pt8n };
                }
                if (doorType == 3)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt5n, pt6n };
                }
                if (doorType == 4)
                {
                    result = new List<FrameBar> { pt2, pt3, pt4n, pt5n };
                }
                if (doorType == 5)
                {
                    result = new List<FrameBar> { pt2, pt3, pt4n, pt6n };
                }
                if (doorType == 6)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt5n };
                }
                if (doorType == 7)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt6n };
                }
                if (doorType == 8)
                {
                    result = new List<FrameBar> { pt2, pt3, pt5n };
                }
                if (doorType == 9)
                {
                    result = new List<FrameBar> { pt3, pt4n, pt6n };
                }
                if (doorType == 10)
                {
                    result = new List<FrameBar> { pt1, pt2, pt4n, pt8n };
                }
                if (doorType == 11)
                {
                    result = new List<FrameBar> { pt1, pt2, pt4n, pt7n };
                }
                if (doorType == 12)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt8n };
                }
                if (doorType == 13)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt7n };
                }
                if (doorType == 14)
                {
                    result = new List<FrameBar> { pt1, pt2, pt8n };
                }
                if (doorType == 15)
                {
                    result = new List<FrameBar> { pt1, pt4n, pt7n };
                }
                if (doorType == 16)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt5n };
                }
                if (doorType == 17)
                {
                    result = new List<FrameBar> { pt1, pt3, pt4n, pt6n };
                }
                if (doorType == 18)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt5n, pt6n };
                }
                if (doorType == 19)
                {
                    result = new List<FrameBar> { pt1, pt3, pt5n, pt6n };
                }
                if (doorType == 20)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt5n, pt8n };
                }
                if (doorType == 21)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt6n, pt7n };
                }
                if (doorType == 22)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt8n };
                }
                if (doorType == 23)
                {
                    result = new List<FrameBar> { pt1, pt3, pt4n, pt7n };
                }
                if (doorType == 24)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt7n, pt8n };
                }
                if (doorType == 25)
                {
                    result = new List<FrameBar> { pt1, pt3, pt7n, pt8n };
                }
                if (doorType == 26)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt5n, pt6n };
                }
                if (doorType == 27)
                {
                    result = new List<FrameBar> { pt1, pt3, pt4n, pt5n, pt6n };
                }
                if (doorType == 28)
                {
                    result = new List<FrameBar> { pt2, pt4n, pt5n, pt8n };
                }
                if (doorType == 29)
                {
                    result = new List<FrameBar> { pt2, pt4n, pt6n, pt7n };
                }
                if (doorType == 30)
                {
                    result = new List<FrameBar> { pt1, pt2, pt4n, pt5n, pt8n };
                }
                if (doorType == 31)
                {
                    result = new List<FrameBar> { pt1, pt2, pt4n, pt6n, pt7n };
                }
                if (doorType == 32)
                {
                    result = new List<FrameBar> { pt2, pt3, pt4n, pt5n, pt8n };
                }
                if (doorType == 33)
                {
                    result = new List<FrameBar> { pt2, pt3, pt4n, pt6n, pt7n };
                }
                if (doorType == 34)
                {
                    result = new List<FrameBar> { pt1, pt3, pt4n, pt7n, pt8n };
                }
                if (doorType == 35)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt7n, pt8n };
                }

                // Types 50 to 53 follow the gap at 36 to 49; type 50 gives the same four entries
                // as type 23.
                if (doorType == 50)
                {
                    result = new List<FrameBar> { pt1, pt3, pt4n, pt7n };
                }
                if (doorType == 51)
                {
                    result = new List<FrameBar> { pt1, pt2,  pt3, pt6n };
                }
                if (doorType == 52)
                {
                    result = new List<FrameBar> { pt2,  pt3, pt4n, pt8n };
                }
                if (doorType == 53)
                {
                    result = new List<FrameBar> { pt2,  pt3, pt4n, pt5n };
                }
            }

            // Only T5 and T6 exist in this range, so t7Value and t8Value are ignored; types 62 and
            // 75 to 79 match nothing.
            if (61 <= doorType & doorType < 80)
            {
                FrameBar pt5n = new FrameBar("T5", t5Value);
                FrameBar pt6n = new FrameBar("T6", t6Value);
                // Type 61 is the shortest list here: T3 and T5 only, which with panels present
                // means the FootBar and T5.
                if (doorType == 61)
                {
                    result = new List<FrameBar> { pt3, pt5n };
                }

                // Types 63 and 64 share one list; the trailing comma inside the initializer adds
                // no extra element.
                if (doorType == 63 | doorType == 64)
                {
                    result = new List<FrameBar> { pt2, pt3, pt4n, pt5n, };
                }


                if (doorType == 65)
                {
                    result = new List<FrameBar> { pt1, pt3, pt5n, pt6n };
                }
                if (doorType == 66)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt5n, pt6n };
                }

                if (doorType == 67)
                {
                    result = new List<FrameBar> { pt2, pt3, pt5n };
                }
                if (doorType == 68)
                {
                    result = new List<FrameBar> { pt3, pt4n, pt6n };
                }
                if (doorType == 69)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt5n };
                }
                if (doorType == 70)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt6n };
                }

                if (doorType == 71)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt5n };
                }
                if (doorType == 72)
                {
                    result = new List<FrameBar> { pt1, pt3, pt4n, pt6n };
                }
                if (doorType == 73)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt5n, pt6n };
                }
                if (doorType == 74)
                {
                    result = new List<FrameBar> { pt1, pt3, pt4n, pt5n, pt6n };
                }
            }
            // Starts at 81, so 80 falls in no range and returns the empty list; within this range
            // 88 to 90 and 96 to 99 match nothing.
            if (81 <= doorType & doorType < 100)
            {
                FrameBar pt5n = new FrameBar("T5", t5Value);
                FrameBar pt6n = new FrameBar("T6", t6Value);
                // Types 81 to 87 give the same lists as 65, 73, 71, 74, 72, 67 and 68 in that
                // order.
                if (doorType == 81)
                {
                    result = new List<FrameBar> { pt1, pt3, pt5n, pt6n };
                }
                if (doorType == 82)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt5n, pt6n };
                }
                if (doorType == 83)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt5n };
                }
                if (doorType == 84)
                {
                    result = new List<FrameBar> { pt1, pt3, pt4n, pt5n, pt6n };
                }
                if (doorType == 85)
                {

                    result = new List<FrameBar> { pt1, pt3, pt4n, pt6n };
                }
                if (doorType == 86)
                {
                    result = new List<FrameBar> { pt2, pt3, pt5n };
                }
                if (doorType == 87)
                {
                    result = new List<FrameBar> { pt3, pt4n, pt6n };
                }
                // Types 91 to 94 give the same lists as 66, 69, 70 and 63, and 95 is the 94 list
                // with T6 in place of T5.
                if (doorType == 91)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt5n, pt6n };
                }


                if (doorType == 92)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt5n };
                }
                if (doorType == 93)
                {
                    result = new List<FrameBar> { pt1, pt2, pt3, pt4n, pt6n };
                }
                if (doorType == 94)
                {
                    result = new List<FrameBar> { pt2, pt3, pt4n, pt5n };
                }
                if (doorType == 95)
                {
                    result = new List<FrameBar> { pt2, pt3, pt4n, pt6n };
                }
            }
            return result;
        }
    }
}
