/*
 * Builds production lists from a DoorAssembly tree of leaves, frames, joints and handle corners:
 * priced cut pieces, accessory counts, glass panes grouped by code, reinforcement bounds,
 * cut-length records and fixed-id material totals. Several builders first gather one unit's items
 * by walking that tree, then multiply by door.Index and merge duplicates through ProfileAggregator
 * or ItemListHelper. Lookups read the static DataTables tables, SqlLookup and ProfileLookup, so
 * those tables must be loaded before any call. CountPiecesPerUnit feeds PricePiecesPerUnit, whose
 * priced lines feed CollectAccessories and CalculateMaterialTotals; BuildMaterialSummary scales
 * CalculateMaterialTotals' result.
 */
using BravaTia.eProfilevaPhoi;
using BravaTia.eTamkinhvaKhokinh;
using BravaTia.fSulycat_Profile;
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;
using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Component = BravaTia.eProfilevaPhoi.Component;

namespace BravaTia.LaysolieuSanxuat_Hecua
{
    #region hằng số dùng quét lấy danh sách chíp thanh nhôm Hecua
    /// <summary>
    /// Holds only static methods and no fields, so each result depends only on the DoorAssembly
    /// passed in and on the shared lookup tables at the moment of the call; nothing is cached
    /// between calls.
    /// </summary>
    public class DoorProductionBuilder
    {
        /// <summary>
        /// Collects bead pieces from the mullions of every leaf and cuts any piece longer than the
        /// Table05 stock length into stock-length pieces plus a remainder. Each resulting piece is
        /// priced as one main line plus a second line for a companion clip part, and all lines pass
        /// through ItemListHelper.CountLineItems before return. A leaf whose Mullions is null is
        /// skipped. With no bead pieces the result is empty, though Table05 row 0 is still read.
        /// </summary>
        public static List<PartLine> BuildCutPieces(DoorAssembly door)
        {
            List<Component> profile_Ngoai1easement = new List<Component>();
            // Only bead pieces from mullions are gathered here; frames, panels and other parts of
            // the leaves add nothing to this list.
            foreach (DoorAssembly3 m in door.Leaves)
            {
                if (m.Mullions != null)
                {
                    foreach (Mullion o in m.Mullions)
                    {
                        // GetMullionBeadPiece is called once for the null test and again for the
                        // add, so a mullion with no bead piece contributes nothing, and the lookup
                        // runs twice for each mullion that has one.
                        if (DoorPieceBuilder.GetMullionBeadPiece(o) != null)
                        {
                            profile_Ngoai1easement.Add(DoorPieceBuilder.GetMullionBeadPiece(o));
                        }
                    }

                }
            }
            // The stock length comes from column "giatri" of the first row of Table05. The value
            // is unboxed as float and truncated to a whole number, so 6000.7 becomes 6000; the
            // unboxing needs the column to hold a float, otherwise it throws InvalidCastException.
            float num = (int)(float)DataTables.Table05.Rows[0]["giatri"];
            List<Component> list2 = new List<Component>();
            foreach (Component profile_Ngoai1 in profile_Ngoai1easement)
            {
                // The test is strictly greater, so a piece exactly as long as the stock length
                // passes through unchanged instead of becoming one full piece with a zero
                // remainder.
                if (profile_Ngoai1.Length > num)
                {
                    float fFull = profile_Ngoai1.Length;
                    // Splits a long piece into full stock lengths plus one leftover. For example,
                    // with a stock length of 6000 a 13300 piece gives 2 pieces of 6000 (13300 /
                    // 6000 truncated) and one of 1300 (13300 % 6000). A piece that is an exact
                    // multiple adds no remainder piece.
                    int quotient = (int)(fFull / num);
                    float remainder = fFull % num;
                    // Full-length copies keep the source piece's width, thickness, type,
                    // description and code and differ only in length, so later counting sees them
                    // as equal to each other; Enumerable.Repeat adds quotient entries of this one
                    // item.
                    Component item = new Component(num, profile_Ngoai1.Width, profile_Ngoai1.Thickness, profile_Ngoai1.ProfileType, profile_Ngoai1.Description, profile_Ngoai1.Code);
                    list2.AddRange(Enumerable.Repeat(item, quotient));
                    Component item2 = new Component(remainder, profile_Ngoai1.Width, profile_Ngoai1.Thickness, profile_Ngoai1.ProfileType, profile_Ngoai1.Description, profile_Ngoai1.Code);
                    if (remainder > 0)
                        list2.Add(item2);
                }
                else
                {
                    list2.Add(profile_Ngoai1);
                }
            }
            List<PartLine> newList = new List<PartLine>();
            // With no pieces, nothing is looked up in Table17 or Table24 and an empty list is
            // returned.
            if (list2.Count > 0)
            {
                // Every cut piece is priced under the profile code taken from the first piece's
                // Description, so the name, titrong and dongia read from that single Table17 row
                // apply to all of them. Each First() throws InvalidOperationException when no row
                // matches, and each cast needs the column to hold exactly that type.
                string maProfile = list2[0].Description;
                DataRow[] source = DataTables.Table17.Select("maProfile='" + maProfile + "'");
                string title2 = (string)source.Select((DataRow o) => o["tenProfile"]).First();
                float titrong = (float)source.Select((DataRow o) => o["titrong"]).First();
                float dongia = (float)source.Select((DataRow o) => o["dongia"]).First();
                // The clip profile code is read from the Table24 row whose maNepOpngoai equals the
                // main profile code. Its name, titrong and dongia come from the Table17 row for
                // that clip code; a missing row in either table makes First() throw.
                string mOpDuKinh = (string)DataTables.Table24.Select("maNepOpngoai='" + maProfile + "'").Select((DataRow o) => o["maopdukinh"]).First();
                DataRow[] source2 = DataTables.Table17.Select("maProfile='" + mOpDuKinh + "'");
                string title3 = (string)source2.Select((DataRow o) => o["tenProfile"]).First();
                float titrong2 = (float)source2.Select((DataRow o) => o["titrong"]).First();
                float dongia2 = (float)source2.Select((DataRow o) => o["dongia"]).First();
                foreach (Component item3 in list2)
                {
                    float width2 = item3.Length;
                    // Each piece becomes one main line with count 1, its length as the first
                    // dimension, both other dimensions fixed at 90 and the fixed code 17; the
                    // piece's own Code is not used here.
                    PricedPart mainPart = new PricedPart(width2, 90f, 90f, item3.ProfileType, maProfile, 17, title2, titrong, dongia, door.Code);
                    PartLine item4 = new PartLine(mainPart, 1);
                    newList.Add(item4);
                    float width = 120f;
                    int DinhMuc = 2;
                    if (width2 >= 2000f)
                    {
                        DinhMuc = 2 + (int)(width2 / 2000f);
                    }
                    PricedPart clipPart = new PricedPart(width, 90f, 90f, Fit.eNull, mOpDuKinh, 19, title3, titrong2, dongia2, door.Code);
                    PartLine item5 = new PartLine(clipPart, DinhMuc);
                    newList.Add(item5);
                }
                // CountLineItems receives main and clip lines in alternating order, and its result
                // replaces the list that is returned.
                newList = ItemListHelper.CountLineItems(newList);
            }
            return newList;
        }
        /// <summary>
        /// Gathers every piece for one unit by asking ProductFeatureCollector which Fitting
        /// features the door has and calling the matching DoorPieceBuilder collectors. Equal pieces
        /// are then counted with ItemListHelper.CountItems and the counts sorted by Component.Code.
        /// Cell, Md65 and planned segment pieces are collected for every door; the rest only when
        /// their feature is listed. The result is the input PricePiecesPerUnit and
        /// CalculateMaterialTotals expect.
        /// </summary>
        public static List<PartQuantity> CountPiecesPerUnit(DoorAssembly door)
        {
            List<Component> list = new List<Component>();
            List<PartQuantity> quantities = new List<PartQuantity>();
            List<Fitting> list_Tendong = ProductFeatureCollector.CollectProductFeatures(door);
            // Features are nested: Option19 is checked only when eKhungbaoT is present, and
            // Option20 to Option24 only when Option19 is too, so a door listing Option20 without
            // eKhungbaoT gets no joint-side pieces.
            if (list_Tendong.Contains(Fitting.eKhungbaoT))
            {
                List<Component> pieces1 = DoorPieceBuilder.CollectGroupedPieces(door);
                list.AddRange(pieces1);
                if (list_Tendong.Contains(Fitting.Option19))
                {
                    List<Component> pieces2 = DoorPieceBuilder.CollectJointPieces(door);
                    list.AddRange(pieces2);
                    if (list_Tendong.Contains(Fitting.Option20))
                    {
                        List<Component> pieces3 = DoorPieceBuilder.CollectJointSidePieces(door);
                        list.AddRange(pieces3);
                    }
                    if (list_Tendong.Contains(Fitting.Option21))
                    {
                        List<Component> pieces4 = DoorPieceBuilder.CollectBackFramePieces(door);
                        list.AddRange(pieces4);
                    }
                    if (list_Tendong.Contains(Fitting.Option22))
                    {
                        List<Component> pieces5 = DoorPieceBuilder.CollectSideTrimPieces(door);
                        list.AddRange(pieces5);
                    }
                    if (list_Tendong.Contains(Fitting.Option23))
                    {
                        List<Component> pieces6 = DoorPieceBuilder.CollectLinkedSidePieces(door);
                        list.AddRange(pieces6);
                    }
                    if (list_Tendong.Contains(Fitting.Option24))
                    {
                        List<Component> pieces7 = DoorPieceBuilder.CollectNestedSidePieces(door);
                        list.AddRange(pieces7);
                    }
                }
            }
            // These five feature checks do not depend on each other or on the frame group above;
            // each adds its collector's pieces when its feature is present.
            if (list_Tendong.Contains(Fitting.Option1))
            {
                List<Component> collection = DoorPieceBuilder.CollectSegmentPieces(door);
                list.AddRange(collection);
            }
            if (list_Tendong.Contains(Fitting.Option4))
            {
                List<Component> collection2 = DoorPieceBuilder.CollectSegmentKbPieces(door);
                list.AddRange(collection2);
            }
            if (list_Tendong.Contains(Fitting.Option26))
            {
                List<Component> collection3 = DoorPieceBuilder.CollectFloorSpecPieces(door);
                list.AddRange(collection3);
            }
            if (list_Tendong.Contains(Fitting.Option27))
            {
                List<Component> collection4 = DoorPieceBuilder.CollectFloorSecondSpecPieces(door);
                list.AddRange(collection4);
            }
            if (list_Tendong.Contains(Fitting.Option28))
            {
                List<Component> collection5 = DoorPieceBuilder.CollectFloorThirdSpecPieces(door);
                list.AddRange(collection5);
            }
            // Cell pieces are added for every door, with no feature check.
            List<Component> pieces8 = DoorPieceBuilder.CollectCellPieces(door);
            list.AddRange(pieces8);
            if (list_Tendong.Contains(Fitting.Option5))
            {
                List<Component> pieces9 = DoorPieceBuilder.CollectPanelPieces(door);
                list.AddRange(pieces9);
            }

            List<Component> pieces10 = (DoorPieceBuilder.CollectMd65Pieces(door));
            list.AddRange(pieces10);
            // Option7 is tested twice in this method, here for piece-source items and again after
            // the planned segment pieces for holder pieces, so this one feature adds both sets.
            if (list_Tendong.Contains(Fitting.Option6))
            {
                List<Component> pieces11 = DoorPieceBuilder.CollectPieceGroupItems(door);
                list.AddRange(pieces11);
            }

            if (list_Tendong.Contains(Fitting.Option7))
            {
                List<Component> pieces12 = DoorPieceBuilder.CollectPieceSourceItems(door);
                list.AddRange(pieces12);
            }
            if (list_Tendong.Contains(Fitting.Option8))
            {
                List<Component> pieces13 = DoorPieceBuilder.CollectKProfilePieces(door);
                list.AddRange(pieces13);
            }
            if (list_Tendong.Contains(Fitting.Option9))
            {
                List<Component> pieces14 = DoorPieceBuilder.CollectLinkedPieces(door);
                list.AddRange(pieces14);
            }
            // Option11 to Option16 and Option25 are only tested inside this block, so they add
            // nothing unless Option10 is also present.
            if (list_Tendong.Contains(Fitting.Option10))
            {
                List<Component> pieces15 = (DoorPieceBuilder.CollectJointAllSidePieces(door));
                list.AddRange(pieces15);
                if (list_Tendong.Contains(Fitting.Option11))
                {
                    List<Component> pieces16 = DoorPieceBuilder.CollectJointSideDoPieces(door);
                    list.AddRange(pieces16);
                }
                if (list_Tendong.Contains(Fitting.Option12))
                {
                    List<Component> pieces17 = (DoorPieceBuilder.CollectBackFramesFromJoints(door));
                    list.AddRange(pieces17);
                }
                if (list_Tendong.Contains(Fitting.Option13))
                {
                    List<Component> pieces18 = DoorPieceBuilder.CollectSortedPanelPieces(door);
                    list.AddRange(pieces18);
                }
                if (list_Tendong.Contains(Fitting.Option14))
                {
                    List<Component> pieces19 = DoorPieceBuilder.CollectHeadPieces(door);
                    list.AddRange(pieces19);
                }
                if (list_Tendong.Contains(Fitting.Option15))
                {
                    List<Component> pieces20 = DoorPieceBuilder.CollectRepeatedPieces(door);
                    list.AddRange(pieces20);
                }
                if (list_Tendong.Contains(Fitting.Option16))
                {
                    List<Component> pieces21 = DoorPieceBuilder.CollectJointLinkedPieces(door);
                    list.AddRange(pieces21);
                }
                if (list_Tendong.Contains(Fitting.Option25))
                {
                    List<Component> pieces22 = DoorPieceBuilder.CollectExtraPieces(door);
                    list.AddRange(pieces22);
                }
            }
            // Planned segment pieces are collected for every door, whatever its features.
            List<Component> pieces23 = DoorPieceBuilder.CollectPlannedSegmentPieces(door);
            list.AddRange(pieces23);
            if (list_Tendong.Contains(Fitting.Option7))
            {
                List<Component> pieces24 = DoorPieceBuilder.CollectHolderPieces(door);
                list.AddRange(pieces24);
            }
            // Only the Tag of the first frame of the first leaf is tested, so the door needs at
            // least one leaf with at least one frame or this indexing fails. A match on either tag
            // adds the XF corner pieces.
            if (door.Leaves[0].Frames[0].Tag == "87XF" || door.Leaves[0].Frames[0].Tag == "93XF")
            {
                List<Component> pieces25 = DoorPieceBuilder.CollectXfCornerPieces(door);
                list.AddRange(pieces25);
            }

            // CountItems folds equal pieces into PartQuantity entries; OrderBy is a stable sort,
            // so entries sharing a Code keep the order CountItems gave them.
            return ItemListHelper.CountItems(list).OrderBy((PartQuantity o) => o.Component.Code).ToList();
        }

