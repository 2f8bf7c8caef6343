using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using BravaTia.Api;
using BravaTia.ThanhphanHecua;

namespace BravaTia.A_formchinh
{
    /// <summary>
    /// Start-up form run by Program.Main: asks the licence server, loads the data, the company
    /// info and the project's doors, then opens MainWindow and stays hidden behind it for the
    /// whole run (MainWindow_FormClosed ends the application).
    /// </summary>
    public class HomeForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The project's doors (A_hecua folder 1) that MainWindow takes as its projectFrames.
        /// </summary>
        public static List<DoorAssembly> LoadedComponents = new List<DoorAssembly>();

        public HomeForm()
        {
            InitializeComponent();
        }

        private void HomeForm_Load(object sender, EventArgs e)
        {
            // An account the server does not accept runs unactivated once the user says Yes;
            // No ends the application.
            if (CheckLicence() == false)
            {
                // Under Mono, Yes throws when no browser can be started; it returns as on Windows.
                try { SmallMsg.Msge.thbbq(ProjectSettings.ApiClient._10802506); } catch (System.ComponentModel.Win32Exception) { }
            }
        }

        private void HomeForm_Shown(object sender, EventArgs e)
        {
            // No on the licence prompt has closed this form already (Mono still raises Shown).
            if (this.IsDisposed)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            LoadProject();
            MainWindow mainWindow = new MainWindow();
            this.Hide();
            mainWindow.Show();
        }

        /// <summary>
        /// Points every server call at the ServerUrl setting, signs in, and keeps the activation
        /// record with the licence status text in ProjectSettings.ApiClient.
        /// </summary>
        private static bool CheckLicence()
        {
            ProjectSettings.ProductCodeA = ConfigurationManager.AppSettings["ServerUrl"];
            AuthRequest auth = ServerApi.FetchProfile(ProjectSettings.ClientKey, ProjectSettings.ProductCodeA);
            // FetchUserRecord ends the process when the server gives no record.
            SyncRequest record = ServerApi.FetchUserRecord(ProjectSettings.ClientKey, ProjectSettings.ProductCodeB, ProjectSettings.ProductCodeA);
            ProjectSettings.ApiClient = new SyncResult
            {
                IsUpdated = record.IsUpdated,
                ServerId = record.ServerId,
                LocalId = record.LocalId,
                _10802506 = ServerApi.CheckLicenseStatus(ProjectSettings.ClientKey, ProjectSettings.ProductCodeB)
            };
            ProjectSettings.IsActivated = auth != null && auth.Accepted;
            return ProjectSettings.IsActivated;
        }

        /// <summary>
        /// Fills the DataTables caches, the company info (Table03) and LoadedComponents.
        /// </summary>
        private static void LoadProject()
        {
            DataLoader.LoadAllData();
            DataTables.Table03 = Sql_Bll.TableQueries.LoadCompanyInfo(Visibility.Option0, Sql_Dal.OleDbConnectionFactory.CreateDataSourceConnection());
            LoadedComponents = LoadProjectDoors();
        }

        /// <summary>
        /// Loads every door of A_hecua folder 1 from the working database, in maHc order.
        /// </summary>
        internal static List<DoorAssembly> LoadProjectDoors()
        {
            List<DoorAssembly> doors = new List<DoorAssembly>();
            using (OleDbConnection conn = Sql_Dal.OleDbConnectionFactory.CreateProductConnection())
            {
                conn.Open();
                DataTable table = Sql_Bll.TableQueries.LoadHecuaFolderOne(Visibility.Option1, conn);
                foreach (DataRow row in table.Rows)
                {
                    doors.Add(Sql_Bll.DoorSqlLoader.LoadDoor((int)row[0], conn));
                }
            }
            return doors;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HomeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 120);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "HomeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tordato";
            this.Load += new System.EventHandler(this.HomeForm_Load);
            this.Shown += new System.EventHandler(this.HomeForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
