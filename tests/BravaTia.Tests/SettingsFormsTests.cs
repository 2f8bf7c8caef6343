/*
 * Each test builds new database files from the project's SQL schema scripts and points a static
 * DataTables path at them. It opens a WinForms form, sets controls found by name, and calls the
 * form's private click handler through reflection with no button press. Afterwards it reads the
 * rows back over OleDb and checks the static caches and main-window fields the handler updates.
 * NewDatabase, Execute and Query handle the files, while Control and Click drive the forms.
 * DataTables paths and caches are static and shared, so each test first sets every path and cache
 * its form reads. SourceCatalogue builds a second file for the import tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using BravaTia.B_TabCaidat;
using BravaTia.Sql_Dal;
using Xunit;

namespace BravaTia.Tests
{
    /// <summary>
    /// Settings, import and library forms: each edits through its own handler and the
    /// row is read back from fresh databases made from 001_BravaTia/Database/*.sql.
    /// </summary>
    public class SettingsFormsTests
    {
        /// <summary>
        /// Walks up from the test binary's folder until the schema script is found; if no parent
        /// holds it, GetDirectoryName eventually yields null and Path.Combine throws, failing the
        /// test at setup.
        /// </summary>
        static string NewDatabase(string schema)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "001_BravaTia", "Database", schema + ".sql")))
                dir = Path.GetDirectoryName(dir);
            // A GUID in "N" form gives each call its own file, so no test sees another's rows.
            string file = Path.Combine(Path.GetTempPath(), "bravatia-" + Guid.NewGuid().ToString("N") + ".dbdo");
            File.WriteAllBytes(file, new byte[0]);
            // without the one blank catalogue row the start needs, so that each test lays its own catalogue
            Execute(file, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(Path.Combine(dir, "001_BravaTia", "Database", schema + ".sql")),
                @"INSERT INTO (L_kieuHecua|L_kieuProfile|N_profile|N_danhsachkhungbao|L_vatlieu|L_maukinh|M_khokinh|N_danhsachkinh)\b[^;]*;", ""));
            return file;
        }

        static void Execute(string db, string sql, params object[] values)
        {
            using (var conn = OleDbConnectionFactory.CreateConnection(db))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                foreach (object v in values)
                    cmd.Parameters.AddWithValue("@p", v);
                cmd.ExecuteNonQuery();
            }
        }

        static DataTable Query(string db, string sql)
        {
            // Each read gets its own new connection, passed unopened to FillTableAndClose.
            return OleDbDataAccess.FillTableAndClose(sql, OleDbConnectionFactory.CreateConnection(db));
        }

        /// <summary>
        /// Searches nested containers too. A missing name throws on [0], and a control of another
        /// type throws on the cast.
        /// </summary>
        static T Control<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Walks up the base types because GetMethod with NonPublic does not return private methods
        /// declared on a base class. Handlers get a null sender, and anything they throw arrives
        /// wrapped in TargetInvocationException.
        /// </summary>
        static void Click(Form form, string handler)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
                if (m != null)
                {
                    m.Invoke(form, new object[] { null, EventArgs.Empty });
                    return;
                }
            }
            throw new MissingMethodException(handler);
        }

        [Fact]
        public void SteelCoreGridSavesTheEditedRowAndReloadsTheCache()
        {
            DataTables.TordaToDbPath = NewDatabase("TordaTo");
            Execute(DataTables.TordaToDbPath, "INSERT INTO O_Loithep VALUES ('LT1', 'Lõi 1', 1, 1.5), ('LT2', 'Lõi 2', 2, 2)");
            using (var form = new ProfileSettingsForm())
            {
                // Show raises the form's Load event, which is where the form fills its grid and
                // boxes; the tests call it before touching any control.
                form.Show();
                DataTable rows = (DataTable)Control<DataGridView>(form, "dgvRows").DataSource;
                // The edit goes straight into the bound DataTable, so the row is marked Modified
                // without any grid cell events.
                rows.Select("maLoithep = 'LT2'")[0]["titrong"] = 2.75f;
                Click(form, "btnLuu_Click");
            }
            DataTable saved = Query(DataTables.TordaToDbPath, "SELECT * FROM O_Loithep ORDER BY maLoithep");
            Assert.Equal(new[] { 1.5f, 2.75f }, new[] { (float)saved.Rows[0]["titrong"], (float)saved.Rows[1]["titrong"] });
            // The cached ProfileTable shows the new weight, so saving also reloads the cache from
            // the file.
            Assert.Equal(2.75f, (float)DataTables.ProfileTable.Select("maLoithep = 'LT2'")[0]["titrong"]);
        }

        [Fact]
        public void GlassSizeFormAddsASheetUnderTheNextKeyAndTellsItsCaller()
        {
            // The highest existing key is 4, so the new row with no key is expected to be stored
            // under 5.
            DataTables.CommonDataDbPath = NewDatabase("datadungchung");
            Execute(DataTables.CommonDataDbPath, "INSERT INTO M_khokinh VALUES (4, 'Khổ 1', 2000, 3000)");
            bool told = false;
            // The callback is set before Show, so the save can call it.
            using (var form = new GlassSizeForm { RefreshCallback = () => told = true })
            {
                form.Show();
                ((DataTable)Control<DataGridView>(form, "dgvRows").DataSource).Rows.Add(DBNull.Value, "Khổ 2", 2440, 3660);
                Click(form, "btnLuu_Click");
            }
            DataTable saved = Query(DataTables.CommonDataDbPath, "SELECT * FROM M_khokinh WHERE makhokinh = 5");
            Assert.Equal("Khổ 2", saved.Rows[0]["tenkhokinh"]);
            Assert.Equal(2440, saved.Rows[0]["w"]);
            Assert.True(told);
            // Two sheets in Table32 after the save means the cache was reloaded from the file.
            Assert.Equal(2, DataTables.Table32.Rows.Count);
        }

        [Fact]
        public void GlassSizeFormWritesNoRowForTheBlankNewLine()
        {
            DataTables.CommonDataDbPath = NewDatabase("datadungchung");
            Execute(DataTables.CommonDataDbPath, "INSERT INTO M_khokinh VALUES (1, 'Khổ 1', 2000, 3000)");
            using (var form = new GlassSizeForm())
            {
                form.Show();
                DataTable rows = (DataTable)Control<DataGridView>(form, "dgvRows").DataSource;
                // Row 0 is the seeded sheet with key 1, edited in place.
                rows.Rows[0]["w"] = 2100;
                // Lưu pressed while the grid stands on its empty new-row line commits that line too.
                rows.Rows.Add();
                Click(form, "btnLuu_Click");
            }
            DataTable saved = Query(DataTables.CommonDataDbPath, "SELECT * FROM M_khokinh");
            // Only the edited sheet is stored; the empty row writes nothing.
            Assert.Single(saved.Rows);
            Assert.Equal(2100, saved.Rows[0]["w"]);
        }

        [Fact]
        public void GlassSettingsFormEditKeepsTheGlassOnItsStockSheet()
        {
            DataTables.CommonDataDbPath = NewDatabase("datadungchung");
            Execute(DataTables.CommonDataDbPath, "INSERT INTO L_maukinh VALUES (1, 'Trắng')");
            Execute(DataTables.CommonDataDbPath, "INSERT INTO M_khokinh VALUES (1, 'Khổ 1', 2000, 3000), (2, 'Khổ 2', 2440, 3660)");
            Execute(DataTables.CommonDataDbPath, "INSERT INTO N_danhsachkinh VALUES (43, 'K8', 'Kính 8 ly', 'Cường lực', 8, 1, 300, 2)");
            // The three glass caches load after the rows are inserted, so they hold the seeded
            // colour, sheets and glass before the form opens.
            DataTables.Table30 = Sql_Bll.TableQueries.LoadGlassColors(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
            DataTables.Table32 = Sql_Bll.TableQueries.LoadGlassStock(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
            DataTables.Table31 = Sql_Bll.TableQueries.LoadGlassList(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
            using (var form = new GlassSettingsForm())
            {
                form.Show();
                // The glass row's last value is 2, and the form selects that sheet rather than the
                // first one, key 1.
                Assert.Equal(2, Control<ComboBox>(form, "cboKhoKinh").SelectedValue);
                Control<TextBox>(form, "txtGiaKinh").Text = "350";
                Click(form, "btnSua_Click");
            }
            DataRow saved = Query(DataTables.CommonDataDbPath, "SELECT * FROM N_danhsachkinh").Rows[0];
            Assert.Equal(350f, saved["gia_m2"]);
            // After editing only the price, the sheet stays 2 instead of falling back to the first
            // entry.
            Assert.Equal(2, saved["makhokinh"]);
        }

        [Fact]
        public void VersionFormShowsTheServerNoticeWhenTheDataHasNoVersionRow()
        {
            // A fresh datadungchung file holds no version row, so the notice text has to come from
            // the server at ServerUrl.
            DataTables.CommonDataDbPath = NewDatabase("datadungchung");
            ProjectSettings.ProductCodeA = System.Configuration.ConfigurationManager.AppSettings["ServerUrl"];
            using (var form = new B_TabTrogiup.VersionInfoForm())
            {
                form.Show();
                // Only checks that some text arrived, not its wording.
                Assert.NotEqual("", Control<TextBox>(form, "txtThongbao").Text);
            }
        }

        [Fact]
        public void CompanyInfoFormWritesTheCompanyRow()
        {
            DataTables.ThongsoDbPath = NewDatabase("thongtinDN");
            using (var form = new CompanyInfoForm())
            {
                form.Show();
                Control<TextBox>(form, "txtTen").Text = "Cửa Nhôm An";
                Control<TextBox>(form, "txtWebsite").Text = "cuanhom.example";
                Click(form, "btnLuu_Click");
            }
            DataTable saved = Query(DataTables.ThongsoDbPath, "SELECT * FROM A_thongtindoanhnghiep");
            // The save writes one company row into the empty table rather than adding a second.
            Assert.Single(saved.Rows);
            Assert.Equal("Cửa Nhôm An", saved.Rows[0]["ten"]);
            Assert.Equal("cuanhom.example", DataTables.Table03.Rows[0]["website"]);
            // The save also pushes the name into the static main-window settings, not just the
            // file and Table03.
            Assert.Equal("Cửa Nhôm An", A_formchinh.MainWindow.appSettings.Name);
        }

        [Fact]
        public void ProjectSettingsFormWritesTheProjectRowAndTheDrawingColour()
        {
            // The project row lives in TordaTo while the glass list lives in datadungchung, so
            // both paths are set.
            DataTables.TordaToDbPath = NewDatabase("TordaTo");
            DataTables.CommonDataDbPath = NewDatabase("datadungchung");
            Execute(DataTables.CommonDataDbPath, "INSERT INTO L_maukinh VALUES (2, 'Xanh')");
            Execute(DataTables.CommonDataDbPath, "INSERT INTO M_khokinh VALUES (1, 'Khổ 1', 2000, 3000)");
            Execute(DataTables.CommonDataDbPath, "INSERT INTO N_danhsachkinh VALUES (1, 'K5', 'Kính 5 ly', 'Thường', 5, 2, 100, 1)");
            DataTables.Table31 = Sql_Bll.TableQueries.LoadGlassList(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
            using (var form = new ProjectSettingsForm())
            {
                form.Show();
                Control<TextBox>(form, "txtTenduan").Text = "Nhà phố Q1";
                Control<NumericUpDown>(form, "nudMauProfile").Value = 3;
                Click(form, "btnLuu_Click");
            }
            DataRow saved = Query(DataTables.TordaToDbPath, "SELECT * FROM 1_congtrinh").Rows[0];
            Assert.Equal("Nhà phố Q1", saved["tenduan"]);
            Assert.Equal(3, saved["mamauProfile"]);
            // The colour number from the spinner goes into DrawStyles.StyleCodeA as well as the
            // project row.
            Assert.Equal(3, DrawStyles.StyleCodeA);
            // 5 is the value the only seeded glass, K5, carries in its fifth column.
            Assert.Equal(5f, DrawStyles.BaseOffset);
            Assert.Equal("Nhà phố Q1", A_formchinh.MainWindow.currentProject.ProjectName);
        }

        [Fact]
        public void DoorTypeSaveFormHandsTheChosenTypeAndCodeToItsCaller()
        {
            // Built in memory, so this test needs no database file.
            DataTables.Table06 = new DataTable();
            DataTables.Table06.Columns.Add("makieuhc", typeof(int));
            DataTables.Table06.Columns.Add("tenkieuhc", typeof(string));
            DataTables.Table06.Rows.Add(1, "Cửa đi");
            DataTables.Table06.Rows.Add(2, "Cửa sổ");
            var saved = new List<object>();
            using (var form = new B_TabThuvien.DoorTypeSaveForm { SaveHandler = (type, code) => { saved.Add(type); saved.Add(code); } })
            {
                form.Show();
                // Index 1 is the row (2, "Cửa sổ").
                Control<ComboBox>(form, "cboKieuHc").SelectedIndex = 1;
                Control<TextBox>(form, "txtMaHc").Text = "CS-01";
                Click(form, "btnLuu_Click");
            }
            // The handler receives the row's makieuhc value, 2, not the list index 1.
            Assert.Equal(new object[] { 2, "CS-01" }, saved);
        }

        /// <summary>A source catalogue with frame type 3, frame 5 (bar P1 with bead NK1, glazing kit KD1) and leaf set 7 (P2).</summary>
        static string SourceCatalogue()
        {
            string db = NewDatabase("TordaTo");
            Execute(db, "INSERT INTO L_kieuHecua VALUES (3, 'Vách kính')");
            Execute(db, "INSERT INTO L_kieuProfile VALUES (1, 'Khung')");
            Execute(db, "INSERT INTO N_groupItemKb VALUES (9, 'Nhóm khung', 1)");
            // The picture bytes go in through the ? marker.
            Execute(db, "INSERT INTO N_khungbaoanh VALUES (5, 1, 9, ?, 'Khung 5', '')", new byte[] { 1, 2 });
            // Frame 5 names bar P1 and glazing kit KD1; those two links decide which profiles and
            // kits the import tests expect to be copied.
            Execute(db, "INSERT INTO N_danhsachkhungbao (madskhungbao, makieukb, mahe, mieuta, maProfile1, maKhungdankinh) VALUES (5, 3, 'HE1', 'Khung 5', 'P1', 'KD1')");
            Execute(db, "INSERT INTO N_groupItemBc VALUES (8, 'Nhóm cánh', 0)");
            Execute(db, "INSERT INTO N_Bocuaanh VALUES (7, 8, ?, 'Cánh 7')", new byte[] { 3 });
            Execute(db, "INSERT INTO N_danhsachbocua (madsbocua, maProfile1, mieuta) VALUES (7, 'P2', 'Cánh 7')");
            // P1's bead NK1 and steel LT1 are reached only through P1. KT1 is reached only through
            // kit KD1, and P2 only through leaf set 7.
            Execute(db, "INSERT INTO N_profile (maProfile, makieu, tenProfile, maVl, manepkinh1, maLoithep) VALUES ('P1', 1, 'Khung', 1, 'NK1', 'LT1'), ('P2', 1, 'Cánh', 1, NULL, NULL), ('NK1', 1, 'Nẹp', 1, NULL, NULL), ('KT1', 1, 'Thanh kính', 1, NULL, NULL)");
            Execute(db, "INSERT INTO O_Loithep VALUES ('LT1', 'Lõi 1', 1, 1.5)");
            // KD2 also uses KT1 but is never asked for, so copying it would show up as a second
            // kit row.
            Execute(db, "INSERT INTO O_boKhungdankinh VALUES ('KD1', 'KT1', 'KT1', 'KT1', 'KT1', 12), ('KD2', 'KT1', '', '', '', 8)");
            return db;
        }

        [Fact]
        public void ImportersCopyAFrameTypeALeafSetProfilesAndAGlazingKitOnce()
        {
            string source = SourceCatalogue();
            DataTables.TordaToDbPath = NewDatabase("TordaTo");
            // NK1 already exists under another name, to show that an existing profile is kept
            // rather than overwritten.
            Execute(DataTables.TordaToDbPath, "INSERT INTO N_profile (maProfile, tenProfile) VALUES ('NK1', 'Nẹp có sẵn')");
            DataTable frames = Query(source, "SELECT N_danhsachkhungbao.* FROM N_danhsachkhungbao");
            DataTable pictures = Query(source, "SELECT N_khungbaoanh.*, N_groupItemKb.tenGroupItem FROM N_groupItemKb INNER JOIN N_khungbaoanh ON N_groupItemKb.maGroupItem = N_khungbaoanh.maGroupItem");
            DataTable profiles = Query(source, "SELECT N_profile.* FROM N_profile");
            DataTable kits = Query(source, "SELECT O_boKhungdankinh.* FROM O_boKhungdankinh");
            // All importer calls run on one command inside one transaction. The reads after the
            // commit show that the writes land in the file at TordaToDbPath.
            using (var conn = OleDbConnectionFactory.CreateProductConnection())
            {
                conn.Open();
                var transaction = conn.BeginTransaction();
                var command = conn.CreateCommand();
                command.Transaction = transaction;
                DataImporter.InsertFrameTypes(Query(source, "SELECT L_kieuHecua.* FROM L_kieuHecua"), new DataTable(), command);
                DataImporter.InsertFrameRecord(frames.Rows[0], command);
                DataImporter.InsertFrameImageRecord(pictures.Rows[0], command);
                DataImporter.ImportSashRecords(Query(source, "SELECT N_danhsachbocua.* FROM N_danhsachbocua"), new DataTable(), command);
                // Codes are gathered in three steps: the frame's bars (P1), their beads (NK1), and
                // the bars of kit KD1 (KT1). KT1 can appear more than once in the list.
                List<string> codes = DataImporter.GetFrameProfileNames(frames.Rows[0]);
                codes.AddRange(DataImporter.GetProfileSealCodes(profiles, codes));
                codes.AddRange(DataImporter.GetFrameSealCodes(kits, "KD1"));
                DataTable chosen = profiles.Clone();
                // Filters by source row, so a code listed several times still copies its profile
                // row once. P2 is not in the list, so the leaf set is copied without its bar.
                foreach (DataRow row in profiles.Rows)
                    if (codes.Contains((string)row["maProfile"]))
                        chosen.ImportRow(row);
                DataImporter.ImportProfileRecords(chosen, Query(DataTables.TordaToDbPath, "SELECT maProfile FROM N_profile"), command);
                DataImporter.InsertGlassFrameSetsByCode(kits, new DataTable(), "KD1", command);
                // Without the commit, the work is rolled back when the transaction is disposed
                // with the connection, and none of the reads below would find rows.
                transaction.Commit();
            }
            Assert.Equal("Vách kính", Query(DataTables.TordaToDbPath, "SELECT * FROM L_kieuHecua WHERE makieuhc = 3").Rows[0]["tenkieuhc"]);
            Assert.Equal("KD1", Query(DataTables.TordaToDbPath, "SELECT * FROM N_danhsachkhungbao WHERE madskhungbao = 5").Rows[0]["maKhungdankinh"]);
            Assert.Equal(new byte[] { 1, 2 }, (byte[])Query(DataTables.TordaToDbPath, "SELECT * FROM N_khungbaoanh").Rows[0]["anhbuttonItem"]);
            Assert.Equal("P2", Query(DataTables.TordaToDbPath, "SELECT * FROM N_danhsachbocua WHERE madsbocua = 7").Rows[0]["maProfile1"]);
            DataTable copied = Query(DataTables.TordaToDbPath, "SELECT * FROM N_profile ORDER BY maProfile");
            // Exactly three profiles, KT1, NK1 and P1, so P2 was not copied.
            Assert.Equal(new object[] { "KT1", "NK1", "P1" }, new[] { copied.Rows[0]["maProfile"], copied.Rows[1]["maProfile"], copied.Rows[2]["maProfile"] });
            Assert.Equal("Nẹp có sẵn", copied.Rows[1]["tenProfile"]);
            // One kit, so only KD1 came across.
            Assert.Single(Query(DataTables.TordaToDbPath, "SELECT * FROM O_boKhungdankinh").Rows);
        }

        [Fact]
        public void ProfileManagerFormAddsTheChosenProfileWithItsSteel()
        {
            string source = SourceCatalogue();
            DataTables.TordaToDbPath = NewDatabase("TordaTo");
            // P2 already exists in the target.
            Execute(DataTables.TordaToDbPath, "INSERT INTO N_profile (maProfile, tenProfile) VALUES ('P2', 'Cánh có sẵn')");
            // Set beforehand so the test can see the add clear it.
            ViewFlags.FlagE = true;
            using (var form = new ProfileManagerForm { ConnectionString = source })
            {
                form.Show();
                DataGridView grid = Control<DataGridView>(form, "dgvProfiles");
                // The grid lists three of the source's four profiles.
                Assert.Equal(3, grid.Rows.Count);
                foreach (DataGridViewRow row in grid.Rows)
                    row.Selected = (string)row.Cells[0].Value == "P1";
                Click(form, "btnThemProfile_Click");
            }
            Assert.False(ViewFlags.FlagE);
            DataTable copied = Query(DataTables.TordaToDbPath, "SELECT * FROM N_profile ORDER BY maProfile");
            // P1 is added beside the existing P2, and its bead NK1 is not added as a profile row.
            Assert.Equal(2, copied.Rows.Count);
            // Sorted by code, row 0 is P1, which still names NK1 as its bead.
            Assert.Equal("NK1", copied.Rows[0]["manepkinh1"]);
            // P1's steel core LT1 is copied along with it.
            Assert.Equal("Lõi 1", Query(DataTables.TordaToDbPath, "SELECT * FROM O_Loithep").Rows[0]["tenLoithep"]);
        }
    }
}