        /// <summary>
        /// Turns each counted piece into a priced line, copying its dimensions, type and Code and
        /// adding name, titrong and dongia from the Table17 row whose maProfile equals the piece's
        /// Description. The count becomes the line's count and MaDH is stored on each part. Pieces
        /// with a null or empty Description are dropped, so the result can be shorter than the
        /// input. A non-empty Description with no Table17 row makes First() throw.
        /// </summary>
        public static List<PartLine> PricePiecesPerUnit(string MaDH, List<PartQuantity> Lst_PartQuantities)
        {
            List<PartLine> list = new List<PartLine>();
            foreach (PartQuantity item in Lst_PartQuantities)
            {
                int dinhmuc = item.Count;
                Component item2 = item.Component;
                string maProfile = item2.Description;
                if (maProfile != "" && maProfile != null)
                {
                    DataTable dtProfile = DataTables.Table17;
                    // The same Select runs three times, once per column, and each takes the first
                    // matching row's value, cast exactly to string or float.
                    string title = (from o in dtProfile.Select("maProfile='" + item2.Description + "'")
                                    select (string)o["tenProfile"]).First();
                    float titrong = (from o in dtProfile.Select("maProfile='" + item2.Description + "'")
                                     select (float)o["titrong"]).First();
                    float dongia = (from o in dtProfile.Select("maProfile='" + item2.Description + "'")
                                    select (float)o["dongia"]).First();
                    PricedPart pricedPart = new PricedPart(item2.Length, item2.Width, item2.Thickness, item2.ProfileType, maProfile, item2.Code, title, titrong, dongia, MaDH);
                    PartLine item3 = new PartLine(pricedPart, dinhmuc);
                    list.Add(item3);
                }
            }

            return list;
        }

        /// <summary>
        /// Builds a new line for each input line with the same Part and its count multiplied by
        /// SLhecua, keeping order and length; a count of 4 with SLhecua 3 gives 12. No lines are
        /// merged or removed, so SLhecua 0 leaves lines with zero counts, and the input list is not
        /// changed.
        /// </summary>
        public static List<PartLine> ScalePiecesByDoorCount(int SLhecua, List<PartLine> Lst_PartSL_1hecua)
        {
            List<PartLine> Lst_PartSL_hecua = new List<PartLine>();
            foreach (PartLine item in Lst_PartSL_1hecua)
            {
                PartLine scaled = new PartLine(item.Part, item.Count * SLhecua);
                Lst_PartSL_hecua.Add(scaled);
            }

            return Lst_PartSL_hecua;
        }
        #endregion

