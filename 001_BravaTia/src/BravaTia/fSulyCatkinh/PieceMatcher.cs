/*
 * Matches Component pieces against strip sizes and Panel2 sheets. The two Extract methods take,
 * for each requested length, one piece with a side near the strip size and its other side equal to
 * that length, then remove it from the caller's list, so repeated calls draw down a shared pool.
 * The other helpers compute areas, counts and fit checks, and two holder classes store results.
 */
using BravaTia.eTamkinhvaKhokinh;
using System;
using System.Collections.Generic;

namespace BravaTia.fSulyCatkinh
{
    public class PieceMatcher
    {
        /// <summary>
        /// For each length in order, takes the first piece in list order whose LongSide lies within
        /// rowSize plus or minus tolerance and whose ShortSide equals the length truncated to int,
        /// or the reverse. Example: rowSize 1000, tolerance 5, length 600.9 matches LongSide 1003,
        /// ShortSide 600. Unmatched lengths add nothing.
        /// </summary>
        public static List<Component> ExtractPiecesByRow(float rowSize, float tolerance, List<float> lengths, List<Component> pieces)
        {
            List<Component> result = new List<Component>();
            foreach (float dodai in lengths)
            {
                foreach (Component banhrang in pieces)
                {
                    if (rowSize + tolerance >= banhrang.LongSide && banhrang.LongSide >= rowSize - tolerance && banhrang.ShortSide == (int)dodai)
                    {
                        Component banh = new Component(banhrang.ShortSide, banhrang.LongSide, banhrang.Code);
                        result.Add(banh);
                        // Breaking right after Remove is required, since continuing a foreach over
                        // a changed List throws InvalidOperationException; it also limits each
                        // length to one piece.
                        pieces.Remove(banhrang);
                        break;
                    }
                    else if (rowSize + tolerance >= banhrang.ShortSide && banhrang.ShortSide >= rowSize - tolerance && banhrang.LongSide == (int)dodai)
                    {
                        // Sides are swapped so the side equal to the length is the first argument,
                        // as in the branch above.
                        Component banh = new Component(banhrang.LongSide, banhrang.ShortSide, banhrang.Code);
                        result.Add(banh);
                        pieces.Remove(banhrang);
                        break;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Applies the same two tests as ExtractPiecesByRow against columnSize and likewise removes
        /// each matched piece from pieces.
        /// </summary>
        public static List<Component> ExtractPiecesByColumn(float columnSize, float tolerance, List<float> lengths, List<Component> pieces)
        {
            List<Component> result = new List<Component>();
            foreach (float dodai in lengths)
            {
                foreach (Component banhrang in pieces)
                {
                    if (banhrang.ShortSide == (int)dodai && (columnSize + tolerance >= banhrang.LongSide && banhrang.LongSide >= columnSize - tolerance))
                    {
                        Component banh = new Component(banhrang.ShortSide, banhrang.LongSide, banhrang.Code);
                        result.Add(banh);
                        pieces.Remove(banhrang);
                        break;
                    }
                    else if (banhrang.LongSide == (int)dodai && (columnSize + tolerance >= banhrang.ShortSide && banhrang.ShortSide >= columnSize - tolerance)) 
                    {
                        Component banh = new Component(banhrang.LongSide, banhrang.ShortSide, banhrang.Code);
                        result.Add(banh);
                        pieces.Remove(banhrang);
                        break;
                    }
                }
            }
            return result;
        }



        /// <summary>
        /// Returns the largest Area; starting from 0, an empty list or one with no positive area
        /// yields 0.
        /// </summary>
        public static float MaxDimension(List<Panel2> sheets)
        {
            float max = 0;
            foreach (Panel2 kho in sheets)
            {
                if (kho.Area > max)
                {
                    max = kho.Area;
                }
            }
            return max;
        }
        /// <summary>
        /// A second pass keeps the largest Area strictly below the maximum: areas 6, 6 and 4 give
        /// 4, and all-equal areas give 0.
        /// </summary>
        public static float SecondLargestDimension(List<Panel2> sheets)
        {
            float max = 0;
            foreach (Panel2 kho in sheets)
            {
                if (kho.Area > max)
                {
                    max = kho.Area;
                }
            }

            float max2 = 0;
            foreach (Panel2 kho in sheets)
            {
                if (kho.Area > max2 && kho.Area < max)
                {
                    max2 = kho.Area;
                }
            }

            return max2;
        }

        public static float TotalRemnantSize(List<Frame> remnants)
        {
            float total = 0;
            foreach (Frame banhrang in remnants)
            {
                total += banhrang.Area;
            }
            return total;
        }
        /// <summary>
        /// Total piece Area divided by sheet Area, truncated, plus one. Example: total 25 over
        /// sheet area 10 gives 2.5, then 2, then 3.
        /// </summary>
        public static int CountSheetsNeeded(ComponentGroup group, Panel2 sheet)
        {
            float a = 0;
            foreach (Component banhrang in group.Components)
            {
                a += banhrang.Area;
            }
            return (int)(a / sheet.Area) + 1;
        }
        /// <summary>
        /// Each entry in piecesToRemove removes the first piece with equal LongSide and ShortSide,
        /// ignoring Code; an entry listed twice removes two matches.
        /// </summary>
        public static void RemovePiecesPresentIn(List<Component> piecesToRemove, List<Component> pieces)
        {
            foreach (Component banh1 in piecesToRemove)
            {
                foreach (Component banhrang in pieces)
                {
                    if (banhrang.LongSide == banh1.LongSide && banhrang.ShortSide == banh1.ShortSide)
                    {
                        pieces.Remove(banhrang);
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Counts exact side matches; a piece with its sides swapped does not count.
        /// </summary>
        public static int CountMatchingPieces(Component banh1, List<Component> pieces)
        {
            int count = 0;
            foreach (Component banhrang in pieces)
            {
                if (banhrang.ShortSide == banh1.ShortSide && banhrang.LongSide == banh1.LongSide)
                {
                    count += 1;
                }
            }
            return count;
        }

        /// <summary>
        /// Returns the first piece CanFitIn rejects, or null when all fit or the list is empty.
        /// </summary>
        public static Component FindUnfittedPiece(List<Component> pieces, Panel2 sheet)
        {
            foreach (Component banhrang in pieces)
            {
                if (CanFitIn(banhrang, sheet) == false)
                {
                    return banhrang;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search across groups in order, or null.
        /// </summary>
        public static Component FindUnfittedPieceInSheets(List<ComponentGroup> groups, Panel2 sheet)
        {
            foreach (ComponentGroup cc in groups)
            {
                foreach (Component banhrang in cc.Components)
                {
                    if (CanFitIn(banhrang, sheet) == false)
                    {
                        return banhrang;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Accepts when the piece's LongSide is at most the sheet's ShortSide, or when both sides
        /// fit their counterparts. Example: a 1000 by 2000 sheet accepts 800 by 1500 but rejects
        /// 1200 by 1500.
        /// </summary>
        public static bool CanFitIn(Component banh1, Panel2 kho)
        {
            if (banh1.LongSide <= kho.ShortSide)
            {
                return true;
            }
            else if (banh1.ShortSide <= kho.ShortSide && banh1.LongSide <= kho.LongSide)
            {
                return true;
            }
            return false;
        }
    }


    public class PlacedPiece
    {
        public Component Piece;
        public int Index;
        public float Size;

        public PlacedPiece() { }
        /// <summary>
        /// Stores its three arguments as given; the parameterless constructor leaves Piece null.
        /// </summary>
        public PlacedPiece(Component pdata, int psoLuongKinhNguyeCoc, float pphanTram)
        {
            Piece = pdata;
            Index = psoLuongKinhNguyeCoc;
            Size = pphanTram;
        }
    }



    public class CuttingPlan
    {
        public List<Frame> Stock = new List<Frame>();
        public List<Component> Pieces = new List<Component>();
        public List<DottedLine> Strips = new List<DottedLine>();
        public List<Panel2> Dimensions = new List<Panel2>();
        public CuttingPlan() { }
        public CuttingPlan(List<Frame> pBR, List<Component> pBH, List<DottedLine> pCongthuc, List<Panel2> pKho)
        {
            // The lists are assigned by reference, replacing the empty initial lists, so changes
            // to the caller's lists show in the plan.
            Strips = pCongthuc;
            Stock = pBR;
            Pieces = pBH;
            Dimensions = pKho;
        }
    }
}
