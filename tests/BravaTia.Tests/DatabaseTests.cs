/*
 * Tests of the data layer on real database files. Each test builds a fresh file from a schema
 * script, writes through the writer classes or plain SQL, and reads back through the loaders and
 * queries. No file is shared between tests. WriteDoor fills a chain of parent and child tables in
 * which each child takes the id of the row just inserted, so its inserts must keep their order and
 * all run in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using BravaTia.A_formchinh;
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;
using BravaTia.ThanhphanHecua;
using Xunit;

namespace BravaTia.Tests
{
    /// <summary>
    /// The data layer on database files made from the shipped schema (001_BravaTia/Database/*.sql).
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// These are the child tables of a door. DeletingADoorDeletesItsChildRowsOnly writes two
        /// doors, so each of these tables holds two rows before the delete and must hold one after
        /// it.
        /// </summary>
        private static readonly string[] DoorTables =
        {
            "B_oCua", "B_duongtachkhung", "B_nkOcua", "C_nepngangOcua", "C_khungbaoN", "D_kinhkbN",
            "X_Kinhcua", "G_OCanhcua", "H_BoPhukienKc", "I_phukiencc"
        };

        /// <summary>
        /// Image bytes stored in both image columns of a door record, then compared back byte for
        /// byte after loading.
        /// </summary>
        private static readonly byte[] Png = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR4nGP4//8/AwAI/AL+p5qgoAAAAABJRU5ErkJggg==");

        /// <summary>A new database file in a temp folder, made from the named schema file.</summary>
        private static string NewDatabase(string schema)
        {
            // Walks up from the test binaries folder until an ancestor holds
            // 001_BravaTia/Database/<schema>.sql. If none does, GetDirectoryName returns null past
            // the root and Path.Combine throws.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "001_BravaTia", "Database", schema + ".sql")))
                dir = Path.GetDirectoryName(dir);
            // A new GUID name per call gives every test its own file, so tests never see each
            // other's rows.
            string path = Path.Combine(Path.GetTempPath(), "bravatia-" + Guid.NewGuid().ToString("N") + ".dbdo");
            // The file exists, empty, before the connection opens it; the schema script then
            // creates the tables in it.
            File.WriteAllBytes(path, new byte[0]);
            using (var connection = OleDbConnectionFactory.CreateConnection(path))
            {
                connection.Open();
                var command = connection.CreateCommand();
                // The whole schema script runs as one command.
                command.CommandText = File.ReadAllText(Path.Combine(dir, "001_BravaTia", "Database", schema + ".sql"));
                command.ExecuteNonQuery();
            }
            return path;
        }

        /// <summary>Door hecuaId with a divider line, an opening with a crossbar, a frame, a glass
        /// pane with its sash drawing and an accessory count: rows in every level of the chain.</summary>
        private static void WriteDoor(string path, int hecuaId, float gap)
        {
            // One point is reused for every coordinate; the tests check only ids and scalar
            // columns, never geometry.
            var p = new PointF(10, 20);
            using (var connection = OleDbConnectionFactory.CreateConnection(path))
            {
                connection.Open();
                var transaction = connection.BeginTransaction();
                var command = connection.CreateCommand();
                // With OleDb, a command on a connection that has a pending transaction must have
                // Transaction set, otherwise executing it throws.
                command.Transaction = transaction;
                HecuaSqlWriter.InsertHecuaRecord(hecuaId, "D" + hecuaId, 1, 1200, 2100, 0, 0, "", Png, 1, 1, Png, 1, command);
                DoorDbWriter.InsertDividerLine(hecuaId, p, p, gap, command);
                DoorDbWriter.InsertOpeningSet(hecuaId, p, p, p, p, "P1", command);
                DoorDbWriter.InsertSashRecord(hecuaId, command);
                // Takes the highest maOcua, the sash just inserted, so the crossbar and frame
                // below link to it. The same step repeats at each level, so a reordered insert
                // would attach children to the wrong parent.
                int sashId = SqlLookup.GetLastRowId("B_oCua", "maOcua", command);
                DoorDbWriter.InsertOpeningCrossbar(sashId, p, p, p, p, "P2", command);
                DoorDbWriter.InsertFrameOutline(sashId, command);
                int frameId = SqlLookup.GetLastRowId("C_khungbaoN", "maKb", command);
                DoorDbWriter.InsertKbGlass(frameId, command);
                int glassId = SqlLookup.GetLastRowId("D_kinhkbN", "makinhkb", command);
                // AccessQueriesReturnTypedColumns reads 9, "N1" and true back from this glass row.
                DoorDbWriter.InsertGlassBody(glassId, 0, 0, 0, p, p, p, p, p, p, p, p, 1, 2, 3, 4, 5, 6, 7, 8, 9,
                    DoorType.eKhungbaoN_, 1, 5, "N1", 1.5f, 2.5f, 0, "", MullionStyle.Option1, 0, true, command);
                DoorDbWriter.InsertSashEdge(glassId, 0, false, 0, 1, 0, true, 0, 0, 0, "", "", DirectionType.eHuong1, command);
                int drawingId = SqlLookup.GetLastRowId("G_OCanhcua", "maOcc", command);
                DoorDbWriter.InsertAccessorySet(drawingId, SealType.Option1, 1, 1, command);
                // The last argument, 2, is the Soluongpk that AccessQueriesReturnTypedColumns
                // expects.
                DoorDbWriter.InsertAccessoryCount(SqlLookup.GetLastRowId("H_BoPhukienKc", "maBopk", command), 5, 2, command);
                transaction.Commit();
            }
        }

        /// <summary>
        /// Builds the SQL by concatenation. A non-empty where must begin with a space, as in "
        /// WHERE maHc = 1", and each call uses its own new connection.
        /// </summary>
        private static int Count(string path, string table, string where = "")
        {
            return OleDbDataAccess.FillTableAndClose("SELECT " + table + ".* FROM " + table + where, OleDbConnectionFactory.CreateConnection(path)).Rows.Count;
        }

        [Fact]
        public void SavedDoorLoadsBackAsTheSameModel()
        {
            string path = NewDatabase("TordaTo");
            var line = new DoorProfile(new PointF(0, 700), new PointF(1200, 700), 40);
            var door = new DoorAssembly(7, "CS-01", 2, 1200, 2100, 10, 20, "Cửa sổ", Png, 3, 2, Png,
                new List<DoorAssembly3>(), new List<SlidingLeaf>(), new List<DoorProfile> { line });
            using (var connection = OleDbConnectionFactory.CreateConnection(path))
            {
                connection.Open();
                var command = connection.CreateCommand();
                // Saves and loads on the same open connection. The door has one trim line and no
                // leaves, so the load must return exactly that: one trim and an empty Leaves.
                HecuaSqlWriter.SaveHecua(door, 7, 2, 1, command);
                DoorAssembly loaded = DoorSqlLoader.LoadDoor(7, connection);
                Assert.Equal(new object[] { "CS-01", 2, 1200f, 2100f, 10f, 20f, "Cửa sổ", 3, 2 },
                    new object[] { loaded.Code, loaded.Index, loaded.Width, loaded.Height, loaded.OffsetX, loaded.OffsetY, loaded.Comment, loaded.TrimVariant, loaded.LeafVariant });
                Assert.Equal(Png, loaded.PreviewImage);
                Assert.Equal(new object[] { line.PivotPoint1, line.PivotPoint2, line.Height },
                    new object[] { loaded.Trims[0].PivotPoint1, loaded.Trims[0].PivotPoint2, loaded.Trims[0].Height });
                Assert.Empty(loaded.Leaves);
            }
        }

        [Fact]
        public void DeletingADoorDeletesItsChildRowsOnly()
        {
            string path = NewDatabase("TordaTo");
            WriteDoor(path, 1, 5);
            WriteDoor(path, 2, 6);
            // Doors 1 and 2 each own one row per child table. Deleting door 1 must remove its rows
            // and keep door 2's. The assert compares "table count" strings so that a failure names
            // the table.
            HecuaDeleter.DeleteHecuaById(1, path);
            Assert.Equal(1, Count(path, "A_hecua"));
            foreach (string table in DoorTables)
                Assert.Equal(table + " 1", table + " " + Count(path, table));
        }

        [Fact]
        public void SwappingTwoDoorCodesCarriesTheirChildRows()
        {
            string path = NewDatabase("TordaTo");
            WriteDoor(path, 1, 5);
            WriteDoor(path, 2, 6);
            using (var connection = OleDbConnectionFactory.CreateConnection(path))
            {
                connection.Open();
                var transaction = connection.BeginTransaction();
                var command = connection.CreateCommand();
                command.Transaction = transaction;
                // Swaps codes 1 and 2 through code 3, which no door has, so at no step do two
                // doors share a code: 1→3, 2→1, 3→2.
                HecuaSqlUpdater.UpdateHecuaCode(1, 3, command);
                HecuaSqlUpdater.UpdateHecuaCode(2, 1, command);
                HecuaSqlUpdater.UpdateHecuaCode(3, 2, command);
                transaction.Commit();
                // After the swap, code 1 carries door 2's symbol "D2" and gap 6, and code 2
                // carries gap 5.
                Assert.Equal("D2", (string)DoorDataQueries.GetAHecua(1, connection).Rows[0]["KihieuHc"]);
                Assert.Equal(6f, (float)DoorDataQueries.GetBDuongTachKhung(1, connection).Rows[0]["Kheho"]);
                Assert.Equal(5f, (float)DoorDataQueries.GetBDuongTachKhung(2, connection).Rows[0]["Kheho"]);
                // Code 2 now owns the one sash row that door 1 had.
                Assert.Single(DoorDataQueries.GetBOCua(2, connection).Rows);
            }
        }

        [Fact]
        public void AccessQueriesReturnTypedColumns()
        {
            string path = NewDatabase("TordaTo");
            WriteDoor(path, 4, 5);
            using (var connection = OleDbConnectionFactory.CreateConnection(path))
            {
                connection.Open();
                DataTable info = TableQueries.LoadDatabaseInfo(Visibility.Option1, connection);
                // The TordaTo schema ships at database version 11.
                Assert.Equal(11, (int)info.Rows[0]["currVersionDB"]);
                DataTable cut = TableQueries.LoadProfileParameters(Visibility.Option1, connection);
                // The first profile parameter row comes from the schema's seed data: id 1, value
                // 5800.
                Assert.Equal(new object[] { 1, 5800f }, new object[] { (int)cut.Rows[0][0], (float)cut.Rows[0]["giatri"] });
                DataTable doors = TableQueries.LoadHecuaList(Visibility.Option1, connection);
                // Only door 4 exists, so it is row 0. Column 8 holds the image and the folder
                // column is a byte.
                Assert.Equal(new object[] { 4, (byte)1 }, new object[] { (int)doors.Rows[0][0], (byte)doors.Rows[0]["thumucHc"] });
                Assert.Equal(Png, (byte[])doors.Rows[0][8]);
                // With door 4 as the only door, the next id is one past it, 5.
                Assert.Equal(5, NextIdProvider.NextIdByQuery(DatabaseSettings.ConnectionString, OleDbConnectionFactory.CreateConnection(path)));
                // Id 1 works here because the glass row is the first row in a fresh file.
                DataTable glass = DoorDataQueries.GetXKinhCua(1, 0, 0, 0, connection);
                Assert.Equal(new object[] { 9f, "N1", true, (byte)1 }, new object[] { (float)glass.Rows[0]["congcatkinh"], (string)glass.Rows[0]["manep"], (bool)glass.Rows[0]["bcatkinh"], (byte)glass.Rows[0]["trangthaikinh"] });
                Assert.Equal("eHuong1", (string)DoorDataQueries.GetGOCanhCua(1, 0, connection).Rows[0]["huongKhoachot"]);
                Assert.Equal(2, (int)DoorDataQueries.GetIPhuKienCc(1, connection).Rows[0]["Soluongpk"]);
            }
        }

        [Fact]
        public void SharedDataQueriesTakeJoinsAndUnicodeAliases()
        {
            string path = NewDatabase("datadungchung");
            // Each insert commits on its own. The glass row refers to colour 2 and stock 2, so the
            // joined queries below find both.
            OleDbDataAccess.ExecuteInTransaction("insert into L_maukinh(mamaukinh, maukinh) values(2, 'Trắng')", path);
            OleDbDataAccess.ExecuteInTransaction("insert into M_khokinh(makhokinh, tenkhokinh, w, h) values(2, 'Kính 5 ly', 2440, 3660)", path);
            OleDbDataAccess.ExecuteInTransaction("insert into N_danhsachkinh(madsKinh, Kihieu, tenkinh, loaikinh, chieudaykinh, mamaukinh, gia_m2, makhokinh) values(3, 'K5', 'Kính trắng', 'Đơn', 5, 2, 250000, 2)", path);
            using (var connection = OleDbConnectionFactory.CreateConnection(path))
            {
                connection.Open();
                // The stock query returns Unicode aliases with spaces, so Select names them in
                // brackets.
                DataRow stock = TableQueries.LoadGlassStock(Visibility.Option1, connection).Select("[Rộng] = 2440")[0];
                Assert.Equal(new object[] { "Kính 5 ly", 2440, 3660 }, new object[] { (string)stock["Tên kính"], (int)stock["Rộng"], (int)stock["Cao"] });
                DataRow glass = TableQueries.LoadGlassList(Visibility.Option1, connection).Select("madskinh = 3")[0];
                Assert.Equal(new object[] { 3, 5f, "Trắng", 2440 }, new object[] { (int)glass["madskinh"], (float)glass["chieudaykinh"], (string)glass["maukinh"], (int)glass["w"] });
                // The datadungchung schema ships a quote formula row whose congthuc is empty.
                Assert.Equal("", (string)TableQueries.LoadQuoteFormulas(Visibility.Option1, connection).Rows[0]["congthuc"]);
            }
        }

        [Fact]
        public void OpeningAnOlderDatabaseRaisesItsVersion()
        {
            string path = NewDatabase("TordaTo");
            // Sets the version back to 10 so the upgrader has one step to apply; afterwards the
            // stored version must read 11 again and FlagF must be false.
            OleDbDataAccess.ExecuteInTransaction("update 0_ThongtinDatabase set currVersionDB = 10", path);
            DatabaseUpgrader.ApplyVersionUpdates(path, FrameLevel.Option1);
            Assert.False(ViewFlags.FlagF);
            Assert.Equal(11, (int)TableQueries.LoadDatabaseInfo(Visibility.Option0, OleDbConnectionFactory.CreateConnection(path)).Rows[0]["currVersionDB"]);
        }

        [Fact]
        public void CompactingKeepsTheDoors()
        {
            string path = NewDatabase("TordaTo");
            WriteDoor(path, 1, 5);
            // After compacting, the glass row and door 1 must still be there.
            MainWindow.CompactDatabase(path);
            Assert.Equal(1, Count(path, "X_Kinhcua"));
            Assert.Equal(1, Count(path, "A_hecua", " WHERE maHc = 1"));
        }
    }
}
