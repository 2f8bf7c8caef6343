using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using BravaTia.A_formchinh;
using BravaTia.eProfilevaPhoi;
using BravaTia.eTamkinhvaKhokinh;
using BravaTia.fSulycat_Profile;
using BravaTia.fSulyCatkinh;
using BravaTia.LaysolieuSanxuat_Hecua;
using BravaTia.SolieuSanxuat_DtBaogia;
using BravaTia.Sql_Dal;
using BravaTia.SulyDuonghinhhoc;
using BravaTia.SulyToado;
using BravaTia.Sulythietke;
using BravaTia.ThanhphanHecua;
using Xunit;

// The program keeps its tables and settings in statics (DataTables, ProjectSettings), which every
// database test replaces: test classes must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BravaTia.Tests
{
    /// <summary>
    /// Production data of a door the program builds itself: a catalogue (frame set 1 of profile KB60,
    /// 60 wide, mitred; door-leaf set 1 of profile CC50 with accessory kit 1) is loaded by DataLoader
    /// from database files made from the shipped schema, FrameFactory makes a 1200 x 2100 frame for
    /// two units, and DoorBuilder hangs a leaf in it (the leaf layout comes from the server stand-in).
    /// </summary>
    public class ProductionTests : IDisposable
    {
        public void Dispose()
        {
            ProjectSettings.FrameCount = 2;
        }

        private static string NewDatabase(string schema, string seed)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "001_BravaTia", "Database", schema + ".sql")))
                dir = Path.GetDirectoryName(dir);
            string path = Path.Combine(Path.GetTempPath(), "bravatia-" + Guid.NewGuid().ToString("N") + ".dbdo");
            File.WriteAllBytes(path, new byte[0]);
            using (var connection = OleDbConnectionFactory.CreateConnection(path))
            {
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = File.ReadAllText(Path.Combine(dir, "001_BravaTia", "Database", schema + ".sql")) + seed;
                command.ExecuteNonQuery();
            }
            return path;
        }

        /// <summary>kind 2 is an aluminium catalogue, 1 a uPVC one (weld allowances and steel); frameType is
        /// the frame set's makieukb, leafLayout the leaf set's makieubocua (11: three leaves).</summary>
        private static DoorAssembly Door(int kind, bool withLeaf, int frameType = 1, int leafLayout = 1)
        {
            DataTables.TordaToDbPath = NewDatabase("TordaTo", @"
UPDATE ""0_ThongtinDatabase"" SET kieuDatabase = " + kind + @";
UPDATE N_profile SET maProfile = 'KB60', macongty = 'KB60', tenProfile = 'Khung 60', titrong = 1.2, wk = 20, wT = 60, maLoithep = 'LT1', mavitbat = 201, slvitbat = 3;
UPDATE N_danhsachkhungbao SET mahe = '55', kieughepkb = 1, makieukb = " + frameType + @", maProfile1 = 'KB60', maProfile2 = 'KB60', maProfile3 = 'KB60', maProfile4 = 'KB60', kieughepnep = 1;
INSERT INTO O_Loithep VALUES ('LT1', 'Lõi thép 1', 3, 0.8);
INSERT INTO N_profile (maProfile, makieu, mahe, macongty, tenProfile, titrong, wk, wT, maVl) VALUES ('CC50', 1, '55', 'CC50', 'Cánh 50', 1, 20, 50, 1);
INSERT INTO N_danhsachbocua VALUES (1, " + leafLayout + @", 1, 1, 'CC50', 'CC50', 'CC50', 'CC50', NULL, NULL, NULL, NULL, 1, NULL, NULL, NULL,
    10, 10, 10, 10, 3, 0, 0, 0, 0, 0, 0, 1, 2, 0, 0, '', NULL);");
            DataTables.CommonDataDbPath = NewDatabase("datadungchung", @"
UPDATE L_vatlieu SET dongia = 90; INSERT INTO L_vatlieu VALUES (4, 'Thép', 20);
INSERT INTO L_kieupk VALUES ('PK', 'Phụ kiện');
INSERT INTO M_dsbophukien (madsbopk, makieuPk, tenbopk, mapk1, slpk1, mapk2, slpk2) VALUES (1, 'PK', 'Bộ 1', 101, 2, 102, 4);
INSERT INTO N_dsphukien (madspk, makieuPk, Kihieu, tengoi, mausac, donvi, giaPhukien1, giaPhukien2, giaPhukien3, giaPhukien4, thutuExcel)
    VALUES (101, 'PK', 'BL', 'Bản lề', '', 'cái', 1, 2, 3, 4, 5), (102, 'PK', 'TK', 'Tay khoá', '', 'cái', 1, 2, 3, 4, 6);");
            ProjectSettings.ProductCodeA = ConfigurationManager.AppSettings["ServerUrl"];
            DataLoader.LoadAllData();
            DoorAssembly door = FrameFactory.CreateFrame("C1", 2, 1200, 2100, 0, 0, "", 0, 0, 0, Flag.Off);
            DoorPanel5 frame = door.Leaves[0].Frames[0];
            if (withLeaf)
                DoorBuilder.BuildDoor(frame.Joints[0], 1, false, 0, true, 0, frame.State, Grade.Option1, 0, frame.Spacing, frame.Tag);
            return door;
        }

        private static string Cut(PartLine line) =>
            line.Part.Description + " " + line.Part.Length + " " + line.Part.Width + "/" + line.Part.Thickness + " x" + line.Count;

        [Fact]
        public void ProfileCutListGivesEachFrameSideWithItsMitreAngles()
        {
            DoorAssembly door = Door(2, false);
            List<PartQuantity> perUnit = DoorProductionBuilder.CountPiecesPerUnit(door);
            List<PartLine> lines = DoorProductionBuilder.ScalePiecesByDoorCount(door.Index,
                DoorProductionBuilder.PricePiecesPerUnit(door.Code, perUnit));
            Assert.Equal(new[] { "KB60 1200 45/45 x4", "KB60 2100 45/45 x4" }, lines.Select(Cut).OrderBy(s => s));
            Assert.All(lines, l => Assert.Equal("Khung 60", l.Part.Name));
            Assert.Equal(Fit.Outer, lines.Single(l => l.Part.Length == 1200).Part.ProfileType);
        }

        [Fact]
        public void GlassPanesFillTheFrameRebateAndNestOnOneStockSheet()
        {
            DoorAssembly door = Door(2, false);
            ComponentGroup group = DoorProductionBuilder.BuildGlassPanels(door).Single();
            Assert.Equal(1, group.Index);
            Assert.Equal(new[] { "1160x2060 C1", "1160x2060 C1" }, group.Components.Select(c => c.Width + "x" + c.Height + " " + c.Code));
            Assert.Equal(2, GlassCuttingPlanner.GroupPieces(group.Components).Single().Quantity);

            var sheet = new Panel2(new Point(0, 0), 2440, 3660);
            CuttingPlan plan = NestingPlanner.BestLayout(group.Components, sheet, new List<Order>());
            Assert.Empty(plan.Pieces);
            Assert.Equal(2, plan.Stock.Count);
            var placed = plan.Stock.Select(f => new Rectangle(f.Geometry.TopLeft, new Size(f.Width, f.Height))).ToList();
            Assert.All(placed, r => Assert.True(new Rectangle(0, 0, 2440, 3660).Contains(r)));
            Assert.False(placed[0].IntersectsWith(placed[1]));
        }

        [Fact]
        public void AccessoriesOfTheLeafComeFromItsKitTimesTheDoorCount()
        {
            DoorAssembly door = Door(2, true);
            // (accessory code, quantity, Excel order, price level of the leaf set)
            Assert.Equal(new[] { "101 4 5 2", "102 8 6 2" },
                DoorProductionBuilder.BuildReinforcementList(door).Select(b => b.Left + " " + b.Top + " " + b.Right + " " + b.Bottom).OrderBy(s => s));
            List<PartLine> sash = DoorProductionBuilder.PricePiecesPerUnit(door.Code, DoorProductionBuilder.CountPiecesPerUnit(door))
                .Where(l => l.Part.Description == "CC50").ToList();
            Assert.Equal(new[] { "CC50 1180 45/45 x2", "CC50 2080 45/45 x2" }, sash.Select(Cut).OrderBy(s => s));
        }

        [Fact]
        public void SteelIsCutSquareAndShorterByTheProfileWidthAtEachMitredEnd()
        {
            DoorAssembly door = Door(1, false);
            var quote = new QuoteBuilder(door);
            // uPVC frames get the weld allowance (3) of K_thongsoCatProfile; the steel then loses wT = 60 per 45° end.
            Assert.Equal(new[] { "KB60 1203 45/45 x4", "KB60 2103 45/45 x4" }, quote.Items.Select(Cut).OrderBy(s => s));
            Assert.Equal(new[] { "LT1 1083 90/90 x4", "LT1 1983 90/90 x4" }, quote.ExtraItems.Select(Cut).OrderBy(s => s));
            Assert.All(quote.ExtraItems, l => Assert.Equal(0.8f, l.Part.Weight));
        }

        [Fact]
        public void AuxiliaryMaterialsAreCountedPerDoorAndScaledByTheDoorCount()
        {
            DoorAssembly door = Door(2, false);
            ProductionBundle aux = DoorProductionBuilder.BuildMaterialSummary(door, DoorProductionBuilder.CountPiecesPerUnit(door));
            // anchors: 2 per full 1000 of width and 2 per full 500 of height; screws: 3 per KB60 piece
            Assert.Equal(20, aux.Pieces.Single(p => p.ItemId == 412).Quantity);
            Assert.Equal(24, aux.Pieces.Single(p => p.ItemId == 201).Quantity);
            // sealant 0.125 per tenth of the perimeter, twice: 0.125 x 660 x 2 = 165 per door
            Assert.Equal(330f, aux.Lines.Single(l => l.Id == 961).Weight, 2);
        }

        [Fact]
        public void ExtraRecordOfAFrameIsScaledByTheDoorCountLikeTheOtherTotals()
        {
            // frame type 14 (state Option7) records the area of the third leaf under item 1201
            DoorAssembly door = Door(2, true, 14, 11);
            DoorDrawing leaves = door.Leaves[0].Frames[0].Joints[0].Handle;
            ProductionBundle aux = DoorProductionBuilder.BuildMaterialSummary(door, DoorProductionBuilder.CountPiecesPerUnit(door));
            Assert.Equal(1201, aux.Options.Quantity);
            Assert.Equal(door.Index * leaves.CornerC.Area, aux.Options.Measure, 3);
        }

        [Fact]
        public void AnMdkDoorAddsItsPerimeterOnceHoweverManyCellsItHas()
        {
            DoorAssembly door = Door(2, false);
            MainFormHost.CurrentAssembly = door;
            DoorFrameEditor.SetPanelCount("ChonSlOcua_", "2", door);
            door.Leaves[0].Frames[0].Tag = "MDK55";
            // (no cell-join profile is seeded, so the bars are left out)
            ProductionBundle aux = DoorProductionBuilder.BuildMaterialSummary(door, new List<PartQuantity>());
            Assert.Equal(2, door.Leaves.Count);
            Assert.Equal(door.Index * (door.Width + door.Height) * 2, aux.Orders.Single(o => o.Code == 921).Amount);
        }

        [Fact]
        public void ATrimOfWholeStockBarsIsCutIntoThoseBarsAlone()
        {
            DoorAssembly door = Door(2, false);
            PanelLayout.AddMullion(new PointF(600, 1000), door);
            eProfilevaPhoi.Component trim = DoorPieceBuilder.GetMullionBeadPiece(door.Leaves[0].Mullions.Single());
            DataTables.Table17.Rows.Add(trim.Description, "Nẹp ốp", 0.5f, 100f);
            DataTables.Table17.Rows.Add("OP1", "Ốp dự kính", 0.1f, 10f);
            DataTables.Table24.Rows.Add("KB60", trim.Description, "OP1");
            DataTables.Table05.Rows[0]["giatri"] = trim.Length / 2;
            Assert.Equal(new[] { trim.Length / 2 }, DoorProductionBuilder.BuildCutPieces(door).Where(l => l.Part.Description == trim.Description).Select(l => l.Part.Length));
        }

        [Fact]
        public void GlassGroupsLeaveOutAHiddenCodeAndTheQuoteMarksTheirGlassUpOnce()
        {
            // frame type 14 with three leaves; the middle leaf's panes get a second glass at the same price
            DoorAssembly door = Door(2, true, 14, 11);
            DoorDrawing leaves = door.Leaves[0].Frames[0].Joints[0].Handle;
            DataTables.Table31.Rows.Add(DataTables.Table31.Rows[0].ItemArray)["madskinh"] = 2;
            foreach (System.Data.DataRow row in DataTables.Table31.Rows)
                row["gia_m2"] = 100f;
            foreach (int material in new[] { 201, 412, 901, 921, 941, 961, 981, 1201 })
            {
                System.Data.DataRow auxiliary = DataTables.Table35.Rows.Add();
                auxiliary["mavtphu"] = material;
                auxiliary["giavtp"] = 0f;
            }
            foreach (DoorElement pane in leaves.CornerB.Hardware)
            {
                pane.ProfileCode = 2;
                pane.IsVisible = false;
            }
            // glass 2 is listed from the hidden panes but has none to cut
            Assert.Equal(new[] { 1 }, DoorProductionBuilder.BuildGlassPanels(door).Select(g => g.Index));

            leaves.CornerB.Hardware.ForEach(pane => pane.IsVisible = true);
            List<ComponentGroup> groups = DoorProductionBuilder.BuildGlassPanels(door);
            Assert.Equal(2, groups.Count);
            float glass = groups.SelectMany(g => g.Components).Sum(c => c.Area) * 100;
            float bare = new MaterialCostSummary(door, new ProfileSpec(new List<int>(), "G", 0, 0, 0, 0)).ProfileCost;
            float marked = new MaterialCostSummary(door, new ProfileSpec(new List<int>(), "G", 0, 10, 0, 0)).ProfileCost;
            // a 10 % height markup adds a tenth of the glass of both groups
            Assert.Equal(glass / 10, marked - bare, 1);
        }

        /// <summary>The bars CalculateFromFrame1 gives a shaped frame whose outer (p), inner (pK) and
        /// trim (pT) points make no right angle, so a 90 is always a square end; labels are n1 to n8,
        /// and both arcs are wide enough to meet every corner's row.</summary>
        static List<eProfilevaPhoi.Component> ShapedBars(CutPattern pattern, int shape, float allowance = 0)
        {
            PointF[] p = P, k = K, t = T;
            return DoorPartCalculator.CalculateFromFrame1(p[0], p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[8], p[9], p[10], p[11],
                k[0], k[1], k[2], k[3], k[4], k[5], k[6], k[7], k[8], k[9], k[10], k[11],
                t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11],
                "n1", "n2", "n3", "n4", "n5", "n6", "n7", "n8", Centre, 3000, 3000, Centre, 3000, 3000, shape, pattern, 0, allowance, 1, false);
        }

        static readonly PointF[] P = Enumerable.Range(1, 12).Select(i => new PointF(i * i * 37 % 1000, i * i * i * 11 % 700)).ToArray();
        static readonly PointF[] K = P.Select(q => new PointF(q.X + 13, q.Y + 17)).ToArray();
        static readonly PointF[] T = P.Select(q => new PointF(q.X + 29, q.Y + 7)).ToArray();
        static readonly PointF Centre = new PointF(500, 2000);

        /// <summary>How many ends of the labelled bar are cut square (the list may give its ends in either order).</summary>
        static int SquareEnds(List<eProfilevaPhoi.Component> bars, string label)
        {
            eProfilevaPhoi.Component bar = bars.Single(b => b.Description == label);
            return (bar.Width == 90 ? 1 : 0) + (bar.Thickness == 90 ? 1 : 0);
        }

        [Fact]
        public void ShapedFrameBarsTakeTheirOwnLabelsAndTheAnglesOfTheCornersTheyMeet()
        {
            // Shape 2: the bottom rail (n3) is square, and the two bend fillers (n5, n6) take the angles at the bend.
            List<eProfilevaPhoi.Component> mitred = ShapedBars(CutPattern.eCheoVuong, 2);
            Assert.Equal(new[] { 1, 2, 1, 0, 0 }, new[] { "n2", "n3", "n4", "n5", "n6" }.Select(n => SquareEnds(mitred, n)));
            // Square-cut shape 2: only the two pieces meeting at pT9 (n5 and n6) have an angled end.
            List<eProfilevaPhoi.Component> square = ShapedBars(CutPattern.eVuong2, 2);
            Assert.Equal(new[] { 2, 2, 1, 1 }, new[] { "n2", "n3", "n5", "n6" }.Select(n => SquareEnds(square, n)));
            // Shape 26 gives five bars, each under the label of its own slot (the fourth slot has no bar).
            foreach (CutPattern pattern in new[] { CutPattern.eCheovuongcheo, CutPattern.eCheocheovuong, CutPattern.eVuong1, CutPattern.eCheoVuong })
            {
                Assert.Equal(new[] { "n1", "n2", "n3", "n5", "n6" }, ShapedBars(pattern, 26).Select(b => b.Description).OrderBy(s => s));
                Assert.Equal(new[] { "n2", "n4", "n5", "n8" }, ShapedBars(pattern, 28).Select(b => b.Description).OrderBy(s => s));
            }
            // Each end is cut against the corner its bar runs to: (pattern, shape, label, corner before, corner, corner after).
            var ends = new[]
            {
                (CutPattern.eCheoVuong, 3, "n1", P[1], P[5], K[5]), (CutPattern.eCheoVuong, 3, "n6", K[5], P[5], P[6]),
                (CutPattern.eCheoVuong, 72, "n1", P[0], P[6], K[6]), (CutPattern.eCheocheovuong, 72, "n1", P[0], P[6], K[6]),
                (CutPattern.eCheovuongcheo, 11, "n4", P[9], P[0], K[0]), (CutPattern.eCheovuongcheo, 87, "n4", K[3], P[3], P[6]),
                (CutPattern.eCheovuongcheo, 72, "n1", P[0], P[6], K[6]), (CutPattern.eCheovuongcheo, 93, "n4", K[3], P[3], P[0]),
                (CutPattern.eCheovuongcheo, 95, "n4", K[3], P[3], P[6]), (CutPattern.eCheocheovuong, 74, "n3", P[3], P[7], K[7]),
                (CutPattern.eCheocheovuong, 34, "n1", P[0], P[8], K[8]),
                (CutPattern.eVuong1, 12, "n8", PointCalculator.IntersectLineAtPointX(P[10], P[11], T[11]), T[11], P[10]),
            };
            foreach (var (pattern, shape, label, before, corner, after) in ends)
            {
                eProfilevaPhoi.Component bar = ShapedBars(pattern, shape).Single(b => b.Description == label);
                Assert.Contains(GeometryMeasure.AngleAtVertexRounded(before, corner, after), new[] { bar.Width, bar.Thickness });
            }
            // Shape 4's left jamb stands on the trim line, as its mirror shape 5's right jamb does.
            Assert.Equal(MathUtil.DistanceRoundedAlt(new PointF(T[3].X, P[3].Y), PointCalculator.IntersectLineAtPointX(P[4], P[5], T[4])),
                ShapedBars(CutPattern.eVuong1, 4).Single(b => b.Description == "n4").Length);
            // The shape-17 rail takes half the bottom allowance, as shape 16 does; the shape-12 rail takes all of it, as shape 13 does.
            foreach (var (shape, rail, added) in new[] { (16, "n3", 5), (17, "n3", 5), (12, "n1", 10), (13, "n1", 10) })
                Assert.Equal(added, ShapedBars(CutPattern.eCheoVuong, shape, 10).Single(b => b.Description == rail).Length - ShapedBars(CutPattern.eCheoVuong, shape).Single(b => b.Description == rail).Length, 3);
        }

        [Fact]
        public void CuttingPlanUsesBarLengthAndKerfFromTheCuttingSettings()
        {
            DoorAssembly door = Door(2, false);
            int bar = (int)(float)DataTables.Table05.Rows[0]["giatri"];
            float kerf = (float)DataTables.Table05.Rows[1]["giatri"];
            Assert.Equal(5800, bar);
            Assert.Equal(5f, kerf);

            List<PartLine> lines = DoorProductionBuilder.ScalePiecesByDoorCount(door.Index,
                DoorProductionBuilder.PricePiecesPerUnit(door.Code, DoorProductionBuilder.CountPiecesPerUnit(door)));
            ItemGroup group = ItemListHelper.ToItemGroups(lines).Single();
            ProductLine plan = CuttingPlanBuilder.CreatePlan(group.Label, "Khung 60", 1.2f, 0, bar, kerf, group.Items);
            Assert.Equal(3, CuttingPlanBuilder.SumQuantities(plan.Details));
            Assert.Equal(8, plan.Details.Sum(u => u.Count * u.Layout.Items.Sum(i => i.Count)));
            foreach (SheetUsage usage in plan.Details)
            {
                CutLayout layout = usage.Layout;
                float used = layout.Items.Sum(i => i.Amount) + kerf * layout.Items.Sum(i => i.Count);
                Assert.True(used <= bar);
                Assert.Equal(bar - used, layout.Remainder, 0);
                Assert.Equal((float)Math.Round(used / bar * 100, 2), layout.WastePercent, 2);
            }

            // Two halves of a bar fit it only when the saw takes nothing.
            var halves = Enumerable.Repeat(group.Items[0], 2).Select(p => new PricedPart(2900, 90, 90, p.ProfileType, p.Description, p.Code, p.Name, p.Weight, p.UnitPrice, p.Note)).ToList();
            Assert.Equal(2, CuttingPlanBuilder.SumQuantities(CuttingPlanBuilder.CreatePlan("KB60", "", 0, 0, bar, kerf, halves).Details));
            Assert.Equal(1, CuttingPlanBuilder.SumQuantities(CuttingPlanBuilder.CreatePlan("KB60", "", 0, 0, bar, 0, halves).Details));
        }
    }
}
