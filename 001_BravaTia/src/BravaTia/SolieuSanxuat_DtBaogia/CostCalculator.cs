using BravaTia.Api;
using BravaTia.eTamkinhvaKhokinh;
using BravaTia.eProfilevaPhoi;
using BravaTia.LaysolieuSanxuat_Hecua;
using BravaTia.Sql_Bll;

using BravaTia.ThanhphanHecua;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BravaTia.SolieuSanxuat_DtBaogia
{
    /// <summary>
    /// Entry point for the quote: it prices the door's area against the combined per-piece costs.
    /// </summary>
    class CostCalculator
    {
        public static float CalculateCost(DoorAssembly door, ProfileSpec spec)
        {
            // The quote area is the door geometry area, not multiplied by door.Index.
            float tongsoluong = door.Geometry.Area; // diện tích báo giá lấy bằng diện tích thiết bị 
            PieceCostBreakdown breakdown = new PieceCostBreakdown(door, spec);
            // The per-piece profile cost and hardware cost are summed and priced together in one
            // call.
            float perPieceTotal = breakdown.PerPieceWidth + breakdown.PerPieceHeight;
            DataTable priceTable = DataTables.Table27;
            float price = Api.ServerApi.CalculateTotal(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, 
                tongsoluong, perPieceTotal, priceTable, 
                spec.Code, 
                ProjectSettings.ProductCodeA);
            return price;
        }// end hàm
    }// end class

    /// <summary>
    /// Holds a door together with the width and height it was dimensioned at.
    /// </summary>
    class DimensionedModel
    {
        public DoorAssembly Model;
        public float Width;
        public float Height;
        public DimensionedModel(DoorAssembly door, float width, float height)
        {
            Model = door;
            Width = width;
            Height = height;
        }// end hàm
    }// End calss tính token

    /// <summary>
    /// Splits the material costs per piece by dividing by door.Index. The hardware share is priced
    /// separately, with no area.
    /// </summary>
    class PieceCostBreakdown
    {
        public float PerPieceWidth;
        public float PerPieceHeight;
        public float WidthCost;
        public float HeightCost;
        public PieceCostBreakdown(DoorAssembly door, ProfileSpec spec)
        {
            int index = door.Index;
            float area = door.Geometry.Area;
            MaterialCostSummary summary = new MaterialCostSummary(door, spec);
            float profileCost = summary.ProfileCost;
            float hardwareCost = summary.HardwareCost;
            // door.Index is the divisor. With float arithmetic an Index of 0 gives Infinity or NaN
            // rather than an exception.
            PerPieceWidth = profileCost / index;
            PerPieceHeight = hardwareCost / index;
            DataTable priceTable = DataTables.Table27;
            WidthCost = Api.ServerApi.CalculateTotal(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, 
                area, PerPieceWidth, priceTable, 
                spec.Code, 
                ProjectSettings.ProductCodeA);
            // HeightCost stays 0 unless there is a positive hardware cost. When it is priced, it
            // is priced with area 0.
            if (PerPieceHeight > 0)
            {
                HeightCost = Api.ServerApi.CalculateTotal(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, 
                    0, PerPieceHeight, priceTable, 
                    spec.Code, 
                    ProjectSettings.ProductCodeA);
            }// nếu khác 0
        }
    }// End calss tính token

    /// <summary>
    /// Holds a door together with its unit price.
    /// </summary>
    class PricedModel
    {
        public DoorAssembly Model;
        public float dongia_;
        public PricedModel(DoorAssembly door, float unitPrice)
        {
            Model = door;
            dongia_ = unitPrice;
        }// End class
    }// End calss tính token

    /// <summary>
    /// Fills the item lists from QuoteBuilder, computes the profile and hardware costs, then prices
    /// their total for the full quantity.
    /// </summary>
    class MaterialCostSummary
    {
        public List<ComponentGroup> GlassGroups;
        public ProductionBundle ProductionDetails;
        public float ProfileCost;
        public float HardwareCost;
        public float MaterialTotal;
        public float ExternalCost;
        public List<PartLine> ProfileItems = new List<PartLine>();
        public List<PartLine> SecondaryProfileItems = new List<PartLine>();
        public List<FrameBounds> HardwareItems = new List<FrameBounds>();
        public List<LabelledIndex> AccessoryItems = new List<LabelledIndex>();
        public List<PartSize> SealantItems = new List<PartSize>();
        public MaterialCostSummary(DoorAssembly door, ProfileSpec spec)
        {
            QuoteBuilder quote = new QuoteBuilder(door);
            ProfileItems = quote.Items;
            SecondaryProfileItems = quote.ExtraItems;
            HardwareItems = quote.Accessories;
            AccessoryItems = quote.Components;
            GlassGroups = quote.ComponentGroups;
            SealantItems = quote.Surcharges;
            ProductionDetails = quote.Totals;

            // tính token cho chi phí cửa///////////////////////
            ProfileCost = ComputeMaterialCost(spec);
            HardwareCost = ComputeHardwareCost(spec);
            MaterialTotal = ProfileCost + HardwareCost;
            // tính token cho chi phí cửa///////////////////////

            // tổng diện tích nhân số lượng
            float totalArea = door.Geometry.Area * door.Index;
            DataTable priceTable = DataTables.Table27;
            ExternalCost = Api.ServerApi.CalculateTotal(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, 
                totalArea, MaterialTotal, priceTable, 
                spec.Code, 
                ProjectSettings.ProductCodeA);

        }// end hàm

        private float ComputeMaterialCost(ProfileSpec spec)
        {
            float tong = 0;
            float horizontalCost = 0;
            float verticalCost = 0;
            float structureCost = 0;
            float glassCost = 0;
            float sealantCost = 0;
            // Chi phí profile chi phí cho H
            List<Material> horizontalMaterials = ProfileAggregator.PartLinesToMaterials(ProfileItems);
            horizontalCost += ComputeHorizontalProfileCost(horizontalMaterials);
            // spec.Width is a percentage markup. Example: 1000 at Width 10 becomes 1100.
            horizontalCost += horizontalCost * spec.Width / 100;
            // TÍnh chi phí profile cho dứng
            List<Material> verticalMaterials = ProfileAggregator.PartLinesToMaterials(SecondaryProfileItems);
            verticalCost += ComputeVerticalProfileCost(verticalMaterials);
            verticalCost += verticalCost * spec.Width / 100;
            // tính kết cấu  /////////////////////////////////////////////////////////////////////////////////
            foreach (LabelledIndex rc in AccessoryItems)
            {
                string label = rc.Label;
                int count = rc.Index;
                // The structure cost is the price looked up by label times the count. spec.Weight
                // is then added as a percentage markup.
                float dongiakc = SqlLookup.GetPriceByMake(label);
                structureCost += dongiakc * count; // chi phí kết cấu
            }// foreach 
            structureCost += structureCost * spec.Weight / 100;
            // tính kết cấu  /////////////////////////////////////////////////////////////////////////////////
            if (GlassGroups != null) // trường hợp cửa kính
            {
                foreach (ComponentGroup rc in GlassGroups)
                {
                    // The glass price per m² is looked up once per group and multiplied by the
                    // area of each component.
                    float pricePerSqm = SqlLookup.GetKinhPricePerSqm(rc.Index);
                    foreach (eTamkinhvaKhokinh.Component rc2 in rc.Components)
                    {
                        float componentArea = rc2.Area;
                        glassCost += pricePerSqm * componentArea;
                    }// foreach đơn giá kính
                }// foreach kính
                glassCost += glassCost * spec.Height / 100;
            }// nếu khác null

            // tính token cho vật tư phụ
            foreach (PartSize rc in SealantItems)
            {
                // Sealant lines with a Quantity of 0 or less are skipped. The Quantity doubles as
                // the price lookup key.
                if (rc.Quantity > 0)
                {
                    float unitPrice = SqlLookup.GetVtPhuPrice(rc.Quantity);
                    // Length is in mm. Example: 2500 mm at 40 per metre gives 100.
                    sealantCost += unitPrice * rc.Length / 1000;
                }
            }// foreach

            // Tính token cho thiết bị mua ngoài
            foreach (IdQuantityPair rc in ProductionDetails.Pieces)
            {
                int itemId = rc.ItemId;/// id thiet bị mua ngoài
                int quantity = rc.Quantity; /// soluong
                float giathiebij = SqlLookup.GetVtPhuPrice(itemId);
                // Bought-in items cost quantity × the unit price from the same lookup used for
                // sealant.
                tong += quantity * giathiebij; // chi phí bo góc
            }
            // Tính Token cho diểm dừng
            foreach (IdWeightPair rc in ProductionDetails.Lines)
            {
                int stopId = rc.Id;// thiết bị mua ngoài
                float stopArea = rc.Weight;// DIện tích
                float gia_diem_dung = SqlLookup.GetVtPhuPrice(stopId);
                tong += stopArea * gia_diem_dung; // chi phí diem dung
            }
            // tính token cho ray trên Rail
            if (ProductionDetails.Orders.Count > 0)
            {
                foreach (CodeAmountPair rc in ProductionDetails.Orders)
                {
                    int railId = rc.Code;/// id thiet bị mua ngoài
                    // Amount is in mm. Example: 3000 gives 3 m before pricing.
                    float railMeters = rc.Amount / 1000; /// mét
                    float railPrice = SqlLookup.GetVtPhuPrice(railId);
                    tong += railMeters * railPrice; // chi phí ray                                                   
                }
            }
            // tinh Token cho cấu trúc ngoài db
            if (ProductionDetails.Options != null)
            {
                // When Options is present, its Measure is priced with the lookup keyed by its Quantity (an id).
                int externalId = ProductionDetails.Options.Quantity;/// id thiết bị ngoài bd 
                float externalQuantity = ProductionDetails.Options.Measure;/// số lượng 
                float externalPrice = SqlLookup.GetVtPhuPrice(externalId);
                tong += externalQuantity * externalPrice; // chi phí cấu trúc ngoài      
            }

            return horizontalCost + verticalCost + structureCost + glassCost + sealantCost + tong;




        }// end hàm

        // TÍNh profile tặm cứng
        private float ComputeHorizontalProfileCost(List<Material> materials)
        {
            float ssthanhtnh = 0f;
            foreach (Material rc in materials)
            {
                float unitPrice = SqlLookup.GetUnitPriceByCompany(rc.Category);
                // Weight is converted from mm to metres and multiplied by Length as a factor and
                // by the category's unit price.
                float meters = (float)rc.Weight / 1000; // chiều dài m
                float factor = rc.Length;
                ssthanhtnh += meters * factor * unitPrice;// token
            }
            return ssthanhtnh;
        }// end hàm

        // TÍnh profile tặm đứng
        private float ComputeVerticalProfileCost(List<Material> materials)
        {
            float ssthanhtnh = 0f;
            // Every vertical profile uses the single price looked up with id 4, whatever its
            // category.
            float unitPrice = SqlLookup.GetUnitPriceById(4);
            foreach (Material rc in materials)
            {
                float meters = (float)rc.Weight / 1000; // chiều dài m
                float factor = rc.Length;
                ssthanhtnh += meters * factor * unitPrice;// token
            }
            return ssthanhtnh;
        }// end hàm

        // TÍnh chi phí cho phụ phí đố 
        private float ComputeHardwareCost(ProfileSpec spec)
        {
            float ssthanhtnh = 0f;
            foreach (FrameBounds rc in HardwareItems)
            {
                int glassCount = rc.Left;// sluong cua kính 
                int surchargeCount = rc.Top;// sluong phụ phí đố 
                float dongia_kimsat = SqlLookup.GetAccessoryPrice(rc.Bottom, glassCount);
                ssthanhtnh += surchargeCount * dongia_kimsat; // chi phí đố, kích
            }
            // The hardware total gets the spec.Weight percentage markup, the same markup used for
            // the structure cost.
            ssthanhtnh += ssthanhtnh * spec.Weight / 100;
            return ssthanhtnh;
        }// end hàm

    }// end class
}
