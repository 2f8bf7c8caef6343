/*
 * Chooses lengths to cut from a stock sheet of fixed length. FillSheetGreedily first takes the
 * shortest pieces in sorted order while they fit. It then passes each later piece to
 * TryInsertPiece, which swaps it for one chosen length when that raises the total. BuildSubsets
 * runs this for every starting count. PickBestSubset scores the results against two sheet lengths
 * with zero cut width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravaTia;

namespace BravaTia.fSulyCatkinh
{
    public class CuttingOptimizer
    {
        /// <summary>
        /// Returns a sorted copy with at most one element replaced by newPiece, picking the swap
        /// with the largest total that still fits with one cut width per element; [300,500], sheet
        /// 1000, piece 600, cut 5 gives [300,600], since 900+10 fits and 1100 does not.
        /// </summary>
        public static List<float> TryInsertPiece(List<float> pLstKichthuoc, int sheetLength, float newPiece,
            float cutWidth)
        {
            List<float> lst = new List<float>();
            lst.AddRange(pLstKichthuoc);
            float currentSum = pLstKichthuoc.Sum();
            float bestSum = currentSum;
            float totalCutWidth = cutWidth * pLstKichthuoc.Count;

            int index = 0;
            int indexAdd = 0;
            foreach (float o in pLstKichthuoc)
            {
                float candidateSum = currentSum + newPiece - o;
                if (candidateSum > bestSum & candidateSum + totalCutWidth <= sheetLength)
                {
                    bestSum = candidateSum;
                    indexAdd = index;
                }

                index += 1;
            }

            if (bestSum != currentSum)
            {
                lst[indexAdd] = newPiece;
            }

            lst.Sort();
            return lst;
        }

        public static List<float> FillSheetGreedily(List<float> pLstKichthuoc, int sheetLength, int count,
            float cutWidth)
        {
            pLstKichthuoc.Sort();
            List<float> selected = new List<float>();

            // count must not exceed the list length; a piece is kept only if the sum plus one cut
            // per kept piece still fits.
            for (int i = 0; i < count; i++)
            {
                if (selected.Sum() + pLstKichthuoc[i] + cutWidth * (selected.Count + 1) <= sheetLength)
                {
                    selected.Add(pLstKichthuoc[i]);
                }
            }

            int selectedCount = selected.Count;
            float bestSum = selected.Sum();

            // Later pieces are offered for a swap, and the result replaces selected only when its
            // total grows and still fits with cuts.
            for (int i = selectedCount; i < pLstKichthuoc.Count; i++)
            {
                List<float> lst2 = TryInsertPiece(selected, sheetLength, pLstKichthuoc[i], cutWidth);
                if (lst2.Sum() > bestSum & lst2.Sum() + cutWidth * lst2.Count <= sheetLength)
                {
                    bestSum = lst2.Sum();
                    selected = lst2;
                }
            }

            return selected;
        }

        public static List<List<float>> BuildSubsets(List<float> pLstKichthuoc, int sheetLength,
            float cutWidth)
        {
            // This sorts the caller's list in place.
            pLstKichthuoc.Sort();
            List<List<float>> subsets = new List<List<float>>();
            List<float> selected = new List<float>();

            // This count ignores cut widths and only bounds how many starting counts the loop
            // below tries.
            foreach (float j in pLstKichthuoc)
            {
                if (selected.Sum() + j * 1 <= sheetLength)
                {
                    selected.Add(j);
                }
            }

            int selectedCount = selected.Count;

            for (int i = 1; i <= selectedCount; i++)
            {
                List<float> lst = FillSheetGreedily(pLstKichthuoc, sheetLength, i, cutWidth);
                lst.Sort();
                subsets.Add(lst);
            }

            return subsets;
        }

        public static List<float> PickBestSubset(List<float> sizes, int firstSheetLength, int secondSheetLength)
        {
            List<List<float>> lst1 = BuildSubsets(sizes, firstSheetLength, 0f);
            List<List<float>> lst2 = BuildSubsets(sizes, secondSheetLength, 0f);
            List<float> lst3 = new List<float>();
            float bestRatio = 0f;
            // The highest fill ratio wins, with the first sheet taking ties; an empty list is
            // returned if no subset has a positive sum.
            foreach (List<float> j in lst1)
            {
                float ratio = j.Sum() / firstSheetLength;
                if (ratio > bestRatio)
                {
                    bestRatio = ratio;
                    lst3 = j;
                }
            }

            foreach (List<float> j in lst2)
            {
                float ratio = j.Sum() / secondSheetLength;
                if (ratio > bestRatio)
                {
                    bestRatio = ratio;
                    lst3 = j;
                }
            }

            return lst3;
        }
    }
}
