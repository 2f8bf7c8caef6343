/*
 * Turns one DoorAssembly into the lists a quote is priced from: profile lines in Items,
 * reinforcement steel lines in ExtraItems, hardware Components, Accessories, glass
 * ComponentGroups, Surcharges and a Totals summary. All the work happens in the constructor. It
 * first takes per-unit counts and prices from DoorProductionBuilder. For systems whose tag starts
 * with "MDK" it then adds trim and clip lines, shim components and screws. After that it expands
 * representative profiles into their member profiles, adds halved corner parts, and adds steel
 * lines when ProjectSettings.FrameCount is 1. GetReplacementItem and GetNepOpngoaiItems read
 * tables that the constructor assigns before it calls them, and every DataTable filter value
 * passes through EscapeFilterValue.
 */
using BravaTia.eTamkinhvaKhokinh;
using BravaTia.eProfilevaPhoi;
using BravaTia.fSulycat_Profile;
using BravaTia.LaysolieuSanxuat_Hecua;
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;
using BravaTia.ThanhphanHecua;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LabelledIndex = BravaTia.ThanhphanHecua.LabelledIndex;
// The tests read the quote lists (steel, priced profiles) that this internal builder makes.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("BravaTia.Tests")]
namespace BravaTia.SolieuSanxuat_DtBaogia
{
    internal class QuoteBuilder
    {
        public List<ComponentGroup> ComponentGroups;

        public ProductionBundle Totals;

        /// <summary>
        /// Assigned only on the "MDK" branch of the constructor, just before GetNepOpngoaiItems is
        /// called. It stays null on every other path.
        /// </summary>
        private DataTable trimProfileTable;

        private DataTable cornerTable ;

        public List<PartLine> Items = new List<PartLine>();

        public List<PartLine> ExtraItems = new List<PartLine>();

        public List<FrameBounds> Accessories = new List<FrameBounds>();

        public List<LabelledIndex> Components = new List<LabelledIndex>();

        public List<PartSize> Surcharges = new List<PartSize>();

        /// <summary>
        /// Replaced by DataTables.Table25 on the "MDK" branch before GetNepOpngoaiItems looks
        /// anything up in it.
        /// </summary>
        private DataTable trimMappingTable = new DataTable();

        private DataTable reinforcementTable = new DataTable();

        /// <summary>
        /// Maps a representative profile code in maProfiledaidien to up to fourteen member codes,
        /// in columns maProfile1 to maProfile14.
        /// </summary>
        private DataTable representativeTable = new DataTable();

        /// <summary>
        /// Supplies the name, specific weight and unit price that GetReplacementItem reads. It is
        /// assigned before the expansion step uses it.
        /// </summary>
        private DataTable profileTable = new DataTable();

        /// <summary>
        /// Leaves ComponentGroups, Totals and the private tables that have no initializer as null,
        /// and the list fields as empty lists.
        /// </summary>
        public QuoteBuilder()
        {
        }

