/*
 * Replaces the contents of a fixed set of tables in the database at DataTables.TordaToDbPath with
 * rows read from the database whose path the caller puts in duongdan_dulieuDb, and shows progress
 * while it runs. On load, the form reads N_danhsachkhungbao from the source, takes mahe from its
 * first row and asks Api.ServerApi for a status. Only an active status starts the background
 * worker; a null status closes the form and an inactive one ends the process. The worker clears
 * and refills seventeen tables inside one transaction on the target, reports a percentage after
 * each, and commits only if every step succeeds. ViewFlags.FlagC and FlagD are left for the caller
 * to read, and currentStep carries the step label from the worker to the UI.
 */
using BravaTia.Sql_Dal;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Threading;
using System.Windows.Forms;
namespace BravaTia.B_Admin
{
    public partial class DataCopyForm : Form
    {
        public DataCopyForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Filled once in Load and reused by DoWork for the N_danhsachkhungbao step, so that table
        /// is copied as it stood when the form loaded rather than being read again.
        /// </summary>
        DataTable frameListTable;
        /// <summary>
        /// Must be set before the form is shown, because Load opens the source database from it and
        /// DoWork opens it again on the worker thread.
        /// </summary>
        public string duongdan_dulieuDb;
        private void DataCopyForm_Load(object sender, EventArgs e)
        {
            string frameListQuery = "SELECT N_danhsachkhungbao.*" +
            "FROM N_danhsachkhungbao " +
            "ORDER BY madskhungbao;";
            // The source must hold at least one row in N_danhsachkhungbao, because the next line
            // reads Rows[0] and throws on an empty result.
            frameListTable = OleDbDataAccess.FillTableAndClose(frameListQuery, OleDbConnectionFactory.CreateConnection(duongdan_dulieuDb));

            string mahe = (string)frameListTable.Rows[0]["mahe"];
            Api.StatusInfo status = Api.ServerApi.FetchNamedRecord(ProjectSettings.ClientKey,
                ProjectSettings.SettingTextC, mahe, ProjectSettings.ProductCodeA);
            // A null status sets FlagC and closes the form before the worker is started, so no
            // target table is touched.
            if (status == null)
            {
                ViewFlags.FlagC = true;
                this.Close();
                return;
            }
            if (!status.IsActive)
            {
                MessageDialogs.errorMsgg(status.Message);
                Application.Exit();
                // The caller would go on after ShowDialog (replace the database, restart); the
                // process ends here so nothing more runs after the refusal.
                Environment.Exit(0);
                return;
            }
            // Started from Load on the UI thread, so ProgressChanged and RunWorkerCompleted are
            // raised back on that thread and may update the controls directly.
            bgrwCopydulieu.RunWorkerAsync();

        }

