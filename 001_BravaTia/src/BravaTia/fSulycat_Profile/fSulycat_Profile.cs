/*
 * Packs cut parts onto stock bars of one fixed length and turns the groups into a cutting plan.
 * CuttingOptimizer builds candidate bar groups by fitting short parts and then trying swaps. One
 * packer repeatedly takes the smallest group above a falling fill threshold, and the other starts
 * from the fullest group; ChooseBestGrouping keeps whichever gives the higher average fill.
 * CuttingPlanBuilder.CreatePlan uses it for small inputs, packs larger ones in batches, then
 * counts each group's parts into layouts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravaTia.eProfilevaPhoi;

namespace BravaTia.fSulycat_Profile
{
    class CuttingOptimizer
    {
        /// <summary>
        /// Keeps the one-for-one swap with candidate that raises the total most while staying
        /// within pktgioihan minus one cut width per part. Example: parts 300 and 500, candidate
        /// 600, limit 1200, cut width 5 give a budget of 1190; swapping out 300 gives 1100 and
        /// swapping out 500 gives 900, so [500, 600] is returned. With no improving swap, the same
        /// parts come back sorted.
        /// </summary>
        public static List<PricedPart> changeList_to_optimal(List<PricedPart> plstParts, 
            int pktgioihan, 
            PricedPart candidate,
            float cutWidth)
        {
            List<PricedPart> laplstsaukhiDoi = new List<PricedPart>();
            laplstsaukhiDoi.AddRange(plstParts);
            float tongbanDaung = laplstsaukhiDoi.Sum(item => item.Length);
            float tongbanDaungOld = tongbanDaung;
            float basize = cutWidth * laplstsaukhiDoi.Count;
            Int32 index = 0;
            Int32 replaceIndex = 0;
            foreach (PricedPart part in laplstsaukhiDoi)
            {
                float newTotal = tongbanDaung - part.Length + candidate.Length;
                // Strict greater-than lets the first of equally good swaps win.
                if ((tongbanDaungOld < newTotal) & (newTotal <= pktgioihan - basize))
                {
                    tongbanDaungOld = newTotal;
                    replaceIndex = index;
                }
                index++;
            }
            // A changed total is the only sign that a swap was accepted and that replaceIndex is
            // meaningful.
            if (tongbanDaungOld != tongbanDaung)
            {
                laplstsaukhiDoi[replaceIndex] = candidate;
            }
            laplstsaukhiDoi = laplstsaukhiDoi.OrderBy(x => x.Length).ToList();
            return laplstsaukhiDoi;
        }
        /// <summary>
        /// Builds one group for a target of pkPhantu parts: it fits the shortest parts with one cut
        /// width each, then offers each later part as a swap and keeps swaps that lengthen the
        /// group and still fit. pkPhantu must not exceed the part count, or plstParts[i] throws.
        /// </summary>
        public static List<PricedPart> list_Optimal_Kphantu(List<PricedPart> plstParts, 
            int pktgioihan,
            int pkPhantu,
            float cutWidth)
        {
            plstParts = plstParts.OrderBy(x => x.Length).ToList();
            List<PricedPart> laplstcanOptimal = new List<PricedPart>();
            for(Int32 i=0; i<pkPhantu; i++)
            {
                if (laplstcanOptimal.Sum(item => item.Length) + plstParts[i].Length +
                    cutWidth * (laplstcanOptimal.Count + 1) <= pktgioihan)
                {
                    laplstcanOptimal.Add(plstParts[i]);
                }
            }
            // Parts are sorted ascending, so once one part fails to fit, every longer part fails
            // too. The accepted parts are therefore exactly the first idem2, and the swap search
            // starts at the first rejected part.
            Int32 idem2 = laplstcanOptimal.Count;
            float tongbanDaung = laplstcanOptimal.Sum(item => item.Length);              
            for (Int32 i=idem2;i<plstParts.Count;i++)
            {               
                List<PricedPart> lapDoi = changeList_to_optimal(
                    laplstcanOptimal,pktgioihan,
                    plstParts[i],cutWidth);
                
                // The fit is checked again because the helper returns a list even when it made no
                // swap; an unchanged list fails the greater-than test.
                if(lapDoi.Sum(item=>item.Length) > tongbanDaung & 
                    lapDoi.Sum(item => item.Length) + cutWidth * 
                    lapDoi.Count <= pktgioihan)
                {
                    tongbanDaung = lapDoi.Sum(item => item.Length);
                    laplstcanOptimal = lapDoi;
                }             
            }
            return laplstcanOptimal;
        }        
        /// <summary>
        /// Each part within one cut width of the limit becomes its own group. The rest give one
        /// group per target size, from 1 up to the number of shortest parts that fit without kerf.
        /// Example: limit 1000, cut width 5, parts 200, 300, 400, 997: 997 stands alone, and
        /// 200+300+400 = 900 fits, so sizes 1 to 3 are built.
        /// </summary>
        public static List<List<PricedPart>> BuildCandidateGroups(List<PricedPart> plstParts, int pktgioihan,
            float cutWidth)
        {
            plstParts = plstParts.OrderBy(x => x.Length).ToList();
            var listDaydu = new List<List<PricedPart>>();
            var listThua = new List<PricedPart>();
            foreach (PricedPart part in plstParts)
            {
                if ((pktgioihan - cutWidth <= part.Length) & (part.Length <= pktgioihan))
                {
                    var lapDaydu = new List<PricedPart> { part };
                    listDaydu.Add(lapDaydu);
                    listThua.Add(part);
                }
            }
            plstParts = RemainingPieces(plstParts, listThua);
            List<PricedPart> listCanGhep = new List<PricedPart>();
            foreach (PricedPart part in plstParts)
            {
                if (listCanGhep.Sum(item => item.Length) + part.Length <= pktgioihan)
                {
                    listCanGhep.Add(part);
                }
            }
            var maxCount = listCanGhep.Count;
            for (Int32 item = 1; item <= maxCount; item++)
            {
                var group = list_Optimal_Kphantu(plstParts,pktgioihan, item,cutWidth);
                group = group.OrderBy(x => x.Length).ToList();
                listDaydu.Add(group);
            }
            return listDaydu;
        }
        /// <summary>
        /// Mean of each group's total length divided by pktgioihan; sums 1150 and 900 on 1200 give
        /// (0.958+0.75)/2 = 0.854. An empty list gives 0/0, which is NaN.
        /// </summary>
        public static float AverageFillRatio(List<List<PricedPart>> groups,int pktgioihan)
        {
            var total = 0.0f;
            foreach (var item in groups)
            {
                var ratio = item.Sum(item1 => item1.Length) / pktgioihan;
                total += ratio;                
            }
            float thudat = total / groups.Count;
            return thudat;
        }
        /// <summary>
        /// Takes the qualifying candidate with the fewest parts (the first on ties), removes its
        /// parts and recurses on the rest sorted ascending. Groups are appended to result in the
        /// order they are chosen.
        /// </summary>
        public static List<List<PricedPart>> CollectGreedyGroups(List<PricedPart> plstParts, int pKtGioihan,
            float pKt1Nhatcat, List<List<PricedPart>> result)
        {
            List<List<PricedPart>> candidates = BuildCandidateGroups(plstParts, pKtGioihan, pKt1Nhatcat);
            var llistDateHoan = new List<List<PricedPart>>();
            var pkDatetohon1 = 1.0f;
            // The threshold drops by 0.05 per pass from 0.95 to about zero. The break is checked
            // on the next pass, so all candidates above one threshold are gathered together.
            for (Int32 item = 1; item <= 20; item++)
            {
                pkDatetohon1 = 1.0f - item * 0.05f;
                if (llistDateHoan.Count != 0)
                    break;
                foreach (var item1 in candidates)
                {
                    if (item1.Sum(item2 => item2.Length) / pKtGioihan > pkDatetohon1)
                    {
                        llistDateHoan.Add(item1);
                    }
                }
            }
            var llapTot = new List<PricedPart>();
            if (llistDateHoan.Count > 0)
            {
                var minCount = llistDateHoan[0].Count;
                llapTot = llistDateHoan[0];
                foreach (var item in llistDateHoan)
                {
                    var count = item.Count;
                    if (count < minCount)
                    {
                        minCount = count;
                        llapTot = item;
                    }
                }
            }
            if (llapTot.Count == 0 && plstParts.Count > 0)
            {
                llapTot = new List<PricedPart> { plstParts[0] };
            }
            List<PricedPart> remaining = RemainingPieces(plstParts, llapTot);
            // On an empty input nothing is added and recursion ends. If no candidate qualifies, the
            // first part is taken as a group on its own and the rest recurse.
            if (plstParts.Count > 0)
            {
                result.Add(llapTot);
                remaining = remaining.OrderBy(x => x.Length).ToList();
                CollectGreedyGroups(remaining,pKtGioihan,pKt1Nhatcat, result);
            }
            return result;
        }
        /// <summary>
        /// Starts with the candidate of the highest fill ratio (the first on ties), removes one
        /// occurrence of each of its parts, and packs the rest with CollectGreedyGroups.
        /// </summary>
        public static List<List<PricedPart>> CollectLargestGroups(List<PricedPart> plstParts,
            int pKtGioihan,
            float pKt1Nhatcat,
            List<List<PricedPart>> result)
        {
            List<List<PricedPart>> laplst_42_Day = BuildCandidateGroups(plstParts, pKtGioihan, pKt1Nhatcat);
            float bestRatio = 0;
            List<PricedPart> bestGroup = new List<PricedPart>();
            foreach (var group in laplst_42_Day)
            {
                var ratio = group.Sum(item => item.Length)/ pKtGioihan;
                if (ratio > bestRatio)
                {
                    bestRatio = ratio;
                    bestGroup = new List<PricedPart>();
                    bestGroup.AddRange(group);
                }
            }
            var remaining = new List<PricedPart>();
            remaining.AddRange(plstParts);

            // The break right after Remove keeps the foreach from continuing over the list it just
            // changed.
            foreach (var used in bestGroup)
            {
                foreach (var part in remaining)
                {
                    if(used == part)
                    {
                        remaining.Remove(part);
                        break;
                    }
                }
            }
            if (remaining.Count > 0)
            {
                result.Add(bestGroup);
                remaining = remaining.OrderBy(x => x.Length).ToList();
                return CollectGreedyGroups(remaining, pKtGioihan, pKt1Nhatcat, result);
            }
            else
                result.Add(bestGroup);
            return result;
        }
        /// <summary>
        /// Runs both packers on the same parts; CollectLargestGroups wins ties, because greedy must
        /// be strictly higher.
        /// </summary>
        public static List<List<PricedPart>> ChooseBestGrouping(List<PricedPart> plstthanhcat,
            int pktgioihan,float pKt1nhatcat)
        {
            List<List<PricedPart>> greedy = CollectGreedyGroups(plstthanhcat, pktgioihan, pKt1nhatcat, new List<List<PricedPart>>());
            List<List<PricedPart>> largest = CollectLargestGroups(plstthanhcat, pktgioihan, pKt1nhatcat, new List<List<PricedPart>>());
            float greedyRatio = AverageFillRatio(greedy, pktgioihan);
            float largestRatio = AverageFillRatio(largest, pktgioihan);
            if (greedyRatio > largestRatio)
            {
                return greedy;
            }
            return largest;
        }
        /// <summary>
        /// Returns a copy of plstBandau with one == match removed per entry of plstTachra, keeping
        /// order; repeated entries remove as many occurrences, and unmatched ones are ignored.
        /// </summary>
        public static List<PricedPart> RemainingPieces(List<PricedPart> plstBandau,
            List<PricedPart> plstTachra)
        {
            List<PricedPart> remaining = plstBandau.ToList();
            foreach (var removed in plstTachra)
            {
                foreach (var part in remaining)
                {
                    if (part == removed)
                    {
                        remaining.Remove(part);
                        break;
                    }
                }
            }
            return remaining;
        }
    }

    public class CuttingPlanBuilder
    {
        /// <summary>
        /// Groups the parts into bars, counts each group with CountSegmentsByCode, and wraps each
        /// count list in a CutLayout with the stock length and cut width. The layouts go to
        /// CountEquivalentGroups, whose result builds the ProductLine.
        /// </summary>
        public static ProductLine CreatePlan(string name,
        string description,
        float size,
        float unitPrice,
        int stockLength,
        float cutWidth,
        List<PricedPart> pLstParts)
        {
            List<List<PricedPart>> gop1mang = new List<List<PricedPart>>();
            if (pLstParts.Count <= ProjectSettings.DefaultHeight)
            {
                gop1mang = CuttingOptimizer.ChooseBestGrouping(pLstParts,
                    stockLength, cutWidth);
            }
            else
            {
                // Larger inputs are packed per batch with the greedy packer only. Each batch's
                // last group, built from what its earlier picks left, is pooled with the other
                // batches' leftovers and packed again.
                List<List<PricedPart>> lapThanh_42Date =
                    ItemListHelper.SplitIntoBatches(pLstParts, ProjectSettings.DefaultHeight);
                List<PricedPart> laploailai = new List<PricedPart>();
                foreach (List<PricedPart> Date_42Becat in lapThanh_42Date)
                {
                    List<List<PricedPart>> groups = CuttingOptimizer.CollectGreedyGroups(Date_42Becat, stockLength,
                        cutWidth, new List<List<PricedPart>>());
                    laploailai.AddRange(groups[groups.Count - 1]);
                    groups.RemoveAt(groups.Count - 1);
                    gop1mang.AddRange(groups);
                }
                List<List<PricedPart>> leftoverGroups = CuttingOptimizer.CollectGreedyGroups(laploailai, stockLength,
                    cutWidth, new List<List<PricedPart>>());
                gop1mang.AddRange(leftoverGroups);
            }
            var partLines = new List<List<PartLine>>();
            foreach (var group in gop1mang)
            {
                var lines = ItemListHelper.CountSegmentsByCode(group);
                partLines.Add(lines);
            }

            var layouts = new List<CutLayout>();
            foreach (var lineGroup in partLines)
            {
                var layout = new CutLayout(stockLength,
                    cutWidth,
                    lineGroup);
                layouts.Add(layout);
            }
            var usages = ItemListHelper.CountEquivalentGroups(layouts);
            return new ProductLine(name,
                description,
                size, unitPrice, usages);
        }
        public static List<string> GetDistinctCategories(List<PartLine> plstPartSL)
        {
            List<string> categories = new List<string>();
            foreach (var line in plstPartSL)
            {
                var category = line.Part.Description;
                categories.Add(category);
            }
            categories = categories.Distinct().ToList();
            return categories;
        }
        /// <summary>
        /// Puts lines with equal Part.Description next to each other, categories in Distinct order,
        /// keeping input order inside a category; each line appears once.
        /// </summary>
        public static List<PartLine> GroupLinesByCategory(List<PartLine> plstPartSL)
        {
            List<PartLine> sorted = new List<PartLine>();
            var categories = new List<string>();
            foreach (var line in plstPartSL)
            {
                var category = line.Part.Description;
                categories.Add(category);
            }
            categories = categories.Distinct().ToList();
            foreach (var category in categories)
            {
                foreach (var line in plstPartSL)
                {
                    if (line.Part.Description == category)
                    {
                        sorted.Add(line);
                    }
                }
            }
            return sorted;
        }
        /// <summary>
        /// Adds every usage's Count; an empty list gives 0.
        /// </summary>
        public static int SumQuantities(List<SheetUsage> usages)
        {
            int total = 0;
            foreach (var item in usages)
            {
                total += item.Count;
            }
            return total;
        }
    }          
}
