/*
 * Each test calls one ServerApi method against the server at the ServerUrl setting and checks the
 * numbers that come back: grid slots, bitmap fits, door leaf splits, sash symbols, bar cuts,
 * labels, resized vertices, quote totals and licence answers. xUnit builds a new instance for
 * every test, so the constructor copies the setting into the static ProjectSettings.ProductCodeA
 * before each one. The Url, User and Session properties read ProjectSettings back, so every call
 * carries the same address and credentials. The tests share only those static settings and need no
 * order among themselves.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using BravaTia.Api;
using Xunit;

namespace BravaTia.Tests
{
    /// <summary>
    /// The program's ServerApi against the server stand-in (stubs/Server) at the ServerUrl setting of
    /// 001_BravaTia/App.config; the run hosts the stand-in (ServerStandIn).
    /// </summary>
    public class ServerTests
    {
        /// <summary>
        /// Zero offset, used for the grid fit and for both offsets of each WindowGeometry below.
        /// </summary>
        private static readonly PointF Origin = new PointF(0, 0);

        public ServerTests()
        {
            // Written again for every test because ProjectSettings is static and other tests, such
            // as the version form test, write the same field.
            ProjectSettings.ProductCodeA = ConfigurationManager.AppSettings["ServerUrl"];
        }

        private static string Url => ProjectSettings.ProductCodeA;
        /// <summary>
        /// This class never sets ClientKey or SettingTextC, so calls carry whatever values
        /// ProjectSettings holds.
        /// </summary>
        private static string User => ProjectSettings.ClientKey;
        private static string Session => ProjectSettings.SettingTextC;

        [Fact]
        public void GridPositionsForSevenDoorsInFiveColumnsFillTwoRows()
        {
            // Seven items in five columns of 190 by 180 fill two rows, so ten slots come back. The
            // Width and Height of a slot hold its position: slot 6 is row 1, column 1, giving
            // (1·190, 1·180) = (190, 180); slot 9 is row 1, column 4, giving (760, 180).
            List<Api.Dimension> slots = ServerApi.FetchRecordList(User, Session, 5, 190, 180, 7, Url);
            Assert.Equal(10, slots.Count);
            Assert.Equal(new PointF(190, 180), new PointF(slots[6].Width, slots[6].Height));
            Assert.Equal(new PointF(760, 180), new PointF(slots[9].Width, slots[9].Height));
            // With no items and three columns, one full row of three slots still comes back.
            Assert.Equal(3, ServerApi.FetchRecordList(User, Session, 3, 105, 105, 0, Url).Count);
        }

        [Fact]
        public void DoorOf1200By1500FitsA300BitmapLeavingRoomForDimensions()
        {
            // The asserted numbers fit this trace: 50 pixels are kept for dimensions and 5 on each
            // side, leaving 300 − 50 − 2·5 = 240 pixels of height, so Margin = 1500 / 240 = 6.25
            // millimetres per pixel. Across, 1200 / 6.25 = 192 pixels are centred in 250, so (250
            // − 192) / 2 = 29.
            SizeMeasure fit = ServerApi.RequestPointPanel(User, Session, 1200, 1500, 5, 50, 300, 300, new PointF(100, 50), Url);
            Assert.Equal(6.25f, fit.Margin, 3);
            // The door's corners land at (29, 5) and (221, 245): centred across, the margin above, the
            // dimension room on the right and below.
            Assert.Equal(29f, fit.Anchor.X + 100 / fit.Margin, 3);
            // Pixel position is Anchor plus a door coordinate divided by Margin; the door starts
            // at y = 50, so its bottom edge is at 50 + 1500 = 1550.
            Assert.Equal(5f, fit.Anchor.Y + 50 / fit.Margin, 3);
            Assert.Equal(245f, fit.Anchor.Y + 1550 / fit.Margin, 3);
        }

        [Fact]
        public void GridFitWithoutDimensionsCentresTheShortSide()
        {
            SizeMeasure fit = ServerApi.RequestGridPanel(User, Session, 1920, 1000, 500, 5, 0, 400, 300, Origin, Url);
            // The content is 1000 wide and 500 tall in a 400 by 300 image with no dimension room:
            // 1000 / (400 − 2·5) beats 500 / (300 − 2·5), so width sets Margin and the left edge
            // sits at the 5-pixel margin.
            Assert.Equal(1000f / 390, fit.Margin, 3);
            Assert.Equal(5f, fit.Anchor.X, 3);
            // Half the 500 height, 250, lands on the image's middle row, 300 / 2 = 150.
            Assert.Equal(150f, fit.Anchor.Y + 250 / fit.Margin, 3);
        }

        [Fact]
        public void GlassSheetDrawingFitsTheSheetInTheImage()
        {
            // Here Margin multiplies millimetres into pixels, the opposite of the fits above; Rows
            // and Columns act as the image width and height.
            PointSizeInfo info = ServerApi.RequestPanelInfo(User, Session, 3300, 2140, Url);
            Assert.True(info.Rows > 0 && info.Columns > 0 && info.Layer > 0);
            Assert.True(info.Anchor.X >= 0 && info.Anchor.X + 3300 * info.Margin <= info.Rows + 0.01f);
            Assert.True(info.Anchor.Y >= 0 && info.Anchor.Y + 2140 * info.Margin <= info.Columns + 0.01f);
            // The left gap equals the right gap, so the sheet is centred across.
            Assert.Equal(info.Rows - 2 * info.Anchor.X, 3300 * info.Margin, 2);
        }

        [Fact]
        public void DoubleSwingDoorSplitsIntoTwoEqualLeavesWithAMullionOnTheLeftOne()
        {
            // The opening is 1200 by 2200 and each of the four 8s widens it by 8, giving 1216 by
            // 2216. The two leaves span 92 to 698 and 702 to 1308, each 606 wide, with a 4-wide
            // gap between: 606 + 4 + 606 = 1216.
            DoorDesign door = ServerApi.RequestFrameLayout(User, Session, 4, 2, "55XF",
                new PointF(100, 100), new PointF(1300, 100), new PointF(1300, 2300), new PointF(100, 2300),
                8, 8, 8, 8, false, 4, 0, 0, true, 0, Url);
            Assert.Equal(1216f, door.Width);
            Assert.Equal(2216f, door.Height);
            // Quad corners come clockwise, the order DoorDrawing reads them: the third is the bottom-right.
            Assert.Equal(new PointF(92, 92), door.Top.TopLeft);
            // BottomLeft holds the third corner, the bottom-right one.
            Assert.Equal(new PointF(698, 2308), door.Top.BottomLeft);
            Assert.Equal(new PointF(702, 92), door.Bottom.TopLeft);
            Assert.Equal(SashMotion.eMqTrai, door.TopEdge);
            Assert.Equal(SashMotion.eMqPhai, door.BottomEdge);
            Assert.True(door.HasTop);
            Assert.Null(door.Left);
        }

        [Fact]
        public void SlidingLeavesOverlapByTheHookBarAndKeepTheGivenLeftWidth()
        {
            // Sliding type 21 with a 40-wide hook bar and a left leaf 700 wide.
            DoorDesign door = ServerApi.RequestFrameLayout(User, Session, 21, 2, "55XF",
                new PointF(0, 0), new PointF(1600, 0), new PointF(1600, 2200), new PointF(0, 2200),
                0, 0, 0, 0, false, 4, 0, 40, false, 700, Url);
            Assert.Equal(700f, door.Top.TopRight.X);
            // The right leaf starts 40 before the left leaf's end, 700 − 40 = 660, so the two
            // overlap by the hook bar.
            Assert.Equal(660f, door.Bottom.TopLeft.X);
            Assert.Equal(1600f, door.Bottom.TopRight.X);
            Assert.Equal(1, door.TopCount);
            Assert.Equal(1, door.BottomCount);
        }

        [Fact]
        public void LeftHingedSashSymbolMeetsAtTheLeftSide()
        {
            PointF e = new PointF(0, 0);
            // All eight extra points are zero, so only the 600 by 1200 sash outline shapes the
            // symbol.
            PointF[] symbol = ServerApi.RequestPolygonPoints(User, Session,
                new PointF(0, 0), new PointF(600, 0), new PointF(600, 1200), new PointF(0, 1200),
                e, e, e, e, e, e, e, e, 1, 0, 0, 0, SashMotion.eMqTrai, Url);
            // The symbol runs from both right corners to the middle of the left side, (0, 1200 /
            // 2).
            Assert.Equal(new[] { new PointF(600, 0), new PointF(0, 600), new PointF(600, 1200) }, symbol);
            // A fixed sash gets no symbol at all.
            Assert.Empty(ServerApi.RequestPolygonPoints(User, Session,
                new PointF(0, 0), new PointF(600, 0), new PointF(600, 1200), new PointF(0, 1200),
                e, e, e, e, e, e, e, e, 1, 0, 0, 0, SashMotion.eFix, Url));
        }

        [Fact]
        public void BarCutGivesLengthAndEndAngles()
        {
            // The trapezoid's ends lean in 50 over a 50 depth, so both cuts come out at 45
            // degrees; Width and Thickness carry the two end angles.
            var mitred = ServerApi.CalculateComponent(User, Session,
                new PointF(0, 0), new PointF(1000, 0), new PointF(950, 50), new PointF(50, 50),
                "XF-1", SegmentPosition.eDau_, 6, 2, Url);
            Assert.Equal(1000f, mitred.Length);
            Assert.Equal(45f, mitred.Width);
            Assert.Equal(45f, mitred.Thickness);
            var square = ServerApi.CalculateComponent(User, Session,
                new PointF(0, 0), new PointF(1000, 0), new PointF(1000, 50), new PointF(0, 50),
                "XF-1", SegmentPosition.eGiua_, 6, 2, Url);
            // The same arguments with square ends at eGiua_ give 6 more than the 1000 edge, while
            // the mitred eDau_ bar above stays at 1000.
            Assert.Equal(1006f, square.Length);
            Assert.Equal(90f, square.Width);
            Assert.Equal("XF-1", square.Description);
        }

        [Fact]
        public void ClearOpeningLabelShowsTheLengthAndFlagsNoOpeningInRed()
        {
            DrainSettings label = ServerApi.RequestValueRecord(User, Session, 850, Url);
            // The label text carries the length and is not flagged red.
            Assert.Contains("850", label.tenthongthuy_fApi);
            Assert.False(label.bthongthuydo_fApi);
            Assert.True(ServerApi.RequestValueRecord(User, Session, 0, Url).bthongthuydo_fApi);
        }

        [Fact]
        public void ResizedSashVerticesScaleOnlyAlongTheGivenAxis()
        {
            // Vertices scale by the ratio of the first pair of numbers across and of the second
            // pair down: 400 · 1500 / 1000 = 600 across, and 300 · 1000 / 2000 = 150 down.
            var across = new WindowGeometry(1500, 1000, 0, 2000, Origin, Origin, new PointF(400, 300), Mode.Option1, SubstrateKind.Option1);
            var down = new WindowGeometry(0, 1000, 1000, 2000, Origin, Origin, new PointF(400, 300), Mode.Option2, SubstrateKind.Option1);
            List<OpeningItem> items = ServerApi.FetchItemList(User, Session, new List<WindowGeometry> { across, down }, Url);
            Assert.Equal(new PointF(400, 300), items[0].Start);
            Assert.Equal(new PointF(600, 300), items[0].End);
            Assert.Equal(new PointF(400, 150), items[1].End);
            // The SubstrateKind given passes through to the item unchanged.
            Assert.Equal(SubstrateKind.Option1, items[1].Spec);
        }

        [Fact]
        public void QuoteTotalEvaluatesTheFormulaWithTheCoefficients()
        {
            // Kihieu names the formula variable and giatri holds its value.
            var table = new DataTable();
            table.Columns.Add("maheso", typeof(int));
            table.Columns.Add("Kihieu", typeof(string));
            table.Columns.Add("tenheso", typeof(string));
            table.Columns.Add("giatri", typeof(float));
            table.Rows.Add(1, "NC", "Nhân công", 150000f);
            table.Rows.Add(2, "LN", "Lợi nhuận", 0.2f);
            // G = 1000000 and S = 2.5 in the formula, so (1000000 + 2.5·150000) · (1 + 0.2) =
            // 1375000 · 1.2 = 1650000.
            float total = ServerApi.CalculateTotal(User, Session, 2.5f, 1000000f, table, "(G + S*NC) * (1 + LN)", Url);
            Assert.Equal(1650000f, total, 0);
        }

        [Fact]
        public void EveryLicenceRequestIsRefused()
        {
            Assert.False(ServerApi.FetchProfile("any-key", Url).Accepted);
            Assert.False(ServerApi.FetchUserRecord(User, "any-code", Url).IsUpdated);
            StatusInfo system = ServerApi.FetchNamedRecord(User, Session, "55XF", Url);
            Assert.False(system.IsActive);
            Assert.False(string.IsNullOrEmpty(system.Message));
            // CheckLicenseStatus is the one call here that takes no Url argument.
            string status = ServerApi.CheckLicenseStatus(User, "any-code");
            Assert.Contains("chưa", status.ToLowerInvariant());
        }
    }
}
