/*
 * Rebuilds a complete door model from an OLE DB database by reading table rows and turning them
 * into geometry and part objects. LoadDoor is the entry point. It reads the door header row, then
 * works down through door, panels, leaves, glass elements, drawings and sashes. At each level it
 * queries DoorDataQueries with the id taken from the first column of the parent row, and passes
 * the parent object down as the outline its children are built inside. Profile codes stored in
 * rows are turned into thickness and depth through ProfileLookup while loading. The public Build
 * methods each turn the first row of a table into one object and are shared by several loaders,
 * and no method here opens or closes the connection it is given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using BravaTia.DuongHinhhoc;
using BravaTia.SulyToado;
using BravaTia.ThanhphanBanve;
using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;

namespace BravaTia.Sql_Bll
{
    /// <summary>
    /// Holds no state: every member is static and works only from its arguments and the connection,
    /// so separate door loads share nothing through this class.
    /// </summary>
    public class DoorSqlLoader
    {
        /// <summary>
        /// Reads the door header with GetAHecua and uses only its first row, so an id with no row
        /// makes Rows[0] throw. Each (float), (string) and (byte[]) is an unboxing or reference
        /// cast, so those columns must hold exactly Single, String and byte-array values and must
        /// not be DBNull. The Convert.ToInt32 columns accept any numeric column type.
        /// </summary>
        public static DoorAssembly LoadDoor(int doorId, OleDbConnection connection)
        {
            var doorTable = DoorDataQueries.GetAHecua(doorId, connection);
            // A DBNull in KihieuHc or Mieutahc makes the (string) cast throw InvalidCastException
            // instead of giving null.
            var pMahechuan = (string)doorTable.Rows[0]["KihieuHc"];
            int slCanhcua = Convert.ToInt32(doorTable.Rows[0]["Soluonghc"]);
            var pWkhungngoai = (float)doorTable.Rows[0]["Wocho"];
            var pHkhungngoai = (float)doorTable.Rows[0]["Hocho"];
            var pWkhungtrong = (float)doorTable.Rows[0]["Wkheho"];
            var pHkhungtrong = (float)doorTable.Rows[0]["Hkheho"];
            var mieuTahehuacua = (string)doorTable.Rows[0]["Mieutahc"];
            var mpmahechuancat = (byte[])doorTable.Rows[0]["hinhAnhhc"];
            var maKieuhuacua = Convert.ToInt32(doorTable.Rows[0]["makieuhc"]);
            var mamauProfile = Convert.ToInt32(doorTable.Rows[0]["mamauProfile"]);
            var drawingData = (byte[])doorTable.Rows[0]["banvehc"];
            // This first DoorAssembly is built with null panels, opening segments and measure
            // lines only so that CreateOutline can supply the outline LoadOpeningSegments needs.
            // Apart from that call it is not used and is replaced by the second instance.
            var hecuaObj = new DoorAssembly(doorId, pMahechuan, slCanhcua, pWkhungngoai, pHkhungngoai,
                pWkhungtrong, pHkhungtrong, mieuTahehuacua, mpmahechuancat,
                maKieuhuacua, mamauProfile, drawingData, null, null, null);
            // Panels and measure lines need only the door id, so they do not depend on the
            // outline; the opening segments must be loaded after the header-only instance exists.
            List<DoorAssembly3> panels = LoadPanels(doorId, connection);
            List<DoorProfile> measureLines = LoadMeasureLines(doorId, connection);
            List<SlidingLeaf> openingSegments = LoadOpeningSegments(doorId, hecuaObj.CreateOutline(), connection);
            // Every header value is passed again in the same order as in the first construction,
            // so a header field added to one constructor call has to be added to both.
            return new DoorAssembly(doorId, pMahechuan, slCanhcua, pWkhungngoai, pHkhungngoai, pWkhungtrong,
                pHkhungtrong, mieuTahehuacua,
                mpmahechuancat, maKieuhuacua, mamauProfile, drawingData, panels, openingSegments, measureLines);
        }

        /// <summary>
        /// Turns each row of GetBDuongTachKhung into a DoorProfile from two end points and the
        /// Kheho gap. A door with no rows gives an empty list, never null, and the Count guard
        /// below does not change that result.
        /// </summary>
        public static List<DoorProfile> LoadMeasureLines(int doorId, OleDbConnection connection)
        {
            List<DoorProfile> measureLines = new List<DoorProfile>();
            var table = DoorDataQueries.GetBDuongTachKhung(doorId, connection);
            if (table.Rows.Count > 0)
                for (var rowkheT = 0; rowkheT < table.Rows.Count; rowkheT++)
                {
                    PointF pM1khT = new PointF((float)table.Rows[rowkheT]["pM1X"], (float)table.Rows[rowkheT]["pM1Y"]);
                    PointF pM2khT = new PointF((float)table.Rows[rowkheT]["pM2X"], (float)table.Rows[rowkheT]["pM2Y"]);
                    float pKheKT = (float)table.Rows[rowkheT]["Kheho"];
                    var mangTunder = new DoorProfile(pM1khT, pM2khT, pKheKT);
                    measureLines.Add(mangTunder);
                }

            return measureLines;
        }

        /// <summary>
        /// Every opening segment is created with Fit.Right2 whatever is stored. Its thickness
        /// comes from the profile catalogue, not from the row, so a profile code missing from the
        /// catalogue fails here rather than at drawing time.
        /// </summary>
        public static List<SlidingLeaf> LoadOpeningSegments(int doorId, DoorOutline outline,
            OleDbConnection connection)
        {
            List<SlidingLeaf> segments = new List<SlidingLeaf>();
            // The outline passed in is the one LoadDoor takes from its header-only DoorAssembly,
            // so all opening segments of one door are placed in that same outline.
            var table = DoorDataQueries.GetBNkOCua(doorId, connection);
            if (table.Rows.Count > 0)
                for (var row = 0; row < table.Rows.Count; row++)
                {
                    var gr1 = new PointF((float)table.Rows[row]["pGr1X"],
                        (float)table.Rows[row]["pGr1Y"]);
                    var gr2 = new PointF((float)table.Rows[row]["pGr2X"],
                        (float)table.Rows[row]["pGr2Y"]);
                    var m1 = new PointF((float)table.Rows[row]["pM1X"],
                        (float)table.Rows[row]["pM1Y"]);
                    var m2 = new PointF((float)table.Rows[row]["pM2X"],
                        (float)table.Rows[row]["pM2Y"]);
                    var profileName = (string)table.Rows[row]["maProfile"];
                    var thickness = ProfileLookup.GetProfileDimensions(profileName).Thickness;
                    var segment = new SlidingLeaf(outline, gr1, gr2, m1,
                        m2, profileName, thickness, Fit.Right2);
                    segments.Add(segment);
                }

            return segments;
        }

        /// <summary>
        /// Builds one DoorAssembly3 per row of GetBOCua, taking the panel id from the first column
        /// of each row. The sash panel is loaded first because every later loader for the panel
        /// takes it as the outline its parts are placed in. No rows gives an empty list.
        /// </summary>
        public static List<DoorAssembly3> LoadPanels(int doorId, OleDbConnection connection)
        {
            List<DoorAssembly3> pCuaObjList = new List<DoorAssembly3>();
            var table = DoorDataQueries.GetBOCua(doorId, connection);
            for (var row = 0; row < table.Rows.Count; row++)
            {
                // The unboxing cast needs the first column to be an Int32; a column of another
                // numeric type throws here, unlike the Convert.ToInt32 reads elsewhere.
                var panelId = (int)table.Rows[row][0];

                // lấy nền cửa và các cặp đường khung ngang dọc
                var sashPanel = LoadSashPanel(panelId, connection);

                //Lấy cặp đường khung cửa
                var frameSegments = LoadFrameSegments(panelId, sashPanel, connection);

                var leaves = LoadLeaves(panelId, sashPanel, connection);

                //lay giá trị ccGrA,ccGrB,ccGrC,ccGrD
                var mullions = LoadMullions(sashPanel, panelId, connection);

                // The constructor receives only the sash panel and the three lists; hinges, lock
                // and handle are attached afterwards as properties and stay null when their tables
                // have no row.
                var cuaObj = new DoorAssembly3(sashPanel, frameSegments, leaves, mullions);

                //Lấy giá trị Mo
                var hinges = LoadHinges(sashPanel, panelId, connection);
                cuaObj.Hinges = hinges;

                //Lấy giá trị cua lùa
                var slidingFrame = LoadSlidingFrame(sashPanel, panelId, connection);
                // The sliding frame object is stored in Lock and the wall frame object in Handle;
                // other code reading those properties depends on these pairings.
                cuaObj.Lock = slidingFrame;

                var wallFrame = LoadWallFrame(sashPanel, panelId, connection);
                cuaObj.Handle = wallFrame;

                pCuaObjList.Add(cuaObj);
            }

            return pCuaObjList;
        }

        /// <summary>
        /// One Mullion per row of GetCNepNganOCua, placed in the given outline. Mullion takes the
        /// thickness before the profile code, which is the reverse of the argument order
        /// SlidingLeaf uses elsewhere in this class.
        /// </summary>
        private static List<Mullion> LoadMullions(
            DoorOutline outline, int panelId, OleDbConnection connection)
        {
            List<Mullion> threadsgrList = new List<Mullion>();
            var table = DoorDataQueries.GetCNepNganOCua(panelId, connection);
            if (table.Rows.Count > 0)
                for (var row = 0; row < table.Rows.Count; row++)
                {
                    var gr1 = new PointF((float)table.Rows[row]["pGr1X"],
                        (float)table.Rows[row]["pGr1Y"]);
                    var gr2 = new PointF((float)table.Rows[row]["pGr2X"],
                        (float)table.Rows[row]["pGr2Y"]);
                    var m1 = new PointF((float)table.Rows[row]["pM1X"],
                        (float)table.Rows[row]["pM1Y"]);
                    var m2 = new PointF((float)table.Rows[row]["pM2X"],
                        (float)table.Rows[row]["pM2Y"]);
                    var profileName = (string)table.Rows[row]["maProfile"];
                    var thickness = ProfileLookup.GetProfileDimensions(profileName).Thickness;
                    var mullion = new Mullion(
                        outline, gr1
                        , gr2, m1, m2, thickness, profileName
                    );
                    threadsgrList.Add(mullion);
                }

            return threadsgrList;
        }

        /// <summary>
        /// Reads only the first row of GetCOCuaGrpath: four guide points, twelve numbered points,
        /// the mahd code and two radius and centre pairs. An empty table makes Rows[0] throw, so
        /// every panel id listed by GetBOCua must also have a row here.
        /// </summary>
        private static SashPanel LoadSashPanel(int panelId, OleDbConnection connection)
        {
            var table = DoorDataQueries.GetCOCuaGrpath(panelId, connection);
            _ = (int)table.Rows[0][0];
            var gr1 = new PointF((float)table.Rows[0]["pGr1X"], (float)table.Rows[0]["pGr1Y"]);
            var gr2 = new PointF((float)table.Rows[0]["pGr2X"], (float)table.Rows[0]["pGr2Y"]);
            PointF gr3 = new PointF((float)table.Rows[0]["pGr3X"], (float)table.Rows[0]["pGr3Y"]);
            PointF gr4 = new PointF((float)table.Rows[0]["pGr4X"], (float)table.Rows[0]["pGr4Y"]);

            var point1 = new PointF((float)table.Rows[0]["p1X"], (float)table.Rows[0]["p1Y"]);
            var point2 = new PointF((float)table.Rows[0]["p2X"], (float)table.Rows[0]["p2Y"]);
            var point3 = new PointF((float)table.Rows[0]["p3X"], (float)table.Rows[0]["p3Y"]);
            var point4 = new PointF((float)table.Rows[0]["p4X"], (float)table.Rows[0]["p4Y"]);
            var pntKhung5 = new PointF((float)table.Rows[0]["p5X"], (float)table.Rows[0]["p5Y"]);
            var pntKhung6 = new PointF((float)table.Rows[0]["p6X"], (float)table.Rows[0]["p6Y"]);
            var pntKhung7 = new PointF((float)table.Rows[0]["p7X"], (float)table.Rows[0]["p7Y"]);
            var pntKhung8 = new PointF((float)table.Rows[0]["p8X"], (float)table.Rows[0]["p8Y"]);
            var pntOpenDoorKhungThanh1 = new PointF((float)table.Rows[0]["p9X"], (float)table.Rows[0]["p9Y"]);
            var pntOpenDoorKhungThanh2 = new PointF((float)table.Rows[0]["p10X"], (float)table.Rows[0]["p10Y"]);
            var pntOpenDoorBua = new PointF((float)table.Rows[0]["p11X"], (float)table.Rows[0]["p11Y"]);
            var pntOpenDoorBua2 = new PointF((float)table.Rows[0]["p12X"], (float)table.Rows[0]["p12Y"]);
            // mahd goes through Convert.ToInt32 and may be any numeric type, while every
            // coordinate and radius above must be stored as Single for its unboxing cast.
            var maHdem = Convert.ToInt32(table.Rows[0]["mahd"]);

            var coner = (float)table.Rows[0]["R"];
            var center = new PointF((float)table.Rows[0]["ptamX"], (float)table.Rows[0]["ptamY"]);
            var radius2 = (float)table.Rows[0]["R2"];
            var center2 = new PointF((float)table.Rows[0]["ptam2X"], (float)table.Rows[0]["ptam2Y"]);

            var sashPanel = new SashPanel(gr1, gr2, gr3
                , gr4,
                point1, point2, point3, point4, pntKhung5, pntKhung6, pntKhung7, pntKhung8, pntOpenDoorKhungThanh1,
                pntOpenDoorKhungThanh2, pntOpenDoorBua, pntOpenDoorBua2, maHdem, coner, center, radius2, center2);

            return sashPanel;
        }

        /// <summary>
        ///     Load object Mở
        /// </summary>
        private static DoorPanel4 LoadHinges(DoorOutline outline
            , int panelId, OleDbConnection connection)
        {
            // Returns null when the panel has no row, and uses only the first row otherwise. The
            // face kind and cut are fixed to eMotmat and eVuong1 rather than read, unlike
            // LoadSlidingFrame and LoadWallFrame, which parse somat from the row.
            DoorPanel4 giaMoObj = null;
            var table = DoorDataQueries.GetCNepOpNgoaiOc(panelId, connection);
            if (table.Rows.Count > 0)
            {
                var profileName = (string)table.Rows[0]["maProfile"];
                var wt = ProfileLookup.GetProfileDimensions(profileName).Thickness;
                // The (bool) cast needs a Boolean column; DBNull throws.
                var chan = (bool)table.Rows[0]["chan"];
                giaMoObj = new DoorPanel4(outline, profileName
                    , wt, chan, Sided.eMotmat, CutPattern.eVuong1);
            }

            return giaMoObj;
        }

        /// <summary>
        ///     lấy giá trị cửa lùa
        /// </summary>
        private static PlainFrame LoadSlidingFrame(
               DoorOutline outline
            , int panelId, OleDbConnection connection)
        {
            // Null when GetCChanPhao has no row; otherwise built from the first row with the cut
            // always eCheo. somat is parsed by name with Enum.Parse, which throws
            // ArgumentException for a name Sided does not define and is case-sensitive.
            PlainFrame cuaculaObj = null;
            var table = DoorDataQueries.GetCChanPhao(panelId, connection);
            if (table.Rows.Count > 0)
            {
                var profileName = (string)table.Rows[0]["maProfile"];
                var wt = ProfileLookup.GetProfileDimensions(profileName).Thickness;
                var chan = (bool)table.Rows[0]["chan"];
                var somat = (Sided)Enum.Parse(typeof(Sided), (string)table.Rows[0]["somat"]);
                cuaculaObj = new PlainFrame(outline, profileName,
                    wt, chan, somat, CutPattern.eCheo);
            }

            return cuaculaObj;
        }

        /// <summary>
        /// Null when GetCPhaoOc has no row; otherwise built from the first row's chomtuong overlap,
        /// the profile code and its thickness, the chan flag and the parsed somat face kind.
        /// </summary>
        private static DoorPanel3 LoadWallFrame(DoorOutline outline
            , int panelId, OleDbConnection connection)
        {
            DoorPanel3 khungVachngObj = null;
            var table = DoorDataQueries.GetCPhaoOc(panelId, connection);
            if (table.Rows.Count > 0)
            {
                var wallOverlap = (float)table.Rows[0]["chomtuong"];
                var profileName = (string)table.Rows[0]["maProfile"];
                var wt = ProfileLookup.GetProfileDimensions(profileName).Thickness;
                var chan = (bool)table.Rows[0]["chan"];
                var somat = (Sided)Enum.Parse(typeof(Sided), (string)table.Rows[0]["somat"]);
                khungVachngObj = new DoorPanel3(outline, wallOverlap, profileName, wt, chan, somat);
            }

            return khungVachngObj;
        }

        /// <summary>
        /// The frame segments of one panel, each with its own face kind from KieuNk. The stored
        /// integer is cast to Fit without a range check, so an undefined number passes through
        /// as an unnamed enum value.
        /// </summary>
        private static
            List<SlidingLeaf> LoadFrameSegments(int panelId,
                SashPanel sashPanel, OleDbConnection connection)
        {
            List<SlidingLeaf> segments = new List<SlidingLeaf>();
            // These segments are placed in the sash panel, whereas LoadOpeningSegments places its
            // segments in the door outline.
            var table = DoorDataQueries.GetCNoiKhungKb(panelId, connection);
            if (table.Rows.Count > 0)
                for (int row = 0; row < table.Rows.Count; row++)
                {
                    PointF pGr1kb = new PointF((float)table.Rows[row]["pGr1X"],
                        (float)table.Rows[row]["pGr1Y"]);
                    PointF pGr2kb = new PointF((float)table.Rows[row]["pGr2X"],
                        (float)table.Rows[row]["pGr2Y"]);
                    PointF pM1kb = new PointF((float)table.Rows[row]["pM1X"],
                        (float)table.Rows[row]["pM1Y"]);
                    PointF pM2kb = new PointF((float)table.Rows[row]["pM2X"],
                        (float)table.Rows[row]["pM2Y"]);
                    var profileName = (string)table.Rows[row]["maProfile"];
                    var thickness = ProfileLookup.GetProfileDimensions(profileName).Thickness;
                    // Convert.ToInt32 runs before the cast, so KieuNk may be stored as any numeric
                    // column type.
                    Fit kieunk = (Fit)Convert.ToInt32(table.Rows[row]["KieuNk"]);
                    var mang = new SlidingLeaf(sashPanel
                        , pGr1kb, pGr2kb, pM1kb, pM2kb, profileName, thickness, kieunk);
                    segments.Add(mang);
                }

            return segments;
        }

        /// <summary>
        /// Builds one DoorPanel5 per row of GetCKhungBaoN and fills it in a fixed order: base
        /// geometry from BuildLeaf, then handles, then elements and bars. Handles are loaded before
        /// BuildPaths runs, so LoadLeafHandles works from the leaf as BuildLeaf made it. BuildPaths
        /// and the Handles assignment happen only when at least one handle row exists.
        /// </summary>
        private static List<DoorPanel5>
            LoadLeaves(int panelId, SashPanel sashPanel, OleDbConnection connection)
        {
            List<DoorPanel5> pDvObjList = new List<DoorPanel5>();
            var table = DoorDataQueries.GetCKhungBaoN(panelId, connection);
            for (var row = 0; row < table.Rows.Count; row++)
            {
                var leafId = (int)table.Rows[row][0];
                //load đôi vách cách đố theo  TableId 
                var dvObj = BuildLeaf(DoorDataQueries.GetXKhungBao(leafId, 0, connection), sashPanel);
                // thêm khung cánh đơn
                var handles = LoadLeafHandles(leafId, dvObj, connection);
                if (handles.Count > 0)
                {
                    dvObj.BuildPaths();
                    dvObj.Handles = handles;
                }

                //load danh sách đươgf ngang dọc theo tableid
                var elements = LoadLeafElements(leafId, dvObj, connection);
                //load danh sách thanh đố ngang_dọc theo tableid
                var frames = LoadLeafFrames(leafId, dvObj, connection);
                // Joints receive the glass elements and Strokes the bars; both are assigned only
                // after both lists are complete.
                dvObj.Joints = elements;
                dvObj.Strokes = frames;
                pDvObjList.Add(dvObj);
            }

            return pDvObjList;
        }

        /// <summary>
        /// Bars inside a leaf. Each is built with an edge width of 0 and DoorType.eKhungbaoN_. The
        /// leaf's Tag, Thickness2 and Gap are taken as model code, frame width and visible depth, as
        /// PanelEditor.InsertOpening builds them.
        /// </summary>
        private static List<DoorLeaf> LoadLeafFrames(
            int leafId, DoorPanel5 leaf, OleDbConnection connection)
        {
            List<DoorLeaf> pThanhDoList = new List<DoorLeaf>();
            var table = DoorDataQueries.GetDDoKbN(leafId, connection);
            if (table.Rows.Count > 0)
                for (int row = 0; row < table.Rows.Count; row++)
                {
                    // Each row supplies only a bar id in its first column; the bar geometry comes
                    // from GetXDoCua with that id in the first of its three key slots.
                    var frameTable =
                        DoorDataQueries.GetXDoCua((int)table.Rows[row][0], 0, 0, connection);
                    float extraThickness = 0;
                    // LoadSashFrames calls BuildFrame with its zero in frameWidth instead, so the
                    // zero lands in a different slot for leaf bars and sash bars.
                    var frame = BuildFrame(frameTable, leaf.InnerOuterShape,
                        DoorType.eKhungbaoN_, leaf.Tag, leaf.Thickness2,
                        extraThickness, leaf.Gap);
                    pThanhDoList.Add(frame);
                }

            return pThanhDoList;
        }

        private static List<DoorPanel2> LoadLeafHandles(
            int leafId, DoorPanel5 leaf, OleDbConnection connection)
        {
            // The four leaf corners come from ShapeOutlineBuilder once, before the loop, and are
            // shared by every handle; each row adds its own p4 and p3 points, profile code and
            // position. With no rows the outline is never built and an empty list is returned.
            List<DoorPanel2> handles = new List<DoorPanel2>();
            var table = DoorDataQueries.GetDThanhKbChan(leafId, connection);
            if (table.Rows.Count > 0)
            {
                var pGObj = ShapeOutlineBuilder.BuildOutline(leaf);
                var p_1 = pGObj.Corner1;
                var p_2 = pGObj.Corner2;
                var p_3 = pGObj.Corner3;
                var p_4 = pGObj.Corner4;
                for (var rowkh = 0; rowkh < table.Rows.Count; rowkh++)
                {
                    PointF p_4_1 = new PointF((float)table.Rows[rowkh]["p4X"],
                        (float)table.Rows[rowkh]["p4Y"]);
                    PointF p_3_1 = new PointF((float)table.Rows[rowkh]["p3X"],
                        (float)table.Rows[rowkh]["p3Y"]);
                    var pMa = (string)table.Rows[rowkh]["maProfile"];
                    // Thickness and depth come from two separate lookups of the same code, and
                    // each also needs the code to exist in the catalogue.
                    var wt = ProfileLookup.GetProfileDimensions(pMa).Thickness;
                    var wk = ProfileLookup.GetProfileDimensions(pMa).Depth;
                    // vitri is parsed by name and an undefined name throws; Enum.Parse also
                    // accepts a numeric string, which can give a value SegmentPosition does not
                    // name.
                    var vitri = (SegmentPosition)Enum.Parse(typeof(SegmentPosition), (string)table.Rows[rowkh]["vitri"]);
                    var handle = new DoorPanel2(p_1, p_2, p_3, p_4, p_4_1, p_3_1,
                        leaf.Shape, pMa, wt, wk, leaf.Thickness2, vitri);
                    handles.Add(handle);
                }
            }

            return handles;
        }

        /// <summary>
        /// Builds each glass element of the leaf, then attaches extra parts chosen by its
        /// ElementState: a drawing for Option1, a vertical grid for Option4, edge components for
        /// Option5, a companion leaf for Option2, and connectors, offset outlines and frames for
        /// Option6. Fittings are loaded for every element whatever its state. No rows gives an
        /// empty list.
        /// </summary>
        private static List<DoorElement> LoadLeafElements(
            int leafId, DoorPanel5 leaf, OleDbConnection connection)
        {
            List<DoorElement> pCuaObj1List = new List<DoorElement>();
            DoorElement pCuaObj1 = null;
            var table =
                DoorDataQueries.GetDKinhKbN(leafId, connection);
            for (var row = 0; row < table.Rows.Count; row++)
            {
                var elementId = (int)table.Rows[row][0];
                //Lấy giá trị p1,p2,p3,p4 xác định khung mảng nhôm
                var glassTable =
                    DoorDataQueries.GetXKinhCua(elementId, 0, 0, 0, connection);
                // The first column of the glass row keys the Option4 and Option5 lookups, while
                // elementId keys all the others.
                var pkinhemIndex = (int)glassTable.Rows[0][0];
                pCuaObj1 = BuildGlassPane(glassTable, leaf.Inset,
                    leaf.State
                    , leaf.InnerOuterShape);
                // Kiểm tra nếu cách đố có ngang dọc và có zoang kính trưng với cách đố trên cùng khi đó =>
                if (leaf.Flipped
                    && Math.Round(leaf.InnerPoint4.Y - leaf.Thickness3, 0) == Math.Round(pCuaObj1.CornerD.Y))
                    pCuaObj1.Glazing = null;

                // GetGOCanhCua is queried here only to test for rows, and LoadDrawing runs the
                // same query again. Without rows, Handle keeps whatever the DoorElement
                // constructor gave it instead of being set to null.
                if (pCuaObj1.ElementState == MullionStyle.Option1 &&
                    DoorDataQueries.GetGOCanhCua(elementId, 0, connection).Rows.Count > 0)
                {
                    var drawing = LoadDrawing(elementId, 0, pCuaObj1,
                        leaf.State, leaf.Spacing, leaf.Tag,
                        connection);
                    pCuaObj1.Handle = drawing;
                }

                //Tạo zoang nghệ thuật đứng
                if (pCuaObj1.ElementState == MullionStyle.Option4)
                    pCuaObj1.Bracket = LoadPanelGrid(pkinhemIndex, pCuaObj1, connection);
                // Tạo zoang nghệ thuật Ngang
                if (pCuaObj1.ElementState == MullionStyle.Option5)
                    pCuaObj1.Grips = LoadEdgeComponents(pkinhemIndex, pCuaObj1, connection);
                //Tạo thêm nẹp kính giữa kính
                if (pCuaObj1.ElementState == MullionStyle.Option2)
                    pCuaObj1.Companion = LoadCompanionLeaf(elementId,
                        pCuaObj1.PartType, pCuaObj1.ShapeSource, connection);

                // tạo thêm kính với thanh xương đứng cửa sổ lật

                if (pCuaObj1.ElementState == MullionStyle.Option6)
                {
                    pCuaObj1.Labels = LoadConnectors(elementId, leaf.Tag, connection);
                    pCuaObj1.Bars =
                        LoadOffsetOutlines(elementId, pCuaObj1.Reveal, connection);
                }

                // This is a second Option6 block, so an Option6 element gets Labels, Bars and
                // Rails together.
                if (pCuaObj1.ElementState == MullionStyle.Option6)
                {
                    pCuaObj1.Rails = LoadDoorFrames(elementId, leaf.Tag, connection);
                }

                // Runs for every element, keyed by elementId and built in ShapeSource with the
                // leaf's Tag and Gap.
                pCuaObj1.Fittings = LoadPanelComponents(
                             pCuaObj1.ShapeSource,
                            elementId, leaf.Tag,
                            leaf.Gap, connection
                        );
                pCuaObj1List.Add(pCuaObj1);
            }

            return pCuaObj1List;
        }

        private static DoorPanel5 LoadCompanionLeaf(
            int elementId, Joint joint
            , DoorOutline outline, OleDbConnection connection)
        {
            // Returns null when GetEKhungBaoT has no row; otherwise only the first row's id is
            // used. The companion's Strokes is set to an empty list, not loaded, so it carries no
            // bars, while its elements come from LoadCompanionElements.
            DoorPanel5 companion = null;
            var table =
                DoorDataQueries.GetEKhungBaoT(elementId, connection);
            if (table.Rows.Count > 0)
            {
                var companionId = (int)table.Rows[0][0];
                companion = BuildLeaf(DoorDataQueries.GetXKhungBao(0, companionId, connection)
                    , outline);
                companion.Joints = LoadCompanionElements(companionId, joint, companion, connection);
                companion.Strokes = new List<DoorLeaf>();
            }

            return companion;
        }

        private static List<OffsetOutline> LoadOffsetOutlines(int elementId,
            float reveal, OleDbConnection connection)
        {
            // One OffsetOutline per row of GetEKinhPolyline. Each carries the row's madskinh id,
            // bead code and bead thickness, the shared reveal, and its own arc list from
            // GetYPolyline keyed by the row id in the first slot.
            List<OffsetOutline> outlines = new List<OffsetOutline>();

            var table = DoorDataQueries.GetEKinhPolyline(elementId, connection);
            for (var row = 0; row < table.Rows.Count; row++)
            {
                var glassId = (int)table.Rows[row][0];
                // madskinh is converted and may be any numeric type, while wTnep must be stored as
                // Single.
                var madsnep = Convert.ToInt32(table.Rows[row]["madskinh"]);
                var manep = (string)table.Rows[row]["manep"];
                var wtnep = (float)table.Rows[row]["wTnep"];
                var arcs = ReadArcs(DoorDataQueries.GetYPolyline(glassId, 0, 0, connection));
                var outline = new OffsetOutline(madsnep, manep, wtnep, reveal, arcs);
                outlines.Add(outline);
            }

            return outlines;
        }

        /// <summary>
        /// lấy nẹp ngang lật đóng mở
        /// </summary>
        private static List<DoorFrame> LoadDoorFrames(
            int elementId, string pMahe, OleDbConnection connection)
        {
            // Each frame row yields two arc lists. The inner one is keyed by the integer
            // SqlLookup.QueryFirstIntByKey returns for the frame id, placed in the second
            // GetYPolyline slot. The outer one is keyed by QueryFirstIntByKeyAlt and placed in the
            // third slot. The model code passed in is copied unchanged to every frame.
            List<DoorFrame> pDsNepKObj = new List<DoorFrame>();

            var table =
                DoorDataQueries.GetEDoPolyline(elementId, connection);
            if (table.Rows.Count > 0)
            {
                for (var row = 0; row < table.Rows.Count; row++)
                {
                    var frameId = (int)table.Rows[row][0];
                    var pMaProfile = (string)table.Rows[row]["maProfile"];
                    var profileDepth = ProfileLookup.GetProfileDimensions(pMaProfile).Depth;

                    var madsnep = SqlLookup.QueryFirstIntByKey(frameId, connection);
                    var innerArcs = ReadArcs(
                        DoorDataQueries.GetYPolyline(0, madsnep, 0, connection));
                    var outerKey = SqlLookup.QueryFirstIntByKeyAlt(frameId, connection);
                    var outerArcs =
                        ReadArcs(DoorDataQueries.GetYPolyline(0, 0, outerKey, connection));

                    var frame = new DoorFrame(pMahe, pMaProfile, profileDepth, innerArcs, outerArcs);
                    pDsNepKObj.Add(frame);
                }
            }

            return pDsNepKObj;
        }

        private static List<ConnectorShape> LoadConnectors(
            int elementId, string pmahe, OleDbConnection connection)
        {
            // One ConnectorShape per row, built from three point pairs (MK, AK and BK), the
            // profile depth, the thuocve type parsed by name, and up to two optional corner
            // points.
            List<ConnectorShape> connectors = new List<ConnectorShape>();

            var table = DoorDataQueries.GetEDoCheo(elementId, connection);
            if (table.Rows.Count > 0)
                for (var row = 0; row < table.Rows.Count; row++)
                {
                    PointF pointG1 = new PointF((float)table.Rows[row]["pMK1X"],
                        (float)table.Rows[row]["pMK1Y"]);
                    PointF pointG2 = new PointF((float)table.Rows[row]["pMK2X"],
                        (float)table.Rows[row]["pMK2Y"]);

                    PointF pA1 = new PointF((float)table.Rows[row]["pAK1X"],
                        (float)table.Rows[row]["pAK1Y"]);
                    PointF pA2 = new PointF((float)table.Rows[row]["pAK2X"],
                        (float)table.Rows[row]["pAK2Y"]);
                    PointF pB1 = new PointF((float)table.Rows[row]["pBK1X"],
                        (float)table.Rows[row]["pBK1Y"]);
                    PointF pB2 = new PointF((float)table.Rows[row]["pBK2X"],
                        (float)table.Rows[row]["pBK2Y"]);
                    var profileCode = (string)table.Rows[row]["maProfile"];
                    var profileDepth = ProfileLookup.GetProfileDimensions(profileCode).Depth;
                    DoorType thuocVe =
                        (DoorType)Enum.Parse(typeof(DoorType), (string)table.Rows[row]["thuocve"]);
                    var pNepTauIndex = new List<PointF>();
                    // Only the X column is tested for DBNull, so a row with X set must also have Y
                    // set. If only pgoc2 is present it ends up at index 0, so a point's position
                    // in the list does not tell which column it came from.
                    if (table.Rows[row]["pgoc1X"] != DBNull.Value)
                    {
                        PointF pGoc1 = new PointF((float)table.Rows[row]["pgoc1X"],
                            (float)table.Rows[row]["pgoc1Y"]);
                        pNepTauIndex.Add(pGoc1);
                    }

                    if (table.Rows[row]["pgoc2X"] != DBNull.Value)
                    {
                        PointF pGoc2 = new PointF((float)table.Rows[row]["pgoc2X"],
                            (float)table.Rows[row]["pgoc2Y"]);
                        pNepTauIndex.Add(pGoc2);
                    }

                    var connector = new ConnectorShape(pointG1, pointG2, pA1, pA2, pB1, pB2,
                        pmahe, profileCode, profileDepth, pNepTauIndex, thuocVe);
                    connectors.Add(connector);
                }

            return connectors;
        }

        /// <summary>
        ///     tạo nẹp hộc
        /// </summary>
        private static List<PanelComponent> LoadPanelComponents(DoorOutline outline,
            int elementId,
            string pmahe, float pcongPd, OleDbConnection connection)
        {
            // One PanelComponent per row of GetEDoAm, built in the given outline with the profile
            // depth, the row's Kieudo cast to Fit without a range check, the fixed eKhungbaoN_
            // type and the pcongPd gap, which LoadLeafElements fills from leaf.Gap.
            List<PanelComponent> pNkhObjList = new List<PanelComponent>();
            var table =
                DoorDataQueries.GetEDoAm(elementId, connection);
            if (table.Rows.Count > 0)
                for (var row = 0; row < table.Rows.Count; row++)
                {
                    PointF pGr1kb = new PointF((float)table.Rows[row]["pGr1X"],
                        (float)table.Rows[row]["pGr1Y"]);
                    PointF pGr2kb = new PointF((float)table.Rows[row]["pGr2X"],
                        (float)table.Rows[row]["pGr2Y"]);

                    PointF pGKmH1 = new PointF((float)table.Rows[row]["pMK1X"],
                        (float)table.Rows[row]["pMK1Y"]);
                    PointF pGKmH2 = new PointF((float)table.Rows[row]["pMK2X"],
                        (float)table.Rows[row]["pMK2Y"]);
                    Fit kieudo = (Fit)Convert.ToInt32(table.Rows[row]["Kieudo"]);
                    var pMa = (string)table.Rows[row]["maProfile"];
                    _ = ProfileLookup.GetProfileDimensions(pMa).Thickness;
                    var wk = ProfileLookup.GetProfileDimensions(pMa).Depth;
                    var component = new PanelComponent(outline
                        , pGr1kb, pGr2kb, pGKmH1, pGKmH2, pmahe, pMa, wk,
                        kieudo, DoorType.eKhungbaoN_, pcongPd);
                    pNkhObjList.Add(component);
                }

            return pNkhObjList;
        }

        private static List<DoorElement> LoadCompanionElements(
            int companionId, Joint joint, DoorPanel5 leaf, OleDbConnection connection)
        {
            // Builds companion elements through the second key slot of GetXKinhCua and attaches
            // only the Option1 drawing. The grid, edge components and fittings that
            // LoadLeafElements adds are not loaded for companion elements.
            List<DoorElement> elements = new List<DoorElement>();
            DoorElement element = null;
            var table =
                DoorDataQueries.GetFKinhKbT(companionId, connection);

            for (var row = 0; row < table.Rows.Count; row++)
            {
                var glassId = (int)table.Rows[row][0];
                var glassTable =
                    DoorDataQueries.GetXKinhCua(0, glassId, 0, 0, connection);
                //load nền cánh cửa
                element = BuildGlassPane(glassTable, leaf.Inset,
                    joint,
                    leaf.InnerOuterShape);
                //kiểm tra thanh đố tạo zoang nhôm
                if (element.ElementState == MullionStyle.Option1)
                {
                    // There is no row check before this call, so when GetGOCanhCua has no row for
                    // glassId the element's Handle is set to null. LoadDrawing receives 0 as the
                    // element id and glassId in its second key slot.
                    var drawing = LoadDrawing(0, glassId, element,
                        joint, leaf.Spacing, leaf.Tag, connection);
                    element.Handle = drawing;
                }

                elements.Add(element);
            }

            return elements;
        }

        private static DoorDrawing LoadDrawing(int elementId, int glassId
            , DoorElement element, Joint joint, float spacing, string modelCode,
            OleDbConnection connection)
        {
            // Returns null when GetGOCanhCua has no row for the key pair. Otherwise the base
            // drawing comes from BuildDoorCore. A sash assembly is then loaded for each non-null
            // sub-frame, followed by panel settings, the grid cell, and the right sketch's symbols
            // and arc segments. The sub-frames must already be on the drawing because BuildSash
            // reads their corners.
            DoorDrawing drawing = null;
            var table =
                DoorDataQueries.GetGOCanhCua(elementId, glassId, connection);
            if (table.Rows.Count > 0)
            {
                // The first column is the drawing id that keys every sash and later lookup. The
                // keys ccA to ccD passed below must match the strings BuildSash compares against;
                // any other key leaves a sash with invalid corners and eFix motion.
                var drawingId = (int)table.Rows[0][0];
                drawing = BuildDoorCore(table, element, modelCode, spacing);
                //khung a
                if (drawing.SubFrameA != null)
                    drawing.CornerA = LoadSashAssembly(drawingId, "ccA",
                        drawing, modelCode, joint, connection);
                //khung b
                if (drawing.SubFrameB != null)
                    drawing.CornerB = LoadSashAssembly(
                        drawingId,
                        "ccB",
                        drawing, modelCode, joint, connection
                    );
                //khung c
                if (drawing.SubFrameC != null)
                    drawing.CornerC = LoadSashAssembly(
                        drawingId,
                        "ccC",
                        drawing, modelCode, joint, connection
                    );
                if (drawing.SubFrameD != null)
                    drawing.CornerD = LoadSashAssembly(
                        drawingId,
                        "ccD",
                        drawing, modelCode, joint, connection
                    );
                drawing.Hardware = LoadPanelSettings(drawingId, connection);

                drawing.Profile =
                    LoadGridCell(drawingId, drawing, connection);

                //load nep ngang dọc
                drawing.RightSketch.Joints =
                    LoadDoorSymbols(drawingId, connection);
                drawing.RightSketch.Segments =
                    LoadArcSegments(drawingId, connection);
            }

            return drawing;
        }

        private static AnchoredGridCell LoadGridCell(
            int drawingId, DoorDrawing drawing, OleDbConnection connection)
        {
            // Returns null when there is no row or when kieuchonpk is neither 0 nor Option1. For
            // 0, the cell is computed by DoorPartBuilder.BuildDetailParts from the drawing and the
            // set and price ids. For Option1, it is assembled from the fitting rows of
            // GetIPhuKienCc, keyed by the first column of the header row.
            AnchoredGridCell qdObj = null;
            var table =
                DoorDataQueries.GetHBoPhuKienKc(drawingId, connection);
            if (table.Rows.Count > 0)
            {
                SealType sealType = (SealType)Convert.ToInt32(table.Rows[0]["kieuchonpk"]);
                var fittingSetId = Convert.ToInt32(table.Rows[0]["madsbopk"]);
                var fittingPriceId = Convert.ToInt32(table.Rows[0]["magiaPk"]);

                if (table.Rows.Count > 0)
                {
                    if ((int)sealType == 0)
                    {
                        var gridCell =
                            DoorPartBuilder.BuildDetailParts(drawing, fittingSetId, fittingPriceId);
                        qdObj = new AnchoredGridCell(SealType.Option0, gridCell.GridX,
                            gridCell.GridY,
                            gridCell.Points);
                    }

                    if (sealType == SealType.Option1)
                    {
                        List<FrameBounds> boundsList = new List<FrameBounds>();
                        var fittingTable =
                            DoorDataQueries.GetIPhuKienCc((int)table.Rows[0][0], connection);
                        for (var row = 0; row < fittingTable.Rows.Count; row++)
                        {
                            var fittingId =
                                Convert.ToInt32(fittingTable.Rows[row]["madspk"]);
                            // Soluongpk is unboxed as int, so that column must be Int32, while
                            // madspk goes through Convert.ToInt32 and may be any numeric type.
                            var quantity = (int)fittingTable.Rows[row]["Soluongpk"];
                            var bottom = fittingId;
                            var bounds = new FrameBounds(fittingId, quantity, bottom,
                                fittingPriceId);
                            boundsList.Add(bounds);
                        }

                        qdObj = new AnchoredGridCell(SealType.Option1, fittingSetId, fittingPriceId, boundsList);
                    }
                }
            }

            return qdObj;
        }


        private static DoorAssembly2 LoadSashAssembly(
            int drawingId, string sashKey
            , DoorDrawing poCc, string modelCode, Joint joint, OleDbConnection connection)
        {
            // The sash row must exist: Rows[0] throws otherwise, which is why LoadDrawing calls
            // this only for sub-frames present on the drawing. Glazing is attached only when
            // GetIKinhCc has rows, leaving Hardware as the constructor set it otherwise. Sash
            // frames are always assigned, possibly as an empty list.
            var sashTable =
                DoorDataQueries.GetHCanhCua(drawingId, sashKey, connection);
            var sashId = (int)sashTable.Rows[0][0];
            DoorAssembly2 sash = BuildSash(sashTable, sashKey, poCc, modelCode, connection);
            var glassTable =
                DoorDataQueries.GetIKinhCc(sashId, connection);
            if (glassTable.Rows.Count > 0)
            {
                // Each pane is built inside the sash's InnerOuterShape with the sash's Spacing as
                // its inset.
                var glazing = LoadSashGlazing(glassTable, sash, joint, connection);
                sash.Hardware = glazing;
            }

            List<DoorLeaf> sashFrames =
                LoadSashFrames(sashId, sash, modelCode, connection);
            sash.Sashes = sashFrames;

            return sash;
        }

        private static List<ArcSegment> LoadArcSegments(
            int drawingId, OleDbConnection connection)
        {
            // Reads dimension rows for the drawing: two points, an R value, four enum values
            // parsed by name, an extension-line scale and a glass count. Each Enum.Parse throws on
            // an undefined name, and nothing in this class catches it, so one bad row makes
            // LoadDoor throw.
            List<ArcSegment> arcSegments = new List<ArcSegment>();
            var table =
                DoorDataQueries.GetHKichThuocLoPkChangeXy(drawingId, connection);
            if (table.Rows.Count > 0)
                for (var row = 0; row < table.Rows.Count; row++)
                {
                    PointF pxy =
                        new PointF((float)table.Rows[row]["pXA"],
                            (float)table.Rows[row]["pYA"]);
                    PointF pxy2 =
                        new PointF((float)table.Rows[row]["pXB"],
                            (float)table.Rows[row]["pYB"]);
                    float d1Vitri = (float)table.Rows[row]["R"];
                    Dimension kieuKtra =
                        (Dimension)Enum.Parse(typeof(Dimension), (string)table.Rows[row]["kieukt"]);
                    Anchor vitriKtra =
                        (Anchor)Enum.Parse(typeof(Anchor), (string)table.Rows[row]["vitri"]);
                    DoorType thuocVe =
                        (DoorType)Enum.Parse(typeof(DoorType), (string)table.Rows[row]["thuove"]);
                    float exLineScale =
                        (float)table.Rows[row]["exLineScale"];
                    DrawingMode drawingMode =
                        (DrawingMode)Enum.Parse(typeof(DrawingMode),
                            (string)table.Rows[row]["hienthiBvtk"]);
                    var glassCount =
                        Convert.ToInt32(table.Rows[row]["slLokinh"]);
                    var arcSegment =
                        new ArcSegment(pxy, pxy2, d1Vitri, kieuKtra, vitriKtra, thuocVe, exLineScale, drawingMode,
                            glassCount);
                    arcSegments.Add(arcSegment);
                }

            return arcSegments;
        }

        private static List<DoorSymbol> LoadDoorSymbols(
            int drawingId, OleDbConnection connection)
        {
            // One DoorSymbol per row: a start point, the parsed vitri anchor, the accessory id
            // converted from any numeric type, and the bosung value, which must be stored as
            // Single.
            List<DoorSymbol> symbols = new List<DoorSymbol>();
            var table =
                DoorDataQueries.GetHPhuKienBvChangeXy(drawingId, connection);
            if (table.Rows.Count > 0)
                for (var row = 0; row < table.Rows.Count; row++)
                {
                    PointF pxy =
                        new PointF((float)table.Rows[row]["pXstart"],
                            (float)table.Rows[row]["pYstart"]);
                    Anchor vitriKtra =
                        (Anchor)Enum.Parse(typeof(Anchor), (string)table.Rows[row]["vitri"]);
                    var accessoryId =
                        Convert.ToInt32(table.Rows[row]["maphukien"]);
                    float bosung =
                        (float)table.Rows[row]["bosung"];
                    var symbol = new DoorSymbol(pxy, vitriKtra, accessoryId
                        , bosung);
                    symbols.Add(symbol);
                }

            return symbols;
        }

        private static PanelSettings LoadPanelSettings(int drawingId, OleDbConnection connection)
        {
            // Gives the default value of PanelSettings when there is no row; otherwise settings
            // come from the first row's left and right gaps, screw spacing and two flags. All five
            // are unboxed, so DBNull in any of them throws.
            var vohinhObj = default(PanelSettings);
            var table = DoorDataQueries.GetHThongSoRayThietLap(drawingId, connection);
            if (table.Rows.Count > 0)
            {
                var leftGap = (float)table.Rows[0]["congtrai"];
                var rightGap = (float)table.Rows[0]["congphai"];
                var screwSpacing = (float)table.Rows[0]["khoangcachvit"];
                var flushWithWall = (bool)table.Rows[0]["bangtuong"];
                var splitByGlass = (bool)table.Rows[0]["chiatheoKinhvach"];
                vohinhObj = new PanelSettings(leftGap, rightGap, screwSpacing, flushWithWall,
                    splitByGlass);
            }

            return vohinhObj;
        }

        private static List<DoorElement> LoadSashGlazing(
            DataTable glassTable, DoorAssembly2 pCanhcua,
            Joint joint, OleDbConnection connection)
        {
            // Each row of the given table is a glass id fed to GetXKinhCua in its third key slot.
            // Only the Option4 and Option5 extras are attached to sash panes; drawings, companions
            // and fittings are not.
            List<DoorElement> pKinhObjList = new List<DoorElement>();
            DoorElement pKinhObj = null;
            for (var row = 0; row < glassTable.Rows.Count; row++)
            {
                var glassId = (int)glassTable.Rows[row][0];
                var paneTable =
                    DoorDataQueries.GetXKinhCua(0, 0, glassId, 0, connection);
                var paneIndex = (int)paneTable.Rows[0][0];
                pKinhObj = BuildGlassPane(paneTable, pCanhcua.Spacing
                    , joint, pCanhcua.InnerOuterShape);

                if (pKinhObj.ElementState == MullionStyle.Option4)
                    //Tạo zoang nghệ thuật đứng
                    pKinhObj.Bracket = LoadPanelGrid(paneIndex, pKinhObj, connection);

                if (pKinhObj.ElementState == MullionStyle.Option5)
                    // Tạo zoang nghệ thuật Ngang
                    pKinhObj.Grips = LoadEdgeComponents(paneIndex, pKinhObj, connection);

                pKinhObjList.Add(pKinhObj);
            }

            return pKinhObjList;
        }

        private static List<DoorLeaf> LoadSashFrames(
            int sashId, DoorAssembly2 pCanhcua, string modelCode, OleDbConnection connection)
        {
            // Bars of one sash, one per row of GetIDoCc, each looked up through the second key
            // slot of GetXDoCua. The zero goes into BuildFrame's frameWidth, while the sash's
            // EdgeWidth and Reveal fill edgeWidth and visibleDepth.
            List<DoorLeaf> pThanhDoObjList = new List<DoorLeaf>();
            var table =
                DoorDataQueries.GetIDoCc(sashId, connection);
            if (table.Rows.Count > 0)
                for (var row = 0; row < table.Rows.Count; row++)
                {
                    var frameId = (int)table.Rows[row][0];
                    var frameTable =
                        DoorDataQueries.GetXDoCua(0, frameId, 0, connection);

                    float extraThickness = 0;
                    var frame = BuildFrame(
                        frameTable, pCanhcua.InnerOuterShape, DoorType.eCanhcuaN
                        , modelCode, extraThickness, pCanhcua.EdgeWidth, pCanhcua.Reveal);
                    pThanhDoObjList.Add(frame);
                }

            return pThanhDoObjList;
        }

        /// <summary>
        ///     Tạo ra 1 đối tượng của cửa, từ table vvới cửa sổ tính đố ngang dọc
        /// </summary>
        public static DoorPanel5
            BuildLeaf(DataTable table, DoorOutline outline)
        {
            // Resolves eight profile codes to thickness and depth. A code equal to profile1 reuses
            // its values without a second lookup; the comparison is ordinal, so codes differing
            // only in case are looked up separately. Example: codes A, A, B for profiles one to
            // three do one lookup for A, reuse it for profile two, and look up B for profile
            // three.
            var gr1 = new PointF((float)table.Rows[0]["pGr1X"], (float)table.Rows[0]["pGr1Y"]);
            var gr2 = new PointF((float)table.Rows[0]["pGr2X"], (float)table.Rows[0]["pGr2Y"]);
            var gr3 = new PointF((float)table.Rows[0]["pGr3X"], (float)table.Rows[0]["pGr3Y"]);
            var gr4 = new PointF((float)table.Rows[0]["pGr4X"], (float)table.Rows[0]["pGr4Y"]);
            var point1 = new PointF((float)table.Rows[0]["p1X"], (float)table.Rows[0]["p1Y"]);
            var point2 = new PointF((float)table.Rows[0]["p2X"], (float)table.Rows[0]["p2Y"]);
            var point3 = new PointF((float)table.Rows[0]["p3X"], (float)table.Rows[0]["p3Y"]);
            var point4 = new PointF((float)table.Rows[0]["p4X"], (float)table.Rows[0]["p4Y"]);
            var profile1 = (string)table.Rows[0]["maProfile1"];
            var profile2 = (string)table.Rows[0]["maProfile2"];
            var profile3 = (string)table.Rows[0]["maProfile3"];
            var profile4 = (string)table.Rows[0]["maProfile4"];
            var profile5 = (string)table.Rows[0]["maProfile5"];
            var profile6 = (string)table.Rows[0]["maProfile6"];
            var profile7 = (string)table.Rows[0]["maProfile7"];
            var profile8 = (string)table.Rows[0]["maProfile8"];
            var joinPattern = (CutPattern)Convert.ToInt32(table.Rows[0]["kieughepkb"]);
            var viewSide = (Placement)Convert.ToInt32(table.Rows[0]["Huongnhin"]);
            var chan = (bool)table.Rows[0]["chan"];
            var hochan = (float)table.Rows[0]["hochan"];
            var khoanggiuanCua = (float)table.Rows[0]["congtn"];
            var madskhungbao = Convert.ToInt32(table.Rows[0]["madsKhungbao"]);
            // The frame set is looked up by the madsKhungbao id. Its SheetHeight, Finish, Scrap,
            // Diameter, Quantity and Height are passed into the leaf by position under the local
            // names below, so that order must match the constructor.
            var frameSet = ProfileLookup.GetDoorSetDetails(madskhungbao);
            var mabokhungbao = frameSet.SheetHeight;
            var pProfileKhungban = frameSet.Finish;
            var pw = frameSet.Scrap;
            var pcongphunbanPluswKhungban = frameSet.Diameter;
            int frameQuantity = frameSet.Quantity;
            float frameHeight = frameSet.Height;
            float depth1 = 0, thickness1 = 0, depth2 = 0, thickness2 = 0, depth3 = 0,
                thickness3 = 0, depth4 = 0, thickness4 = 0, depth5 = 0,
                thickness5 = 0, depth6 = 0, thickness6 = 0, depth7 = 0,
                thickness7 = 0, depth8 = 0, thickness8 = 0;
            var kungbanObj = ProfileLookup.GetProfileDimensions(profile1);
            depth1 = kungbanObj.Depth;
            thickness1 = kungbanObj.Thickness;
            if (profile2 != profile1)
            {
                var dimensions = ProfileLookup.GetProfileDimensions(profile2);
                depth2 = dimensions.Depth;
                thickness2 = dimensions.Thickness;
            }
            else
            {
                depth2 = depth1;
                thickness2 = thickness1;
            }

            // When chan is true, profile3 is not looked up at all and depth3 and thickness3 stay
            // 0, whatever code the row stores; the code itself is still passed on.
            if (!chan)
            {
                if (profile3 != profile1)
                {
                    var dimensions = ProfileLookup.GetProfileDimensions(profile3);
                    depth3 = dimensions.Depth;
                    thickness3 = dimensions.Thickness;
                }
                else
                {
                    depth3 = depth1;
                    thickness3 = thickness1;
                }
            }

            if (profile4 != profile1)
            {
                var dimensions = ProfileLookup.GetProfileDimensions(profile4);
                depth4 = dimensions.Depth;
                thickness4 = dimensions.Thickness;
            }
            else
            {
                depth4 = depth1;
                thickness4 = thickness1;
            }

            if (profile5 != profile1)
            {
                var dimensions = ProfileLookup.GetProfileDimensions(profile5);
                depth5 = dimensions.Depth;
                thickness5 = dimensions.Thickness;
            }
            else
            {
                depth5 = depth1;
                thickness5 = thickness1;
            }

            if (profile6 != profile1)
            {
                var dimensions = ProfileLookup.GetProfileDimensions(profile6);
                depth6 = dimensions.Depth;
                thickness6 = dimensions.Thickness;
            }
            else
            {
                depth6 = depth1;
                thickness6 = thickness1;
            }

            if (profile7 != profile1)
            {
                var dimensions = ProfileLookup.GetProfileDimensions(profile7);
                depth7 = dimensions.Depth;
                thickness7 = dimensions.Thickness;
            }
            else
            {
                depth7 = depth1;
                thickness7 = thickness1;
            }

            if (profile8 != profile1)
            {
                var dimensions = ProfileLookup.GetProfileDimensions(profile8);
                depth8 = dimensions.Depth;
                thickness8 = dimensions.Thickness;
            }
            else
            {
                depth8 = depth1;
                thickness8 = thickness1;
            }

            // Dimensions go in as thickness-then-depth pairs for profiles one to eight, followed
            // by the eight codes in the same order.
            var leaf = new DoorPanel5(outline, gr1, gr2,
                gr3, gr4, point1, point2, point3, point4
                , thickness1, depth1, thickness2, depth2, thickness3
                , depth3, thickness4, depth4, thickness5, depth5,
                thickness6, depth6, thickness7, depth7, thickness8, depth8
                , profile1, profile2, profile3, profile4,
                profile5, profile6,
                profile7, profile8, viewSide, chan, hochan,
                madskhungbao, mabokhungbao,
                pProfileKhungban, joinPattern, khoanggiuanCua, pw,
                frameQuantity, pcongphunbanPluswKhungban, frameHeight);

            return leaf;
        }

        public static DoorLeaf
            BuildFrame(
                DataTable table, DoorOutline outline
                , DoorType doorType, string modelCode
                , float frameWidth, float edgeWidth, float visibleDepth)
        {
            // Builds one bar from the first row of a bar table. The caller chooses the type, model
            // code and the three width values. The row supplies geometry, the Kieudo fit (cast
            // without a range check), the profile code and the notch settings, whose bool and
            // float columns must be non-null.
            var pGr1kb = new PointF((float)table.Rows[0]["pGr1X"], (float)table.Rows[0]["pGr1Y"]);
            var pGr2kb = new PointF((float)table.Rows[0]["pGr2X"], (float)table.Rows[0]["pGr2Y"]);
            var point_3 = new PointF((float)table.Rows[0]["pMK1X"], (float)table.Rows[0]["pMK1Y"]);
            var point_4 = new PointF((float)table.Rows[0]["pMK2X"], (float)table.Rows[0]["pMK2Y"]);
            var kieudo = (Fit)Convert.ToInt32(table.Rows[0]["Kieudo"]);
            var pMa = (string)table.Rows[0]["maProfile"];
            var wt = ProfileLookup.GetProfileDimensions(pMa).Thickness;
            var wk = ProfileLookup.GetProfileDimensions(pMa).Depth;
            var bchom = (bool)table.Rows[0]["bchomkhungbao"];
            var khoangchomtren = (float)table.Rows[0]["khoangchomtren"];
            var khoangchomduoi = (float)table.Rows[0]["khoangchomduoi"];
            var bcatchan = (bool)table.Rows[0]["bcatchankb"];
            var pkhoangthutchan = (float)table.Rows[0]["khoangthutchan"];
            return new DoorLeaf(outline, pGr1kb, pGr2kb, point_3, point_4, modelCode
                , pMa, wt, wk, kieudo, doorType, frameWidth, edgeWidth,
                visibleDepth, bchom, khoangchomtren, khoangchomduoi, bcatchan, pkhoangthutchan);
        }

        public static
            DoorElement BuildGlassPane(
                DataTable table,
                float inset, Joint joint, DoorOutline outline
            )
        {
            // The inset and joint come from the caller, so the same method serves leaf panes,
            // companion panes and sash panes; everything else comes from the first row of the
            // glass table.
            PointF pgr1 = new PointF((float)table.Rows[0]["pGr1X"], (float)table.Rows[0]["pGr1Y"]);
            PointF pgr2 = new PointF((float)table.Rows[0]["pGr2X"], (float)table.Rows[0]["pGr2Y"]);
            PointF pgr3 = new PointF((float)table.Rows[0]["pGr3X"], (float)table.Rows[0]["pGr3Y"]);
            PointF pgr4 = new PointF((float)table.Rows[0]["pGr4X"], (float)table.Rows[0]["pGr4Y"]);

            PointF point1 = new PointF((float)table.Rows[0]["p1X"], (float)table.Rows[0]["p1Y"]);
            PointF point2 = new PointF((float)table.Rows[0]["p2X"], (float)table.Rows[0]["p2Y"]);
            PointF point3 = new PointF((float)table.Rows[0]["p3X"], (float)table.Rows[0]["p3Y"]);
            PointF point4 = new PointF((float)table.Rows[0]["p4X"], (float)table.Rows[0]["p4Y"]);

            var gap1 = (float)table.Rows[0]["cong1"];
            var gap2 = (float)table.Rows[0]["cong2"];
            var gap3 = (float)table.Rows[0]["cong3"];
            var gap4 = (float)table.Rows[0]["cong4"];
            var gap5 = (float)table.Rows[0]["cong5"];
            var gap6 = (float)table.Rows[0]["cong6"];
            var gap7 = (float)table.Rows[0]["cong7"];
            var gap8 = (float)table.Rows[0]["cong8"];

            var glassCutGap = (float)table.Rows[0]["congcatkinh"];

            // Integer columns are cast to DoorType, CutPattern and MullionStyle without a range
            // check. An undefined state number gives an unnamed value that matches none of the
            // ElementState checks in the loaders, so such an element gets only its fittings.
            var thuocVe = (DoorType)Convert.ToInt32(table.Rows[0]["thuocve"]);
            var glassSetId = Convert.ToInt32(table.Rows[0]["madsKinh"]);
            _ = (float)table.Rows[0]["chieudaykinh"];

            var beadProfile = (string)table.Rows[0]["manep"];
            var beadThickness = (float)table.Rows[0]["wTnep"];
            var beadWidth = (float)table.Rows[0]["wNgangNep"];
            //load kiểu ghép nẹp trên 1 profile mà kinh sử dụng
            var beadJoinPattern = (CutPattern)Convert.ToInt32(table.Rows[0]["kieughepnep"]);

            //load kiểu ghép profile
            var glazingFrameProfile = (string)table.Rows[0]["maKhungdankinh"];
            MullionStyle glassState =
                (MullionStyle)Convert.ToInt32(table.Rows[0]["trangthaikinh"]);
            var glassZoneId =
                Convert.ToInt32(table.Rows[0]["mazoangkinh"]);
            var cutGlass =
                (bool)table.Rows[0]["bcatkinh"];

            var pKinhObj = new DoorElement(outline, pgr1, pgr2, pgr3, pgr4, point1, point2, point3, point4
                , gap1, gap2, gap3, gap4, gap5, gap6,
                gap7, gap8, glassCutGap, thuocVe, glassSetId,
                beadProfile, beadThickness
                , beadWidth, beadJoinPattern, glazingFrameProfile, glassZoneId, inset,
                joint, glassState, cutGlass);
            return pKinhObj;
        }

        public static DoorDrawing
            BuildDoorCore(DataTable table, DoorElement poKinh, string modelCode, float offsetY)
        {
            // Builds the drawing from the first row plus the element's body and four outer points.
            // Set details are looked up by the madsbocua id and model code, huongKhoachot is
            // parsed by name, and offsetY is the spacing LoadDrawing passes in.
            var chan = (bool)table.Rows[0]["chan"];
            var hochan = (float)table.Rows[0]["hochan"];
            var madscua = Convert.ToInt32(table.Rows[0]["madsbocua"]);
            var kieughepcua = Convert.ToInt32(table.Rows[0]["makieughepCc"]);
            // canhbangnhau is converted to an integer first, so the column may be any numeric type
            // before IndexToBool turns it into a flag.
            var canhbangnhau =
                ConversionHelpers.IndexToBool(Convert.ToInt32(table.Rows[0]["canhbangnhau"]));
            var leftLeafWidth = (float)table.Rows[0]["Rongcanhtrai"];
            var latchBarThickness = (float)table.Rows[0]["wTthanhmoc"];
            var sashGap = (float)table.Rows[0]["khehoCc"];
            var frameRailProfile = (string)table.Rows[0]["maraytrenkhung"];
            var leafRailProfile = (string)table.Rows[0]["maraytrencanh"];
            var huongKhoachot =
                (DirectionType)Enum.Parse(typeof(DirectionType), (string)table.Rows[0]["huongKhoachot"]);
            var setDetails = ProfileLookup.GetWindowSetDetails(madscua, modelCode);
            var drawing = new DoorDrawing(
                poKinh.Body
                , poKinh.OuterA, poKinh.OuterB, poKinh.OuterC, poKinh.OuterD
                , chan
                , hochan, setDetails.Margin
                , setDetails.Discount, setDetails.Surcharge, setDetails.LaborRate,
                sashGap, modelCode, madscua
                , setDetails.ThicknessId, setDetails.ShapeId, kieughepcua, canhbangnhau,
                leftLeafWidth, latchBarThickness
                , offsetY, frameRailProfile, leafRailProfile, huongKhoachot);
            return drawing;
        }

        /// <summary>
        ///     tạo ra 1 đối tượng của zoang kính cửa sổ
        /// </summary>
        public static
            DoorAssembly2 BuildSash(
                DataTable table, string sashKey, DoorDrawing poCc, string modelCode
                , OleDbConnection connection)
        {
            // Set details are looked up by the drawing's SectionCount, not by an id from this row.
            // Profile dimensions follow BuildLeaf's reuse rule, except that profile3 is always
            // resolved. The block matching sashKey takes that sub-frame's corners and motion and
            // may add three optional parts, each from its own query. With an unmatched key the
            // corners stay ModelState.InvalidPoint, motion stays eFix and all three parts stay
            // null.
            var pkinhemKloai = ProfileLookup.GetWindowSetDetails(poCc.SectionCount, modelCode);
            var sashId = (int)table.Rows[0][0];
            var profile1 = (string)table.Rows[0]["maProfile1"];
            var profile2 = (string)table.Rows[0]["maProfile2"];
            var profile3 = (string)table.Rows[0]["maProfile3"];
            var profile4 = (string)table.Rows[0]["maProfile4"];
            var profile5 = (string)table.Rows[0]["maProfile5"];
            var profile6 = (string)table.Rows[0]["maProfile6"];
            var profile7 = (string)table.Rows[0]["maProfile7"];
            var profile8 = (string)table.Rows[0]["maProfile8"];
            float depth1 = 0;
            float thickness1 = 0;
            float depth2 = 0;
            float thickness2 = 0;
            float depth3 = 0;
            float thickness3 = 0;
            float depth4 = 0;
            float thickness4 = 0;
            float depth5 = 0;
            float thickness5 = 0;
            float depth6 = 0;
            float thickness6 = 0;
            float depth7 = 0;
            float thickness7 = 0;
            float depth8 = 0;
            float thickness8 = 0;
            var kungbanObj = ProfileLookup.GetProfileDimensions(profile1);
            depth1 = kungbanObj.Depth;
            thickness1 = kungbanObj.Thickness;
            if (profile2 != profile1)
            {
                var kungban2 = ProfileLookup.GetProfileDimensions(profile2);
                depth2 = kungban2.Depth;
                thickness2 = kungban2.Thickness;
            }
            else
            {
                depth2 = depth1;
                thickness2 = thickness1;
            }

            if (profile3 != profile1)
            {
                var kungban3 = ProfileLookup.GetProfileDimensions(profile3);
                depth3 = kungban3.Depth;
                thickness3 = kungban3.Thickness;
            }
            else
            {
                depth3 = depth1;
                thickness3 = thickness1;
            }

            if (profile4 != profile1)
            {
                var kungban = ProfileLookup.GetProfileDimensions(profile4);
                depth4 = kungban.Depth;
                thickness4 = kungban.Thickness;
            }
            else
            {
                depth4 = depth1;
                thickness4 = thickness1;
            }

            if (profile5 != profile1)
            {
                var kungban = ProfileLookup.GetProfileDimensions(profile5);
                depth5 = kungban.Depth;
                thickness5 = kungban.Thickness;
            }
            else
            {
                depth5 = depth1;
                thickness5 = thickness1;
            }

            if (profile6 != profile1)
            {
                var kungban = ProfileLookup.GetProfileDimensions(profile6);
                depth6 = kungban.Depth;
                thickness6 = kungban.Thickness;
            }
            else
            {
                depth6 = depth1;
                thickness6 = thickness1;
            }

            if (profile7 != profile1)
            {
                var kungban3 = ProfileLookup.GetProfileDimensions(profile7);
                depth7 = kungban3.Depth;
                thickness7 = kungban3.Thickness;
            }
            else
            {
                depth7 = depth1;
                thickness7 = thickness1;
            }

            if (profile8 != profile1)
            {
                var kungban = ProfileLookup.GetProfileDimensions(profile8);
                depth8 = kungban.Depth;
                thickness8 = kungban.Thickness;
            }
            else
            {
                depth8 = depth1;
                thickness8 = thickness1;
            }

            // The drawing's StyleCode is cast directly to CutPattern and used as the sash's cut
            // pattern.
            var cutPattern = (CutPattern)poCc.StyleCode;
            var corner1 = ModelState.InvalidPoint;
            var corner2 = ModelState.InvalidPoint;
            var corner3 = ModelState.InvalidPoint;
            var corner4 = ModelState.InvalidPoint;
            var motion = SashMotion.eFix;
            ShadedDoorPart panelOutline = null;
            FixedPanel pLvBuaDuoi = null;
            MaterialItem qdObj = null;
            if (sashKey == "ccA")
            {
                corner1 = poCc.SubFrameA.TopLeft;
                corner2 = poCc.SubFrameA.TopRight;
                corner3 = poCc.SubFrameA.BottomRight;
                corner4 = poCc.SubFrameA.BottomLeft;
                motion = poCc.SideTypeA;
                //Sử lý bua trên khung
                if (poCc.HasPartA)
                {
                    // The panel outline is built only when the drawing's HasPart flag for this
                    // sub-frame is set and GetIDoDong has a row; only that row's profile code is
                    // read.
                    var optionTable = DoorDataQueries.GetIDoDong(sashId, connection);
                    if (optionTable.Rows.Count > 0)
                    {
                        var profileCode = (string)optionTable.Rows[0]["maProfile"];
                        var profileThickness = ProfileLookup.GetProfileDimensions(profileCode).Thickness;
                        var profileDepth = ProfileLookup.GetProfileDimensions(profileCode).Depth;
                        // Direction defaults to eBenphai and switches to eBentrai only when the
                        // side's motion is eMqPhai; the frame outline below switches on eTruotphai
                        // instead.
                        var chieuBua = Anchor.eBenphai;
                        if (poCc.SideTypeA == SashMotion.eMqPhai) chieuBua = Anchor.eBentrai;

                        panelOutline = DoorPartBuilder.BuildPanelOutline(
                            poCc.Frame, poCc.SubFrameA.TopLeft, poCc.SubFrameA.TopRight,
                            poCc.SubFrameA.BottomRight, poCc.SubFrameA.BottomLeft,
                            chieuBua, poCc.IsOutward,
                            profileCode, profileThickness, profileDepth, poCc.Depth);
                    }
                }

                //người dung chọn bua trên cánh cửa
                if (poCc.HasHinge)
                {
                    // For ccA this part depends on HasHinge; the ccB, ccC and ccD blocks test
                    // HasHandle, HasLock and HasSeal for the same GetIOpDoiDau query.
                    var optionTable = DoorDataQueries.GetIOpDoiDau(sashId, connection);
                    if (optionTable.Rows.Count > 0)
                    {
                        var profileCode = (string)optionTable.Rows[0]["maProfile"];
                        var profileThickness = ProfileLookup.GetProfileDimensions(profileCode).Thickness;

                        var chieuBua = Anchor.eBenphai;
                        if (poCc.SideTypeA == SashMotion.eTruotphai) chieuBua = Anchor.eBentrai;

                        pLvBuaDuoi = DoorPartBuilder.BuildFrameOutline(
                            poCc.Frame, poCc.SubFrameA, chieuBua,
                            profileCode, profileThickness, poCc.Depth);
                    }
                }

                // A header part is built only for an index above 0, and the index itself is passed
                // on to BuildHeaderPart.
                if (poCc.IndexA > 0)
                {
                    var optionTable = DoorDataQueries.GetIOpMoc(sashId, connection);
                    if (optionTable.Rows.Count > 0)
                    {
                        var profileCode = (string)optionTable.Rows[0]["maProfile"];
                        qdObj = DoorPartBuilder.BuildHeaderPart(poCc.SubFrameA, profileCode,
                            poCc.IndexA);
                    }
                }
            }

            // The ccB, ccC and ccD blocks repeat the ccA logic with their own sub-frame, side
            // type, flags and index. Since sashKey can equal only one key, exactly one block
            // writes the shared locals.
            if (sashKey == "ccB")
            {
                corner1 = poCc.SubFrameB.TopLeft;
                corner2 = poCc.SubFrameB.TopRight;
                corner3 = poCc.SubFrameB.BottomRight;
                corner4 = poCc.SubFrameB.BottomLeft;
                motion = poCc.SideTypeB;
                //Sử lý bua trên khung
                if (poCc.HasPartB)
                {
                    var optionTable = DoorDataQueries.GetIDoDong(sashId, connection);
                    if (optionTable.Rows.Count > 0)
                    {
                        var profileCode = (string)optionTable.Rows[0]["maProfile"];
                        var profileThickness = ProfileLookup.GetProfileDimensions(profileCode).Thickness;
                        var profileDepth = ProfileLookup.GetProfileDimensions(profileCode).Depth;
                        var chieuBua = Anchor.eBenphai;
                        if (poCc.SideTypeB == SashMotion.eMqPhai) chieuBua = Anchor.eBentrai;

                        panelOutline = DoorPartBuilder.BuildPanelOutline(poCc.Frame,
                            poCc.SubFrameB.TopLeft, poCc.SubFrameB.TopRight,
                            poCc.SubFrameB.BottomRight, poCc.SubFrameB.BottomLeft,
                            chieuBua, poCc.IsOutward,
                            profileCode, profileThickness, profileDepth, poCc.Depth);
                    }
                }

                if (poCc.HasHandle)
                {
                    var optionTable = DoorDataQueries.GetIOpDoiDau(sashId, connection);
                    if (optionTable.Rows.Count > 0)
                    {
                        var profileCode = (string)optionTable.Rows[0]["maProfile"];
                        var profileThickness = ProfileLookup.GetProfileDimensions(profileCode).Thickness;
                        var chieuBua = Anchor.eBenphai;
                        if (poCc.SideTypeB == SashMotion.eTruotphai) chieuBua = Anchor.eBentrai;

                        pLvBuaDuoi = DoorPartBuilder.BuildFrameOutline(poCc.Frame,
                            poCc.SubFrameB, chieuBua,
                            profileCode, profileThickness, poCc.Depth);
                    }
                }

                if (poCc.IndexB > 0)
                {
                    var optionTable = DoorDataQueries.GetIOpMoc(sashId, connection);
                    if (optionTable.Rows.Count > 0)
                    {
                        var profileCode = (string)optionTable.Rows[0]["maProfile"];
                        qdObj = DoorPartBuilder.BuildHeaderPart(poCc.SubFrameB, profileCode,
                            poCc.IndexB);
                    }
                }
            }

            if (sashKey == "ccC")
            {
                corner1 = poCc.SubFrameC.TopLeft;
                corner2 = poCc.SubFrameC.TopRight;
                corner3 = poCc.SubFrameC.BottomRight;
                corner4 = poCc.SubFrameC.BottomLeft;
                motion = poCc.SideTypeC;
                if (poCc.HasPartC)
                {
                    var optionTable = DoorDataQueries.GetIDoDong(sashId, connection);
                    if (optionTable.Rows.Count > 0)
                    {
                        var profileCode = (string)optionTable.Rows[0]["maProfile"];
                        var profileThickness = ProfileLookup.GetProfileDimensions(profileCode).Thickness;
                        var profileDepth = ProfileLookup.GetProfileDimensions(profileCode).Depth;
                        var chieuBua = Anchor.eBenphai;
                        if (poCc.SideTypeC == SashMotion.eMqPhai) chieuBua = Anchor.eBentrai;

                        panelOutline = DoorPartBuilder.BuildPanelOutline(poCc.Frame,
                            poCc.SubFrameC.TopLeft, poCc.SubFrameC.TopRight,
                            poCc.SubFrameC.BottomRight, poCc.SubFrameC.BottomLeft,
                            chieuBua, poCc.IsOutward,
                            profileCode, profileThickness, profileDepth, poCc.Depth);
                    }
                }

                if (poCc.HasLock)
                {
                    var optionTable = DoorDataQueries.GetIOpDoiDau(sashId, connection);
                    if (optionTable.Rows.Count > 0)
                    {
                        var profileCode = (string)optionTable.Rows[0]["maProfile"];
                        var profileThickness = ProfileLookup.GetProfileDimensions(profileCode).Thickness;
                        var chieuBua = Anchor.eBenphai;
                        if (poCc.SideTypeC == SashMotion.eTruotphai) chieuBua = Anchor.eBentrai;

                        pLvBuaDuoi = DoorPartBuilder.BuildFrameOutline(poCc.Frame,
                            poCc.SubFrameC, chieuBua,
                            profileCode, profileThickness, poCc.Depth);
                    }
                }

                if (poCc.IndexC > 0)
                {
                    var optionTable = DoorDataQueries.GetIOpMoc(sashId, connection);
                    if (optionTable.Rows.Count > 0)
                    {
                        var profileCode = (string)optionTable.Rows[0]["maProfile"];
                        qdObj = DoorPartBuilder.BuildHeaderPart(poCc.SubFrameC, profileCode,
                            poCc.IndexC);
                    }
                }
            }

            if (sashKey == "ccD")
            {
                corner1 = poCc.SubFrameD.TopLeft;
                corner2 = poCc.SubFrameD.TopRight;
                corner3 = poCc.SubFrameD.BottomRight;
                corner4 = poCc.SubFrameD.BottomLeft;
                motion = poCc.SideTypeD;
                if (poCc.HasPartD)
                {
                    var optionTable = DoorDataQueries.GetIDoDong(sashId, connection);
                    if (optionTable.Rows.Count > 0)
                    {
                        var profileCode = (string)optionTable.Rows[0]["maProfile"];
                        var profileThickness = ProfileLookup.GetProfileDimensions(profileCode).Thickness;
                        var profileDepth = ProfileLookup.GetProfileDimensions(profileCode).Depth;
                        var chieuBua = Anchor.eBenphai;
                        if (poCc.SideTypeD == SashMotion.eMqPhai) chieuBua = Anchor.eBentrai;

                        panelOutline = DoorPartBuilder.BuildPanelOutline(poCc.Frame,
                            poCc.SubFrameD.TopLeft, poCc.SubFrameD.TopRight,
                            poCc.SubFrameD.BottomRight, poCc.SubFrameD.BottomLeft,
                            chieuBua, poCc.IsOutward,
                            profileCode, profileThickness, profileDepth, poCc.Depth);
                    }
                }

                if (poCc.HasSeal)
                {
                    var optionTable = DoorDataQueries.GetIOpDoiDau(sashId, connection);
                    if (optionTable.Rows.Count > 0)
                    {
                        var profileCode = (string)optionTable.Rows[0]["maProfile"];
                        var profileThickness = ProfileLookup.GetProfileDimensions(profileCode).Thickness;
                        var chieuBua = Anchor.eBenphai;
                        if (poCc.SideTypeD == SashMotion.eTruotphai) chieuBua = Anchor.eBentrai;

                        pLvBuaDuoi = DoorPartBuilder.BuildFrameOutline(poCc.Frame,
                            poCc.SubFrameD, chieuBua,
                            profileCode, profileThickness, poCc.Depth);
                    }
                }

                if (poCc.IndexD > 0)
                {
                    var optionTable = DoorDataQueries.GetIOpMoc(sashId, connection);
                    if (optionTable.Rows.Count > 0)
                    {
                        var profileCode = (string)optionTable.Rows[0]["maProfile"];
                        qdObj = DoorPartBuilder.BuildHeaderPart(poCc.SubFrameD, profileCode,
                            poCc.IndexD);
                    }
                }
            }

            // poCc.Frame is the sash's outline, and the set details looked up at the start fill
            // the last six arguments.
            DoorAssembly2 sash = new DoorAssembly2(poCc.Frame, corner1, corner2
                , corner3, corner4, thickness1, depth1, thickness2, depth2, thickness3,
                depth3, thickness4
                , depth4, thickness5, depth5, thickness6, depth6, thickness7, depth7
                , thickness8, depth8, profile1,
                profile2, profile3, profile4, profile5, profile6, profile7,
                profile8
                , modelCode, motion, cutPattern, panelOutline
                , pLvBuaDuoi, qdObj
                , pkinhemKloai.Waste, pkinhemKloai.Scrap
                , pkinhemKloai.Quantity, pkinhemKloai.Batch
                , pkinhemKloai.Height, pkinhemKloai.Depth
            );

            return sash;
        }

        /// <summary>
        ///     tạo ra 1 đối tượng zoang đứng
        /// </summary>
        private static PanelGrid LoadPanelGrid(
            int paneIndex, DoorElement element, OleDbConnection connection)
        {
            // Null when GetYOPano has no row; otherwise a grid over the element's body and four
            // outer points, using the first row's profile code, its thickness and the bar kind.
            PanelGrid pKinhantt = null;
            var table =
                DoorDataQueries.GetYOPano(paneIndex, connection);
            if (table.Rows.Count > 0)
            {
                var profileCode = (string)table.Rows[0]["maProfile"];
                var wtnep = ProfileLookup.GetProfileDimensions(profileCode).Thickness;
                var barKind =
                    (Fit)Convert.ToInt32(table.Rows[0]["kieuthanh"]);
                // halfReveal is half the element's reveal, so 24 gives 12, and becomes 0 for an
                // Option16 element in an eKhungbaoN_ frame. The single & is the non-short-circuit
                // boolean and, so both comparisons always run, with the same result as &&.
                var halfReveal = element.Reveal / 2;
                if (element.PartType == Joint.Option16 &
                    element.FrameKind == DoorType.eKhungbaoN_) halfReveal = 0;
                pKinhantt = new PanelGrid(element.Body, element.OuterA
                    , element.OuterB, element.OuterC,
                    element.OuterD, profileCode, wtnep, halfReveal, barKind);
            }

            return pKinhantt;
        }

        /// <summary>
        ///     Hàm tạo zoang nghệ thuật
        /// </summary>
        private static List<EdgePanelComponent>
            LoadEdgeComponents(int paneIndex, DoorElement pkinhemObj, OleDbConnection connection)
        {
            // One EdgePanelComponent per row, each built on the element's ShapeSource and
            // FrameKind with the row's two points, wnantt width, fit kind and profile code. The
            // profile code is passed on without a catalogue lookup.
            List<EdgePanelComponent> components = new List<EdgePanelComponent>();
            var table =
                DoorDataQueries.GetYNanTt(paneIndex, connection);
            if (table.Rows.Count > 0)
                for (var row = 0; row < table.Rows.Count; row++)
                {
                    PointF pM1 = new PointF((float)table.Rows[row]["pM1X"],
                        (float)table.Rows[row]["pM1Y"]);
                    PointF pM2 = new PointF((float)table.Rows[row]["pM2X"],
                        (float)table.Rows[row]["pM2Y"]);
                    var co = (float)table.Rows[row]["wnantt"];
                    var kieuco = (Fit)Convert.ToInt32(table.Rows[row]["kieunantt"]);
                    var profileCode = (string)table.Rows[row]["maProfile"];
                    var component = new EdgePanelComponent(pkinhemObj.ShapeSource
                        , pM1, pM2, co, kieuco, profileCode, pkinhemObj.FrameKind);
                    components.Add(component);
                }

            return components;
        }

        private static List<Arc> ReadArcs(DataTable table)
        {
            // Turns polyline rows into Arc objects in row order. kieuPolyline is parsed by name
            // into Priority and throws on an undefined name. No rows gives an empty list.
            List<Arc> pPolyObjList = new List<Arc>();
            for (var row = 0; row < table.Rows.Count; row++)
            {
                PointF start = new PointF((float)table.Rows[row]["diemdauX"],
                    (float)table.Rows[row]["diemdauY"]);
                PointF end = new PointF((float)table.Rows[row]["diemcuoiX"],
                    (float)table.Rows[row]["diemcuoiY"]);
                Priority kind =
                    (Priority)Enum.Parse(typeof(Priority), (string)table.Rows[row]["kieuPolyline"]);
                Arc arc = null;
                // The Priority member with value 0 gives a two-point Arc and reads no R or centre;
                // any other value also needs R, pTamX and pTamY stored as non-null Single values.
                if ((int)kind == 0)
                {
                    arc = new Arc(start, end);
                }
                else
                {
                    var radius = (float)table.Rows[row]["R"];
                    var center = new PointF((float)table.Rows[row]["pTamX"],
                        (float)table.Rows[row]["pTamY"]);
                    arc = new Arc(start, end, radius, center,
                        kind);
                }

                pPolyObjList.Add(arc);
            }

            return pPolyObjList;
        }
    }
}
