/*
 * Decides whether a part, a counted part line or a whole cut layout already has a match in a list;
 * the counting code uses these checks to keep one representative per kind. The part tests round
 * Length, Width and Thickness to one decimal before comparing them. They differ only in which text
 * fields must also agree: Description, ProfileType and Code; then the same without Code; then
 * Description alone. Line and layout tests compare raw float values instead. Every Contains method
 * returns false on an empty list and stops at the first match.
 */
using BravaTia.eProfilevaPhoi;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravaTia.fSulycat_Profile
{
    public class ItemMatcher
    {
        /// <summary>
        /// Strictest part test: rounding turns 1200.04 and 1199.96 into 1200.0, so they match,
        /// while 1200.1 and 1200.2 stay distinct. The single &amp; evaluates every condition, but
        /// the result is the same as with &amp;&amp;.
        /// </summary>
        public static bool ContainsSameItem(Component pItem, List<Component> pList)
        {
            foreach (Component item in pList)
            {
                if ((float)Math.Round((double)pItem.Length,1) ==  (float)Math.Round((double)item.Length,1) 
                    & (float)Math.Round((double)pItem.Width,1) ==  (float)Math.Round((double)item.Width,1) 
                    & (float)Math.Round((double)pItem.Thickness,1) ==  (float)Math.Round((double)item.Thickness,1) 
                    & pItem.Description == item.Description
                    & pItem.ProfileType == item.ProfileType
                    & pItem.Code == item.Code
                    )
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same rule as ContainsSameItem without Code, so parts that differ only in Code count as
        /// one.
        /// </summary>
        public static bool ContainsSimilarItem(Component pItem, List<Component> pList)
        {
            foreach (Component item in pList)
            {
                if ((float)Math.Round((double)pItem.Length, 1) == (float)Math.Round((double)item.Length, 1)
                    & (float)Math.Round((double)pItem.Width, 1) == (float)Math.Round((double)item.Width, 1)
                    & (float)Math.Round((double)pItem.Thickness, 1) == (float)Math.Round((double)item.Thickness, 1)
                    & pItem.Description == item.Description
                    & pItem.ProfileType == item.ProfileType                   
                    )
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Compares only the rounded dimensions and Description, so ProfileType and Code may differ
        /// between matching parts.
        /// </summary>
        public static bool ContainsSameSegmentCode(PricedPart pPart, List<PricedPart> pList)
        {
            foreach (PricedPart item in pList)
            {
                if ((float)Math.Round((double)pPart.Length, 1) == (float)Math.Round((double)item.Length, 1)
                    & (float)Math.Round((double)pPart.Width, 1) == (float)Math.Round((double)item.Width, 1)
                    & (float)Math.Round((double)pPart.Thickness, 1) == (float)Math.Round((double)item.Thickness, 1)
                    & pPart.Description == item.Description
                    )
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Uses exact float equality on the part's three dimensions plus an equal Count, with no
        /// rounding and no Description check, so 1200.0 and 1200.04 do not match.
        /// </summary>
        public static bool ContainsSameCountedSegment(PartLine pLineToCheck, List<PartLine> pLinesToCheck)
        {
            foreach (PartLine item in pLinesToCheck)
            {
                if (pLineToCheck.Part.Length == item.Part.Length
                    & pLineToCheck.Part.Width == item.Part.Width
                    & pLineToCheck.Part.Thickness == item.Part.Thickness
                    & pLineToCheck.Count == item.Count
                    )
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The test is strictly greater, so a line whose length equals pLength does not count.
        /// </summary>
        public static bool HasSegmentAbove(float pLength, List<PartLine> pLines)
        {
            foreach (PartLine line in pLines)
            {
                if (line.Part.Length > pLength)
                {
                    return true;
                }
            }
            return false;
        }
        public static bool ContainsEquivalentGroup(CutLayout pLayout, List<CutLayout> pLayouts)
        {
            foreach (CutLayout layout in pLayouts)
            {
                if (AreGroupsEquivalent(pLayout, layout))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Layouts must have exactly equal TotalLength and the same number of lines, and every line
        /// of each must have a counterpart in the other. Matching is by presence, so [A,A,B] and
        /// [A,B,B] pass, and two layouts with no lines and equal totals are equivalent.
        /// </summary>
        public static bool AreGroupsEquivalent(CutLayout pFirst, CutLayout pSecond)
        {
            if (pFirst.TotalLength == pSecond.TotalLength)
            {
                var firstItems = pFirst.Items;
                var secondItems = pSecond.Items;
                if (firstItems.Count == secondItems.Count)
                {
                    // Both directions are needed: checking one way alone would let [A,A] pass
                    // against [A,B].
                    foreach (PartLine item in firstItems)
                    {
                        if (ContainsSameCountedSegment(item, secondItems) == false)
                        {
                            return false;
                        }
                    }
                    foreach (PartLine item in secondItems)
                    {
                        if (ContainsSameCountedSegment(item, firstItems) == false)
                        {
                            return false;
                        }
                    }
                }
                else return false;
            }
            else return false;
            return true;
        }
    }    
}
