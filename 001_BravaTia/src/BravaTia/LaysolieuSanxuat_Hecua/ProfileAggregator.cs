/*
 * Collapses lists of records into one entry per key by summing a value field. This covers
 * materials, part lines, frame bounds, glass groups, size records, labels and production bundles.
 * Each merge collects the keys, removes duplicates with Distinct, and then rescans the whole input
 * for every key, so the work grows as keys times records. Fields that are not summed are taken
 * from the last matching record. Some merges drop empty or non-positive keys and others keep every
 * key. SwapDimensions stands apart: it changes the given components in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BravaTia.ThanhphanHecua;
using BravaTia.eProfilevaPhoi;
using BravaTia.eTamkinhvaKhokinh;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
    public class ProfileAggregator
    {
        #region List Class
        /// <summary>
        /// Keys on Category and sums Weight. Description, Length, dongia_ and Quantity come from
        /// the last record with that Category. For example, two "A" records with Weight 2 and 3
        /// become one "A" material whose summed 5 is passed as the sixth constructor argument.
        /// </summary>
        public static List<Material> MergeProfilesByName(List<Material> materials)
        {
            List<Material> tonList = new List<Material>();

            List<string> idList = new List<string>();
            foreach (Material ton in materials)
            {
                // Empty categories are dropped. A null Category would throw on Length.
                if (ton.Category.Length > 0) //Check Id null
                {
                    idList.Add(ton.Category); //Lay id trong list data
                }
            }
            idList = idList.Distinct().ToList();

            // This check only skips the loop, so empty input, or input whose categories are all
            // empty, returns an empty list.
            if (idList.Count > 0)
            {
                foreach (string id in idList) //Load list data 
                {
                    float soluong = 0;
                    string Tenpk = "";
                    float trongluongpk = 0;
                    float dongia = 0;
                    // Every key was taken from some record in the list, so at least one record
                    // matches and this default and the others are always overwritten.
                    int mau = 15;
                    foreach (Material ton in materials)
                    {
                        if (id == ton.Category)
                        {
                            Tenpk = ton.Description;
                            trongluongpk = ton.Length;
                            dongia = ton.dongia_;
                            mau = ton.Quantity;
                            soluong = soluong + ton.Weight; // Lay tong so luong
                        }
                    }

                    Material thanhpk = new Material(id, Tenpk, trongluongpk, dongia, mau, soluong);
                    tonList.Add(thanhpk);
                }
            }
            return tonList;
        }

        /// <summary>
        /// Like MergeProfilesByName: Weight is the total run length (part length × line count,
        /// 1200 × 2 plus 1500 × 2 gives 5400) and Length the profile's weight per metre.
        /// </summary>
        public static List<Material> PartLinesToMaterials(List<PartLine> partLines)
        {
            List<Material> NewListphukien = new List<Material>();

            List<string> idList = new List<string>();
            foreach (PartLine partLine in partLines)
            {
                // The key is the part's Description, so parts with different codes but the same
                // description are merged into one entry.
                string id = partLine.Part.Description;

                if (id.Length > 0) //Check Id null
                {
                    idList.Add(id); //Lay id trong list data
                }
            }
            idList = idList.Distinct().ToList();

            if (idList.Count > 0)
            {
                foreach (string id in idList) //Load list data 
                {
                    float soluong = 0;
                    int mau = 15;
                    string tenpk = "";
                    float trongluongpk = 0;
                    float dongia = 0;
                    foreach (PartLine ton in partLines)
                    {
                        int soluongphukien = ton.Count;
                        if (id == ton.Part.Description)
                        {
                            mau = ton.Part.Code;
                            // The part's Code is passed where MergeProfilesByName passes Quantity,
                            // and a line with Count 0 adds nothing to the total.
                            soluong = soluong + (ton.Part.Length * soluongphukien); // Lay tong so luong
                            tenpk = ton.Part.Description;
                            trongluongpk = ton.Part.Weight;
                            dongia = ton.Part.UnitPrice;
                        }
                    }

                    Material thanhpk = new Material(id, tenpk, trongluongpk, dongia, mau, soluong);
                    NewListphukien.Add(thanhpk);
                }
            }
            return NewListphukien;
        }


        /// <summary>
        /// Keys on Left and sums Top. Right and Bottom come from the last match. Records with Left
        /// zero or below are dropped. For example, two records with Left 5 and Top 2 and 3 merge
        /// into one record built from (5, 5, right, bottom).
        /// </summary>
        public static List<FrameBounds> MergeQuantityRecords(List<FrameBounds> records)
        {
            List<FrameBounds> mergedList = new List<FrameBounds>();

            List<int> idList = new List<int>();
            foreach (FrameBounds sotam in records)
            {
                if (sotam.Left > 0) //Check Id null
                {
                    idList.Add(sotam.Left); //Lay id trong list data
                }
            }
            idList = idList.Distinct().ToList();
            if (idList.Count > 0)
            {
                foreach (int id in idList) //Load list data 
                {
                    int total = 0, right = 0, bottom = 0;
                    foreach (FrameBounds sotam in records)
                    {
                        if (id == sotam.Left)
                        {
                            total = total + (sotam.Top); // Lay tong so luong
                            right = sotam.Right;
                            bottom = sotam.Bottom;
                        }
                    }

                    FrameBounds merged = new FrameBounds(id, total, right, bottom);
                    mergedList.Add(merged);
                }
            }
            // The merged records are sorted by their Right value. OrderBy is a stable sort, so
            // records with equal Right keep their order.
            return (mergedList.OrderBy(o => o.Right).ToList());
        }
        /// <summary>
        /// Groups by Index with no filter, so index 0 and negative indexes are kept. For example,
        /// two groups with Index 1, holding pieces of area 0.5 and 0.7 and a piece of area 1.0,
        /// give GroupTotal(1, 2.2).
        /// </summary>
        public static List<GroupTotal> SumGlassGroupTotals(List<ComponentGroup> groups)
        {
            List<GroupTotal> totals = new List<GroupTotal>();

            List<int> idList = new List<int>();
            foreach (ComponentGroup group in groups)
            {
                int groupIndex = group.Index;
                idList.Add(groupIndex);
            }
            idList = idList.Distinct().ToList();
            
            foreach (int id in idList) //Load list data 
            {
                float totalArea = 0;
                foreach (ComponentGroup group in groups)
                {
                    if (group.Index == id)
                    {
                        float groupArea = SumGlassPieceAreas(group.Components);
                        totalArea = totalArea + groupArea; // Lay tong so luong
                    }
                }

                GroupTotal groupTotal = new GroupTotal(id, totalArea);
                totals.Add(groupTotal);
            }
            return (totals);

        }

        /// <summary>
        /// Adds up the Area of every piece. An empty list gives 0.
        /// </summary>
        public static float SumGlassPieceAreas(List<eTamkinhvaKhokinh.Component> pieces)
        {
            float totalArea = 0;
            foreach (eTamkinhvaKhokinh.Component piece in pieces)
            {
                totalArea = totalArea + piece.Area;
            }
            return totalArea;
        }

        /// <summary>
        /// The merge key here is the Quantity field and Length is summed. Null entries are skipped
        /// in both passes. For example, sizes with Quantity 3 and lengths 1.2 and 0.8 give
        /// PartSize(3, 2.0).
        /// </summary>
        public static List<PartSize> SumWeightRecordsByIndex(List<PartSize> sizes)
        {
            List<PartSize> mergedList = new List<PartSize>();

            List<int> idList = new List<int>();
            foreach (PartSize size in sizes)
            {
                if (size != null)
                {
                    int quantity = size.Quantity; //Lay id trong list data
                    idList.Add(quantity);
                }
            }
            idList = idList.Distinct().ToList();
            foreach (int id in idList)
            {
                float totalLength = 0;
                foreach (PartSize size in sizes)
                {
                    if (size != null)
                    {
                        if (size.Quantity == id)
                        {
                            totalLength = totalLength + size.Length; // Lay tong so luong
                        }
                    }
                }

                PartSize merged = new PartSize(id, totalLength);
                mergedList.Add(merged);
            }
            return mergedList;
        }

        /// <summary>
        /// Keys on Label and sums the int Index. Empty labels are dropped. For example, ("X", 2),
        /// ("X", 5) and ("Y", 1) give ("X", 7) and ("Y", 1).
        /// </summary>
        public static List<LabelledIndex> SumQuantityByName(List<LabelledIndex> items)
        {
            List<LabelledIndex> mergedList = new List<LabelledIndex>();

            List<string> labelList = new List<string>();
            foreach (LabelledIndex item in items)
            {
                if (item.Label.Length > 0) //Check Id null
                {
                    labelList.Add(item.Label); //Lay id trong list data
                }
            }
            labelList = labelList.Distinct().ToList();

            if (labelList.Count > 0)
            {
                foreach (string phienbanthep in labelList) //Load list data 
                {
                    int total = 0;
                    foreach (LabelledIndex item in items)
                    {
                        if (phienbanthep == item.Label)
                        {
                            total = total + item.Index; // Lay tong so luong
                        }
                    }

                    LabelledIndex merged = new LabelledIndex(phienbanthep, total);
                    mergedList.Add(merged);
                }
            }
            return mergedList;
        }
        #endregion
        #region Tinh Tong trigia - Class thanh object

        /// <summary>
        /// Folds several bundles into one. Pieces are summed by ItemId, Lines by Id and Orders by
        /// Code across all bundles. Quantity comes from the first bundle whose Options is set and
        /// whose Quantity is not 0, and Measure is summed over every bundle whose Options is set.
        /// For example, Options of (0, 1.5), (4, 2.0) and (6, 0.5) give a record (4, 4.0).
        /// </summary>
        public static ProductionBundle MergeProductGroups(List<ProductionBundle> bundles)
        {
            List<int> pieceIds = new List<int>();
            foreach (ProductionBundle bundle in bundles)
            {
                foreach (IdQuantityPair item in bundle.Pieces)
                {
                    int itemId = item.ItemId;
                    pieceIds.Add(itemId);
                }
            }
            pieceIds = pieceIds.Distinct().ToList();

            List<int> lineIds = new List<int>();
            foreach (ProductionBundle bundle in bundles)
            {
                foreach (IdWeightPair item in bundle.Lines)
                {
                    int lineId = item.Id;
                    lineIds.Add(lineId);
                }
            }
            lineIds = lineIds.Distinct().ToList();

            List<int> orderCodes = new List<int>();
            foreach (ProductionBundle bundle in bundles)
            {
                foreach (CodeAmountPair item in bundle.Orders)
                {
                    int code = item.Code;
                    orderCodes.Add(code);
                }
            }
            orderCodes = orderCodes.Distinct().ToList();

            List<IdQuantityPair> pieces = new List<IdQuantityPair>();
            foreach (int id in pieceIds)
            {
                int totalQuantity = 0;
                foreach (ProductionBundle bundle in bundles)
                {
                    foreach (IdQuantityPair item in bundle.Pieces)
                    {
                        if (item.ItemId == id)
                        {
                            totalQuantity = totalQuantity + item.Quantity;
                        }
                    }
                }

                IdQuantityPair piece = new IdQuantityPair(id, totalQuantity);
                pieces.Add(piece);
            }

            List<IdWeightPair> lines = new List<IdWeightPair>();
            foreach (int id in lineIds)
            {
                float totalWeight = 0;
                foreach (ProductionBundle bundle in bundles)
                {
                    foreach (IdWeightPair item in bundle.Lines)
                    {
                        if (item.Id == id)
                        {
                            totalWeight = totalWeight + item.Weight;
                        }
                    }
                }

                IdWeightPair line = new IdWeightPair(id, totalWeight);
                lines.Add(line);
            }

            List<CodeAmountPair> orders = new List<CodeAmountPair>();
            // This guard only skips an empty loop. Pieces and lines above behave the same way
            // without it.
            if (orderCodes.Count > 0)
            {
                foreach (int id in orderCodes)
                {
                    float totalAmount = 0;
                    foreach (ProductionBundle bundle in bundles)
                    {
                        foreach (CodeAmountPair item in bundle.Orders)
                        {
                            if (item.Code == id)
                            {
                                totalAmount = totalAmount + item.Amount;
                            }
                        }
                    }

                    CodeAmountPair order = new CodeAmountPair(id, totalAmount);
                    orders.Add(order);
                }
            }

            //Tong trong luong
            int recordQuantity = 0;
            float totalMeasure = 0;
            foreach (ProductionBundle bundle in bundles)
            {
                if (bundle.Options != null)
                {
                    if (recordQuantity == 0)
                    {
                        recordQuantity = bundle.Options.Quantity;
                    }

                    totalMeasure = totalMeasure + bundle.Options.Measure;
                }
            }
            ProductionRecord record = null;
            // If no bundle supplies a positive Quantity, the merged bundle gets a null record and
            // the summed Measure is dropped.
            if (recordQuantity > 0)
            {
                record = new ProductionRecord(recordQuantity, totalMeasure);
            }
            // The merged bundle is built from new lists. The input bundles and their item objects
            // are read but not modified.
            ProductionBundle merged = new ProductionBundle(pieces, lines, orders, record);

            return merged;
        }
        /// <summary>
        /// Runs the same per-ItemId summing as the Pieces merge in MergeProductGroups, on a single
        /// list. There is no key filter, so ItemId 0 is kept.
        /// </summary>
        public static List<IdQuantityPair> SumItemQuantities(List<IdQuantityPair> items)
        {
            List<IdQuantityPair> mergedList = new List<IdQuantityPair>();
            List<int> idList = new List<int>();
            foreach (IdQuantityPair item in items)
            {
                int itemId = item.ItemId;
                idList.Add(itemId);
            }
            idList = idList.Distinct().ToList();

            foreach (int id in idList)
            {
                int totalQuantity = 0;
                foreach (IdQuantityPair item in items)
                {
                    if (id == item.ItemId)
                    {
                        totalQuantity = totalQuantity + item.Quantity;
                    }
                }

                IdQuantityPair merged = new IdQuantityPair(id, totalQuantity);
                mergedList.Add(merged);
            }
            return mergedList;
        }

        /// <summary>
        /// Sums Weight per Id with no key filter. For example, (7, 1.5) and (7, 2.5) give (7, 4.0).
        /// </summary>
        public static List<IdWeightPair> SumIdWeights(List<IdWeightPair> items)
        {
            List<IdWeightPair> mergedList = new List<IdWeightPair>();
            List<int> idList = new List<int>();
            foreach (IdWeightPair item in items)
            {
                int itemId = item.Id;
                idList.Add(itemId);
            }
            idList = idList.Distinct().ToList();

            foreach (int id in idList)
            {
                float totalWeight = 0;
                foreach (IdWeightPair item in items)
                {
                    if (item.Id == id)
                    {
                        totalWeight = totalWeight + item.Weight;
                    }
                }

                IdWeightPair merged = new IdWeightPair(id, totalWeight);
                mergedList.Add(merged);
            }

            return mergedList;
        }

        /// <summary>
        /// Sums Amount per Code, following the same pattern as SumIdWeights. An empty input returns
        /// an empty list.
        /// </summary>
        public static List<CodeAmountPair> SumCodeAmounts(List<CodeAmountPair> items)
        {
            List<CodeAmountPair> mergedList = new List<CodeAmountPair>();
            List<int> codeList = new List<int>();
            foreach (CodeAmountPair item in items)
            {
                int code = item.Code;
                codeList.Add(code);
            }
            codeList = codeList.Distinct().ToList();
            foreach (int id in codeList)
            {
                float totalAmount = 0;
                foreach (CodeAmountPair item in items)
                {
                    if (item.Code == id)
                    {
                        totalAmount = totalAmount + item.Amount;
                    }
                }

                CodeAmountPair merged = new CodeAmountPair(id, totalAmount);
                mergedList.Add(merged);
            }

            return mergedList;
        }
        #endregion


        /// <summary>
        /// Swaps Width and Thickness on each component in place, so calling it twice restores the
        /// original values. For example, Width 50 and Thickness 1.4 become Width 1.4 and Thickness
        /// 50.
        /// </summary>
        public static void SwapDimensions(List<eProfilevaPhoi.Component> components)
        {
            foreach (eProfilevaPhoi.Component component in components)
            {
                // The original width is held here because Width is overwritten on the next line,
                // before Thickness receives it.
                float width = 0;
                width = component.Width;
                component.Width = component.Thickness;
                component.Thickness = width;
            }
        }
    }
}