        #region lấy danh sách thanh phụ kiện hecua
        /// <summary>
        /// Takes the per-unit accessory list from CollectAccessories, multiplies each entry's Index
        /// by door.Index, and sums entries with equal names through
        /// ProfileAggregator.SumQuantityByName. An accessory counted 7 for one unit with door.Index
        /// 5 becomes 35. Lst_PartSL_1Hecua must describe one unit, since the scaling happens here.
        /// </summary>
        public static List<LabelledIndex> CalculateHardwareList(DoorAssembly door, List<PartLine> Lst_PartSL_1Hecua)
        {
            List<LabelledIndex> new_Lst_items = new List<LabelledIndex>();
            // CollectAccessories has already summed the entries by name for one unit; they are
            // scaled one by one and summed again after scaling.
            foreach (LabelledIndex item2 in CollectAccessories(door, Lst_PartSL_1Hecua))
            {
                LabelledIndex scaled = new LabelledIndex(item2.Label, item2.Index * door.Index);
                new_Lst_items.Add(scaled);
            }

            new_Lst_items = ProfileAggregator.SumQuantityByName(new_Lst_items);
            return new_Lst_items;
        }

        /// <summary>
        /// Produces per-unit accessory labels with quantities from two sources. One is an entry per
        /// counted piece of each priced line whose part Code is 2 or 3 and whose ProfileType is not
        /// Fit.Inner, looked up through SqlLookup from the part Description. The other is the trim
        /// entry from CollectTrimAccessories. Both are joined and summed by name before return.
        /// </summary>
        public static List<LabelledIndex> CollectAccessories(DoorAssembly door, List<PartLine> Lst_PartSL_1Hecua)
        {
            List<LabelledIndex> _new = new List<LabelledIndex>();
            List<LabelledIndex> _hinhhoc4_ = new List<LabelledIndex>();
            List<LabelledIndex> _po1_ = new List<LabelledIndex>();
            _po1_ = CollectTrimAccessories(door);
            foreach (PartLine item in Lst_PartSL_1Hecua)
            {
                PricedPart part = item.Part;
                int dinhmuc = item.Count;
                if (part.Code == 2 || part.Code == 3)
                {
                    if (part.ProfileType != Fit.Inner)
                    {
                        // GetNoidoCode gives the accessory label and GetNoidoQuantity its quantity
                        // per piece; an empty label skips the part. The entry is repeated once per
                        // counted piece, so a line with count 3 adds three entries with the
                        // looked-up quantity before the summing by name.
                        string myString = SqlLookup.GetNoidoCode(part.Description);
                        int dongia = SqlLookup.GetNoidoQuantity(part.Description);
                        if (myString != "")
                        {
                            LabelledIndex item2 = new LabelledIndex(myString, dongia);
                            _hinhhoc4_.AddRange(Enumerable.Repeat(item2, dinhmuc));
                        }
                    }
                }
            }

            List<LabelledIndex> allItems = new List<LabelledIndex>();
            allItems.AddRange(_hinhhoc4_);
            allItems.AddRange(_po1_);
            allItems = ProfileAggregator.SumQuantityByName(allItems);
            return allItems;
        }

        /// <summary>
        /// Counts, over every trim of the door, how many panels and frame sides the trim's centre
        /// crosses, and returns one labelled entry with that total, or an empty list when the door
        /// has no trims. The label comes from SqlLookup.GetKenoidaiCode for the first qualifying
        /// frame style key met during the scan.
        /// </summary>
        private static List<LabelledIndex> CollectTrimAccessories(DoorAssembly door)
        {
            List<LabelledIndex> new_Lst_items = new List<LabelledIndex>();
            if (door.Trims.Count > 0)
            {
                // Trims are visited from lowest to highest Center.Y. This order does not change
                // the count, but it decides which frame style key is met first and so becomes the
                // lookup key.
                List<DoorProfile> Lit_Y = (from o in door.Trims
                                           orderby o.Center.Y
                                           select o).ToList();
                int count = 0;
                string _TenNep = "";
                foreach (DoorProfile item2 in Lit_Y)
                {
                    foreach (SlidingLeaf item3 in door.Panels)
                    {
                        // A door panel counts when the trim centre lies strictly between its
                        // MidPointA.Y and MidPointB.Y; a centre exactly on either edge does not
                        // count. Each trim is tested against every panel, so one panel crossed by
                        // two trims counts twice.
                        if (item3.MidPointA.Y < item2.Center.Y & item2.Center.Y < item3.MidPointB.Y)
                        {
                            count++;
                        }
                    }

                    foreach (DoorAssembly3 item4 in door.Leaves)
                    {
                        foreach (SlidingLeaf item5 in item4.Panels)
                        {
                            // Leaf panels count only when their Orientation is Fit.Inner; & binds
                            // tighter than &&, so the two Y tests are combined first and then
                            // joined to the orientation test.
                            if (item5.Orientation == Fit.Inner && item5.MidPointA.Y < item2.Center.Y & item2.Center.Y < item5.MidPointB.Y)
                            {
                                count++;
                            }
                        }

                        foreach (DoorPanel5 item6 in item4.Frames)
                        {
                            // A frame crossed strictly between Point1.Y and Point4.Y can add up to
                            // two: one for StyleKey2 and one for StyleKey4, each only if at least
                            // five characters long and not starting with "XoaPr". A trim at Y 500
                            // over a frame spanning 0 to 1200, whose StyleKey2 qualifies and whose
                            // StyleKey4 starts with "XoaPr", adds one.
                            if (item6.Point1.Y < item2.Center.Y & item2.Center.Y < item6.Point4.Y)
                            {
                                if (item6.StyleKey2.Length >= 5 && item6.StyleKey2.Substring(0, 5) != "XoaPr")
                                {
                                    count++;
                                    if (_TenNep == "")
                                    {
                                        _TenNep = item6.StyleKey2;
                                    }
                                }

                                if (item6.StyleKey4.Length >= 5 && item6.StyleKey4.Substring(0, 5) != "XoaPr")
                                {
                                    count++;
                                    if (_TenNep == "")
                                    {
                                        _TenNep = item6.StyleKey4;
                                    }
                                }
                            }
                        }
                    }
                }

                // All trims share this single entry: its count is the sum over every trim, and
                // only one label is looked up for the whole door.
                LabelledIndex _item = new LabelledIndex(SqlLookup.GetKenoidaiCode(_TenNep), count);
                new_Lst_items.Add(_item);
            }

            return new_Lst_items;
        }
        #endregion