        /// <summary>
        /// Runs on a worker thread. Every DELETE and insert goes through one command bound to one
        /// transaction on the target, so a failure at any step rolls back all earlier deletes and
        /// the target keeps its old contents. Reads go through a separate source connection outside
        /// that transaction.
        /// </summary>
        private void bgrwCopydulieu_DoWork(object sender, DoWorkEventArgs e)
        {
            // FlagD is cleared first so a value left by an earlier run does not survive a
            // successful copy; only the catch block sets it back to true.
            ViewFlags.FlagD = false;
            OleDbConnection sourceConnection = OleDbConnectionFactory.CreateConnection(duongdan_dulieuDb);
            sourceConnection.Open();
            // The target connection is disposed by this using block, while the source connection
            // opened above is closed in the finally block instead, which also runs on the early
            // return below.
            using (OleDbConnection targetConnection = OleDbConnectionFactory.CreateConnection(DataTables.TordaToDbPath))
            {
                targetConnection.Open();
                OleDbTransaction transaction = targetConnection.BeginTransaction();
                try
                {
                    using (OleDbCommand command = targetConnection.CreateCommand())
                    {
                        command.Transaction = transaction;
                        // Reporting 0 before any work resets the bar, and each ProgressChanged
                        // also copies currentStep into the label.
                        bgrwCopydulieu.ReportProgress(0);
                        // i is the number of table steps below and j counts the finished ones. The
                        // percentage is j * 100 / i with integer division: after step 1 it is 100
                        // / 17 = 5, after step 2 it is 200 / 17 = 11, and after step 17 it is
                        // exactly 100. Adding or removing a step needs i changed too, or the bar
                        // will not end at 100.
                        int i = 17;
                        int j = 0;
                        // Each step sleeps this many milliseconds after reporting, so the
                        // seventeen steps add at least 850 ms to the copy.
                        int delay = 50;

                        #region L_kieuHecua
                        // Every step follows the same order: clear the target table, read the
                        // whole source table, then pass the rows and the shared transactional
                        // command to a DataImporter method that inserts them.
                        string deleteKieuHecua = "DELETE FROM L_kieuHecua";
                        command.CommandText = deleteKieuHecua;
                        command.ExecuteNonQuery();
                        string selectKieuHecua = "SELECT [L_kieuHecua].* FROM L_kieuHecua;";
                        DataTable kieuHecuaTable = OleDbDataAccess.FillTable(selectKieuHecua, sourceConnection);
                        B_TabCaidat.DataImporter.InsertFrameTypes(kieuHecuaTable,new DataTable(),command);
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);
                        #endregion

                        #region 0_ThongtinDatabase
                        // Steps that do not assign currentStep, such as the one above, leave the
                        // label showing the previous text; before this line it still holds the
                        // field's initial value.
                        currentStep = "Đổi thongtinDatabase";
                        string deleteDatabaseInfo = "DELETE FROM 0_ThongtinDatabase";
                        command.CommandText = deleteDatabaseInfo;
                        command.ExecuteNonQuery();
                        string selectDatabaseInfo = "SELECT [0_ThongtinDatabase].* FROM 0_ThongtinDatabase;";
                        DataTable databaseInfoTable = OleDbDataAccess.FillTable(selectDatabaseInfo, sourceConnection);
                        // A source with no rows in 0_ThongtinDatabase is refused. The transaction
                        // is rolled back, which undoes the L_kieuHecua step above, FlagC is set,
                        // and Close is queued through BeginInvoke because this code is not on the
                        // UI thread.
                        if(databaseInfoTable.Rows.Count == 0)
                        {
                            MessageDialogs.errorMsgg("Đây là data phụ. Bạn chỉ có thể thêm vào cùng với database bằng tính năng Thêm data !");
                            transaction.Rollback();
                            ViewFlags.FlagC = true;
                            this.BeginInvoke((MethodInvoker)(() => this.Close()));
                            // Returning here skips Commit; the finally block still closes the
                            // source, and RunWorkerCompleted still runs afterwards.
                            return;
                        }
                        else
                        {
                            B_TabCaidat.DataImporter.InsertDatabaseInfo(databaseInfoTable,command);
                        }
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);
                        #endregion

                        #region danh sách khung bao
                        currentStep = "đổi Danh sách khung bao";
                        string deleteFrameList = "DELETE FROM N_danhsachkhungbao";
                        command.CommandText = deleteFrameList;
                        command.ExecuteNonQuery();
                        // Inserts the frameListTable rows read in Load instead of querying the
                        // source again.
                        B_TabCaidat.DataImporter.ImportFrameRecords(frameListTable, new DataTable(), command);
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);
                        #endregion


                        #region khungbaoanh----------------
                        string deleteFrameImages = "DELETE FROM N_khungbaoanh";
                        command.CommandText = deleteFrameImages;
                        command.ExecuteNonQuery();
                        string selectFrameImages = "SELECT [N_khungbaoanh].* FROM N_khungbaoanh;";
                        DataTable dt = OleDbDataAccess.FillTable(selectFrameImages, sourceConnection);
                        B_TabCaidat.DataImporter.ImportFrameImages(dt, new DataTable(), command);
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);
                        #endregion

                        string deleteGroupItemKb = "DELETE FROM N_groupItemKb";
                        command.CommandText = deleteGroupItemKb;
                        command.ExecuteNonQuery();

                        string selectGroupItemKb = "SELECT [N_groupItemKb].* FROM N_groupItemKb;";
                        dt = OleDbDataAccess.FillTable(selectGroupItemKb, sourceConnection);
                        B_TabCaidat.DataImporter.ImportGroupItemKbs(dt, new DataTable(), command);
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);

                        #region khung bao chom tuong
                        string deleteFrameWall = "DELETE FROM N_KhungbaoChomtuong";
                        command.CommandText = deleteFrameWall;
                        command.ExecuteNonQuery();

