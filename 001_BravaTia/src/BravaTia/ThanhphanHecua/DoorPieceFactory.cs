/*
 * Turns door settings into parts and cut lists. BuildPieces repeats one label-and-index pair a
 * number of times chosen by the opening direction and the type code. The two size builders return
 * PartSize entries of count and length worked out from a panel's width and height.
 */
using System.Collections.Generic;

namespace BravaTia.ThanhphanHecua
{
    public class DoorPieceFactory
    {
        /// <summary>
        /// The ifs do not overlap, so at most one of them replaces the empty list. Outward: 1 gives
        /// two entries, 69 to 72 give one, and any other code gives none. Inward: 1 gives four, 69
        /// to 71 three, 63, 64 and 66 two, 67, 68, 73 and 74 one, and any other code none. Every
        /// entry is the same object, so changing one changes all of them.
        /// </summary>
        public static List<LabelledIndex> BuildPieces(bool isOutward, int typeCode, string label, int index)
        {
            var list = new List<LabelledIndex>();
            var chatLieu = new LabelledIndex(label, index);
            if (isOutward)
            {
                if (typeCode == 1)
                {
                    list = new List<LabelledIndex> { chatLieu, chatLieu };
                }
                if (typeCode >= 61 & typeCode <= 68)
                {
                    list = new List<LabelledIndex>();
                }
                if (typeCode >= 69 & typeCode <= 72)
                {
                    list = new List<LabelledIndex> { chatLieu };
                }
                if (typeCode == 73 || typeCode == 74)
                {
                    list = new List<LabelledIndex>();
                }
            }
            else
            {
                if (typeCode == 1)
                {
                    list = new List<LabelledIndex> { chatLieu, chatLieu, chatLieu, chatLieu };
                }
                if (typeCode == 61 || typeCode == 65)
                {
                    list = new List<LabelledIndex>();
                }
                if (typeCode == 67 || typeCode == 68 || typeCode == 73 || typeCode == 74)
                {
                    list = new List<LabelledIndex> { chatLieu };
                }
                if (typeCode == 63 || typeCode == 64 || typeCode == 66)
                {
                    list = new List<LabelledIndex> { chatLieu, chatLieu };
                }
                if (typeCode == 69 || typeCode == 70 || typeCode == 71)
                {
                    list = new List<LabelledIndex> { chatLieu, chatLieu, chatLieu };
                }
            }
            return list;
        }
        /// <summary>
        /// Returns one entry whose length is the perimeter, so pw 600 and ph 2000 give 5200; a
        /// quantity of 0 or below gives an empty list.
        /// </summary>
        public static List<PartSize> BuildSimpleSizes(float pw, float ph, int quantity)
        {
            var list = new List<PartSize>();
            if (quantity > 0)
            {
                var w = (pw + ph) * 2;
                var vvt = new PartSize(quantity, w);
                list.Add(vvt);
            }
            return list;
        }

        /// <summary>
        /// Returns an empty list for a quantity of 0 or below; profile codes are compared exactly
        /// and case-sensitively.
        /// </summary>
        public static List<PartSize> BuildSideSizes(float pw, float ph, int quantity, SashMotion motion, string profileCode)
        {
            var list = new List<PartSize>();
            if (quantity > 0)
            {
                // Sliding motions always give three entries, 3*ph, 2*pw and 2*pw, with the count
                // 101 on the second for 87XF or 93XF. For 88TQ they become (quantity-1, 2*ph), (0,
                // 0) and (quantity, pw), so pw 700, ph 2100 and quantity 2 give (1, 4200), (0, 0)
                // and (2, 700).
                if (motion == SashMotion.eTruottrai || motion == SashMotion.eTruotphai)
                {
                    var vvt1 = new PartSize(quantity, 3 * ph);
                    var vvt2 = new PartSize(quantity, 2 * pw);
                    var vvt3 = new PartSize(quantity, 2 * pw);
                    if (profileCode == "87XF" || profileCode == "93XF")
                    {
                        vvt2 = new PartSize(101, 2 * pw);
                    }
                    if (profileCode == "88TQ")
                    {
                        vvt1 = new PartSize(quantity - 1, 2 * ph);
                        vvt2 = new PartSize(0, 0);
                        vvt3 = new PartSize(quantity, pw);
                    }
                    list.Add(vvt1);
                    list.Add(vvt2);
                    list.Add(vvt3);
                }
                else
                {
                    // Other motions give three entries for NHOMTL (4*ph, 2*pw, 2*pw) and otherwise
                    // one entry: 2*pw, or pw for 88TQ.
                    if (profileCode == "NHOMTL")
                    {
                        var vvt1 = new PartSize(quantity, 4 * ph);
                        var vvt2 = new PartSize(quantity, 2 * pw);
                        var vvt3 = new PartSize(quantity, 2 * pw);
                        list.Add(vvt1);
                        list.Add(vvt2);
                        list.Add(vvt3);
                    }
                    else
                    {
                        var vvt2 = new PartSize(quantity, 2 * pw);
                        if (profileCode == "88TQ")
                        {
                            vvt2 = new PartSize(quantity, pw);
                        }
                        list.Add(vvt2);
                    }
                }
            }
            return list;
        }
    }
}
