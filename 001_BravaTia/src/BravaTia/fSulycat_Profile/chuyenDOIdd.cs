/*
 * Turns lists of cut parts into counted lines and into the shapes that later steps consume. The
 * Count methods keep the first part of each match class, as judged by ItemMatcher, and count or
 * sum its matches in the input; each method uses a different strictness. SplitIntoBatches starts
 * from such counts and deals the pieces out over batches. GroupByDescription, ToItemGroups and
 * BuildCutSequence reshape counted lines by Description or into text, while ToSummaries and
 * CountEquivalentGroups collapse product lines and layouts.
 */
using BravaTia.eProfilevaPhoi;
using BravaTia.fSulycat_Profile;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BravaTia.fSulycat_Profile
{
    /// <summary>
    /// Pairs a label with a flat list of parts in which a repeated part appears once per piece.
    /// </summary>
    public class ItemGroup
    {
        public string Label;
        public List<PricedPart> Items = new List<PricedPart>();
        /// <summary>
        /// Stores the caller's list itself, so the initializer's list is dropped and later changes
        /// through either reference are shared.
        /// </summary>
        public ItemGroup(string pLabel, List<PricedPart> pItems)
        {
            Label = pLabel;
            Items = pItems;
        }
    }
    public class ItemListHelper
    {
        /// <summary>
        /// Splits pItems into ceil(Count / pBatchSize) batches. pBatchSize only fixes how many
        /// batches there are: pieces are dealt out per group, not filled up to pBatchSize. Each
        /// group from CountSegmentsByCode gives every remaining batch a rounded-up even share. A
        /// pBatchSize of zero throws DivideByZeroException, and an empty input returns an empty
        /// list.
        /// </summary>
        public static List<List<PricedPart>> SplitIntoBatches(List<PricedPart> pItems,int pBatchSize )
        {
            int batchCount = 0;
            // For example, 10 items with size 4: 10 % 4 is 2, so the code makes 10 / 4 + 1 = 3
            // batches.
            if (pItems.Count % pBatchSize == 0)
            {
                batchCount = pItems.Count / pBatchSize;
            }
            else
            {
                batchCount = pItems.Count / pBatchSize + 1;
            }
            List<List<PricedPart>> batches = new List<List<PricedPart>>();
            // Groups match on rounded dimensions and Description only, and each batch receives
            // copies of the group's first part, so other members' ProfileType or Code are not
            // carried over.
            List<PartLine> lines = CountSegmentsByCode(pItems);
            for (int i = 0; i < batchCount; i++)
            {
                List<PricedPart> batch = new List<PricedPart>();
                // idSL follows the foreach position so that the remaining count can be written
                // back by index.
                int idSL = 0;
                foreach (PartLine line in lines)
                {
                    PricedPart part = line.Part;
                    int iSL = line.Count;
                    if (iSL > 0)
                    {
                        int take = 0;
                        // With r = batchCount - i batches left, take is count/r when that divides
                        // evenly, otherwise count/r + 1; when count is smaller than r, take is all
                        // of count. For example, 7 pieces over 3 batches give 3, then 4 over 2
                        // gives 2, then 2; 2 pieces over 3 batches all go to the first batch.
                        if (iSL % (batchCount - i) == 0)
                        {
                            take = iSL / (batchCount - i);
                        }
                        else
                            if (iSL / (batchCount - i) > 0)
                        {
                            take = iSL / (batchCount - i) + 1;
                        }
                        else
                        {
                            take = iSL;
                        }
                        int remaining = iSL - take;
                        batch.AddRange(Enumerable.Repeat(part, take));                       
                        // The counts are consumed across batches: the last batch has r = 1 and
                        // takes whatever is left, so every Count ends at zero.
                        lines[idSL].Count = remaining;
                    }
                    idSL++;
                }
                batches.Add(batch);
            }
            return batches;
        }
        /// <summary>
        /// Counts pieces per distinct part under the strictest match. It first keeps one
        /// representative per class, then scans the whole input again for each representative.
        /// Every count is at least 1 because a representative matches itself, and an empty input
        /// gives an empty list.
        /// </summary>
        public static  List<PartQuantity> CountItems(List<Component> pItems)
        {
            List<PartQuantity> result = new List<PartQuantity>();
            List<Component> distinctItems = new List<Component>();
            foreach (Component item in pItems)
            {
                if (!ItemMatcher.ContainsSameItem(item, distinctItems))
                {
                    distinctItems.Add(item);
                }
            }
            if (distinctItems.Count > 0)
            {               
                foreach (Component distinct in distinctItems)
                {
                    int idDieu = 0;
                    foreach (Component other in pItems)
                    {
                        // This test must stay in step with ContainsSameItem; if the two differ, a
                        // representative could count zero pieces or also count parts of another
                        // class.
                        if ((float)Math.Round((double)distinct.Length, 1) == (float)Math.Round((double)other.Length, 1)
                       & (float)Math.Round((double)distinct.Width, 1) == (float)Math.Round((double)other.Width, 1)
                       & (float)Math.Round((double)distinct.Thickness, 1) == (float)Math.Round((double)other.Thickness, 1)
                      & distinct.Description == other.Description
                      & distinct.ProfileType == other.ProfileType
                      & distinct.Code == other.Code
                      )
                        {
                            idDieu++;
                        }
                    }
                    PartQuantity quantity = new PartQuantity(distinct, idDieu);
                    result.Add(quantity);
                }
            }
            return result;
        }

        /// <summary>
        /// Same counting as CountItems, but over PricedPart, producing PartLine entries.
        /// </summary>
        public static List<PartLine> CountSegments(List<PricedPart> pItems)
        {
            List<PartLine> result = new List<PartLine>();
            List<PricedPart> distinctItems = new List<PricedPart>();
            foreach (PricedPart item in pItems)
            {
                // The representatives are copied into a new Component list for every input part,
                // because ContainsSameItem takes a List<Component>.
                if (!ItemMatcher.ContainsSameItem(item, distinctItems.Cast<Component>().ToList()))
                {
                    distinctItems.Add(item);
                }
            }
            if (distinctItems.Count > 0)
            {
                foreach (PricedPart distinct in distinctItems)
                {
                    int idDieu = 0;
                    foreach (PricedPart other in pItems)
                    {
                        if ((float)Math.Round((double)distinct.Length, 1) == (float)Math.Round((double)other.Length, 1)
                       & (float)Math.Round((double)distinct.Width, 1) == (float)Math.Round((double)other.Width, 1)
                       & (float)Math.Round((double)distinct.Thickness, 1) == (float)Math.Round((double)other.Thickness, 1)
                      & distinct.Description == other.Description
                      & distinct.ProfileType == other.ProfileType
                      & distinct.Code == other.Code)
                        {
                            idDieu++;
                        }
                    }
                    PartLine line = new PartLine(distinct, idDieu);
                    result.Add(line);
                }
            }
            return result;
        }
        /// <summary>
        /// Merges lines that describe the same part by summing their Counts instead of counting the
        /// lines. For example, (A,3), (A',2), (B,1), where A' matches A, give (A,5), (B,1); the
        /// first line's Part stands for the merged entry.
        /// </summary>
        public static List<PartLine> CountLineItems(List<PartLine> pLines)
        {
            List<PartLine> result = new List<PartLine>();
            List<PricedPart> distinctItems = new List<PricedPart>();
            foreach (PartLine line in pLines)
            {
                if (!ItemMatcher.ContainsSameItem(line.Part, distinctItems.Cast<Component>().ToList()))
                {
                    distinctItems.Add(line.Part);
                }
            }
            if (distinctItems.Count > 0)
            {
                foreach (PricedPart distinct in distinctItems)
                {
                    int idDieu = 0;
                    foreach (PartLine other in pLines)
                    {
                        PricedPart otherPart = other.Part;
                        int iSL = other.Count;
                        if ((float)Math.Round((double)distinct.Length, 1) == (float)Math.Round((double)otherPart.Length, 1)
                       & (float)Math.Round((double)distinct.Width, 1) == (float)Math.Round((double)otherPart.Width, 1)
                       & (float)Math.Round((double)distinct.Thickness, 1) == (float)Math.Round((double)otherPart.Thickness, 1)
                      & distinct.Description == otherPart.Description
                      & distinct.ProfileType == otherPart.ProfileType
                      & distinct.Code == otherPart.Code)
                        {
                            idDieu = idDieu + iSL;
                        }
                    }
                    PartLine line = new PartLine(distinct, idDieu);
                    result.Add(line);
                }
            }
            return result;
        }
        /// <summary>
        /// Works like CountLineItems but ignores Code, so lines that differ only in Code are summed
        /// into one entry.
        /// </summary>
        public static List<PartLine> CountLineItemsLoose(List<PartLine> pLines)
        {
            List<PartLine> result = new List<PartLine>();
            List<PricedPart> distinctItems = new List<PricedPart>();
            foreach (PartLine line in pLines)
            {
                if (!ItemMatcher.ContainsSimilarItem(line.Part, distinctItems.Cast<Component>().ToList()))
                {
                    distinctItems.Add(line.Part);
                }
            }
            if (distinctItems.Count > 0)
            {
                foreach (PricedPart distinct in distinctItems)
                {
                    int idDieu = 0;
                    foreach (PartLine other in pLines)
                    {
                        PricedPart otherPart = other.Part;
                        int iSL = other.Count;
                        if ((float)Math.Round((double)distinct.Length, 1) == (float)Math.Round((double)otherPart.Length, 1)//so sanh float phai toi 1 chu so
                       & (float)Math.Round((double)distinct.Width, 1) == (float)Math.Round((double)otherPart.Width, 1)//so sanh float phai toi 1 chu so
                       & (float)Math.Round((double)distinct.Thickness, 1) == (float)Math.Round((double)otherPart.Thickness, 1)//so sanh float phai toi 1 chu so
                      & distinct.Description == otherPart.Description
                      & distinct.ProfileType == otherPart.ProfileType
                     )
                        {
                            idDieu = idDieu + iSL;
                        }
                    }
                    PartLine line = new PartLine(distinct, idDieu);
                    result.Add(line);
                }
            }
            return result;
        }

        /// <summary>
        /// Counts pieces per class of rounded dimensions and Description only. ProfileType and Code
        /// may differ inside a class, and only the first part's values survive in the PartLine.
        /// </summary>
        public static  List<PartLine> CountSegmentsByCode(List<PricedPart> pItems)
        {
            List<PartLine> result = new List<PartLine>();
            List<PricedPart> distinctItems = new List<PricedPart>();
            foreach (PricedPart item in pItems)
            {
                if (!ItemMatcher.ContainsSameSegmentCode(item, distinctItems))
                {
                    distinctItems.Add(item);
                }
            }
            if (distinctItems.Count > 0)
            {               
                foreach (PricedPart distinct in distinctItems)
                {
                    int idDieu = 0;
                    foreach (PricedPart other in pItems)
                    {
                        if ((float)Math.Round((double)distinct.Length, 1) == (float)Math.Round((double)other.Length, 1)
                        & (float)Math.Round((double)distinct.Width, 1) == (float)Math.Round((double)other.Width, 1)
                        & (float)Math.Round((double)distinct.Thickness, 1) == (float)Math.Round((double)other.Thickness, 1)
                       & distinct.Description == other.Description
                        )
                        {
                            idDieu++;
                        }
                    }
                    PartLine line = new PartLine(distinct, idDieu);
                    result.Add(line);
                }
            }
            return result;
        }
        /// <summary>
        /// Buckets lines by exact Description text, one list per distinct description; string == is
        /// ordinal and case-sensitive, so each line lands in exactly one bucket, in its input
        /// order.
        /// </summary>
        public static List<List<PartLine>> GroupByDescription(List<PartLine> plstLines)
        {
            List<List<PartLine>> groups = new List<List<PartLine>>();
            List<string> descriptions = new List<string>();
            foreach (PartLine line in plstLines)
            {
                string description = line.Part.Description;
                descriptions.Add(description);
            }
            descriptions = descriptions.Distinct().ToList();
            foreach (string distinct in descriptions)
            {
                List<PartLine> group = new List<PartLine>();
                foreach (PartLine line in plstLines)
                {
                    if (line.Part.Description == distinct)
                    {
                        group.Add(line);
                    }
                }
                groups.Add(group);
            }
            return groups;
        }
        /// <summary>
        /// Flattens each ProductLine into a ProductSummary, replacing the Details list with the
        /// single total that CuttingPlanBuilder.SumQuantities returns for it.
        /// </summary>
        public static List<ProductSummary> ToSummaries(List<ProductLine> pLines)
        {
            List<ProductSummary> summaries = new List<ProductSummary>();
            foreach (ProductLine line in pLines)
            {
                string name = line.Name;
                string description = line.Description;
                float size = line.Size;
                float unitPrice = line.UnitPrice;
                int quantity = CuttingPlanBuilder.SumQuantities(line.Details);
                ProductSummary summary = new ProductSummary(name, description, size, unitPrice, quantity);
                summaries.Add(summary);
            }
            return summaries;
        }
        /// <summary>
        /// Each entry becomes start mark, Length, "*", Count and end mark, and entries are joined
        /// by " - ". For example, Length 1200, Count 3, Width 45 and Thickness 90 give "/1200*3|";
        /// Width 30 and Thickness 60 give "30/1200*3\60". Numbers use the current culture's format,
        /// and an empty list yields an empty string.
        /// </summary>
        public static string BuildCutSequence(List<PartLine> plstLines)
        {
            string sequence = string.Empty;
            foreach (PartLine line in plstLines)
            {
                PricedPart part = line.Part;
                int iSL = line.Count;
                float a = part.Width;
                float b = part.Thickness;
                string startMark = "";
                // Only an exact 45 or 90 gets a symbol; any other value, such as 45.0001, is
                // printed as a number.
                if (a == 45)
                {
                    startMark = "/";
                }
                if (a == 90)
                {
                    startMark = "|";
                }
                if (a != 45 & a != 90)
                {
                    startMark = a + "/";
                }

                string endMark = "";
                if (b == 45)
                {
                    endMark = @"\";
                }
                if (b == 90)
                {
                    endMark = "|";
                }
                if (b != 45 & b != 90)
                {
                    endMark = @"\" + b;
                }
                sequence = sequence + startMark + part.Length + "*" + iSL + endMark;
                // Last() is only reached inside the loop, so an empty list never calls it.
                if (line != plstLines.Last() )
                {
                    sequence += " - ";
                }
            }
            return sequence;
        }
        /// <summary>
        /// Keeps one layout per equivalence class and counts how many input layouts are equivalent
        /// to it, itself included, so every count is at least 1.
        /// </summary>
        public static List<SheetUsage> CountEquivalentGroups(List<CutLayout> pLayouts)
        {
            List<SheetUsage> result = new List<SheetUsage>();
            List<CutLayout> distinctLayouts = new List<CutLayout>();
            foreach (CutLayout layout in pLayouts)
            {
                if (!ItemMatcher.ContainsEquivalentGroup(layout, distinctLayouts))
                {
                    distinctLayouts.Add(layout);
                }
            }
            foreach (CutLayout distinct in distinctLayouts)
            {
                int idDieu = 0;
                foreach (CutLayout other in pLayouts)
                {
                    if (ItemMatcher.AreGroupsEquivalent(distinct, other) == true)
                    {
                        idDieu++;
                    }
                }
                SheetUsage usage = new SheetUsage(distinct, idDieu);
                result.Add(usage);
            }
            return result;
        }
        /// <summary>
        /// Expands counted lines back into flat piece lists per category by repeating the same Part
        /// reference Count times. A line whose Description equals no category is left out, and a
        /// negative Count makes Enumerable.Repeat throw ArgumentOutOfRangeException.
        /// </summary>
        public static List<ItemGroup> ToItemGroups(List<PartLine> plstLines)
        {
            List<ItemGroup> groups = new List<ItemGroup>();
            var categories = CuttingPlanBuilder.GetDistinctCategories(plstLines);
            foreach (string category in categories)
            {
                List<PricedPart> items = new List<PricedPart>();
                foreach (PartLine line in plstLines)
                {
                    if (category == line.Part.Description)
                    {
                        int count = line.Count;
                        PricedPart part = line.Part;
                        items.AddRange(Enumerable.Repeat(part, count));
                    }
                }
                ItemGroup group = new ItemGroup(category, items);
                groups.Add(group);
            }
            return groups;
        }
        /// <summary>
        /// Total number of pieces over all lines; 0 for an empty list.
        /// </summary>
        public static int SumCounts(List<PartLine> plstLines)
        {
            int isotinh = 0;
            foreach (PartLine line in plstLines)
            {
                isotinh += line.Count;
            }
            return isotinh;
        }
    }

    /// <summary>
    /// Total is fixed at Length * Count when the object is built, e.g. 2.5 and 4 give 10, and it
    /// does not follow later edits to Length or Count.
    /// </summary>
    public class WeightedQuantity
    {
        public float Length;
        public int Count;
        public float Total;
        public WeightedQuantity(float pLength, int pCount)
        {
            Length = pLength;
            Count = pCount;
            Total = pLength * pCount;

        }
    }
    /// <summary>
    /// Holds a product with its usage list in Details, which ToSummaries reduces to a quantity; the
    /// parameterless constructor leaves Details null.
    /// </summary>
    public class ProductLine
    {
        public string Name;
        public string Description;
        public float Size;
        public float UnitPrice;
        public List<SheetUsage> Details;
        public ProductLine()
        {
        }
        public ProductLine(string pName, string pDescription, float pSize, float pUnitPrice, List<SheetUsage> pDetails)
        {
            Name = pName;
            Description = pDescription;
            Size = pSize;
            UnitPrice = pUnitPrice;
            Details = pDetails;
        }

    }
    /// <summary>
    /// Same fields as ProductLine, with Details replaced by the single Quantity that ToSummaries
    /// computes.
    /// </summary>
    public class ProductSummary
    {
        public string Name;
        public string Description;
        public float Size;
        public float UnitPrice;
        public int Quantity;
        public ProductSummary(string pName, string pDescription, float pSize, float pUnitPrice, int pQuantity)
        {
            Name = pName;
            Description = pDescription;
            Size = pSize;
            UnitPrice = pUnitPrice;
            Quantity = pQuantity;
        }
    }
}