        public QuoteBuilder(DoorAssembly doorAssembly)
        {
            // The per-unit counts are used twice: they are priced here, and they also feed
            // BuildMaterialSummary for Totals.
            List<PartQuantity> partQuantities = DoorProductionBuilder.CountPiecesPerUnit(doorAssembly);
            List<PartLine> singleDoorLines = DoorProductionBuilder.PricePiecesPerUnit(doorAssembly.Code, partQuantities);
            List<PartLine> extraLines = new List<PartLine>();
            // Items is scaled by doorAssembly.Index. Hardware, however, is calculated from the
            // unscaled singleDoorLines.
            Items = DoorProductionBuilder.ScalePiecesByDoorCount(doorAssembly.Index, singleDoorLines);
            Components = DoorProductionBuilder.CalculateHardwareList(doorAssembly, singleDoorLines);
            Accessories = DoorProductionBuilder.BuildReinforcementList(doorAssembly);
            ComponentGroups = DoorProductionBuilder.BuildGlassPanels(doorAssembly);
            Surcharges = DoorProductionBuilder.BuildCutLengths(doorAssembly);
            Totals = DoorProductionBuilder.BuildMaterialSummary(doorAssembly, partQuantities);
            // Tag and State come from the first frame of the first leaf, so the assembly needs at
            // least one leaf holding at least one frame. Both values steer the branches below.
            string systemCode = doorAssembly.Leaves[0].Frames[0].Tag;
            Joint joint = doorAssembly.Leaves[0].Frames[0].State;
            representativeTable = DataTables.Table20;
            profileTable = DataTables.Table17;
            // The length check keeps Substring from throwing on tags shorter than three
            // characters.
            if (systemCode.Length >= 3 && systemCode.Substring(0, 3) == "MDK")
            {
                trimProfileTable = DataTables.Table15;
                trimMappingTable = DataTables.Table25;
                foreach (PartLine line in Items)
                {
                    PricedPart part = line.Part;
                    int count = line.Count;
                    // Joint Option9 adds trim lines for part codes 1, 2 and 3. Option10 adds them
                    // only for codes 1 and 2, and only when the profile type is Right2 or Top2.
                    if (joint == Joint.Option9 && (part.Code == 1 || part.Code == 2 || part.Code == 3))
                    {
                        List<PartLine> trimLines = GetNepOpngoaiItems(part, count, doorAssembly);
                        if (trimLines.Count > 0)
                        {
                            extraLines.AddRange(trimLines);
                        }
                    }
                    if (joint == Joint.Option10 && (part.Code == 1 || part.Code == 2) && (part.ProfileType == Fit.Right2 || part.ProfileType == Fit.Top2))
                    {
                        List<PartLine> trimLines = GetNepOpngoaiItems(part, count, doorAssembly);
                        if (trimLines.Count > 0)
                        {
                            extraLines.AddRange(trimLines);
                        }
                    }
                    if (joint == Joint.Option11)
                    {
                        extraLines = DoorProductionBuilder.BuildCutPieces(doorAssembly);
                    }
                }
                // A non-empty label with a matching make row in Table36 yields a shim component.
                // The shim takes its label from machem and copies the source component's Index.
                List<LabelledIndex> shimComponents = new List<LabelledIndex>();
                foreach (LabelledIndex component in Components)
                {
                    string label = component.Label;
                    if (label != "")
                    {
                        DataTable dt_us = DataTables.Table36;
                        if (dt_us.Select("make='" + EscapeFilterValue(label) + "'").Length != 0)
                        {
                            DataRow shimRow = dt_us.Select("make='" + EscapeFilterValue(label) + "'")[0];
                            // A DBNull machem adds no shim for that label.
                            if (shimRow["machem"] != null && shimRow["machem"] != DBNull.Value)
                            {
                                LabelledIndex shim = new LabelledIndex((string)shimRow["machem"], component.Index);
                                shimComponents.Add(shim);
                            }
                        }
                    }
                }
                // The extra lines join Items only after the foreach over Items has finished,
                // because adding to a List while enumerating it throws.
                Items.AddRange(extraLines);
                Components.AddRange(shimComponents);
                // Screws are counted per extra line as slvitbat times the line count. For example,
                // slvitbat 4 on a line of count 3 gives a pair with quantity 12.
                List<IdQuantityPair> screws = new List<IdQuantityPair>();
                DataTable screwTable = TableQueries.LoadProfileScrews(DatabaseSettings.ConnectionString, OleDbConnectionFactory.CreateProductConnection());
                foreach (PartLine extraLine in extraLines)
                {
                    string profileCode = extraLine.Part.Description;
                    int lineCount = extraLine.Count;
                    // Each extra line's Description must match a maProfile row in the screw table.
                    // Indexing [0] on an empty result throws.
                    DataRow screwRow = screwTable.Select("maProfile='" + EscapeFilterValue(profileCode) + "'")[0];
                    int screwId = 0;
                    int screwCount = 0;
                    // A line whose mavitbat is DBNull adds no screw.
                    if (screwRow["mavitbat"] != DBNull.Value)
                    {
                        screwId = Convert.ToInt32(screwRow["mavitbat"]);
                        screwCount = Convert.ToInt32(screwRow["slvitbat"]);
                        IdQuantityPair screw = new IdQuantityPair(screwId, screwCount * lineCount);
                        screws.Add(screw);
                    }
                }
                // The screw pairs are appended to Totals.Pieces and then aggregated together with
                // the pieces already there.
                Totals.Pieces.AddRange(screws);
                Totals.Pieces = ProfileAggregator.SumItemQuantities(Totals.Pieces);
            }
            // Items is counted again after the expansion below, because different representatives
            // can expand into the same member profile.
            Items = ItemListHelper.CountLineItemsLoose(Items);
            // Expansion runs only when Table20 has rows; otherwise Items passes through unchanged.
            if (representativeTable.Rows.Count > 0)
            {
                List<PartLine> expandedLines = new List<PartLine>();
                foreach (PartLine line in Items)
                {
                    PricedPart part = line.Part;
                    int count = line.Count;
                    string representativeCode = part.Description;
                    // A line whose Description matches maProfiledaidien is replaced by one line
                    // for each non-empty member column. Each new line keeps the original count and
                    // geometry. For example, a row with only maProfile1 and maProfile2 set turns
                    // one line of count 4 into two lines of count 4. Lines with no matching row
                    // are kept as they are.
                    if (representativeTable.Select("maProfiledaidien='" + EscapeFilterValue(representativeCode) + "'").Length != 0)
                    {
                        DataRow representativeRow = representativeTable.Select("maProfiledaidien='" + EscapeFilterValue(representativeCode) + "'")[0];
                        // The DBNull test must come before the string cast, because casting
                        // DBNull.Value to string throws. Empty strings are skipped as well.
                        if (representativeRow["maProfile1"] != DBNull.Value && (string)representativeRow["maProfile1"] != "")
                        {
                            string memberCode = (string)representativeRow["maProfile1"];
                            expandedLines.Add(GetReplacementItem(memberCode, count, part));
                        }
                        if (representativeRow["maProfile2"] != DBNull.Value && (string)representativeRow["maProfile2"] != "")
                        {
                            string memberCode = (string)representativeRow["maProfile2"];
                            expandedLines.Add(GetReplacementItem(memberCode, count, part));
                        }
                        if (representativeRow["maProfile3"] != DBNull.Value && (string)representativeRow["maProfile3"] != "")
                        {
                            string memberCode = (string)representativeRow["maProfile3"];
                            expandedLines.Add(GetReplacementItem(memberCode, count, part));
                        }
                        if (representativeRow["maProfile4"] != DBNull.Value && (string)representativeRow["maProfile4"] != "")
                        {
                            string memberCode = (string)representativeRow["maProfile4"];
                            expandedLines.Add(GetReplacementItem(memberCode, count, part));
                        }
                        if (representativeRow["maProfile5"] != DBNull.Value && (string)representativeRow["maProfile5"] != "")
                        {
                            string memberCode = (string)representativeRow["maProfile5"];
                            expandedLines.Add(GetReplacementItem(memberCode, count, part));
                        }
                        if (representativeRow["maProfile6"] != DBNull.Value && (string)representativeRow["maProfile6"] != "")
                        {
                            string memberCode = (string)representativeRow["maProfile6"];
                            expandedLines.Add(GetReplacementItem(memberCode, count, part));
                        }
                        if (representativeRow["maProfile7"] != DBNull.Value && (string)representativeRow["maProfile7"] != "")
                        {
                            string memberCode = (string)representativeRow["maProfile7"];
                            expandedLines.Add(GetReplacementItem(memberCode, count, part));
                        }
                        if (representativeRow["maProfile8"] != DBNull.Value && (string)representativeRow["maProfile8"] != "")
                        {
                            string memberCode = (string)representativeRow["maProfile8"];
                            expandedLines.Add(GetReplacementItem(memberCode, count, part));
                        }
                        if (representativeRow["maProfile9"] != DBNull.Value && (string)representativeRow["maProfile9"] != "")
                        {
                            string memberCode = (string)representativeRow["maProfile9"];
                            expandedLines.Add(GetReplacementItem(memberCode, count, part));
                        }
                        if (representativeRow["maProfile10"] != DBNull.Value && (string)representativeRow["maProfile10"] != "")
                        {
                            string memberCode = (string)representativeRow["maProfile10"];
                            expandedLines.Add(GetReplacementItem(memberCode, count, part));
                        }
                        if (representativeRow["maProfile11"] != DBNull.Value && (string)representativeRow["maProfile11"] != "")
                        {
                            string memberCode = (string)representativeRow["maProfile11"];
                            expandedLines.Add(GetReplacementItem(memberCode, count, part));
                        }
                        if (representativeRow["maProfile12"] != DBNull.Value && (string)representativeRow["maProfile12"] != "")
                        {
                            string memberCode = (string)representativeRow["maProfile12"];
                            expandedLines.Add(GetReplacementItem(memberCode, count, part));
                        }
                        if (representativeRow["maProfile13"] != DBNull.Value && (string)representativeRow["maProfile13"] != "")
                        {
                            string memberCode = (string)representativeRow["maProfile13"];
                            expandedLines.Add(GetReplacementItem(memberCode, count, part));
                        }
                        if (representativeRow["maProfile14"] != DBNull.Value && (string)representativeRow["maProfile14"] != "")
                        {
                            string memberCode = (string)representativeRow["maProfile14"];
                            expandedLines.Add(GetReplacementItem(memberCode, count, part));
                        }
                    }
                    else
                    {
                        expandedLines.Add(line);
                    }
                }
                Items = expandedLines;
            }
            Items = ItemListHelper.CountLineItemsLoose(Items);
            // Corner parts are added only when Table19 has rows.
            cornerTable = DataTables.Table19;
            if (cornerTable.Rows.Count > 0)
            {
                List<LabelledIndex> cornerParts = new List<LabelledIndex>();
                foreach (PartLine line in Items)
                {
                    PricedPart part = line.Part;
                    int pSoluongthanhphan = line.Count;
                    // Only lines with part code 2 or 4 are looked up for corner parts.
                    if (part.Code == 2 || part.Code == 4)
                    {
                        DataRow[] cornerRows = cornerTable.Select("maProfile ='" + EscapeFilterValue(part.Description) + "'");
                        if (cornerRows.Length != 0)
                        {
                            DataRow cornerRow = cornerRows[0];
                            // Each non-empty corner code, from makeepgoc1 and from makeepgoc2,
                            // adds one entry if Width is not 90 and another if Thickness is not
                            // 90. Each entry carries the line count. So a line of count 3 with
                            // both values at 45 adds two entries of 3 for each code.
                            if (cornerRow["makeepgoc1"] != DBNull.Value)
                            {
                                string cornerCode = (string)cornerRow["makeepgoc1"];
                                if (cornerCode != "")
                                {
                                    if (part.Width != 90f)
                                    {
                                        LabelledIndex cornerPart = new LabelledIndex(cornerCode, pSoluongthanhphan);
                                        cornerParts.Add(cornerPart);
                                    }
                                    if (part.Thickness != 90f)
                                    {
                                        LabelledIndex cornerPart = new LabelledIndex(cornerCode, pSoluongthanhphan);
                                        cornerParts.Add(cornerPart);
                                    }
                                }
                            }
                            if (cornerRow["makeepgoc2"] != DBNull.Value)
                            {
                                string cornerCode = (string)cornerRow["makeepgoc2"];
                                if (cornerCode != "")
                                {
                                    if (part.Width != 90f)
                                    {
                                        LabelledIndex cornerPart = new LabelledIndex(cornerCode, pSoluongthanhphan);
                                        cornerParts.Add(cornerPart);
                                    }
                                    if (part.Thickness != 90f)
                                    {
                                        LabelledIndex cornerPart = new LabelledIndex(cornerCode, pSoluongthanhphan);
                                        cornerParts.Add(cornerPart);
                                    }
                                }
                            }
                            // soluongKeCv is the number of braces per line. The brace entry is
                            // that number times the line count, added once for each side not equal
                            // to 90. For example, 2 braces on a line of 3 with one such side gives
                            // one entry of 6.
                            if (DbValueConverter.ToInt32OrNull(cornerRow["soluongKeCv"]) != DBNull.Value)
                            {
                                int braceCount = Convert.ToInt32(cornerRow["soluongKeCv"]);
                                if (braceCount > 0)
                                {
                                    string braceCode = "Kecv01";
                                    if (part.Width != 90f)
                                    {
                                        LabelledIndex brace = new LabelledIndex(braceCode, braceCount * pSoluongthanhphan);
                                        cornerParts.Add(brace);
                                    }
                                    if (part.Thickness != 90f)
                                    {
                                        LabelledIndex brace = new LabelledIndex(braceCode, braceCount * pSoluongthanhphan);
                                        cornerParts.Add(brace);
                                    }
                                }
                            }
                        }
                    }
                }
                // Entries are summed by label, then each total is halved with integer division. A
                // summed 6 becomes 3, and 7 also becomes 3.
                cornerParts = ProfileAggregator.SumQuantityByName(cornerParts);
                List<LabelledIndex> halvedParts = new List<LabelledIndex>();
                foreach (LabelledIndex summed in cornerParts)
                {
                    LabelledIndex halved = new LabelledIndex(summed.Label, summed.Index / 2);
                    halvedParts.Add(halved);
                }
                Components.AddRange(halvedParts);
            }
            // Components is summed by name after the shims and corner parts have been added, so
            // duplicates from every source merge into one entry.
            Components = ProfileAggregator.SumQuantityByName(Components);
            // Steel lines are built only when ProjectSettings.FrameCount is 1; otherwise
            // ExtraItems stays as it was.
            if (ProjectSettings.FrameCount == 1)
            {
                reinforcementTable = DataTables.MaProfileVaTable;
                // The single unit price looked up by id 4 is used for every steel line.
                float steelUnitPrice = Sql_Bll.SqlLookup.GetUnitPriceById(4);
                foreach (PartLine line in Items)
                {
                    PricedPart part = line.Part;
                    int count = line.Count;
                    // Each Items line whose Description has a row in MaProfileVaTable gets one
                    // steel line with the same count.
                    if (reinforcementTable.Select("maProfile ='" + EscapeFilterValue(part.Description) + "'").Length != 0)
                    {
                        DataRow steelRow = reinforcementTable.Select("maProfile ='" + EscapeFilterValue(part.Description) + "'")[0];
                        float steelWidth = (float)steelRow["wT"];
                        string steelCode = (string)steelRow["maLoithep"];
                        string steelName = (string)steelRow["tenLoithep"];
                        int excelOrder = Convert.ToInt32(steelRow["thutuExcel"]);
                        float specificWeight = (float)steelRow["titrong"];
                        float steelLength = part.Length;
                        // The steel length is reduced by wT once for each of Width and Thickness
                        // that equals 45. For example, a part of length 1000 with wT 20 and both
                        // values at 45 gives 960.
                        if (part.Width == 45f)
                        {
                            steelLength -= steelWidth;
                        }
                        if (part.Thickness == 45f)
                        {
                            steelLength -= steelWidth;
                        }
                        // Steel lines use 90 for width and thickness, the profile type eNull, and
                        // thutuExcel as the Code, which is the key ExtraItems is sorted by below.
                        PartLine steelLine = new PartLine(new PricedPart(steelLength, 90f, 90f, Fit.eNull, steelCode, excelOrder, steelName, specificWeight, steelUnitPrice, doorAssembly.Code), count);
                        ExtraItems.Add(steelLine);
                    }
                }
            }
            ExtraItems = ItemListHelper.CountLineItems(ExtraItems);
            ExtraItems = ExtraItems.OrderBy((PartLine o) => o.Part.Code).ToList();
            // Description is swapped for the macongty code only at this point, because every
            // earlier lookup keys on the profile code held in Description. Each line in Items
            // needs a matching row in the company table.
            foreach (PartLine line in Items)
            {
                string companyCode = (string)TableQueries.LoadProfileCompany(DatabaseSettings.ConnectionString, OleDbConnectionFactory.CreateProductConnection()).Select("maProfile='" + EscapeFilterValue(line.Part.Description) + "'")[0]["macongty"];
                line.Part.Description = companyCode;
            }
            // OrderBy is stable, so sorting by Description and then by Code leaves the lines
            // ordered by Code, with ties ordered by company code.
            Items = Items.OrderBy((PartLine o) => o.Part.Description).ToList();
            Items = Items.OrderBy((PartLine o) => o.Part.Code).ToList();
        }

