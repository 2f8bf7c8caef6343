/*
 * Drives the main window's export handlers end to end and checks the cells they write. The
 * constructor points EXCEL_STANDIN_DIR at a folder of its own and puts the templates beside the
 * test host. Window then creates two seeded databases, loads them and sets the static MainWindow
 * fields the handlers read. Run invokes a private handler by name while a timer answers its
 * dialogs, and Sheet and Row read the tab-separated sheets back. The databases, loaded tables and
 * window fields are static, so the class sits in the Program state collection, whose members xUnit
 * runs one at a time.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BravaTia.A_formchinh;
using BravaTia.Sql_Dal;
using BravaTia.Sulythietke;
using BravaTia.ThanhphanHecua;
using BravaTia.ThongsoTable;
using Xunit;

namespace BravaTia.Tests
{
    /// <summary>
    /// The outputs run from the main window's handlers on a project of two doors the
    /// program builds itself: FrameFactory makes two 1200 x 1500 frames of profile K1 (50 wide,
    /// mitred), D1 for one unit and D2 for two, and DoorBuilder hangs a leaf of profile C1 with
    /// accessory kit 1 (three hinges BL1) in each. Each output's workbook is read back from the
    /// tab-separated sheets the Excel stand-in writes into EXCEL_STANDIN_DIR.
    /// </summary>
    [Collection("Program state")]
    public class OutputTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own folder. Nothing here
        /// creates the folder, so its absence afterwards means no sheet was written.
        /// </summary>
        readonly string outDir = Path.Combine(Path.GetTempPath(), "bravatia-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Holds only the templates this instance copied, so Dispose removes those and leaves any
        /// that were already in place.
        /// </summary>
        readonly List<string> placed = new List<string>();

        public OutputTests()
        {
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_DIR", outDir);
            // The exports open their templates beside the running program, which under the test
            // host is the host's folder; the templates are put there for the run.
            string templates = Path.Combine(Application.StartupPath, "Templates_Excel");
            Directory.CreateDirectory(templates);
            // Copies from the test output folder's templates. Files already at the target are left
            // alone and not recorded, so they survive Dispose.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates_Excel")))
            {
                string target = Path.Combine(templates, Path.GetFileName(file));
                if (!File.Exists(target))
                {
                    File.Copy(file, target);
                    placed.Add(target);
                }
            }
        }

        public void Dispose()
        {
            // Undoes the constructor: the variable, the copied templates, then the output folder
            // with everything in it.
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_DIR", null);
            placed.ForEach(File.Delete);
            if (Directory.Exists(outDir)) Directory.Delete(outDir, true);
        }

        internal static string NewDatabase(string schema, string seed)
        {
            // Walks up one folder at a time until one holds 001_BravaTia/Database/<schema>.sql. If
            // none does, GetDirectoryName reaches null and Path.Combine throws.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "001_BravaTia", "Database", schema + ".sql")))
                dir = Path.GetDirectoryName(dir);
            // A new empty .dbdo file per call, so no test sees another's rows; the schema script
            // then fills it.
            string path = Path.Combine(Path.GetTempPath(), "bravatia-" + Guid.NewGuid().ToString("N") + ".dbdo");
            File.WriteAllBytes(path, new byte[0]);
            // Disposing closes the connection before the path is handed back for DataTables.
            using (var connection = OleDbConnectionFactory.CreateConnection(path))
            {
                connection.Open();
                // The seed runs as its own command: the stand-in reads an apostrophe in a schema
                // comment as the start of a text, which would turn the seed's texts inside out.
                foreach (string sql in new[] { File.ReadAllText(Path.Combine(dir, "001_BravaTia", "Database", schema + ".sql")), seed })
                {
                    // The seed's UPDATE lines rewrite rows that the schema script inserts, so the
                    // schema must run first.
                    var command = connection.CreateCommand();
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
            }
            return path;
        }

        /// <summary>The main window over the two-door project; kind 1 is a uPVC catalogue (steel cores), 2 aluminium;
        /// frameType is the frame set's makieukb, leafLayout the leaf set's makieubocua (11: three leaves).</summary>
        static MainWindow Window(int kind = 2, int frameType = 1, int leafLayout = 1)
        {
            // Catalogue database: K1 weighs 1.2 kg a metre, is used on all four frame sides and
            // carries steel core LT1, and C1 is the leaf profile. The kind, frameType and
            // leafLayout arguments are spliced in as numbers.
            DataTables.TordaToDbPath = NewDatabase("TordaTo", @"
UPDATE ""0_ThongtinDatabase"" SET kieuDatabase = " + kind + @";
UPDATE N_profile SET maProfile = 'K1', macongty = 'K1', tenProfile = 'Khung bao', titrong = 1.2, wk = 60, wT = 50, maLoithep = 'LT1';
UPDATE N_danhsachkhungbao SET mahe = 'H1', kieughepkb = 1, makieukb = " + frameType + @", maProfile1 = 'K1', maProfile2 = 'K1', maProfile3 = 'K1', maProfile4 = 'K1', kieughepnep = 1;
INSERT INTO O_Loithep VALUES ('LT1', 'Lõi thép 1', 3, 0.8);
INSERT INTO N_profile (maProfile, makieu, mahe, macongty, tenProfile, titrong, wk, wT, maVl) VALUES ('C1', 1, 'H1', 'C1', 'Khung cánh', 1, 70, 60, 1);
INSERT INTO N_danhsachbocua VALUES (1, " + leafLayout + @", 1, 1, 'C1', 'C1', 'C1', 'C1', NULL, NULL, NULL, NULL, 1, NULL, NULL, NULL,
    8, 8, 8, 8, 3, 0, 0, 0, 1, 2, 0, 1, 1, 0, 0, 'Cánh mở quay', NULL);");
            // Shared price data: 100,000 for the materials the schema lists and 20,000 for the
            // added steel row. It also holds one 2440 × 3660 glass stock sheet, K5 at 200,000 a
            // square metre, hinge BL1 at 50,000 with three in kit 1, and the sundry items the
            // summary tests look up by code.
            DataTables.CommonDataDbPath = NewDatabase("datadungchung", @"
UPDATE L_vatlieu SET dongia = 100000;
UPDATE M_khokinh SET w = 2440, h = 3660;
UPDATE N_danhsachkinh SET kihieu = 'K5', tenkinh = 'Kính 5 ly', chieudaykinh = 5, gia_m2 = 200000;
INSERT INTO M_dsbophukien (madsbopk, makieuPk, tenbopk, mapk1, slpk1) VALUES (1, 'MQ', 'Bộ mở quay', 1, 3);
INSERT INTO N_dsphukien (madspk, makieuPk, Kihieu, tengoi, mausac, donvi, giaPhukien1, giaPhukien2, giaPhukien3, giaPhukien4, thutuExcel)
    VALUES (1, 'MQ', 'BL1', 'Bản lề', 'Bạc', 'Cái', 50000, 50000, 50000, 50000, 1);
INSERT INTO L_vatlieu VALUES (4, 'Thép', 20000);
INSERT INTO L_kieuvtp VALUES (1, 'Vật tư phụ');
INSERT INTO N_vattuphu VALUES (1, 1, 'ZK', 'Zoăng khung', 8000, 'm'), (412, 1, 'VN', 'Vít nở', 500, 'Cái'), (901, 1, 'R1', 'Ray', 1, 'm'),
    (921, 1, 'R2', 'Ray', 1, 'm'), (941, 1, 'KS', 'Keo silicon', 100, 'ml'), (961, 1, 'KB', 'Keo bọt', 50, 'ml'), (981, 1, 'KD', 'Keo dán', 10, 'ml'),
    (1201, 1, 'CN', 'Chèn', 1000, 'm2');");
            ProjectSettings.ProductCodeA = ConfigurationManager.AppSettings["ServerUrl"];
            // Fills DataTables from the two databases just set. Any later change to them needs
            // another call, as the material-cost test shows.
            DataLoader.LoadAllData();
            byte[] png;
            // A blank 40 × 50 PNG, used for both door pictures so the exports have an image to
            // place.
            using (var bmp = new Bitmap(40, 50))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            var doors = new List<DoorAssembly>();
            for (int i = 1; i <= 2; i++)
            {
                DoorAssembly door = FrameFactory.CreateFrame("D" + i, i, 1200, 1500, 0, 0, "Cửa sổ " + i, 0, 0, 0, Flag.Off);
                door.Number = i;
                door.PreviewImage = png;
                door.ImageData = png;
                DoorPanel5 frame = door.Leaves[0].Frames[0];
                DoorBuilder.BuildDoor(frame.Joints[0], 1, false, 0, true, 0, frame.State, Grade.Option1, 0, frame.Spacing, frame.Tag);
                doors.Add(door);
            }
            var window = new MainWindow();
            // The handlers read these static fields, so they are set before any Run.
            // selectedDoorId 1 makes D1 the door the single-door exports use.
            MainWindow.projectFrames = doors;
            MainWindow.selectedDoorId = 1;
            MainWindow.currentProject = new ProjectInfo("Nhà phố A", "Tòa B", "", 1, 1, "0901234567", "", "Hà Nội");
            MainWindow.appSettings = new CompanyInfo("Cửa Nhôm An", "Hà Nội", "0901234567", "an@cuanhom.example", "cuanhom.example", new Bitmap(40, 50));
            return window;
        }

        /// <summary>
        /// Calls a main-window handler while a UI timer answers what it opens: a message box is read
        /// (its text returned) and closed, and a form named in script gets its script once.
        /// </summary>
        static List<string> Run(MainWindow window, string handler, Dictionary<string, Action<Form>> script = null)
        {
            // Message texts in the order the boxes were answered; an empty result means no box
            // appeared.
            var messages = new List<string>();
            // A form stays open over many ticks, so this set keeps its script from running more
            // than once.
            var done = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, and it keeps ticking inside the modal
            // loops the handler's dialogs run.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // Works on a copy, since answering a form can close it while the loop runs.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            // The text comes from the box's private msgbox_text field; setting
                            // DialogResult then closes the modal box.
                            messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                            form.DialogResult = DialogResult.OK;
                        }
                        else if (script != null && !done.Contains(form) && script.ContainsKey(form.GetType().Name))
                        {
                            done.Add(form);
                            // Posted rather than run inside the tick, so the tick returns before
                            // the script clicks buttons that open further dialogs.
                            form.BeginInvoke(script[form.GetType().Name], form);
                        }
                    }
                };
                timer.Start();
                // The handler is private, so it is found by name and called with a null sender. It
                // returns only once every dialog it opened is closed, and any exception inside it
                // arrives wrapped in TargetInvocationException.
                typeof(MainWindow).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty });
            }
            return messages;
        }

        static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        static void Type(Form form, string box, string text)
        {
            // Setting Text raises the box's TextChanged without giving it focus.
            form.Controls.Find(box, true)[0].Text = text;
        }

        /// <summary>The cells of a written sheet, row by row up to each row's last value (the merge and picture lines left out).</summary>
        string[][] Sheet(string workbook, string sheet = "Sheet1")
        {
            // For example, workbook baogia and sheet Sheet1 read baogia1_Sheet1.tsv in outDir.
            return File.ReadAllLines(Path.Combine(outDir, workbook + "1_" + sheet + ".tsv"))
                .Where(l => !l.StartsWith("#")).Select(l => l.TrimEnd('\t').Split('\t')).ToArray();
        }

        static string[] Row(string[][] cells, string first)
        {
            // First throws if no row matches, which fails the test.
            return cells.First(r => r[0] == first);
        }

        [Fact]
        public void EmptyProjectShowsTheNoDoorWarningAndWritesNoWorkbook()
        {
            using (MainWindow window = Window())
            {
                // Emptied after Window, so the handler meets a project with no doors.
                MainWindow.projectFrames = new List<DoorAssembly>();
                Assert.Equal(new[] { "Công trình hiện tại chưa có hệ cửa nào. Vì vậy bạn chưa thể sử dụng chức năng này !" },
                    Run(window, "menuGasketSummary_Click"));
                Assert.False(Directory.Exists(outDir));
            }
        }

        [Fact]
        public void ProductionDataSheetListsTheSelectedDoorsBarsGlassAndAccessories()
        {
            using (MainWindow window = Window())
            {
                Assert.Empty(Run(window, "menuProductionData_Click"));
                string[][] cells = Sheet("solieusanxuat");
                // The third cell of the seventh row names the selected door.
                Assert.Equal("D1", cells[6][2]);
                Assert.Equal(new[] { "K1", "Khung bao", "", "", "1200 (ngang)", "2", "45° - 45°", "mm" }, Row(cells, "K1").Take(8));
                Assert.Equal(new[] { "K5", "Kính 5 ly", "", "", "956x1256", "1", "", "Tấm" }, Row(cells, "K5").Take(8));
                Assert.Equal(new[] { "BL1", "Bản lề", "", "", "", "3" }, Row(cells, "BL1").Take(6));
            }
        }

        [Fact]
        public void QuotationUsesTheCoefficientAndFormulaSetInItsDialogsAndWritesTheQuoteTotal()
        {
            using (MainWindow window = Window())
            {
                // Each click that opens a dialog waits for it to close. So A is added, S*A saved
                // and the quote made in that order, and only then is QuotationForm closed.
                var script = new Dictionary<string, Action<Form>>
                {
                    ["QuotationForm"] = f => { Click(f, "btnHeso"); Click(f, "btnCongthuc"); Click(f, "btnBaogia"); f.Close(); },
                    ["CoefficientForm"] = f => { Type(f, "txtKyhieu", "A"); Type(f, "txtTengoi", "Đơn giá m2"); Type(f, "txtGia", "1000"); Click(f, "btnThemMoi"); Click(f, "guna2Button6"); },
                    ["FormulaSettingsForm"] = f => { Type(f, "txtCongthuc", "S*A"); Click(f, "btn_luu"); },
                    ["QuoteTypeForm"] = f => Click(f, "OK_buttonX1"),
                };
                Assert.Empty(Run(window, "menuQuotation_Click", script));
                // The added coefficient lands after the eight rows already in the table.
                Assert.Equal("A", DataTables.Table27.Rows[8]["Kihieu"]);
                string[][] cells = Sheet("baogia");
                Assert.Equal("BÁO GIÁ CHI TIẾT", cells[0][0]);
                // 1.8 m2 at A = 1000 a unit, for one D1 and two D2.
                Assert.Equal(new[] { "2", "D2", "Cửa sổ 2", "1200", "1500", "1.80", "2", "3.60", "1,000", "1,800", "3,600" }, Row(cells, "2"));
                // 1.8 + 3.6 = 5.4 square metres, 1 + 2 = 3 units, and 1,800 + 3,600 = 5,400.
                Assert.Equal(new[] { "Tổng cộng", "", "", "5.4", "", "", "3", "", "", "5,400" }, Row(cells, "Tổng cộng"));
            }
        }

        [Fact]
        public void CoefficientAddedAfterTheBuiltInOnesCanBeEditedAndDeleted()
        {
            using (MainWindow window = Window())
            {
                var edited = new List<string>();
                var script = new Dictionary<string, Action<Form>>
                {
                    ["QuotationForm"] = f => { Click(f, "btnHeso"); f.Close(); },
                    ["CoefficientForm"] = f =>
                    {
                        Type(f, "txtKyhieu", "A"); Type(f, "txtGia", "1000"); Click(f, "btnThemMoi");
                        Type(f, "txtKyhieu", "B"); Click(f, "btnSua");
                        DataRow last = DataTables.Table27.Rows[DataTables.Table27.Rows.Count - 1];
                        edited.Add(last["maheso"] + " " + last["Kihieu"]);
                        Click(f, "guna2Button5"); Click(f, "guna2Button6");
                    },
                };
                Assert.Empty(Run(window, "menuQuotation_Click", script));
                // The added row took maheso 9, and after btnSua it carries B.
                Assert.Equal(new[] { "9 B" }, edited);
                // The quotation test shows guna2Button6 keeps an added row, so the click on
                // guna2Button5 is what takes it off, leaving eight.
                Assert.Equal(8, DataTables.Table27.Rows.Count);
            }
        }

        [Fact]
        public void CoefficientTypedWithADecimalCommaIsStoredAsItsValue()
        {
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // vi-VN writes decimals with a comma, so "1,5" and "2,5" must parse as 1.5 and 2.5 on
            // both the add and the edit path.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
            try
            {
                using (MainWindow window = Window())
                {
                    var stored = new List<float>();
                    var script = new Dictionary<string, Action<Form>>
                    {
                        ["QuotationForm"] = f => { Click(f, "btnHeso"); f.Close(); },
                        ["CoefficientForm"] = f =>
                        {
                            Type(f, "txtKyhieu", "A"); Type(f, "txtGia", "1,5"); Click(f, "btnThemMoi");
                            stored.Add((float)DataTables.Table27.Rows[DataTables.Table27.Rows.Count - 1]["giatri"]);
                            Type(f, "txtGia", "2,5"); Click(f, "btnSua");
                            stored.Add((float)DataTables.Table27.Rows[DataTables.Table27.Rows.Count - 1]["giatri"]);
                            Click(f, "guna2Button6");
                        },
                    };
                    Assert.Empty(Run(window, "menuQuotation_Click", script));
                    Assert.Equal(new[] { 1.5f, 2.5f }, stored);
                }
            }
            finally
            {
                // Restored even when an assertion fails, so later tests on this thread parse as
                // before.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void SplitAverageQuoteListsEachDoorsAccessoriesApart()
        {
            using (MainWindow window = Window())
            {
                Sql_Dal.OleDbDataAccess.ExecuteInTransaction("update K_congthucBaogia set congthuc = 'S*1000+G' where ma = 1", DataTables.CommonDataDbPath);
                var script = new Dictionary<string, Action<Form>>
                {
                    ["QuotationForm"] = f => { Click(f, "btnBaogia"); f.Close(); },
                    ["QuoteTypeForm"] = f => { ((RadioButton)f.Controls.Find("bg_khongTach_radioButton2", true)[0]).Checked = true; Click(f, "OK_buttonX1"); },
                };
                Assert.Empty(Run(window, "menuQuotation_Click", script));
                string[][] cells = Sheet("baogia");
                Assert.Equal("BÁO GIÁ TRUNG BÌNH TÁCH PHỤ KIỆN", cells[0][0]);
                // Three hinges of 50,000 a leaf, priced with no area.
                Assert.Equal(new[] { "D2", "", "", "1200 x 1500", "", "", "2", "1.8", "3.6" }, Row(cells, "D2").Take(9));
                Assert.Equal(new[] { "2", "Phụ kiện D2", "", "", "Bộ", "", "2", "", "", "150,000", "300,000" }, Row(cells, "2"));
                // 150,000 for the single D1 plus 300,000 for the two D2.
                Assert.Equal("450,000", Row(cells, "Tổng phụ kiện")[9]);
            }
        }

        [Fact]
        public void QuotedMaterialCostPricesEachProfileByItsRunLengthAndWeight()
        {
            using (MainWindow window = Window())
            {
                // Only the profiles keep a price; G is the material cost of one unit.
                Sql_Dal.OleDbDataAccess.ExecuteInTransaction("update K_congthucBaogia set congthuc = 'G' where ma = 1", DataTables.CommonDataDbPath);
                Sql_Dal.OleDbDataAccess.ExecuteInTransaction("update N_danhsachkinh set gia_m2 = 0", DataTables.CommonDataDbPath);
                Sql_Dal.OleDbDataAccess.ExecuteInTransaction("update N_vattuphu set giavtp = 0", DataTables.CommonDataDbPath);
                Sql_Dal.OleDbDataAccess.ExecuteInTransaction("update N_dsphukien set giaPhukien1 = 0, giaPhukien2 = 0, giaPhukien3 = 0, giaPhukien4 = 0", DataTables.CommonDataDbPath);
                // The prices above were loaded at Window time; this reload makes the zeroed ones
                // take effect.
                DataLoader.LoadAllData();
                var script = new Dictionary<string, Action<Form>>
                {
                    ["QuotationForm"] = f => { Click(f, "btnBaogia"); f.Close(); },
                    ["QuoteTypeForm"] = f => Click(f, "OK_buttonX1"),
                };
                Assert.Empty(Run(window, "menuQuotation_Click", script));
                // K1: 2 x 1200 + 2 x 1500 at 1.2 kg/m; C1: 2 x 1096 + 2 x 1396 at 1 kg/m; 100,000 a kg.
                Assert.Equal("1,146,400", Row(Sheet("baogia"), "1")[9]);
            }
        }

        [Fact]
        public void ProfileSummaryCutsTheFrameBarsFromStockBars()
        {
            using (MainWindow window = Window())
            {
                Assert.Empty(Run(window, "menuProfileSummary_Click"));
                string[][] parts = Sheet("tonghop_Profile");
                Assert.Equal(new[] { "K1", "Khung bao", "", "D1", "1200 (ngang)", "", "45 x 45", "2" }, Row(parts, "K1"));
                // Six bars of 1200 and six of 1500 take three stock bars of 5800 (kerf 5), priced by
                // weight of the stock bars: 1.2 x 5.8 x 3 = 20.88 at 100,000.
                Assert.Equal(new[] { "K1", "Khung bao", "", "3", "20.88", "100,000", "2,088,000" }, Sheet("tonghop_Profile", "Sheet3")[7]);
            }
        }

        [Fact]
        public void SteelSummaryListsTheCoresOfTheUpvcBars()
        {
            using (MainWindow window = Window(1))
            {
                Assert.Empty(Run(window, "menuSteelSummary_Click"));
                string[][] parts = Sheet("tonghop_Profile");
                // K1 of 1203 (1200 and the weld allowance) less 50 at each mitred end, cut square.
                Assert.Equal(new[] { "LT1", "Lõi thép 1", "", "D2", "1103", "", "90 x 90", "4" }, parts[9]);
            }
        }

        [Fact]
        public void GlassSummaryCountsThePanesAndTheStockSheets()
        {
            using (MainWindow window = Window())
            {
                Assert.Empty(Run(window, "menuGlassSummary_Click"));
                // Each pane is 0.956 × 1.256 ≈ 1.20 m², so D2's two panes give 2.40.
                Assert.Equal(new[] { "2", "Kính 5 ly", "", "956 x 1256", "D2", "2", "2.40" }, Sheet("tonghop_kinh")[8]);
                // The three panes nest on one stock sheet.
                Assert.Contains(Sheet("tonghop_kinh", "Sheet2"), r => r[0] == "Số lượng khổ kính cắt" && r[4] == "1");
                // The cost is 8.93 × 200,000: the sheet's 2.44 × 3.66 = 8.9304 m² taken at two
                // places, where the full area would give 1,786,080.
                Assert.Equal(new[] { "Kính 5 ly", "2440x3660", "1", "8.93", "200,000", "1,786,000" }, Sheet("tonghop_kinh", "Sheet3")[7]);
            }
        }

        [Fact]
        public void AccessorySummaryAddsTheHingesOfBothDoors()
        {
            using (MainWindow window = Window())
            {
                Assert.Empty(Run(window, "menuAccessorySummary_Click"));
                // Three hinges a unit over three units make 9, and 9 × 50,000 = 450,000.
                Assert.Equal(new[] { "1", "1", "Bản lề", "", "9", "50,000", "450,000" }, Sheet("tonghopphukien")[7]);
            }
        }

        [Fact]
        public void DrawingSummaryWritesABlockPerDoor()
        {
            using (MainWindow window = Window())
            {
                Assert.Empty(Run(window, "menuDrawingSummary_Click"));
                string[][] cells = Sheet("tonghop_banve");
                // Columns from the thirteenth on hold each label and its value.
                Assert.Contains(cells, r => r.Skip(12).SequenceEqual(new[] { "Kí hiệu", "D2" }));
                // Two size rows means one block for D1 and one for D2, not one per unit.
                Assert.Equal(2, cells.Count(r => r.Skip(12).SequenceEqual(new[] { "Kích thước", "1200x1500 (mm)" })));
            }
        }

        [Fact]
        public void MaterialSummaryCountsTheAnchorsOfBothDoors()
        {
            using (MainWindow window = Window())
            {
                Assert.Empty(Run(window, "menuMaterialSummary_Click"));
                // Eight anchors a unit at 500, for one D1 and two D2.
                Assert.Equal(new[] { "VN", "Vít nở", "", "", "24", "Cái", "500", "12,000" }, Sheet("tonghop_vattuphu")[7]);
            }
        }

        [Fact]
        public void MaterialSummaryAreaRowAddsTheThirdLeavesOfBothDoors()
        {
            // frame type 14 records the area of the third leaf under item 1201
            using (MainWindow window = Window(2, 14, 11))
            {
                Assert.Empty(Run(window, "menuMaterialSummary_Click"));
                // The area is read from D1's model rather than worked out here, and the expected
                // row scales it by three units.
                float area = MainWindow.projectFrames[0].Leaves[0].Frames[0].Joints[0].Handle.CornerC.Area;
                // one D1 and two D2 at 1,000 a square metre (the area shown whole, in the sheet's format)
                Assert.Equal(new[] { "CN", "Chèn", "", "", Math.Round(3 * area).ToString(), "m2", "1,000", Math.Round(3 * area * 1000).ToString("#,###", CultureInfo.InvariantCulture) },
                    Row(Sheet("tonghop_vattuphu"), "CN"));

                // a total past 2^24 is written whole: 24 screws at 699,051 and 405 ml of foam at 1, the rest free
                foreach (System.Data.DataRow row in DataTables.Table35.Rows)
                    row["giavtp"] = (string)row["kihieu"] == "VN" ? 699051f : (string)row["kihieu"] == "KB" ? 1f : 0f;
                // The prices were changed only in the loaded table, with no reload, and the total
                // below depends on them.
                Assert.Empty(Run(window, "menuMaterialSummary_Click"));
                // 24 × 699,051 = 16,777,224, plus 405 makes 16,777,629. Above 2^24 = 16,777,216 a
                // float steps by 2, so this odd total is not a float value.
                Assert.Equal("16,777,629", Row(Sheet("tonghop_vattuphu"), "Tổng cộng")[7]);
            }
        }

        [Fact]
        public void GasketSummaryPricesTheGasketLengthOfBothDoorsPerMetre()
        {
            using (MainWindow window = Window())
            {
                Assert.Empty(Run(window, "menuGasketSummary_Click"));
                // 4984 mm a door for one D1 and two D2: 14.95 m (shown in the sheet's "#,###").
                string[][] cells = Sheet("tonghop_zoang");
                // 14.95 × 8,000 = 119,600. The full 14.952 m would give 119,616, so the amount
                // uses the length at two places.
                Assert.Equal(new[] { "ZK", "Zoăng khung", "", "", "15", "m", "8,000", "119,600" }, cells[7]);
                // The signature line carries the current day, month and year, built here from the
                // same clock.
                Assert.Equal("Ngày " + DateTime.Now.ToString("dd") + " Tháng " + DateTime.Now.ToString("MM") + " Năm " + DateTime.Now.ToString("yyyy"), cells[10][0]);
            }
        }

        [Fact]
        public void GlassDrillingDrawingHasABlockPerPaneOfTheSelectedDoor()
        {
            using (MainWindow window = Window())
            {
                Assert.Empty(Run(window, "menuGlassDrilling_Click"));
                // The selected door D1 has one pane, Tamkinh1, of 956 by 1256.
                Assert.Contains(Sheet("banve_ducloKinh"), r => r.SequenceEqual(new[] { "", "Tamkinh1", "1 (Tấm)", "956 x 1256", "Kính cánh" }));
            }
        }
    }
}
