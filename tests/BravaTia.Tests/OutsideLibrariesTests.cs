/*
 * These tests drive program windows and embedded resources. One checks a form that syncs auxiliary
 * materials from a pending database file. One checks a form that builds explorer groups from
 * grouped button rows. One checks an accessory summary export written as tab-separated sheet
 * files, and one checks the bitmap resources. Each test swaps a static database path or project
 * setting and restores it in a finally block, so the tests rely on not running side by side.
 * FindAll and Find locate controls by type and name anywhere in a form's control tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BravaTia.A_formchinh;
using BravaTia.B_Admin;
using BravaTia.B_TabCaidat;
using BravaTia.B_TabXuatdulieu;
using BravaTia.Sql_Dal;
using BravaTia.ThongsoTable;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace BravaTia.Tests
{
    public class OutsideLibrariesTests
    {
        /// <summary>
        /// Walks the tree depth first and yields each match before searching its children, so
        /// controls nested in panels or groups are found too.
        /// </summary>
        static IEnumerable<T> FindAll<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T t) yield return t;
                foreach (T inner in FindAll<T>(c)) yield return inner;
            }
        }

        static T Find<T>(Control root, string name) where T : Control
        {
            // Single throws when no control, or more than one control, of that type has the name,
            // so a renamed or duplicated control fails the test here.
            return FindAll<T>(root).Single(c => c.Name == name);
        }

        [Fact]
        public void OldDataSyncFormShowsThePendingPathAndCopiesTheOldAuxiliaryMaterialsOntoTheirOwnRows()
        {
            string saved = DataTables.TordaToDbPath;
            // The old database holds auxiliary row VT and accessory PK, and the pending file holds
            // VT2 under the same id 5, so the test can tell which side's values end up in the
            // product database.
            DataTables.TordaToDbPath = OutputTests.NewDatabase("TordaTo", "INSERT INTO N_vattuphu VALUES (5, 1, 'VT', 'Cũ', 10, 'cái'); INSERT INTO N_dsphukien (madspk, Kihieu, tengoi) VALUES (5, 'PK', 'Phụ kiện');");
            MainWindow.pendingDatabasePath = OutputTests.NewDatabase("TordaTo", "INSERT INTO N_vattuphu VALUES (5, 1, 'VT2', 'Mới', 10, 'm');");
            try
            {
                using (var form = new OldDataSyncForm())
                using (var answers = new StartTests.DialogAnswerer())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal(MainWindow.pendingDatabasePath, Find<TextBox>(form, "txtUrl").Text);
                    Assert.False(Find<ProgressBarX>(form, "progressBarX1").Visible);
                    // Clearing select-all before ticking the auxiliary-material box limits the
                    // sync to that one table, which is why accessory PK must survive unchanged.
                    Find<CheckBox>(form, "cbox_chontatca").Checked = false;
                    Find<CheckBox>(form, "cbox_Vattuphu").Checked = true;
                    Find<Button>(form, "btnDongbo").PerformClick();
                    // Polls up to 500 times at 20 ms (about ten seconds) and stops early once the
                    // form hides itself after syncing.
                    for (int i = 0; i < 500 && form.Visible; i++)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(20);
                    }
                    // The answerer collects every message box shown, and exactly one must appear,
                    // reporting success.
                    Assert.Contains("thành công", answers.Messages.Single());
                }
                // After the sync, the product database's auxiliary row carries the pending file's
                // values.
                var rows = OleDbDataAccess.FillTableAndClose("SELECT N_vattuphu.* FROM N_vattuphu", OleDbConnectionFactory.CreateProductConnection());
                Assert.Equal(new object[] { "VT2", "Mới", "m" }, new[] { rows.Rows[0]["kihieu"], rows.Rows[0]["ten"], rows.Rows[0]["donvi"] });
                var accessories = OleDbDataAccess.FillTableAndClose("SELECT N_dsphukien.* FROM N_dsphukien", OleDbConnectionFactory.CreateProductConnection());
                Assert.Equal("PK", accessories.Rows[0]["Kihieu"]);
            }
            finally
            {
                // Resetting the pending path keeps later tests from seeing a sync source left over
                // from this one.
                MainWindow.pendingDatabasePath = string.Empty;
                DataTables.TordaToDbPath = saved;
            }
        }

        [Fact]
        public void ButtonItemFormShowsOneExplorerGroupPerGroupRowInIdOrderWithItsButtons()
        {
            // A temporary copy of the shipped database takes the inserts, so the shipped file
            // stays unchanged for other tests.
            string db = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dbdo");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TordaTo.dbdo"), db);
            string saved = DataTables.TordaToDbPath;
            DataTables.TordaToDbPath = db;
            try
            {
                byte[] png;
                using (var bmp = new Bitmap(8, 8))
                using (var ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Png);
                    png = ms.ToArray();
                }
                // Groups go in as id 2 then id 1, and buttons as 9, 5, 7, so the order assertions
                // show the form sorts by id rather than by insertion order.
                var inserts = new[]
                {
                    ("insert into N_groupItemBc(maGroupItem,tenGroupItem,Expanded) values(@a,@b,@c)", new[] { new object[] { 2, "Cửa đi", true }, new object[] { 1, "Cửa sổ", false } }),
                    ("insert into N_Bocuaanh(madsbocua,maGroupItem,anhbuttonItem,textButtonItem) values(@a,@b,@c,@d)",
                        new[] { new object[] { 9, 2, png, "Xếp trượt" }, new object[] { 5, 1, png, "Lùa" }, new object[] { 7, 2, png, "Mở quay" } }),
                };
                using (var con = OleDbConnectionFactory.CreateProductConnection())
                {
                    con.Open();
                    foreach (var (sql, rows) in inserts)
                        foreach (object[] row in rows)
                            using (var cmd = con.CreateCommand())
                            {
                                cmd.CommandText = sql;
                                for (int i = 0; i < row.Length; i++)
                                    cmd.Parameters.AddWithValue("@p" + i, row[i]);
                                cmd.ExecuteNonQuery();
                            }
                }
                using (var form = new ButtonItemForm())
                {
                    form.Show();
                    Find<Button>(form, "btnHienthiExplorerBar").PerformClick();
                    Application.DoEvents();
                    // The bar's groups are read from its Controls collection, one per group row.
                    List<ExplorerBarGroupItem> groups = FindAll<ExplorerBar>(form).Single().Controls.Cast<ExplorerBarGroupItem>().ToList();
                    Assert.Equal(new[] { "Cửa sổ", "Cửa đi" }, groups.Select(g => g.Text));
                    Assert.Equal(new[] { false, true }, groups.Select(g => g.Expanded));
                    // Group "Cửa đi" (id 2) owns buttons 9 and 7, which come back as 7 then 9,
                    // each named by its madsbocua.
                    Assert.Equal(new[] { "7", "9" }, groups[1].Controls.Cast<ButtonItem>().Select(b => b.Name));
                    // Button text is the stored caption with four leading spaces.
                    Assert.Equal("    Mở quay", groups[1].Controls[0].Text);
                    // adding with no id shows why and leaves the window open
                    Find<TextBox>(form, "txtmadsbocua").Text = "";
                    using (var answerer = new StartTests.DialogAnswerer())
                    {
                        Find<Button>(form, "btnThem").PerformClick();
                        Assert.Single(answerer.Messages);
                    }
                    // An empty id only raises a message and leaves the window open, so the test
                    // closes it itself.
                    Assert.True(form.Visible);
                    form.Close();
                }
            }
            finally
            {
                DataTables.TordaToDbPath = saved;
                File.Delete(db);
            }
        }

        [Fact]
        public void AccessorySummaryExportOfAnEmptyProjectWritesHeaderZeroTotalDateAndSignaturesIntoTheSheet()
        {
            // A fresh folder per run keeps the sheet files of separate runs apart.
            string outDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_DIR", outDir);
            // The export opens its template beside the running program; under the test host that is
            // the host's folder, so the template is put there for the run.
            string templates = Path.Combine(Application.StartupPath, "Templates_Excel");
            string template = Path.Combine(templates, "tonghopphukien.xlsx");
            // These flags record what the test creates, so the finally block removes only the
            // template and folder it placed.
            bool placed = !File.Exists(template), madeFolder = !Directory.Exists(templates);
            if (placed)
            {
                Directory.CreateDirectory(templates);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates_Excel", "tonghopphukien.xlsx"), template);
            }
            // A project with no frames leaves the item rows empty, which makes the total row fall
            // directly under the header rows.
            MainWindow.currentProject = new ProjectInfo("Nhà phố A", "Tòa B", "", 1, 0, "0901234567", "", "Hà Nội");
            MainWindow.projectFrames = new List<ThanhphanHecua.DoorAssembly>();
            // After 30 seconds the timer closes every open form, so a dialog left waiting cannot
            // hang ShowDialog and the run.
            var guard = new Timer { Interval = 30000 };
            guard.Tick += (s, e) => { guard.Stop(); foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); };
            try
            {
                guard.Start();
                using (var form = new AccessorySummaryForm())
                    form.ShowDialog();
                // The export writes one file per sheet, named after the workbook and the sheet.
                string[] lines = File.ReadAllLines(Path.Combine(outDir, "tonghopphukien1_Sheet1.tsv"));
                // Lines starting with '#' carry directives such as merges; every other line is a
                // row of tab-separated cells.
                string[][] cells = lines.Where(l => !l.StartsWith("#")).Select(l => l.Split('\t')).ToArray();
                Assert.Equal(13, cells.Length);
                Assert.Equal(new[] { "Nhà phố A", "", "", "Tòa B", "", "Kin Long" }, cells[3]);
                Assert.StartsWith("Địa chỉ : Hà Nội      Điện thoại : ", cells[4][0]);
                // Total row 8 right under the (empty) item rows: the count is 0 and the amount 0
                // shows blank in its "#,###" format.
                Assert.Equal(new[] { "Tổng cộng", "", "", "", "0", "", "" }, cells[7]);
                // Row 10 is built from today's day and month (two digits each) and the four-digit
                // year.
                Assert.Equal(new[] { "", "", "", "Ngày " + DateTime.Now.ToString("dd") + " Tháng " + DateTime.Now.ToString("MM") + " Năm " + DateTime.Now.ToString("yyyy") }, cells[9]);
                Assert.Equal(new[] { "Người lập phiếu", "", "", "Kế toán", "Giám đốc" }, cells[11]);
                Assert.Equal(new[] { "(Ký, họ tên)", "", "", "(Ký, họ tên)", "(Ký, họ tên)" }, cells[12]);
                // Subset requires these merges to be present but allows others in the file.
                Assert.Subset(new HashSet<string>(lines), new HashSet<string> { "#merge\tA4:C4", "#merge\tA5:G5", "#merge\tA8:B8", "#merge\tD10:G10", "#merge\tE12:G12", "#merge\tA13:C13" });
            }
            finally
            {
                guard.Dispose();
                Environment.SetEnvironmentVariable("EXCEL_STANDIN_DIR", null);
                if (placed) File.Delete(template);
                if (madeFolder) Directory.Delete(templates);
                // The output folder is deleted with its contents even when an assertion failed.
                if (Directory.Exists(outDir)) Directory.Delete(outDir, true);
            }
        }

        [Fact]
        public void ResourcesGiveABitmapForEveryImageName()
        {
            // The generated resource class is looked up by name, since its properties are internal
            // static and cannot be reached directly from the test.
            Type resources = typeof(DataTables).Assembly.GetType("BravaTia.Properties.Resources");
            PropertyInfo[] images = resources.GetProperties(BindingFlags.Static | BindingFlags.NonPublic).Where(p => p.PropertyType == typeof(Bitmap)).ToArray();
            // The count pins the resource set at 87 images.
            Assert.Equal(87, images.Length);
            // Each getter must return a Bitmap, so an image missing from the resources fails here.
            Assert.All(images, p => Assert.IsType<Bitmap>(p.GetValue(null)));
        }
    }
}