                        string selectFrameWall = "SELECT [N_KhungbaoChomtuong].* FROM N_KhungbaoChomtuong;";
                        dt = OleDbDataAccess.FillTable(selectFrameWall, sourceConnection);
                        B_TabCaidat.DataImporter.InsertFrameWallValues(dt, new DataTable(), command);
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);
                        #endregion

                        #region Bocua

                        currentStep = "Đổi bộ cửa";
                        string deleteSashList = "DELETE FROM N_danhsachbocua";
                        command.CommandText = deleteSashList;
                        command.ExecuteNonQuery();
                        string selectSashList = "SELECT N_danhsachbocua.*" +
                            "FROM N_danhsachbocua;";
                        dt = OleDbDataAccess.FillTable(selectSashList, sourceConnection);
                        B_TabCaidat.DataImporter.ImportSashRecords(dt, new DataTable(), command);
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);
                        #endregion

                        #region Boacuaanh----------------
                        string deleteSashImages = "DELETE FROM N_Bocuaanh";
                        command.CommandText = deleteSashImages;
                        command.ExecuteNonQuery();
                        string selectSashImages = "SELECT [N_Bocuaanh].* FROM N_Bocuaanh;";
                        dt = OleDbDataAccess.FillTable(selectSashImages, sourceConnection);
                        B_TabCaidat.DataImporter.ImportSashImages(dt, new DataTable(), command);
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);
                        #endregion

                        string deleteGroupItemBc = "DELETE FROM N_groupItemBc";
                        command.CommandText = deleteGroupItemBc;
                        command.ExecuteNonQuery();

                        string selectGroupItemBc = "SELECT [N_groupItemBc].* FROM N_groupItemBc;";
                        dt = OleDbDataAccess.FillTable(selectGroupItemBc, sourceConnection);
                        B_TabCaidat.DataImporter.ImportGroupItemBcs(dt, new DataTable(), command);
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);

                        #region profile
                        currentStep = "Đổi Profile";
                        string deleteProfile = "DELETE FROM N_profile";
                        command.CommandText = deleteProfile;
                        command.ExecuteNonQuery();

                        string selectProfile = "SELECT N_profile.*" +
                            "FROM N_profile;";
                        dt = OleDbDataAccess.FillTable(selectProfile, sourceConnection);
                        B_TabCaidat.DataImporter.ImportProfileRecords(dt, new DataTable(), command);

                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);
                        #endregion



                        #region Bộ liên kết tường--
                        currentStep = "Đổi Bộ liên kết tường";
                        string deleteLinkedSets = "DELETE FROM O_boLienkettuong";
                        command.CommandText = deleteLinkedSets;
                        command.ExecuteNonQuery();
                        dt = OleDbDataAccess.FillTable("SELECT O_boLienkettuong.* FROM O_boLienkettuong;", sourceConnection);
                        // For this table and several below, an empty source skips the importer,
                        // but the DELETE has already run, so the target table ends up empty as
                        // well.
                        if(dt.Rows.Count > 0)
                        {
                            B_TabCaidat.DataImporter.InsertLinkedSets(dt, new DataTable(), command);
                        }
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);
                        #endregion

                        #region Bộ nẹp 
                        currentStep = "Đổi Bộ nẹp";
                        string deleteGlassFrameSets = "DELETE FROM O_boKhungdankinh";
                        command.CommandText = deleteGlassFrameSets;
                        command.ExecuteNonQuery();
                        dt = OleDbDataAccess.FillTable("SELECT O_boKhungdankinh.* FROM O_boKhungdankinh;", sourceConnection);
                        if(dt.Rows.Count > 0)
                        {
                            B_TabCaidat.DataImporter.InsertGlassFrameSets(dt, new DataTable(), command);
                        }
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);
                        #endregion

                        #region cong cat do fillet
                        currentStep = "Đổi cộng đố fillet";
                        string deleteFilletDepths = "DELETE FROM O_congcatDoFillet";
                        command.CommandText = deleteFilletDepths;
                        command.ExecuteNonQuery();
                        dt = OleDbDataAccess.FillTable("SELECT O_congcatDoFillet.* FROM O_congcatDoFillet;", sourceConnection);
                        if(dt.Rows.Count > 0)
                        {
                            B_TabCaidat.DataImporter.InsertFilletDepths(dt, new DataTable(), command);
                        }
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);
                        #endregion

                        #region Lõi thép
                        currentStep = "Đổi Lõi thép";
                        string deleteSteel = "DELETE FROM O_Loithep";
                        command.CommandText = deleteSteel;
                        command.ExecuteNonQuery();
                        dt = OleDbDataAccess.FillTable("SELECT O_Loithep.*" +
                            "FROM O_Loithep;", sourceConnection);
                        // Like the steps before O_boLienkettuong, this step calls its importer
                        // without checking for rows, so an empty source table is passed straight
                        // through.
                        B_TabCaidat.DataImporter.InsertSteelReinforcements(dt, new DataTable(), command);
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);
                        #endregion

                        #region nep che ngoai
                        currentStep = "Đổi nẹp che ngoài";
                        string deleteOutsideBeads = "DELETE FROM O_NepOpNgoai";
                        command.CommandText = deleteOutsideBeads;
                        command.ExecuteNonQuery();
                        dt = OleDbDataAccess.FillTable("SELECT O_NepOpNgoai.* FROM O_NepOpNgoai;", sourceConnection);
                        if(dt.Rows.Count > 0)
                        {
                            B_TabCaidat.DataImporter.InsertOutsideBeads(dt, new DataTable(), command);
                        }
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);
                        #endregion

                        #region Mat dung kinh
                        currentStep = "Đổi mặt dựng kính";
                        string deleteProfileMaterials = "DELETE FROM O_matdungkinh";
                        command.CommandText = deleteProfileMaterials;
                        command.ExecuteNonQuery();
                        dt = OleDbDataAccess.FillTable("SELECT O_matdungkinh.* FROM O_matdungkinh;", sourceConnection);
                        if(dt.Rows.Count > 0)
                        {
                            B_TabCaidat.DataImporter.InsertProfileMaterials(dt, new DataTable(), command);
                        }
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);
                        #endregion

                        #region Profile ghep
                        currentStep = "Đổi Profile ghép";
                        string deleteCombinedProfiles = "DELETE FROM O_profileghep";
                        command.CommandText = deleteCombinedProfiles;
                        command.ExecuteNonQuery();

                        string selectCombinedProfiles = "SELECT O_profileghep.* FROM O_profileghep;";
                        dt = OleDbDataAccess.FillTable(selectCombinedProfiles, sourceConnection);
                        if(dt.Rows.Count > 0)
                        {
                            B_TabCaidat.DataImporter.InsertCombinedProfiles(dt, new DataTable(), command);
                        }
                        j++;
                        bgrwCopydulieu.ReportProgress((int)(j * 100 / i));
                        System.Threading.Thread.Sleep(delay);
                        #endregion

                    }
                    // Reached only after all seventeen steps have run; until this call, every
                    // delete and insert can still be rolled back.
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // Any exception from a step rolls back the whole transaction, sets FlagD and
                    // shows the message. The worker then returns normally, so RunWorkerCompleted
                    // sees no error and closes the form.
                    transaction.Rollback();
                    ViewFlags.FlagD = true;
                    MessageDialogs.errorUpdateDatabase(ex.Message);
                    return;
                }
                finally
                {
                    // Runs whenever the try block is left, including the refusal return and the
                    // error path, so the source connection opened before the using block is
                    // released there.
                    sourceConnection.Close();
                    sourceConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Raised on the UI thread for each ReportProgress call with the j * 100 / i value from
        /// DoWork; currentStep is read here, so the label shows whichever step the worker last set.
        /// </summary>
        private void bgrwCopydulieu_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarX1.Value = e.ProgressPercentage;
            lbl_progress.Text = " Tiến độ : " + e.ProgressPercentage.ToString() + "%";
            lbl_tableLoad.Text = "Đổi dữ liệu :" + currentStep;
        }

        /// <summary>
        /// Raised once DoWork returns, whether it committed, refused the source or rolled back
        /// after an error, so the completion text is written on every path before the form closes.
        /// </summary>
        private void bgrwCopydulieu_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            lbl_progress.Text = " Hoàn thành 100%";
            this.Close();
        }
        /// <summary>
        /// Written by the worker thread and read by ProgressChanged on the UI thread; its initial
        /// value is what the label shows during the first step, which does not set it.
        /// </summary>
        string currentStep = "Đổi Profile";
    }
}