        /// <summary>
        /// Builds a line for a member profile from profileTable's tenProfile, titrong and dongia.
        /// It keeps the source part's length, width, thickness, profile type, code and note, and
        /// uses the given quantity. profileCode must have a row in profileTable, because [0] on an
        /// empty result throws.
        /// </summary>
        public PartLine GetReplacementItem(string profileCode, int quantity, PricedPart sourcePart)
        {
            string profileName = (string)profileTable.Select("maProfile='" + EscapeFilterValue(profileCode) + "'")[0]["tenProfile"];
            float specificWeight = (float)profileTable.Select("maProfile='" + EscapeFilterValue(profileCode) + "'")[0]["titrong"];
            float unitPrice = (float)profileTable.Select("maProfile='" + EscapeFilterValue(profileCode) + "'")[0]["dongia"];
            return new PartLine(new PricedPart(sourcePart.Length, sourcePart.Width, sourcePart.Thickness, sourcePart.ProfileType, profileCode, sourcePart.Code, profileName, specificWeight, unitPrice, sourcePart.Note), quantity);
        }

        /// <summary>
        /// Returns a trim line followed by its clip line when the part's Description maps to a
        /// maNepOpngoai code. It returns an empty list when no mapping row exists or that column is
        /// DBNull. Both the trim code and the clip code must then have rows in trimProfileTable.
        /// </summary>
        public List<PartLine> GetNepOpngoaiItems(PricedPart part, int quantity, DoorAssembly doorAssembly)
        {
            List<PartLine> result = new List<PartLine>();
            if (trimMappingTable.Select("maProfile='" + EscapeFilterValue(part.Description) + "'").Length != 0)
            {
                DataRow mappingRow = trimMappingTable.Select("maProfile='" + EscapeFilterValue(part.Description) + "'")[0];
                if (mappingRow != null && mappingRow["maNepOpngoai"] != DBNull.Value)
                {
                    string trimCode = (string)mappingRow["maNepOpngoai"];
                    string clipCode = (string)mappingRow["maopdukinh"];
                    DataRow trimRow = trimProfileTable.Select("maProfile='" + EscapeFilterValue(trimCode) + "'")[0];
                    string trimName = (string)trimRow["tenProfile"];
                    float trimWeight = (float)trimRow["titrong"];
                    float trimLength = part.Length;
                    float trimPrice = (float)trimRow["dongia"];
                    // A Right2 part's trim is lengthened by the first trim's Height, but only when
                    // the assembly has at least one trim.
                    if (part.ProfileType == Fit.Right2 && doorAssembly.Trims.Count > 0)
                    {
                        trimLength = part.Length + doorAssembly.Trims[0].Height;
                    }
                    // The trim line is fixed at width and thickness 90 with code 17. The clip line
                    // below uses code 19.
                    PartLine trimLine = new PartLine(new PricedPart(trimLength, 90f, 90f, part.ProfileType, trimCode, 17, trimName, trimWeight, trimPrice, doorAssembly.Code), quantity);
                    result.Add(trimLine);
                    DataRow clipRow = trimProfileTable.Select("maProfile='" + EscapeFilterValue(clipCode) + "'")[0];
                    string clipName = (string)clipRow["tenProfile"];
                    float clipWeight = (float)clipRow["titrong"];
                    float dongia1m_ = (float)clipRow["dongia"];
                    // Clips are 120 long. There are 2 per trim shorter than 2000; otherwise the
                    // count is 2 plus the whole number of 2000s in the trim length. For example, a
                    // trim of 4500 gives 2 + 2 = 4 clips, and the clip line's count is the
                    // quantity times that number.
                    float clipLength = 120f;
                    int clipCount = 2;
                    if (trimLength >= 2000f)
                    {
                        clipCount = 2 + (int)(trimLength / 2000f);
                    }
                    PartLine clipLine = new PartLine(new PricedPart(clipLength, 90f, 90f, Fit.eNull, clipCode, 19, clipName, clipWeight, dongia1m_, doorAssembly.Code), quantity * clipCount);
                    result.Add(clipLine);
                }
            }
            return result;
        }

        /// <summary>
        /// Doubles each single quote so that a value containing ' stays one literal inside a
        /// DataTable.Select filter. A null value is returned as null.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }

    /// <summary>
    /// Holds profile data; the constructor stores the given list reference as is.
    /// </summary>
    public class ProfileSpec
    {
        public List<int> Indexes;

        public string Code;

        public float Width;

        public float Height;

        public float Weight;

        public int Count;

        public ProfileSpec(List<int> indexes, string code, float width, float height, float weight, int count)
        {
            Indexes = indexes;
            Code = code;
            Width = width;
            Height = height;
            Weight = weight;
            Count = count;
        }
    }

    internal class PriceItem
    {
        public DoorAssembly Quote;

        public float dongia_;

        public PriceItem(DoorAssembly quote, float unitPrice)
        {
            Quote = quote;
            dongia_ = unitPrice;
        }
    }
}