        #region Lấy danh sách tấm kính và ốp kính
        /// <summary>
        /// Returns one unit's glass groups with every pane repeated door.Index times. Each group
        /// keeps the Index BuildGlassGroup gave it, which is the glass code, not a count. Copies of
        /// one pane stay together: panes a and b with door.Index 2 become a, a, b, b. A door.Index
        /// of 0 leaves each group with an empty pane list.
        /// </summary>
        public static List<ComponentGroup> BuildGlassPanels(DoorAssembly door)
        {
            int SLhecua = door.Index;
            List<ComponentGroup> result = new List<ComponentGroup>();
            foreach (ComponentGroup item in BuildGlassGroups(door))
            {
                // A new pane list is built for each group, so the list inside the group returned
                // by BuildGlassGroups is left as it was.
                List<eTamkinhvaKhokinh.Component> lsttam = item.Components;
                int soluongtam1tao = item.Index;
                List<eTamkinhvaKhokinh.Component> lsttam2 = new List<eTamkinhvaKhokinh.Component>();
                foreach (eTamkinhvaKhokinh.Component item2 in lsttam)
                {
                    lsttam2.AddRange(Enumerable.Repeat(item2, SLhecua));
                }

                ComponentGroup _item = new ComponentGroup(lsttam2, soluongtam1tao);
                result.Add(_item);
            }

            return result;
        }
        /// <summary>
        /// Builds one group for each code returned by GetGlassGroupIds, in that order, scanning the
        /// whole door once per code.
        /// </summary>
        private static List<ComponentGroup> BuildGlassGroups(DoorAssembly door)
        {
            List<int> ma_tams = GetGlassGroupIds(door);
            List<ComponentGroup> new_Lst_groups = new List<ComponentGroup>();
            foreach (int matam in ma_tams)
            {
                ComponentGroup item = BuildGlassGroup(matam, door);
                // A listed code whose panes are all hidden gives no group.
                if (item != null)
                    new_Lst_groups.Add(item);
            }

            return new_Lst_groups;
        }
        /// <summary>
        /// Collects every pane whose glass code equals MatamThiLod, each sized and tagged with
        /// door.Code, and returns them as a group whose Index is that code, or null when none
        /// match. Panes come from four places in each frame's joints: plain joints, bars of Option6
        /// joints, corner hardware of Option1 joints, and corner hardware reached through the
        /// companion frame of Option2 joints.
        /// </summary>
        private static ComponentGroup BuildGlassGroup(int MatamThiLod, DoorAssembly door)
        {
            string MaDH = door.Code;
            List<eTamkinhvaKhokinh.Component> _runner = new List<eTamkinhvaKhokinh.Component>();
            foreach (DoorAssembly3 item in door.Leaves)
            {
                foreach (DoorPanel5 item2 in item.Frames)
                {
                    foreach (DoorElement item3 in item2.Joints)
                    {
                        // default(MullionStyle) is the enum's zero value. Plain joints count only
                        // when both sides exceed 20 and the joint is visible: 21 by 300 is
                        // included, 20 by 300 is not. Their size comes from GetCanvasSize.
                        if (item3.ElementState == default(MullionStyle) || item3.ElementState == MullionStyle.Option5)
                        {
                            if (item3.Width > 20f & item3.Height > 20f & item3.IsVisible && item3.ProfileCode == MatamThiLod && item3.IsVisible)
                            {
                                Dimensions size = item3.GetCanvasSize();
                                eTamkinhvaKhokinh.Component pane = new eTamkinhvaKhokinh.Component(size.Width, size.Height, MaDH);
                                _runner.Add(pane);
                            }
                        }

                        // Bars are matched by Id alone, with no size or visibility test, and are
                        // sized by GetSize rather than GetCanvasSize.
                        if (item3.ElementState == MullionStyle.Option6 && item3.Bars.Count > 0)
                        {
                            foreach (OffsetOutline item4 in item3.Bars)
                            {
                                if (item4.Id == MatamThiLod)
                                {
                                    Dimensions size2 = item4.GetSize();
                                    eTamkinhvaKhokinh.Component pane2 = new eTamkinhvaKhokinh.Component(size2.Width, size2.Height, MaDH);
                                    _runner.Add(pane2);
                                }
                            }
                        }

                        // Hardware in each of the four handle corners counts when its state is
                        // Option3 or Option5, its ProfileCode matches and it is visible; a null
                        // corner is skipped.
                        if (item3.ElementState == MullionStyle.Option1 && item3.Handle != null)
                        {
                            DoorDrawing oPTamkinh = item3.Handle;
                            if (oPTamkinh.CornerA != null)
                            {
                                foreach (DoorElement item5 in oPTamkinh.CornerA.Hardware)
                                {
                                    if (item5.ElementState == MullionStyle.Option3 || item5.ElementState == MullionStyle.Option5)
                                    {
                                        if (item5.ProfileCode == MatamThiLod && item5.IsVisible)
                                        {
                                            Dimensions size3 = item5.GetCanvasSize();
                                            eTamkinhvaKhokinh.Component pane3 = new eTamkinhvaKhokinh.Component(size3.Width, size3.Height, MaDH);
                                            _runner.Add(pane3);
                                        }
                                    }
                                }
                            }

                            if (oPTamkinh.CornerB != null)
                            {
                                foreach (DoorElement item6 in oPTamkinh.CornerB.Hardware)
                                {
                                    if (item6.ElementState == MullionStyle.Option3 || item6.ElementState == MullionStyle.Option5)
                                    {
                                        if (item6.ProfileCode == MatamThiLod && item6.IsVisible)
                                        {
                                            Dimensions size4 = item6.GetCanvasSize();
                                            eTamkinhvaKhokinh.Component pane4 = new eTamkinhvaKhokinh.Component(size4.Width, size4.Height, MaDH);
                                            _runner.Add(pane4);
                                        }
                                    }
                                }
                            }

                            if (oPTamkinh.CornerC != null)
                            {
                                foreach (DoorElement item7 in oPTamkinh.CornerC.Hardware)
                                {
                                    if (item7.ElementState == MullionStyle.Option3 || item7.ElementState == MullionStyle.Option5)
                                    {
                                        if (item7.ProfileCode == MatamThiLod && item7.IsVisible)
                                        {
                                            Dimensions size5 = item7.GetCanvasSize();
                                            eTamkinhvaKhokinh.Component pane5 = new eTamkinhvaKhokinh.Component(size5.Width, size5.Height, MaDH);
                                            _runner.Add(pane5);
                                        }
                                    }
                                }
                            }

                            if (oPTamkinh.CornerD != null)
                            {
                                foreach (DoorElement item8 in oPTamkinh.CornerD.Hardware)
                                {
                                    if (item8.ElementState == MullionStyle.Option3 || item8.ElementState == MullionStyle.Option5)
                                    {
                                        if (item8.ProfileCode == MatamThiLod && item8.IsVisible)
                                        {
                                            Dimensions size6 = item8.GetCanvasSize();
                                            eTamkinhvaKhokinh.Component pane6 = new eTamkinhvaKhokinh.Component(size6.Width, size6.Height, MaDH);
                                            _runner.Add(pane6);
                                        }
                                    }
                                }
                            }
                        }

                        // For an Option2 joint the first joint of its companion frame is used, and
                        // only when that joint is Option1. Only corners A and B of its handle are
                        // read on this path, and the companion must have at least one joint.
                        if (item3.ElementState == MullionStyle.Option2)
                        {
                            DoorElement item2_item3 = item3.Companion.Joints[0];
                            if (item2_item3.ElementState == MullionStyle.Option1)
                            {
                                DoorDrawing oPTamkinh2 = item2_item3.Handle;
                                if (oPTamkinh2.CornerA != null)
                                {
                                    foreach (DoorElement item9 in oPTamkinh2.CornerA.Hardware)
                                    {
                                        if (item9.ElementState == MullionStyle.Option3 || item9.ElementState == MullionStyle.Option5)
                                        {
                                            if (item9.ProfileCode == MatamThiLod && item9.IsVisible)
                                            {
                                                Dimensions size7 = item9.GetCanvasSize();
                                                eTamkinhvaKhokinh.Component pane7 = new eTamkinhvaKhokinh.Component(size7.Width, size7.Height, MaDH);
                                                _runner.Add(pane7);
                                            }
                                        }
                                    }
                                }

                                if (oPTamkinh2.CornerB != null)
                                {
                                    foreach (DoorElement item10 in oPTamkinh2.CornerB.Hardware)
                                    {
                                        if (item10.ElementState == MullionStyle.Option3 || item10.ElementState == MullionStyle.Option5)
                                        {
                                            if (item10.ProfileCode == MatamThiLod && item10.IsVisible)
                                            {
                                                Dimensions size8 = item10.GetCanvasSize();
                                                eTamkinhvaKhokinh.Component pane8 = new eTamkinhvaKhokinh.Component(size8.Width, size8.Height, MaDH);
                                                _runner.Add(pane8);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (_runner.Count == 0)
            {
                return null;
            }

            return new ComponentGroup(_runner, MatamThiLod);
        }

        /// <summary>
        /// Lists each distinct glass code in first-seen order by walking the same paths as
        /// BuildGlassGroup. Bar and corner codes are not filtered by size or visibility here, so a
        /// code can appear with no panes and yield a null group, which BuildGlassGroups leaves out.
        /// </summary>
        public static List<int> GetGlassGroupIds(DoorAssembly door)
        {
            List<int> _Lst_matam = new List<int>();
            foreach (DoorAssembly3 item in door.Leaves)
            {
                foreach (DoorPanel5 item2 in item.Frames)
                {
                    foreach (DoorElement item3 in item2.Joints)
                    {
                        if (item3.ElementState == default(MullionStyle) || item3.ElementState == MullionStyle.Option5)
                        {
                            // Plain joints use the same size and visibility filter as
                            // BuildGlassGroup, so a code that appears only on a hidden joint or
                            // one 20 wide is not listed from this path.
                            if (item3.Width > 20f & item3.Height > 20f & item3.IsVisible && !_Lst_matam.Contains(item3.ProfileCode))
                            {
                                _Lst_matam.Add(item3.ProfileCode);
                            }
                        }

                        if (item3.ElementState == MullionStyle.Option6 && item3.Bars.Count > 0)
                        {
                            foreach (OffsetOutline item4 in item3.Bars)
                            {
                                if (!_Lst_matam.Contains(item4.Id))
                                {
                                    _Lst_matam.Add(item4.Id);
                                }
                            }
                        }

                        if (item3.ElementState == MullionStyle.Option1 && item3.Handle != null)
                        {
                            DoorDrawing oPTamkinh = item3.Handle;
                            if (oPTamkinh.CornerA != null)
                            {
                                foreach (DoorElement item5 in oPTamkinh.CornerA.Hardware)
                                {
                                    if (item5.ElementState == MullionStyle.Option3 || item5.ElementState == MullionStyle.Option5)
                                    {
                                        if (!_Lst_matam.Contains(item5.ProfileCode))
                                        {
                                            _Lst_matam.Add(item5.ProfileCode);
                                        }
                                    }
                                }
                            }

                            if (oPTamkinh.CornerB != null)
                            {
                                foreach (DoorElement item6 in oPTamkinh.CornerB.Hardware)
                                {
                                    if (item6.ElementState == MullionStyle.Option3 || item6.ElementState == MullionStyle.Option5)
                                    {
                                        if (!_Lst_matam.Contains(item6.ProfileCode))
                                        {
                                            _Lst_matam.Add(item6.ProfileCode);
                                        }
                                    }
                                }
                            }

                            if (oPTamkinh.CornerC != null)
                            {
                                foreach (DoorElement item7 in oPTamkinh.CornerC.Hardware)
                                {
                                    if (item7.ElementState == MullionStyle.Option3 || item7.ElementState == MullionStyle.Option5)
                                    {
                                        if (!_Lst_matam.Contains(item7.ProfileCode))
                                        {
                                            _Lst_matam.Add(item7.ProfileCode);
                                        }
                                    }
                                }
                            }

                            if (oPTamkinh.CornerD != null)
                            {
                                foreach (DoorElement item8 in oPTamkinh.CornerD.Hardware)
                                {
                                    if (item8.ElementState == MullionStyle.Option3 || item8.ElementState == MullionStyle.Option5)
                                    {
                                        if (!_Lst_matam.Contains(item8.ProfileCode))
                                        {
                                            _Lst_matam.Add(item8.ProfileCode);
                                        }
                                    }
                                }
                            }
                        }

                        // As in BuildGlassGroup, this path reads only corners A and B of the
                        // companion's first joint, so both methods list and collect codes from the
                        // same places.
                        if (item3.ElementState == MullionStyle.Option2)
                        {
                            DoorElement item2_item3 = item3.Companion.Joints[0];
                            if (item2_item3.ElementState == MullionStyle.Option1)
                            {
                                DoorDrawing oPTamkinh2 = item2_item3.Handle;
                                if (oPTamkinh2.CornerA != null)
                                {
                                    foreach (DoorElement item9 in oPTamkinh2.CornerA.Hardware)
                                    {
                                        if (item9.ElementState == MullionStyle.Option3 || item9.ElementState == MullionStyle.Option5)
                                        {
                                            if (!_Lst_matam.Contains(item9.ProfileCode))
                                            {
                                                _Lst_matam.Add(item9.ProfileCode);
                                            }
                                        }
                                    }
                                }

                                if (oPTamkinh2.CornerB != null)
                                {
                                    foreach (DoorElement item10 in oPTamkinh2.CornerB.Hardware)
                                    {
                                        if (item10.ElementState == MullionStyle.Option3 || item10.ElementState == MullionStyle.Option5)
                                        {
                                            if (!_Lst_matam.Contains(item10.ProfileCode))
                                            {
                                                _Lst_matam.Add(item10.ProfileCode);
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }

            return _Lst_matam;
        }
        #endregion

        #region Danh sách nẹp hecua
        /// <summary>
        /// Repeats each per-unit bound from CollectReinforcementItems door.Index times and merges
        /// the repeated copies with ProfileAggregator.MergeQuantityRecords. With door.Index 0 the
        /// result is whatever MergeQuantityRecords returns for an empty list.
        /// </summary>
        public static List<FrameBounds> BuildReinforcementList(DoorAssembly door)
        {
            List<FrameBounds> new_Lst_bounds = new List<FrameBounds>();
            int soluongtao = door.Index;
            foreach (FrameBounds bounds in CollectReinforcementItems(door))
            {
                new_Lst_bounds.AddRange(Enumerable.Repeat(bounds, soluongtao));
            }

            new_Lst_bounds = ProfileAggregator.MergeQuantityRecords(new_Lst_bounds);
            return new_Lst_bounds;
        }
        /// <summary>
        /// Gathers the FrameBounds points of each Option1 joint's handle profile, and of the handle
        /// reached through the first joint of an Option2 joint's companion frame when that joint is
        /// Option1, then merges them with MergeQuantityRecords. CalculateMaterialTotals uses these
        /// merged records, reading Bottom, Left and Top for its screw lookups.
        /// </summary>
        public static List<FrameBounds> CollectReinforcementItems(DoorAssembly door)
        {
            List<FrameBounds> Lst_bounds = new List<FrameBounds>();
            foreach (DoorAssembly3 item in door.Leaves)
            {
                foreach (DoorPanel5 item2 in item.Frames)
                {
                    foreach (DoorElement item3 in item2.Joints)
                    {
                        if (item3.ElementState == MullionStyle.Option1 && item3.Handle != null)
                        {
                            DoorDrawing oPTamkinh = item3.Handle;
                            // On the Option1 path a handle with no Profile or no Points adds
                            // nothing.
                            if (oPTamkinh.Profile != null && oPTamkinh.Profile.Points != null)
                            {
                                Lst_bounds.AddRange(oPTamkinh.Profile.Points);
                            }
                        }

                        if (item3.ElementState == MullionStyle.Option2 && item3.ElementState == MullionStyle.Option2)
                        {
                            DoorElement item2_item3 = item3.Companion.Joints[0];
                            if (item2_item3.ElementState == MullionStyle.Option1)
                            {
                                DoorDrawing oPTamkinh2 = item2_item3.Handle;
                                if (oPTamkinh2.Profile.Points != null)
                                {
                                    foreach (FrameBounds item4 in oPTamkinh2.Profile.Points)
                                    {
                                        Lst_bounds.Add(item4);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return ProfileAggregator.MergeQuantityRecords(Lst_bounds);
        }
        #endregion
        #region Lấy danh sách gioăng Hecua

        /// <summary>
        /// Repeats each per-unit record from CollectCutLengths door.Index times and sums them with
        /// SumWeightRecordsByIndex, the same merge CollectCutLengths applies to one unit.
        /// </summary>
        public static List<PartSize> BuildCutLengths(DoorAssembly door)
        {
            List<PartSize> newLst_sizes = new List<PartSize>();
            int soluongtao = door.Index;
            foreach (PartSize size in CollectCutLengths(door))
            {
                newLst_sizes.AddRange(Enumerable.Repeat(size, soluongtao));
            }

            newLst_sizes = ProfileAggregator.SumWeightRecordsByIndex(newLst_sizes);
            return newLst_sizes;
        }

        /// <summary>
        /// Gathers one unit's PartSize records from three sources: one per Option1 or Option2 joint
        /// keyed by the frame's Segments, ornament records from handle corners, and hardware
        /// records from plain joints and handle corners. They are joined in that order and summed
        /// with SumWeightRecordsByIndex.
        /// </summary>
        public static List<PartSize> CollectCutLengths(DoorAssembly door)
        {
            List<PartSize> _new = new List<PartSize>();
            List<PartSize> Lst_sizes = new List<PartSize>();
            List<PartSize> extraSizes = new List<PartSize>();
            List<PartSize> hardwareSizes = new List<PartSize>();
            List<PartSize> ornamentSizes = new List<PartSize>();
            foreach (DoorAssembly3 item in door.Leaves)
            {
                foreach (DoorPanel5 item2 in item.Frames)
                {
                    // Every record from the first loop takes this frame's Segments as its first
                    // value, so all joints of one frame share it and differ only in the second
                    // value.
                    int _MaMaulockChan = item2.Segments;
                    foreach (DoorElement item3 in item2.Joints)
                    {
                        if (item3.ElementState == MullionStyle.Option1)
                        {
                            // For Option1 joints the value is the joint's Thickness, or Thickness
                            // minus Width when the frame is Flipped: Thickness 1500 and Width 600
                            // give 900. Option2 joints take the Thickness of the companion frame's
                            // first joint, with no Flipped adjustment.
                            float width = item3.Thickness;
                            if (item2.Flipped)
                            {
                                width = item3.Thickness - item3.Width;
                            }

                            PartSize _item = new PartSize(_MaMaulockChan, width);
                            Lst_sizes.Add(_item);
                        }

                        if (item3.ElementState == MullionStyle.Option2)
                        {
                            DoorPanel5 item2_item = item3.Companion;
                            DoorElement item2_item_item = item2_item.Joints[0];
                            PartSize _item2 = new PartSize(_MaMaulockChan, item2_item_item.Thickness);
                            Lst_sizes.Add(_item2);
                        }
                    }

                    foreach (DoorElement item4 in item2.Joints)
                    {
                        // All four corners of an Option1 joint's handle add their Ornaments. For
                        // an Option2 joint, every Option1 joint of the companion frame adds only
                        // corners A and B; unlike the other Option2 paths, this one loops over all
                        // companion joints rather than only the first.
                        if (item4.ElementState == MullionStyle.Option1)
                        {
                            DoorDrawing oPTamkinh = item4.Handle;
                            if (oPTamkinh.CornerA != null)
                            {
                                DoorAssembly2 cc = oPTamkinh.CornerA;
                                ornamentSizes.AddRange(cc.Ornaments);
                            }

                            if (oPTamkinh.CornerB != null)
                            {
                                DoorAssembly2 cc2 = oPTamkinh.CornerB;
                                ornamentSizes.AddRange(cc2.Ornaments);
                            }

                            if (oPTamkinh.CornerC != null)
                            {
                                DoorAssembly2 cc3 = oPTamkinh.CornerC;
                                ornamentSizes.AddRange(cc3.Ornaments);
                            }

                            if (oPTamkinh.CornerD != null)
                            {
                                DoorAssembly2 cc4 = oPTamkinh.CornerD;
                                ornamentSizes.AddRange(cc4.Ornaments);
                            }
                        }

                        if (item4.ElementState == MullionStyle.Option2)
                        {
                            foreach (DoorElement item5 in item4.Companion.Joints)
                            {
                                if (item5.ElementState == MullionStyle.Option1)
                                {
                                    DoorDrawing oPTamkinh2 = item5.Handle;
                                    if (oPTamkinh2.CornerA != null)
                                    {
                                        DoorAssembly2 cc5 = oPTamkinh2.CornerA;
                                        ornamentSizes.AddRange(cc5.Ornaments);
                                    }

                                    if (oPTamkinh2.CornerB != null)
                                    {
                                        DoorAssembly2 cc6 = oPTamkinh2.CornerB;
                                        ornamentSizes.AddRange(cc6.Ornaments);
                                    }
                                }
                            }
                        }
                    }

                    foreach (DoorElement item6 in item2.Joints)
                    {
                        // A plain joint adds its own Hardware record only when that record is
                        // present and its Quantity is positive.
                        if (item6.ElementState == default(MullionStyle) && item6.Hardware != null && item6.Hardware.Quantity > 0)
                        {
                            hardwareSizes.Add(item6.Hardware);
                        }

                        if (item6.ElementState == MullionStyle.Option1)
                        {
                            DoorDrawing oPTamkinh3 = item6.Handle;
                            if (oPTamkinh3.CornerA != null)
                            {
                                foreach (DoorElement item7 in oPTamkinh3.CornerA.Hardware)
                                {
                                    // Corner hardware counts here when its state is Option3 or
                                    // Option4, a different pair from the Option3 or Option5 used
                                    // for glass panes.
                                    if (item7.ElementState == MullionStyle.Option3 || item7.ElementState == MullionStyle.Option4)
                                    {
                                        hardwareSizes.Add(item7.Hardware);
                                    }
                                }
                            }

                            if (oPTamkinh3.CornerB != null)
                            {
                                foreach (DoorElement item8 in oPTamkinh3.CornerB.Hardware)
                                {
                                    if (item8.ElementState == MullionStyle.Option3 || item8.ElementState == MullionStyle.Option4)
                                    {
                                        hardwareSizes.Add(item8.Hardware);
                                    }
                                }
                            }

                            if (oPTamkinh3.CornerC != null)
                            {
                                foreach (DoorElement item9 in oPTamkinh3.CornerC.Hardware)
                                {
                                    if (item9.ElementState == MullionStyle.Option3 || item9.ElementState == MullionStyle.Option4)
                                    {
                                        hardwareSizes.Add(item9.Hardware);
                                    }
                                }
                            }

                            if (oPTamkinh3.CornerD != null)
                            {
                                foreach (DoorElement item10 in oPTamkinh3.CornerD.Hardware)
                                {
                                    if (item10.ElementState == MullionStyle.Option3 || item10.ElementState == MullionStyle.Option4)
                                    {
                                        hardwareSizes.Add(item10.Hardware);
                                    }
                                }
                            }
                        }

                        // As in the other paths, an Option2 joint reads corners A and B of the
                        // companion's first joint, and only when that joint is Option1.
                        if (item6.ElementState == MullionStyle.Option2)
                        {
                            DoorElement item2_item2 = item6.Companion.Joints[0];
                            if (item2_item2.ElementState == MullionStyle.Option1)
                            {
                                DoorDrawing oPTamkinh4 = item2_item2.Handle;
                                if (oPTamkinh4.CornerA != null)
                                {
                                    foreach (DoorElement item11 in oPTamkinh4.CornerA.Hardware)
                                    {
                                        if (item11.ElementState == MullionStyle.Option3 || item11.ElementState == MullionStyle.Option4)
                                        {
                                            hardwareSizes.Add(item11.Hardware);
                                        }
                                    }
                                }

                                if (oPTamkinh4.CornerB != null)
                                {
                                    foreach (DoorElement item12 in oPTamkinh4.CornerB.Hardware)
                                    {
                                        if (item12.ElementState == MullionStyle.Option3 || item12.ElementState == MullionStyle.Option4)
                                        {
                                            hardwareSizes.Add(item12.Hardware);
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }

            // Joint records come first, then ornament and hardware records, so that is the order
            // the summing step receives them in.
            _new.AddRange(Lst_sizes);
            _new.AddRange(ornamentSizes);
            _new.AddRange(hardwareSizes);
            _new.AddRange(extraSizes);
            _new = ProfileAggregator.SumWeightRecordsByIndex(_new);
            return _new;
        }
        #endregion
        #region Lấy chi tiết vật tư cho Hecua
        /// <summary>
        /// Scales the per-unit totals from CalculateMaterialTotals by door.Index: item quantities
        /// as integers, line weights and order amounts as floats, each keeping its id. With
        /// door.Index 4 a quantity of 3 becomes 12 and a weight of 2.5 becomes 10. The three lists
        /// keep the order of the per-unit bundle.
        /// </summary>
        public static ProductionBundle BuildMaterialSummary(DoorAssembly door, List<PartQuantity> Lst_PartQuantities)
        {
            int SLhecua = door.Index;
            ProductionBundle _C = CalculateMaterialTotals(door, Lst_PartQuantities);
            List<IdQuantityPair> _new_Lst = new List<IdQuantityPair>();
            foreach (IdQuantityPair item in _C.Pieces)
            {
                int MaVT = item.ItemId;
                int dinhmuc = item.Quantity * SLhecua;
                IdQuantityPair vitPhu = new IdQuantityPair(MaVT, dinhmuc);
                _new_Lst.Add(vitPhu);
            }

            List<IdWeightPair> _new_Lst2 = new List<IdWeightPair>();
            foreach (IdWeightPair item2 in _C.Lines)
            {
                int mavt = item2.Id;
                float slmet = item2.Weight * SLhecua;
                IdWeightPair keo = new IdWeightPair(mavt, slmet);
                _new_Lst2.Add(keo);
            }

            List<CodeAmountPair> _new_Lst3 = new List<CodeAmountPair>();
            foreach (CodeAmountPair item3 in _C.Orders)
            {
                int mavt = item3.Code;
                float soluong = item3.Amount * SLhecua;
                CodeAmountPair nhom = new CodeAmountPair(mavt, soluong);
                _new_Lst3.Add(nhom);
            }

            int dinhmuc2 = 0;
            float SLhecua2 = 0f;
            // A null Options leaves both values at zero, so no record is made;
            // CalculateMaterialTotals passes null as its last bundle argument when its summed area
            // is not positive.
            if (_C.Options != null)
            {
                dinhmuc2 = _C.Options.Quantity;
                SLhecua2 = _C.Options.Measure;
            }

            // Only a positive option quantity produces a record; its measure is scaled by the unit
            // count like the other totals.
            ProductionRecord nang = null;
            if (dinhmuc2 > 0)
            {
                nang = new ProductionRecord(dinhmuc2, SLhecua2 * SLhecua);
            }

            ProductionBundle bundle = new ProductionBundle(_new_Lst, _new_Lst2, _new_Lst3, nang);
            return bundle;
        }
        /// <summary>
        /// Derives one unit's material totals from the counted pieces and the door tree. Item
        /// quantities come from each priced piece's screw row, linked sets in Table26 and Table21,
        /// reinforcement bounds, accessory labels and a fixed entry 412. Three fixed-id weights,
        /// two fixed-id amounts and an optional 1201 record come from frame sizes, joint
        /// thicknesses and handle corners, summed with the literal factors shown. Which frames
        /// contribute to each measure depends on their Joint state.
        /// </summary>
        public static ProductionBundle CalculateMaterialTotals(DoorAssembly door, List<PartQuantity> Lst_PartQuantities)
        {
            int PuHecua = 0;
            int SlHecuame = 0;
            float MetgiuaDL = 0f;
            float Chan1tam = 0f;
            float SLPuHecua_dangdung = 0f;
            float SLCaoSuLHecua = 0f;
            float CaoSuLlen = 45E-3f;
            float SoVItChanHecua = 0.125f;
            float ChenHecua = 0f;
            float DuocPhu = 0f;
            float SoluongNang = 0f;
            DataTable dt_profile_vitbat_nderong_vit_daylien_sl = DataTables.Table21;
            List<IdQuantityPair> _new_Lst_Model = new List<IdQuantityPair>();
            List<PartLine> _Lst_PartsSSC = new List<PartLine>();
            // Pieces are priced first through PricePiecesPerUnit, so pieces with an empty
            // Description drop out of every later step here, and the same priced lines are passed
            // to CollectAccessories further down.
            _Lst_PartsSSC = PricePiecesPerUnit(door.Code, Lst_PartQuantities);
            foreach (PartLine item in _Lst_PartsSSC)
            {
                string maProfile = item.Part.Description;
                int dinhmuc = item.Count;
                // The screw table is loaded from the database again for each priced line, and the
                // first row whose maProfile matches is used; with no matching row the [0] index
                // throws IndexOutOfRangeException. A non-null mavitbat adds that item with
                // slvitbat times the line count.
                DataRow p = TableQueries.LoadProfileScrews(DatabaseSettings.ConnectionString, OleDbConnectionFactory.CreateProductConnection()).Select("maProfile='" + maProfile + "'")[0];
                int MaVT = 0;
                int SLvitbat = 0;
                if (p["mavitbat"] != DBNull.Value)
                {
                    MaVT = Convert.ToInt32(p["mavitbat"]);
                    SLvitbat = Convert.ToInt32(p["slvitbat"]);
                    IdQuantityPair vitPhu = new IdQuantityPair(MaVT, SLvitbat * dinhmuc);
                    _new_Lst_Model.Add(vitPhu);
                }

                // A Table26 row adds linked-set items only for Fit.Inner or Fit.Center parts with
                // a non-null maBolienket. Columns 2, 3 and 4 of the matching Table21 row are used
                // as item ids with 4, 8 and 4 per piece, so a line count of 3 adds 12, 24 and 12.
                if (DataTables.Table26.Select("maProfile='" + maProfile + "'").Length != 0)
                {
                    DataRow dataRow2 = DataTables.Table26.Select("maProfile='" + maProfile + "'")[0];
                    if (!(dataRow2["maBolienket"] == DBNull.Value) && (item.Part.ProfileType == Fit.Inner || item.Part.ProfileType == Fit.Center))
                    {
                        int N1Bolienket = Convert.ToInt32(dataRow2["maBolienket"]);
                        int SLvit = Convert.ToInt32(dt_profile_vitbat_nderong_vit_daylien_sl.Select("maboLienket='" + N1Bolienket + "'")[0][2]);
                        int SLtamld = Convert.ToInt32(dt_profile_vitbat_nderong_vit_daylien_sl.Select("maboLienket='" + N1Bolienket + "'")[0][3]);
                        int SLnderong = Convert.ToInt32(dt_profile_vitbat_nderong_vit_daylien_sl.Select("maboLienket='" + N1Bolienket + "'")[0][4]);
                        IdQuantityPair Bolienket = new IdQuantityPair(SLvit, 4 * dinhmuc);
                        IdQuantityPair Bolienket2 = new IdQuantityPair(SLtamld, 8 * dinhmuc);
                        IdQuantityPair Bolienket3 = new IdQuantityPair(SLnderong, 4 * dinhmuc);
                        _new_Lst_Model.Add(Bolienket);
                        _new_Lst_Model.Add(Bolienket2);
                        _new_Lst_Model.Add(Bolienket3);
                    }
                }
            }

            List<FrameBounds> Lst_nhomhecua = CollectReinforcementItems(door);
            List<IdQuantityPair> vitHecuachongcay = new List<IdQuantityPair>();
            foreach (FrameBounds item2 in Lst_nhomhecua)
            {
                // For each merged bound, Bottom and Left select a catalog entry through
                // GetAccessoryDetails, and Top is the multiplier. The entry's MinOrder serves as
                // the item id and LeadDays as the quantity per bound, used only when both are
                // non-zero: LeadDays 2 with Top 5 adds 10.
                int VitchongcayChieudai = item2.Bottom;
                int ChieudaiVit = item2.Left;
                int dinhmuc2 = item2.Top;
                int SLvit2 = 0;
                MaterialCatalogItem item3 = ProfileLookup.GetAccessoryDetails(VitchongcayChieudai, ChieudaiVit);
                if (item3.MinOrder != 0 & item3.LeadDays != 0)
                {
                    int MaVit2 = item3.MinOrder;
                    SLvit2 = item3.LeadDays;
                    IdQuantityPair vitPhu = new IdQuantityPair(MaVit2, SLvit2 * dinhmuc2);
                    vitHecuachongcay.Add(vitPhu);
                }
            }

            List<IdQuantityPair> neVatliuToanhang = new List<IdQuantityPair>();
            // Each accessory label is looked up with GetProfileSetDetails. A positive Length adds
            // item Length with Width per label unit, and a positive Thickness independently adds
            // item Thickness with Weight per unit, so one label can add two items; Index 3 with
            // Width 2 adds 6.
            foreach (LabelledIndex item4 in CollectAccessories(door, _Lst_PartsSSC))
            {
                string DuocNep = item4.Label;
                int dinhmuc3 = item4.Index;
                PriceItem Ndong_tdong = ProfileLookup.GetProfileSetDetails(DuocNep);
                int MaVit3 = 0;
                int SLVit3 = 0;
                if (Ndong_tdong.Length > 0)
                {
                    MaVit3 = Ndong_tdong.Length;
                    SLVit3 = Ndong_tdong.Width;
                    IdQuantityPair liNderulothomspo = new IdQuantityPair(MaVit3, SLVit3 * dinhmuc3);
                    neVatliuToanhang.Add(liNderulothomspo);
                }

                if (Ndong_tdong.Thickness > 0)
                {
                    MaVit3 = Ndong_tdong.Thickness;
                    SLVit3 = Ndong_tdong.Weight;
                    IdQuantityPair extraItem = new IdQuantityPair(MaVit3, SLVit3 * dinhmuc3);
                    neVatliuToanhang.Add(extraItem);
                }
            }

            foreach (DoorAssembly3 item5 in door.Leaves)
            {
                foreach (DoorPanel5 item6 in item5.Frames)
                {
                    // Each Flipped frame adds its truncated width over 1000 to PuHecua and 0.125 ×
                    // (Width / 10) × 2 to SLPuHecua_dangdung. The int cast applies to Width before
                    // the integer division, so Width 2500 adds 2 and 62.5, and 999 adds 0 and
                    // 24.975.
                    if (item6.Flipped)
                    {
                        int Nang = (int)item6.Width / 1000;
                        PuHecua += Nang;
                        float dientichPhudung = SoVItChanHecua * (item6.Width / 10f) * 2f;
                        SLPuHecua_dangdung += dientichPhudung;
                    }
                }
            }

            // Only the first frame of the first leaf is tested. When its state is none of Option8
            // to Option11, SlHecuame is 2 × (Width / 1000) + 2 × (Height / 500) in integer
            // division less PuHecua, and SLCaoSuLHecua is 0.125 × (Perimeter / 10) × 2 less the
            // flipped-frame sum. Width 2400, Height 2100 and one flipped 2500 frame give 4 + 8 − 2
            // = 10; Perimeter 9000 gives 225 − 62.5 = 162.5. Otherwise both stay zero.
            if (door.Leaves[0].Frames[0].State != Joint.Option8 && door.Leaves[0].Frames[0].State != Joint.Option9 && door.Leaves[0].Frames[0].State != Joint.Option10 && door.Leaves[0].Frames[0].State != Joint.Option11)
            {
                int SLNang1 = 2 * ((int)door.Width / 1000);
                int SLNang2 = 2 * ((int)door.Height / 500);
                SlHecuame = SLNang1 + SLNang2 - PuHecua;
                float dientichPhudung2 = SoVItChanHecua * (door.Perimeter / 10f) * 2f;
                SLCaoSuLHecua = SLCaoSuLHecua + dientichPhudung2 - SLPuHecua_dangdung;
            }

            foreach (DoorAssembly3 item7 in door.Leaves)
            {
                foreach (DoorPanel5 item8 in item7.Frames)
                {
                    // Frames in states Option8 to Option11 are skipped here and measured in the
                    // next loop instead. For the rest, each plain, Option5 or Option4 joint adds
                    // 0.045 × (Thickness / 10), so Thickness 2000 adds 9; every hardware item in
                    // an Option1 handle's corners adds the same way, with no state filter.
                    if (item8.State == Joint.Option8 || item8.State == Joint.Option9 || item8.State == Joint.Option10 || item8.State == Joint.Option11)
                    {
                        continue;
                    }

                    foreach (DoorElement item9 in item8.Joints)
                    {
                        if (item9.ElementState == default(MullionStyle) || item9.ElementState == MullionStyle.Option5 || item9.ElementState == MullionStyle.Option4)
                        {
                            DuocPhu += CaoSuLlen * (item9.Thickness / 10f);
                        }

                        if (item9.ElementState == MullionStyle.Option1)
                        {
                            DoorDrawing oPTamkinh = item9.Handle;
                            if (oPTamkinh.CornerA != null)
                            {
                                foreach (DoorElement item10 in oPTamkinh.CornerA.Hardware)
                                {
                                    DuocPhu += CaoSuLlen * (item10.Thickness / 10f);
                                }
                            }

                            if (oPTamkinh.CornerB != null)
                            {
                                foreach (DoorElement item11 in oPTamkinh.CornerB.Hardware)
                                {
                                    DuocPhu += CaoSuLlen * (item11.Thickness / 10f);
                                }
                            }

                            if (oPTamkinh.CornerC != null)
                            {
                                foreach (DoorElement item12 in oPTamkinh.CornerC.Hardware)
                                {
                                    DuocPhu += CaoSuLlen * (item12.Thickness / 10f);
                                }
                            }

                            if (oPTamkinh.CornerD != null)
                            {
                                foreach (DoorElement item13 in oPTamkinh.CornerD.Hardware)
                                {
                                    DuocPhu += CaoSuLlen * (item13.Thickness / 10f);
                                }
                            }
                        }

                        // Through an Option2 joint only corners A and B of the companion's first
                        // joint add, and only when that joint is Option1.
                        if (item9.ElementState == MullionStyle.Option2)
                        {
                            DoorElement item2_item = item9.Companion.Joints[0];
                            if (item2_item.ElementState == MullionStyle.Option1)
                            {
                                DoorDrawing oPTamkinh2 = item2_item.Handle;
                                if (oPTamkinh2.CornerA != null)
                                {
                                    foreach (DoorElement item14 in oPTamkinh2.CornerA.Hardware)
                                    {
                                        DuocPhu += CaoSuLlen * (item14.Thickness / 10f);
                                    }
                                }

                                if (oPTamkinh2.CornerB != null)
                                {
                                    foreach (DoorElement item15 in oPTamkinh2.CornerB.Hardware)
                                    {
                                        DuocPhu += CaoSuLlen * (item15.Thickness / 10f);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            foreach (DoorAssembly3 item16 in door.Leaves)
            {
                foreach (DoorPanel5 item17 in item16.Frames)
                {
                    // In Option8, Option10 or Option11 frames each joint adds its sides doubled to
                    // Chan1tam: both sides less 25 each for Option8, width less 25 for Option10,
                    // height with no deduction for Option11. ChenHecua gets 0.1 × the same
                    // undeducted sides × 2 twice, with factors 0.72 and 0.5. An Option8 joint 800
                    // by 1200 adds 3900 to Chan1tam and 288 + 200 = 488 to ChenHecua. Option9
                    // frames add nothing from their own joints.
                    if (item17.State == Joint.Option8 || item17.State == Joint.Option9 || item17.State == Joint.Option10 || item17.State == Joint.Option11)
                    {
                        foreach (DoorElement item18 in item17.Joints)
                        {
                            if (item17.State == Joint.Option8)
                            {
                                Chan1tam += (item18.Width - 25f + item18.Height - 25f) * 2f;
                                ChenHecua += 0.1f * (item18.Width + item18.Height) * 2f * 0.72f;
                                ChenHecua += 0.1f * (item18.Width + item18.Height) * 2f * 0.5f;
                            }

                            if (item17.State == Joint.Option10)
                            {
                                Chan1tam += (item18.Width - 25f) * 2f;
                                ChenHecua += 0.1f * item18.Width * 2f * 0.72f;
                                ChenHecua += 0.1f * item18.Width * 2f * 0.5f;
                            }

                            if (item17.State == Joint.Option11)
                            {
                                Chan1tam += item18.Height * 2f;
                                ChenHecua += 0.1f * item18.Height * 2f * 0.72f;
                                ChenHecua += 0.1f * item18.Height * 2f * 0.5f;
                            }

                            // A joint with a companion frame also adds for each CornerA hardware
                            // item of that frame's Option1 joints, but only when the outer frame's
                            // Tag starts with "MDK": both sides less 25 each, doubled, to Chan1tam
                            // and only the 0.72 term to ChenHecua. This path runs for Option9
                            // frames too.
                            if (item18.Companion != null)
                            {
                                foreach (DoorElement item19 in item18.Companion.Joints)
                                {
                                    if (item19.ElementState == MullionStyle.Option1)
                                    {
                                        DoorDrawing oPTamkinh = item19.Handle;
                                        if (oPTamkinh.CornerA != null)
                                        {
                                            foreach (DoorElement item20 in oPTamkinh.CornerA.Hardware)
                                            {
                                                if (item17.Tag.Length >= 3 && item17.Tag.Substring(0, 3) == "MDK")
                                                {
                                                    Chan1tam += (item20.Width - 25f + item20.Height - 25f) * 2f;
                                                    ChenHecua += 0.1f * (item20.Width + item20.Height) * 2f * 0.72f;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            foreach (DoorAssembly3 item21 in door.Leaves)
            {
                foreach (SlidingLeaf item22 in item21.Panels)
                {
                    // Panels whose Name starts with "XoaPr" are skipped. Other Fit.Inner panels
                    // add their SpanLength to MetgiuaDL, but only when the leaf's first frame is
                    // Option8 or Option11.
                    if (item22.Name.Length >= 5 && item22.Name.Substring(0, 5) == "XoaPr")
                    {
                        continue;
                    }

                    if (item21.Frames[0].State == Joint.Option8 || item21.Frames[0].State == Joint.Option11)
                    {
                        if (item22.Orientation == Fit.Inner)
                        {
                            MetgiuaDL += item22.SpanLength;
                        }
                    }
                }

                foreach (DoorPanel5 item23 in item21.Frames)
                {
                    foreach (DoorLeaf item24 in item23.Strokes)
                    {
                        // Strokes of Option8 or Option10 frames with Fit.Outer orientation add
                        // PivotPoint2.X − PivotPoint1.X, so a stroke whose second pivot lies left
                        // of the first reduces the total.
                        if (item23.State == Joint.Option8 || item23.State == Joint.Option10)
                        {
                            if (item24.Orientation == Fit.Outer)
                            {
                                MetgiuaDL += item24.PivotPoint2.X - item24.PivotPoint1.X;
                            }
                        }
                    }
                }
            }

            // An "MDK" door adds its full perimeter once, whatever its number of leaves.
            string MaDH = door.Leaves[0].Frames[0].Tag;
            if (MaDH.Length >= 3 && MaDH.Substring(0, 3) == "MDK")
            {
                MetgiuaDL += (door.Width + door.Height) * 2f;
            }

            foreach (DoorAssembly3 item25 in door.Leaves)
            {
                foreach (DoorPanel5 item26 in item25.Frames)
                {
                    // Only Option7 frames feed SoluongNang, and only through CornerC of each
                    // Option1 joint's handle: that corner's Area is summed and the other corners
                    // are ignored.
                    if (item26.State != Joint.Option7)
                    {
                        continue;
                    }

                    foreach (DoorElement item27 in item26.Joints)
                    {
                        if (item27.ElementState == MullionStyle.Option1)
                        {
                            DoorDrawing oPTamkinh = item27.Handle;
                            if (oPTamkinh.CornerC != null)
                            {
                                SoluongNang += oPTamkinh.CornerC.Area;
                            }
                        }
                    }
                }
            }

            // The fixed item 412 with SlHecuame always opens the list, even when zero, followed by
            // reinforcement screws, profile and linked-set items, and accessory items, before the
            // whole list passes through SumItemQuantities.
            IdQuantityPair PHU = new IdQuantityPair(412, SlHecuame);
            List<IdQuantityPair> _new_Lst_Model_hecua = new List<IdQuantityPair> { PHU };
            _new_Lst_Model_hecua.AddRange(vitHecuachongcay);
            _new_Lst_Model_hecua.AddRange(_new_Lst_Model);
            _new_Lst_Model_hecua.AddRange(neVatliuToanhang);
            _new_Lst_Model_hecua = ProfileAggregator.SumItemQuantities(_new_Lst_Model_hecua);
            // Each weight and amount is created even when zero, so the bundle always carries three
            // weights and two amounts in the order shown.
            IdWeightPair vit3b = new IdWeightPair(961, SLCaoSuLHecua);
            IdWeightPair vit3a = new IdWeightPair(941, DuocPhu);
            IdWeightPair vit3c = new IdWeightPair(981, ChenHecua);
            List<IdWeightPair> _new_Lst_Model2 = new List<IdWeightPair> { vit3b, vit3a, vit3c };
            CodeAmountPair CombuchinhNhom = new CodeAmountPair(921, MetgiuaDL);
            CodeAmountPair ConbuocNhom = new CodeAmountPair(901, Chan1tam);
            List<CodeAmountPair> _new_Lst_Model3 = new List<CodeAmountPair> { CombuchinhNhom, ConbuocNhom };
            ProductionRecord CHENHECUA = null;
            // The record is made only when the summed area is positive, with the fixed 1201 first
            // and the area second, the same argument order BuildMaterialSummary uses when it
            // rebuilds the record from Quantity and Measure.
            if (SoluongNang > 0f)
            {
                CHENHECUA = new ProductionRecord(1201, SoluongNang);
            }

            ProductionBundle bundle = new ProductionBundle(_new_Lst_Model_hecua, _new_Lst_Model2, _new_Lst_Model3, CHENHECUA);
            return bundle;
        }
        #endregion
    }
}
