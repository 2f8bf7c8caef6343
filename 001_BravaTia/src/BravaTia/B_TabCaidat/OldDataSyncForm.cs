/*
 * Lets the user pick catalogue tables and, on a background thread, overwrites rows in the database
 * at DataTables.TordaToDbPath with values read from OleDbConnectionFactory's main connection. Rows
 * are chosen by matching their first-column key against the rows read from the product connection.
 * Clicking btnDongbo locks the controls and starts bgrworker_dongbo. DoWork runs every UPDATE
 * inside one transaction and reports a 0–100 percentage per table, together with a step title
 * passed through the shared field currentStepTitle. RunWorkerCompleted then reads
 * ModelState.HasError, which DoWork sets, shows a result message and closes the dialog.
 */
using BravaTia.A_formchinh;
using BravaTia.Sql_Dal;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Threading;
using System.Windows.Forms;

namespace BravaTia.B_TabCaidat
{
    public class OldDataSyncForm : Form
    {
        /// <summary>
        /// Copied once from MainWindow.pendingDatabasePath in the constructor and used only for
        /// display in the disabled txtUrl box; DoWork opens its connections through
        /// OleDbConnectionFactory, not from this field.
        /// </summary>
        private string databasePath;

        /// <summary>
        /// Written on the worker thread before each table's loop and read on the UI thread in
        /// ProgressChanged, so the label shows whichever title was last set when a progress report
        /// is handled.
        /// </summary>
        private string currentStepTitle;

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it unless the
        /// designer later adds components.
        /// </summary>
        private IContainer components;

        private Button btnDong;

        private Label label1;

        private TextBox txtUrl;

        /// <summary>
        /// Each of the seven item checkboxes adds one SyncItem in DoWork; cbox_chontatca sets or
        /// clears all seven at once.
        /// </summary>
        private CheckBox cbox_Bocanhcua;

        private CheckBox cbox_Bophukien;

        private CheckBox cbox_Phukien;

        /// <summary>
        /// Configured in InitializeComponent with progress reporting on, which ReportProgress needs
        /// or it throws InvalidOperationException.
        /// </summary>
        private BackgroundWorker bgrworker_dongbo;

        private GroupBox groupBox1;

        private CheckBox cbox_chontatca;

        private CheckBox cbox_Profile;

        private CheckBox cbox_kenhom;

        private CheckBox cbox_Vattuphu;

        private CheckBox cbox_Kinh;

        private Button btnDongbo;

        private ProgressBarX progressBarX1;

        private Label lblTiendo;

        private Label lblTieude;

        public OldDataSyncForm()
        {
            InitializeComponent();
            // Read once at construction, so a later change to pendingDatabasePath is not reflected
            // in this dialog.
            databasePath = MainWindow.pendingDatabasePath;
        }

        private void OldDataSyncForm_Load(object sender, EventArgs e)
        {
            txtUrl.Text = databasePath;
        }

        private void cbox_chontatca_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked programmatically raises each box's own CheckedChanged, but only
            // cbox_chontatca has a handler, so nothing cascades.
            if (cbox_chontatca.Checked)
            {
                cbox_Bocanhcua.Checked = true;
                cbox_Bophukien.Checked = true;
                cbox_Phukien.Checked = true;
                cbox_Profile.Checked = true;
                cbox_Kinh.Checked = true;
                cbox_Vattuphu.Checked = true;
                cbox_kenhom.Checked = true;
            }
            else
            {
                cbox_Bocanhcua.Checked = false;
                cbox_Bophukien.Checked = false;
                cbox_Phukien.Checked = false;
                cbox_Profile.Checked = false;
                cbox_Kinh.Checked = false;
                cbox_Vattuphu.Checked = false;
                cbox_kenhom.Checked = false;
            }
        }

