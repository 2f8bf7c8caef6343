/*
 * Tests the program's start-up path by building fresh databases from the schema scripts, seeding
 * two door records and running HomeForm's project load. The tests then drive the main window, its
 * file menu and the licence status through reflection on non-public members. All tests share
 * static state: the database paths in DataTables, the project settings and
 * MainWindow.projectFrames, so each test that needs a project rebuilds it first. DialogAnswerer
 * keeps modal boxes from blocking a test by answering them on a timer while the test's call is
 * still running.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BravaTia.A_formchinh;
using BravaTia.Api;
using BravaTia.Sql_Dal;
using Xunit;

namespace BravaTia.Tests
{
    /// <summary>
    /// The start behind the licence check: HomeForm's loading of fresh databases made from
    /// 001_BravaTia/Database/*.sql, the main window it opens, and the licence status, against the
    /// server stand-in at the ServerUrl setting (hosted for the run by ServerStandIn).
    /// </summary>
    public class StartTests
    {
        static readonly byte[] Png = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR4nGP4//8/AwAI/AL+p5qgoAAAAABJRU5ErkJggg==");

        public StartTests()
        {
            // xUnit builds a new instance for each test, so every test starts with ProductCodeA
            // reset to the configured ServerUrl, whatever an earlier test left there.
            ProjectSettings.ProductCodeA = ConfigurationManager.AppSettings["ServerUrl"];
        }

        static string NewDatabase(string schema)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until a folder holds the schema script; at the
            // file-system root GetDirectoryName returns null and the next Path.Combine throws, so
            // a run outside the source tree fails here.
            while (!File.Exists(Path.Combine(dir, "001_BravaTia", "Database", schema + ".sql")))
                dir = Path.GetDirectoryName(dir);
            // A fresh GUID name gives every call its own file, so tests never share or overwrite a
            // database.
            string file = Path.Combine(Path.GetTempPath(), "bravatia-" + Guid.NewGuid().ToString("N") + ".dbdo");
            File.WriteAllBytes(file, new byte[0]);
            using (var conn = OleDbConnectionFactory.CreateConnection(file))
            {
                conn.Open();
                var command = conn.CreateCommand();
                // The whole script runs as a single command, so it must be executable as one
                // batch.
                command.CommandText = File.ReadAllText(Path.Combine(dir, "001_BravaTia", "Database", schema + ".sql"));
                command.ExecuteNonQuery();
            }
            return file;
        }

        /// <summary>Fresh working files holding a project of two doors, D1 and D2, loaded as HomeForm loads them.</summary>
        static void StartWithTwoDoors()
        {
            DataTables.TordaToDbPath = NewDatabase("TordaTo");
            DataTables.CommonDataDbPath = NewDatabase("datadungchung");
            DataTables.ThongsoDbPath = NewDatabase("thongtinDN");
            using (var conn = OleDbConnectionFactory.CreateProductConnection())
            {
                conn.Open();
                var command = conn.CreateCommand();
                // Seeds two doors, D1 at 1200 by 1500 and D2 at 800 by 2200, through the product
                // connection that reads the paths set just above.
                Sql_Bll.HecuaSqlWriter.InsertHecuaRecord(1, "D1", 1, 1200, 1500, 0, 0, "", Png, 1, 1, Png, 1, command);
                Sql_Bll.HecuaSqlWriter.InsertHecuaRecord(2, "D2", 2, 800, 2200, 0, 0, "", Png, 1, 1, Png, 1, command);
            }
            // The target is null because LoadProject is static; the paths must be assigned before
            // this call.
            Call(typeof(HomeForm), null, "LoadProject");
        }

        static object Call(Type type, object target, string method)
        {
            // If no method of that name exists, m is null and the next line throws.
            MethodInfo m = type.GetMethod(method, BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            // Only two shapes are supported: a method with no parameters, or an event handler
            // taking a sender and EventArgs. Any other signature fails at Invoke.
            object[] args = m.GetParameters().Length == 0 ? new object[0] : new object[] { null, EventArgs.Empty };
            return m.Invoke(target, args);
        }

        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        static List<PictureBox> Doors(MainWindow window)
        {
            // Empty grid slots are PictureBoxes without an image, so the Image filter keeps only
            // the placed doors.
            return Field<Panel>(window, "pnlProject").Controls.OfType<PictureBox>().Where(p => p.Image != null).ToList();
        }

        /// <summary>
        /// Answers the program's modal boxes from a UI timer: a message box is read (its text kept in
        /// Messages) and answered Yes/OK; a file dialog is confirmed with the name set before it opened.
        /// </summary>
        internal sealed class DialogAnswerer : IDisposable
        {
            public readonly List<string> Messages = new List<string>();
            /// <summary>
            /// This is a Windows Forms timer, so its ticks arrive on the UI thread. They keep
            /// arriving while a modal box runs its own message loop, which lets the handler close
            /// the box the test opened.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 100 };

            public DialogAnswerer()
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        // Message boxes are recognised by their runtime type name, and their text
                        // is read from a private field.
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                            form.DialogResult = DialogResult.Yes;
                            // Only one box is handled per tick; a box opened after it waits for
                            // the next tick, 100 ms later.
                            return;
                        }
                        if (form.GetType().FullName.StartsWith("System.Windows.Forms.CommonDialog"))
                        {
                            Button ok = null;
                            foreach (Button b in AllButtons(form))
                                if (b.Text == "Open" || b.Text == "Save") ok = b;
                            ok.PerformClick();
                            return;
                        }
                    }
                };
                timer.Start();
            }

            static IEnumerable<Button> AllButtons(Control parent)
            {
                foreach (Control c in parent.Controls)
                {
                    if (c is Button) yield return (Button)c;
                    // Recurses into every child control, because dialog buttons can sit inside
                    // nested containers.
                    foreach (Button b in AllButtons(c)) yield return b;
                }
            }

            public void Dispose()
            {
                timer.Dispose();
            }
        }

        [Fact]
        public void StartShowsTheProjectsTwoDoorsAtTheServersGridPositions()
        {
            StartWithTwoDoors();
            using (var window = new MainWindow())
            {
                window.Show();
                List<PictureBox> doors = Doors(window);
                Assert.Equal(new[] { "1", "2" }, doors.Select(p => p.Name));
                // The same panel sizes the window uses are sent to the server, so the second
                // door's expected place comes from the server's answer. For example, a slot of
                // Width 130 and Height 0 gives Point(132, 2).
                List<Api.Dimension> slots = ServerApi.FetchRecordList(ProjectSettings.ClientKey, ProjectSettings.SettingTextC,
                    5, ThanhphanBanve.PanelSizes.LargeIconWidth, ThanhphanBanve.PanelSizes.LargeIconHeight, 2, ProjectSettings.ProductCodeA);
                Assert.Equal(new Point((int)slots[1].Width + 2, (int)slots[1].Height + 2), doors[1].Location);
                // One row of five slots, three of them empty.
                Assert.Equal(5, Field<Panel>(window, "pnlProject").Controls.Count);
                // The first frame keeps the 1500 given to D1 when it was seeded.
                Assert.Equal(1500f, MainWindow.projectFrames[0].Height);
            }
        }

        [Fact]
        public void TextDroppedFromAnotherProgramLeavesTheProjectAsItWas()
        {
            StartWithTwoDoors();
            using (var window = new MainWindow())
            {
                window.Show();
                var drop = new DragEventArgs(new DataObject(DataFormats.Text, "cửa sổ"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                // The drag handler is called directly with a null sender, and the dropped data is
                // plain text rather than a door.
                typeof(MainWindow).GetMethod("pnlProject_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, drop });
                Assert.Equal(new[] { "1", "2" }, Doors(window).Select(p => p.Name));
                Assert.Equal(Cursors.Default, window.Cursor);
            }
        }

        [Fact]
        public void LicenceStatusShowsTheServersRefusal()
        {
            // No project is loaded here; the licence check must report false and must not change
            // ProductCodeA.
            Assert.False((bool)Call(typeof(HomeForm), null, "CheckLicence"));
            Assert.False(ProjectSettings.IsActivated);
            Assert.Equal(ConfigurationManager.AppSettings["ServerUrl"], ProjectSettings.ProductCodeA);
            using (var window = new MainWindow())
            using (var answers = new DialogAnswerer())
            {
                Call(typeof(MainWindow), window, "menuLicenseStatus_Click");
                // Exactly one box must appear, and its text must be the API client's stored
                // message.
                Assert.Equal(new[] { ProjectSettings.ApiClient._10802506 }, answers.Messages);
            }
            Assert.Contains("bản quyền", ProjectSettings.ApiClient._10802506);
        }

        [Fact]
        public void SavedProjectOpensAgainThroughTheFileMenu()
        {
            StartWithTwoDoors();
            string saved = Path.Combine(Path.GetTempPath(), "bravatia-" + Guid.NewGuid().ToString("N") + ".avdo");
            using (var window = new MainWindow())
            using (var answers = new DialogAnswerer())
            {
                window.Show();
                Field<SaveFileDialog>(window, "saveProjectDialog").FileName = saved;
                Call(typeof(MainWindow), window, "menuSaveProject_Click");
                // Saving copies the working TordaTo database byte for byte to the chosen file.
                Assert.Equal(File.ReadAllBytes(DataTables.TordaToDbPath), File.ReadAllBytes(saved));

                // Starting a new project must empty both the frame list and the panel before the
                // saved file is reopened.
                Call(typeof(MainWindow), window, "menuNewProject_Click");
                Assert.Empty(MainWindow.projectFrames);
                Assert.Empty(Doors(window));

                Field<OpenFileDialog>(window, "openProjectDialog").FileName = saved;
                // The file name was set before the menu opened the dialog, and DialogAnswerer
                // clicks its Open button.
                Call(typeof(MainWindow), window, "menuOpenProject_Click");
                Assert.Equal(new[] { "D1", "D2" }, MainWindow.projectFrames.Select(d => d.Code));
                Assert.Equal(new[] { "1", "2" }, Doors(window).Select(p => p.Name));
                // Only the new-project warning was shown, no error.
                Assert.Single(answers.Messages);
            }
        }
    }
}