        /// <summary>
        /// Disabling btnDongbo before RunWorkerAsync keeps a second click from calling
        /// RunWorkerAsync while the worker is busy, which would throw InvalidOperationException;
        /// btnDong is disabled so the form cannot be closed mid-transaction.
        /// </summary>
        private void btnDongbo_Click(object sender, EventArgs e)
        {
            progressBarX1.Visible = true;
            lblTiendo.Visible = true;
            lblTieude.Visible = true;
            btnDongbo.Enabled = false;
            btnDong.Enabled = false;
            cbox_Bocanhcua.Enabled = false;
            cbox_Bophukien.Enabled = false;
            cbox_Phukien.Enabled = false;
            bgrworker_dongbo.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a thread-pool thread. Any exception in any table rolls back the whole
        /// transaction, so either all selected tables are updated or none are.
        /// </summary>
        private void bgrworker_dongbo_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reset first so a failure from an earlier run does not make RunWorkerCompleted report
            // an error for this one.
            ModelState.HasError = false;
            // Processing order follows the order of the if checks below (door sets, hardware kits,
            // accessories, profiles, glass, auxiliary materials), not the order in which the boxes
            // were ticked.
            List<SyncItem> list = new List<SyncItem>();
            if (cbox_Bocanhcua.Checked)
            {
                list.Add(SyncItem.CabinetDoor);
            }

            if (cbox_Bophukien.Checked)
            {
                list.Add(SyncItem.HardwareKit);
            }

            if (cbox_Phukien.Checked)
            {
                list.Add(SyncItem.Accessory);
            }

            if (cbox_Profile.Checked)
            {
                list.Add(SyncItem.Profile);
            }

            if (cbox_Kinh.Checked)
            {
                list.Add(SyncItem.Glass);
            }

            if (cbox_Vattuphu.Checked)
            {
                list.Add(SyncItem.AuxiliaryMaterial);
            }

            if (cbox_kenhom.Checked)
            {
                list.Add(SyncItem.AluminumRail);
            }

            // One connection and one transaction are shared by every selected table; the fills
            // below use separate connections from the factory and take no part in this
            // transaction.
            using (OleDbConnection oleDbConnection = OleDbConnectionFactory.CreateConnection(DataTables.TordaToDbPath))
            {
                oleDbConnection.Open();
                OleDbTransaction transaction = oleDbConnection.BeginTransaction();
                try
                {
                    using (OleDbCommand oleDbCommand = oleDbConnection.CreateCommand())
                    {
                        // With OleDb, a command on a connection that has a pending transaction
                        // must have Transaction set, otherwise ExecuteNonQuery throws
                        // InvalidOperationException.
                        oleDbCommand.Transaction = transaction;
                        // An item whose value matches none of the branches below adds no work and
                        // no progress.
                        foreach (SyncItem item in list)
                        {
                            if (item == SyncItem.Accessory)
                            {
                                currentStepTitle = "Đồng bộ - phụ kiện";
                                string query = "SELECT N_dsphukien.*" + "FROM N_dsphukien;";
                                // Both tables are loaded completely into memory before the loop:
                                // sourceTable only supplies the keys, and mainTable supplies both
                                // the keys and the values that get written.
                                DataTable sourceTable = OleDbDataAccess.FillTableAndClose(query, OleDbConnectionFactory.CreateProductConnection());
                                DataTable mainTable = OleDbDataAccess.FillTableAndClose(query, OleDbConnectionFactory.CreateMainConnection());
                                // Used as the divisor for progress; with zero rows the loop never
                                // runs, so no division by zero occurs.
                                int rowCount = sourceTable.Rows.Count;
                                int processed = 0;
                                for (int i = 0; i < sourceTable.Rows.Count; i++)
                                {
                                    // Column 0 is taken as the row key; Convert.ToInt32 accepts
                                    // any numeric column type, but a DBNull key throws and rolls
                                    // everything back.
                                    int sourceId = Convert.ToInt32(sourceTable.Rows[i][0]);
                                    // Linear scan of mainTable for each source row, so the cost is
                                    // rows × rows; for example 500 × 500 gives up to 250,000
                                    // comparisons.
                                    for (int j = 0; j < mainTable.Rows.Count; j++)
                                    {
                                        int mainId = Convert.ToInt32(mainTable.Rows[j][0]);
                                        if (mainId == sourceId)
                                        {
                                            // The direct casts require the stored values to be a
                                            // string or a Single; a DBNull, or a number stored as
                                            // Double, throws InvalidCastException, which rolls
                                            // back the transaction.
                                            string kihieu = (string)mainTable.Rows[j]["kihieu"];
                                            string tengoi = (string)mainTable.Rows[j]["tengoi"];
                                            string mausac = (string)mainTable.Rows[j]["mausac"];
                                            string donvi = (string)mainTable.Rows[j]["donvi"];
                                            float phukienL1 = (float)mainTable.Rows[j]["phukienL1"];
                                            float phukienL2 = (float)mainTable.Rows[j]["phukienL2"];
                                            // The command object is reused for every update, so
                                            // CommandText is reassigned on each match.
                                            oleDbCommand.CommandText = "update N_dsphukien set Kihieu = @kihieu, tengoi = @tengoi, mausac = @mausac, donvi = @donvi, phukienL1 = @phukienL1, phukienL2 = @phukienL2 where madspk = @madspk ";
                                            // OleDb binds parameters by position, not by name, so
                                            // the Add calls must stay in the same order as the @
                                            // placeholders in CommandText.
                                            oleDbCommand.Parameters.Add("@kihieu", OleDbType.VarChar).Value = kihieu;
                                            oleDbCommand.Parameters.Add("@tengoi", OleDbType.VarChar).Value = tengoi;
                                            oleDbCommand.Parameters.Add("@mausac", OleDbType.VarChar).Value = mausac;
                                            oleDbCommand.Parameters.Add("@donvi", OleDbType.VarChar).Value = donvi;
                                            oleDbCommand.Parameters.Add("@phukienL1", OleDbType.Single).Value = phukienL1;
                                            oleDbCommand.Parameters.Add("@phukienL2", OleDbType.Single).Value = phukienL2;
                                            oleDbCommand.Parameters.Add("@madspk", OleDbType.Integer).Value = mainId;
                                            oleDbCommand.ExecuteNonQuery();
                                            // Without Clear, the next row would append a second
                                            // set of parameters to the first and bind the wrong
                                            // values.
                                            oleDbCommand.Parameters.Clear();
                                            // Only the first main row with a matching key is used;
                                            // later duplicates are ignored, and a source key with
                                            // no match is simply skipped.
                                            break;
                                        }
                                    }

                                    // Progress restarts for each table: with 4 rows the reports
                                    // are 1*100/4=25, 50, 75 and 100; with 3 rows they are 33, 66
                                    // and 100 because of integer division.
                                    bgrworker_dongbo.ReportProgress((processed + 1) * 100 / rowCount);
                                    processed++;
                                    // A 10 ms pause per row, so a 1,000-row table adds about ten
                                    // seconds.
                                    Thread.Sleep(10);
                                }
                            }

                            if (item == SyncItem.HardwareKit)
                            {
                                string query = "SELECT M_dsbophukien.*" + "FROM M_dsbophukien;";
                                DataTable sourceTable = OleDbDataAccess.FillTableAndClose(query, OleDbConnectionFactory.CreateProductConnection());
                                DataTable mainTable = OleDbDataAccess.FillTableAndClose(query, OleDbConnectionFactory.CreateMainConnection());
                                // Set after both fills, so while the tables load, the label still
                                // shows the previous step's title.
                                currentStepTitle = "Đồng bộ - Bộ phụ kiện";
                                int rowCount = sourceTable.Rows.Count;
                                int processed = 0;
                                for (int i = 0; i < sourceTable.Rows.Count; i++)
                                {
                                    int sourceId = Convert.ToInt32(sourceTable.Rows[i][0]);
                                    for (int j = 0; j < mainTable.Rows.Count; j++)
                                    {
                                        int mainId = Convert.ToInt32(mainTable.Rows[j][0]);
                                        if (mainId == sourceId)
                                        {
                                            string value = (string)mainTable.Rows[j]["tenbopk"];
                                            string cmdText = "update M_dsbophukien set tenbopk = @tenbopk, mapk1 = @mapk1, mapk2 = @mapk2, mapk3 = @mapk3, mapk4 = @mapk4, mapk5 = @mapk5, mapk6 = @mapk6, mapk7 = @mapk7, mapk8 = @mapk8, mapk9 = @mapk9, mapk10 = @mapk10, mapk11 = @mapk11, mapk12 = @mapk12 where madsbopk = @madsbopk ";
                                            oleDbCommand.CommandText = cmdText;
                                            oleDbCommand.Parameters.Add("@tenbopk", OleDbType.VarChar).Value = value;
                                            // ToDbInteger keeps empty slots as DBNull instead of
                                            // throwing, unlike the Convert.ToInt32 calls used
                                            // elsewhere in this method.
                                            oleDbCommand.Parameters.Add("@mapk1", OleDbType.Integer).Value = ToDbInteger(mainTable.Rows[j]["mapk1"]);
                                            oleDbCommand.Parameters.Add("@mapk2", OleDbType.Integer).Value = ToDbInteger(mainTable.Rows[j]["mapk2"]);
                                            oleDbCommand.Parameters.Add("@mapk3", OleDbType.Integer).Value = ToDbInteger(mainTable.Rows[j]["mapk3"]);
                                            oleDbCommand.Parameters.Add("@mapk4", OleDbType.Integer).Value = ToDbInteger(mainTable.Rows[j]["mapk4"]);
                                            oleDbCommand.Parameters.Add("@mapk5", OleDbType.Integer).Value = ToDbInteger(mainTable.Rows[j]["mapk5"]);
                                            oleDbCommand.Parameters.Add("@mapk6", OleDbType.Integer).Value = ToDbInteger(mainTable.Rows[j]["mapk6"]);
                                            oleDbCommand.Parameters.Add("@mapk7", OleDbType.Integer).Value = ToDbInteger(mainTable.Rows[j]["mapk7"]);
                                            oleDbCommand.Parameters.Add("@mapk8", OleDbType.Integer).Value = ToDbInteger(mainTable.Rows[j]["mapk8"]);
                                            oleDbCommand.Parameters.Add("@mapk9", OleDbType.Integer).Value = ToDbInteger(mainTable.Rows[j]["mapk9"]);
                                            oleDbCommand.Parameters.Add("@mapk10", OleDbType.Integer).Value = ToDbInteger(mainTable.Rows[j]["mapk10"]);
                                            oleDbCommand.Parameters.Add("@mapk11", OleDbType.Integer).Value = ToDbInteger(mainTable.Rows[j]["mapk11"]);
                                            oleDbCommand.Parameters.Add("@mapk12", OleDbType.Integer).Value = ToDbInteger(mainTable.Rows[j]["mapk12"]);
                                            // The key parameter comes last because it matches the
                                            // last placeholder, in the WHERE clause.
                                            oleDbCommand.Parameters.Add("@madsbopk", OleDbType.Integer).Value = mainId;
                                            oleDbCommand.ExecuteNonQuery();
                                            oleDbCommand.Parameters.Clear();
                                            break;
                                        }
                                    }

                                    bgrworker_dongbo.ReportProgress((processed + 1) * 100 / rowCount);
                                    processed++;
                                    Thread.Sleep(10);
                                }
                            }

                            if (item == SyncItem.CabinetDoor)
                            {
                                string query = "SELECT N_danhsachbocua.*" + "FROM N_danhsachbocua;";
                                DataTable sourceTable = OleDbDataAccess.FillTableAndClose(query, OleDbConnectionFactory.CreateProductConnection());
                                DataTable mainTable = OleDbDataAccess.FillTableAndClose(query, OleDbConnectionFactory.CreateMainConnection());
                                currentStepTitle = "Đồng bộ - Bộ cánh cửa";
                                int rowCount = sourceTable.Rows.Count;
                                int processed = 0;
                                for (int i = 0; i < sourceTable.Rows.Count; i++)
                                {
                                    int sourceId = Convert.ToInt32(sourceTable.Rows[i][0]);
                                    for (int j = 0; j < mainTable.Rows.Count; j++)
                                    {
                                        int mainId = Convert.ToInt32(mainTable.Rows[j][0]);
                                        if (mainId == sourceId)
                                        {
                                            string mieuta = (string)mainTable.Rows[j]["mieuta"];
                                            float chomkhung1 = (float)mainTable.Rows[j]["chomkhung1"];
                                            float chomkhung2 = (float)mainTable.Rows[j]["chomkhung2"];
                                            float chomkhung3 = (float)mainTable.Rows[j]["chomkhung3"];
                                            float chomkhung4 = (float)mainTable.Rows[j]["chomkhung4"];
                                            float khehocanhcanh = (float)mainTable.Rows[j]["khehocanhcanh"];
                                            float congtn = (float)mainTable.Rows[j]["congtn"];
                                            float congpd = (float)mainTable.Rows[j]["congpd"];
                                            float congcatkinh = (float)mainTable.Rows[j]["congcatkinh"];
                                            // Convert.ToInt32 throws on DBNull, so a door set with
                                            // no hardware kit aborts the whole sync.
                                            int madsbopk = Convert.ToInt32(mainTable.Rows[j]["madsbopk"]);
                                            oleDbCommand.CommandText = "update N_danhsachbocua set mieuta = @mieuta, chomkhung1 = @chomkhung1, chomkhung2 = @chomkhung2, chomkhung3 = @chomkhung3, chomkhung4 = @chomkhung4, khehocanhcanh = @khehocanhcanh, congtn = @congtn, congpd = @congpd, congcatkinh = @congcatkinh, madsbopk = @madsbopk where madsbocua = @madsbocua ";
                                            oleDbCommand.Parameters.Add("@mieuta", OleDbType.VarChar).Value = mieuta;
                                            oleDbCommand.Parameters.Add("@chomkhung1", OleDbType.Single).Value = chomkhung1;
                                            oleDbCommand.Parameters.Add("@chomkhung2", OleDbType.Single).Value = chomkhung2;
                                            oleDbCommand.Parameters.Add("@chomkhung3", OleDbType.Single).Value = chomkhung3;
                                            oleDbCommand.Parameters.Add("@chomkhung4", OleDbType.Single).Value = chomkhung4;
                                            oleDbCommand.Parameters.Add("@khehocanhcanh", OleDbType.Single).Value = khehocanhcanh;
                                            oleDbCommand.Parameters.Add("@congtn", OleDbType.Single).Value = congtn;
                                            oleDbCommand.Parameters.Add("@congpd", OleDbType.Single).Value = congpd;
                                            oleDbCommand.Parameters.Add("@congcatkinh", OleDbType.Single).Value = congcatkinh;
                                            oleDbCommand.Parameters.Add("@madsbopk", OleDbType.Integer).Value = madsbopk;
                                            oleDbCommand.Parameters.Add("@madsbocua", OleDbType.Integer).Value = mainId;
                                            oleDbCommand.ExecuteNonQuery();
                                            oleDbCommand.Parameters.Clear();
                                            break;
                                        }
                                    }

                                    bgrworker_dongbo.ReportProgress((processed + 1) * 100 / rowCount);
                                    processed++;
                                    Thread.Sleep(10);
                                }
                            }

                            if (item == SyncItem.Profile)
                            {
                                currentStepTitle = "Đồng bộ - Profile";
                                string query = "SELECT N_profile.*" + "FROM N_profile;";
                                DataTable sourceTable = OleDbDataAccess.FillTableAndClose(query, OleDbConnectionFactory.CreateProductConnection());
                                DataTable mainTable = OleDbDataAccess.FillTableAndClose(query, OleDbConnectionFactory.CreateMainConnection());
                                int rowCount = sourceTable.Rows.Count;
                                int processed = 0;
                                for (int i = 0; i < sourceTable.Rows.Count; i++)
                                {
                                    // Profiles are keyed by a string in column 0 rather than an
                                    // integer; the cast throws if that value is DBNull.
                                    string sourceKey = (string)sourceTable.Rows[i][0];
                                    for (int j = 0; j < mainTable.Rows.Count; j++)
                                    {
                                        string mainKey = (string)mainTable.Rows[j][0];
                                        // String == is an ordinal, case-sensitive comparison, so
                                        // keys differing only in letter case do not match.
                                        if (sourceKey == mainKey)
                                        {
                                            string macongty = (string)mainTable.Rows[j]["macongty"];
                                            string tenProfile = (string)mainTable.Rows[j]["tenProfile"];
                                            float titrong = (float)mainTable.Rows[j]["titrong"];
                                            oleDbCommand.CommandText = "update N_profile set macongty = @macongty, tenProfile = @tenProfile, titrong = @titrong where maProfile = @maProfile ";
                                            oleDbCommand.Parameters.Add("@macongty", OleDbType.VarChar).Value = macongty;
                                            oleDbCommand.Parameters.Add("@tenProfile", OleDbType.VarChar).Value = tenProfile;
                                            oleDbCommand.Parameters.Add("@titrong", OleDbType.Single).Value = titrong;
                                            oleDbCommand.Parameters.Add("@maProfile", OleDbType.VarChar).Value = sourceKey;
                                            oleDbCommand.ExecuteNonQuery();
                                            oleDbCommand.Parameters.Clear();
                                            break;
                                        }
                                    }

                                    bgrworker_dongbo.ReportProgress((processed + 1) * 100 / rowCount);
                                    processed++;
                                    Thread.Sleep(10);
                                }
                            }

                            if (item == SyncItem.Glass)
                            {
                                currentStepTitle = "Đồng bộ - Kinh";
                                string query = "SELECT N_danhsachkinh.*" + "FROM N_danhsachkinh;";
                                DataTable sourceTable = OleDbDataAccess.FillTableAndClose(query, OleDbConnectionFactory.CreateProductConnection());
                                DataTable mainTable = OleDbDataAccess.FillTableAndClose(query, OleDbConnectionFactory.CreateMainConnection());
                                int rowCount = sourceTable.Rows.Count;
                                int processed = 0;
                                for (int i = 0; i < sourceTable.Rows.Count; i++)
                                {
                                    int sourceId = Convert.ToInt32(sourceTable.Rows[i][0]);
                                    for (int j = 0; j < mainTable.Rows.Count; j++)
                                    {
                                        int mainId = Convert.ToInt32(mainTable.Rows[j][0]);
                                        if (mainId == sourceId)
                                        {
                                            string kihieu = (string)mainTable.Rows[j]["Kihieu"];
                                            string tenkinh = (string)mainTable.Rows[j]["tenkinh"];
                                            string loaikinh = (string)mainTable.Rows[j]["loaikinh"];
                                            float chieudaykinh = (float)mainTable.Rows[j]["chieudaykinh"];
                                            int mamaukinh = Convert.ToInt32(mainTable.Rows[j]["mamaukinh"]);
                                            float giaM2 = (float)mainTable.Rows[j]["gia_m2"];
                                            int makhokinh = Convert.ToInt32(mainTable.Rows[j]["makhokinh"]);
                                            oleDbCommand.CommandText = "update N_danhsachkinh set Kihieu = @kihieu, tenkinh = @tenkinh, loaikinh = @loaikinh, chieudaykinh = @chieudaykinh, mamaukinh = @mamaukinh, gia_m2 = @gia_m2, makhokinh = @makhokinh where madsKinh = @madsKinh ";
                                            oleDbCommand.Parameters.Add("@kihieu", OleDbType.VarChar).Value = kihieu;
                                            oleDbCommand.Parameters.Add("@tenkinh", OleDbType.VarChar).Value = tenkinh;
                                            oleDbCommand.Parameters.Add("@loaikinh", OleDbType.VarChar).Value = loaikinh;
                                            oleDbCommand.Parameters.Add("@chieudaykinh", OleDbType.Single).Value = chieudaykinh;
                                            oleDbCommand.Parameters.Add("@mamaukinh", OleDbType.Integer).Value = mamaukinh;
                                            oleDbCommand.Parameters.Add("@gia_m2", OleDbType.Single).Value = giaM2;
                                            oleDbCommand.Parameters.Add("@makhokinh", OleDbType.Integer).Value = makhokinh;
                                            // Binding sourceId here is equivalent to mainId,
                                            // because the two are equal inside this branch.
                                            oleDbCommand.Parameters.Add("@madsKinh", OleDbType.Integer).Value = sourceId;
                                            oleDbCommand.ExecuteNonQuery();
                                            oleDbCommand.Parameters.Clear();
                                            break;
                                        }
                                    }

                                    bgrworker_dongbo.ReportProgress((processed + 1) * 100 / rowCount);
                                    processed++;
                                    Thread.Sleep(10);
                                }
                            }

                            if (item == SyncItem.AuxiliaryMaterial)
                            {
                                currentStepTitle = "Đồng bộ - Vật tư phụ";
                                string query = "SELECT N_vattuphu.*" + "FROM N_vattuphu;";
                                DataTable sourceTable = OleDbDataAccess.FillTableAndClose(query, OleDbConnectionFactory.CreateProductConnection());
                                DataTable mainTable = OleDbDataAccess.FillTableAndClose(query, OleDbConnectionFactory.CreateMainConnection());
                                int rowCount = sourceTable.Rows.Count;
                                int processed = 0;
                                for (int i = 0; i < sourceTable.Rows.Count; i++)
                                {
                                    int sourceId = Convert.ToInt32(sourceTable.Rows[i][0]);
                                    for (int j = 0; j < mainTable.Rows.Count; j++)
                                    {
                                        int mainId = Convert.ToInt32(mainTable.Rows[j][0]);
                                        if (mainId == sourceId)
                                        {
                                            string kihieu = (string)mainTable.Rows[j]["kihieu"];
                                            string ten = (string)mainTable.Rows[j]["ten"];
                                            string donvi = (string)mainTable.Rows[j]["donvi"];
                                            oleDbCommand.CommandText = "update N_vattuphu set kihieu = @kihieu, ten = @ten, donvi = @donvi where mavtphu = @mavtphu ";
                                            oleDbCommand.Parameters.Add("@kihieu", OleDbType.VarChar).Value = kihieu;
                                            oleDbCommand.Parameters.Add("@ten", OleDbType.VarChar).Value = ten;
                                            oleDbCommand.Parameters.Add("@donvi", OleDbType.VarChar).Value = donvi;
                                            oleDbCommand.Parameters.Add("@mavtphu", OleDbType.Integer).Value = mainId;
                                            oleDbCommand.ExecuteNonQuery();
                                            oleDbCommand.Parameters.Clear();
                                            break;
                                        }
                                    }

                                    bgrworker_dongbo.ReportProgress((processed + 1) * 100 / rowCount);
                                    processed++;
                                    Thread.Sleep(10);
                                }
                            }
                        }
                    }

                    // Reached only if every update in every selected table succeeded.
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // Undoes every update made so far in this run, across all tables already
                    // processed.
                    transaction.Rollback();
                    // This flag, not e.Error, is what RunWorkerCompleted checks, because the
                    // exception is swallowed here.
                    ModelState.HasError = true;
                    MessageDialogs.errorUpdateDatabase(ex.Message);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress call, so it can safely update the
        /// controls.
        /// </summary>
        private void bgrworker_dongbo_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Always within 0–100, given the percentage formula used in DoWork.
            progressBarX1.Value = e.ProgressPercentage;
            lblTiendo.Text = " Tiến độ : " + e.ProgressPercentage + "%";
            // Updated on each progress report rather than once per table, because the worker has
            // no separate event for a step change.
            lblTieude.Text = currentStepTitle;
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. Exceptions are caught inside DoWork, so
        /// e.Error stays null and the outcome comes only from ModelState.HasError. The dialog closes
        /// in both cases.
        /// </summary>
        private void bgrworker_dongbo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!ModelState.HasError)
            {
                lblTiendo.Text = " Hoàn thành : 100%";
                MessageDialogs.ThaotacThanhcong("Bạn đã đồng bộ với dữ liệu cũ thành công ! Phần mềm sẽ khởi động lại");
            }
            else
            {
                MessageDialogs.ThaotacThanhcong("Quá trình đồng bộ lữ liệu đã xảy ra lỗi. Chương trình không cập nhật được dữ liễu cũ.");
            }

            // Closes the form even after a failure, so another attempt means reopening the dialog.
            Close();
        }

        /// <summary>
        /// Disabled while the worker runs, so it cannot close the form during a sync.
        /// </summary>
        private void btnDong_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Passes DBNull through unchanged so nullable integer columns stay empty; otherwise
        /// converts with Convert.ToInt32, for example a boxed short 7 gives 7, and a double 2.5
        /// gives 2 because halves round to even.
        /// </summary>
        private object ToDbInteger(object value)
        {
            if (value == DBNull.Value)
            {
                return DBNull.Value;
            }

            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the event handlers. Only cbox_chontatca has a
        /// CheckedChanged handler, and the three worker events connect DoWork, ProgressChanged and
        /// RunWorkerCompleted. The progress bar and both status labels start hidden until
        /// btnDongbo_Click shows them.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            txtUrl = new System.Windows.Forms.TextBox();
            cbox_Bocanhcua = new System.Windows.Forms.CheckBox();
            cbox_Bophukien = new System.Windows.Forms.CheckBox();
            cbox_Phukien = new System.Windows.Forms.CheckBox();
            bgrworker_dongbo = new System.ComponentModel.BackgroundWorker();
            groupBox1 = new System.Windows.Forms.GroupBox();
            cbox_kenhom = new System.Windows.Forms.CheckBox();
            cbox_Vattuphu = new System.Windows.Forms.CheckBox();
            cbox_Kinh = new System.Windows.Forms.CheckBox();
            cbox_Profile = new System.Windows.Forms.CheckBox();
            cbox_chontatca = new System.Windows.Forms.CheckBox();
            btnDongbo = new System.Windows.Forms.Button();
            btnDong = new System.Windows.Forms.Button();
            progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            lblTiendo = new System.Windows.Forms.Label();
            lblTieude = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Enabled = false;
            label1.Location = new System.Drawing.Point(15, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(42, 18);
            label1.TabIndex = 0;
            label1.Text = "URL:";
            // 
            // txtUrl
            // 
            txtUrl.Enabled = false;
            txtUrl.Location = new System.Drawing.Point(56, 12);
            txtUrl.Multiline = true;
            txtUrl.Name = "txtUrl";
            txtUrl.Size = new System.Drawing.Size(486, 65);
            txtUrl.TabIndex = 1;
            // 
            // cbox_Bocanhcua
            // 
            cbox_Bocanhcua.AutoSize = true;
            cbox_Bocanhcua.Location = new System.Drawing.Point(30, 31);
            cbox_Bocanhcua.Name = "cbox_Bocanhcua";
            cbox_Bocanhcua.Size = new System.Drawing.Size(183, 22);
            cbox_Bocanhcua.TabIndex = 2;
            cbox_Bocanhcua.Text = "Đồng bộ - Bộ cánh cửa";
            cbox_Bocanhcua.UseVisualStyleBackColor = true;
            // 
            // cbox_Bophukien
            // 
            cbox_Bophukien.AutoSize = true;
            cbox_Bophukien.Location = new System.Drawing.Point(30, 56);
            cbox_Bophukien.Name = "cbox_Bophukien";
            cbox_Bophukien.Size = new System.Drawing.Size(178, 22);
            cbox_Bophukien.TabIndex = 2;
            cbox_Bophukien.Text = "Đồng bộ - Bộ phụ kiện";
            cbox_Bophukien.UseVisualStyleBackColor = true;
            // 
            // cbox_Phukien
            // 
            cbox_Phukien.AutoSize = true;
            cbox_Phukien.Location = new System.Drawing.Point(30, 81);
            cbox_Phukien.Name = "cbox_Phukien";
            cbox_Phukien.Size = new System.Drawing.Size(157, 22);
            cbox_Phukien.TabIndex = 2;
            cbox_Phukien.Text = "Đồng bộ - Phụ kiện";
            cbox_Phukien.UseVisualStyleBackColor = true;
            // 
            // bgrworker_dongbo
            // 
            bgrworker_dongbo.WorkerReportsProgress = true;
            bgrworker_dongbo.WorkerSupportsCancellation = true;
            bgrworker_dongbo.DoWork += bgrworker_dongbo_DoWork;
            bgrworker_dongbo.ProgressChanged += bgrworker_dongbo_ProgressChanged;
            bgrworker_dongbo.RunWorkerCompleted += bgrworker_dongbo_RunWorkerCompleted;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(cbox_kenhom);
            groupBox1.Controls.Add(cbox_Vattuphu);
            groupBox1.Controls.Add(cbox_Kinh);
            groupBox1.Controls.Add(cbox_Profile);
            groupBox1.Controls.Add(cbox_Bocanhcua);
            groupBox1.Controls.Add(cbox_Bophukien);
            groupBox1.Controls.Add(cbox_Phukien);
            groupBox1.Location = new System.Drawing.Point(56, 123);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(486, 214);
            groupBox1.TabIndex = 13;
            groupBox1.TabStop = false;
            groupBox1.Text = "Chọn trong danh sách";
            // 
            // cbox_kenhom
            // 
            cbox_kenhom.AutoSize = true;
            cbox_kenhom.Location = new System.Drawing.Point(30, 183);
            cbox_kenhom.Name = "cbox_kenhom";
            cbox_kenhom.Size = new System.Drawing.Size(160, 22);
            cbox_kenhom.TabIndex = 4;
            cbox_kenhom.Text = "Đồng bộ - Ke nhôm";
            cbox_kenhom.UseVisualStyleBackColor = true;
            // 
            // cbox_Vattuphu
            // 
            cbox_Vattuphu.AutoSize = true;
            cbox_Vattuphu.Location = new System.Drawing.Point(30, 158);
            cbox_Vattuphu.Name = "cbox_Vattuphu";
            cbox_Vattuphu.Size = new System.Drawing.Size(165, 22);
            cbox_Vattuphu.TabIndex = 4;
            cbox_Vattuphu.Text = "Đồng bộ - Vật tư phụ";
            cbox_Vattuphu.UseVisualStyleBackColor = true;
            // 
            // cbox_Kinh
            // 
            cbox_Kinh.AutoSize = true;
            cbox_Kinh.Location = new System.Drawing.Point(30, 133);
            cbox_Kinh.Name = "cbox_Kinh";
            cbox_Kinh.Size = new System.Drawing.Size(129, 22);
            cbox_Kinh.TabIndex = 4;
            cbox_Kinh.Text = "Đồng bộ - Kính";
            cbox_Kinh.UseVisualStyleBackColor = true;
            // 
            // cbox_Profile
            // 
            cbox_Profile.AutoSize = true;
            cbox_Profile.Location = new System.Drawing.Point(30, 107);
            cbox_Profile.Name = "cbox_Profile";
            cbox_Profile.Size = new System.Drawing.Size(142, 22);
            cbox_Profile.TabIndex = 3;
            cbox_Profile.Text = "Đồng bộ - Profile";
            cbox_Profile.UseVisualStyleBackColor = true;
            // 
            // cbox_chontatca
            // 
            cbox_chontatca.AutoSize = true;
            cbox_chontatca.Location = new System.Drawing.Point(56, 92);
            cbox_chontatca.Name = "cbox_chontatca";
            cbox_chontatca.Size = new System.Drawing.Size(106, 22);
            cbox_chontatca.TabIndex = 14;
            cbox_chontatca.Text = "Chọn tất cả";
            cbox_chontatca.UseVisualStyleBackColor = true;
            cbox_chontatca.CheckedChanged += cbox_chontatca_CheckedChanged;
            // 
            // btnDongbo
            // 
            btnDongbo.Location = new System.Drawing.Point(327, 373);
            btnDongbo.Name = "btnDongbo";
            btnDongbo.Size = new System.Drawing.Size(100, 30);
            btnDongbo.TabIndex = 4;
            btnDongbo.Text = "Đồng bộ";
            btnDongbo.UseVisualStyleBackColor = true;
            btnDongbo.Click += btnDongbo_Click;
            // 
            // btnDong
            // 
            btnDong.Location = new System.Drawing.Point(443, 373);
            btnDong.Name = "btnDong";
            btnDong.Size = new System.Drawing.Size(100, 30);
            btnDong.TabIndex = 3;
            btnDong.Text = "Đóng";
            btnDong.UseVisualStyleBackColor = true;
            btnDong.Click += btnDong_Click;
            // 
            // progressBarX1
            // 
            this.progressBarX1.BackgroundStyle.Class = "";
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            progressBarX1.Location = new System.Drawing.Point(54, 379);
            progressBarX1.Margin = new System.Windows.Forms.Padding(2);
            progressBarX1.Name = "progressBarX1";
            progressBarX1.Size = new System.Drawing.Size(253, 12);
            this.progressBarX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            progressBarX1.TabIndex = 10;
            progressBarX1.Text = "progressBarX1";
            progressBarX1.Visible = false;
            // 
            // lblTiendo
            // 
            lblTiendo.AutoSize = true;
            lblTiendo.Location = new System.Drawing.Point(134, 402);
            lblTiendo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblTiendo.Name = "lblTiendo";
            lblTiendo.Size = new System.Drawing.Size(57, 18);
            lblTiendo.TabIndex = 11;
            lblTiendo.Text = "Tiến độ";
            lblTiendo.Visible = false;
            // 
            // lblTieude
            // 
            lblTieude.AutoSize = true;
            lblTieude.Location = new System.Drawing.Point(137, 356);
            lblTieude.Name = "lblTieude";
            lblTieude.Size = new System.Drawing.Size(52, 18);
            lblTieude.TabIndex = 12;
            lblTieude.Text = "Tieude";
            lblTieude.Visible = false;
            // 
            // OldDataSyncForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(555, 431);
            Controls.Add(cbox_chontatca);
            Controls.Add(groupBox1);
            Controls.Add(lblTieude);
            Controls.Add(lblTiendo);
            Controls.Add(progressBarX1);
            Controls.Add(btnDong);
            Controls.Add(btnDongbo);
            Controls.Add(txtUrl);
            Controls.Add(label1);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "OldDataSyncForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Đồng bộ với dữ liệu cũ";
            Load += OldDataSyncForm_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
