/*
 * Imports catalog tables and door assemblies from the Access database at DatabasePath into the
 * program's working databases, with three progress bars. On load the form reads the source frame
 * list and checks the first frame's system code, first locally and then against a record from the
 * server, before it starts the import. The import has three stages, each run on the thread pool
 * and awaited in turn. The first copies sixteen catalog tables in one transaction, the second
 * reads every door assembly from the source into a shared list, and the third saves that list in a
 * second transaction. A failure sets ViewFlags.FlagE, which skips the door stages and is left for
 * the caller to read after the form closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using BravaTia.Api;
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;
using BravaTia.ThanhphanHecua;
using BravaTia.A_formchinh;
using System.Threading.Tasks;
using System.Data.OleDb;

namespace BravaTia.B_TabCaidat
{
    public partial class AluminumDoorImportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Path of the source database. The caller must set it before the form loads, because Load
        /// opens it first, and the catalog and door stages open it again.
        /// </summary>
        public string DatabasePath;
        /// <summary>
        /// Source frame list, read once in Load. Its first row decides the system-code checks, and
        /// the catalog stage imports these same rows instead of querying the table again.
        /// </summary>
        private DataTable frameListTable;
        string currentStep = "";
        /// <summary>
        /// Filled by LoadDoorsAsync and read by SaveDoorsAsync. The awaits in RunImportAsync make
        /// the load finish before the save begins, and nothing in this form clears the list.
        /// </summary>
        List<DoorAssembly> doorAssemblies = new List<DoorAssembly>();
        /// <summary>
        /// Divisor for the catalog percentages. It matches the sixteen Report calls in
        /// ImportCatalogAsync, so the last stage reports 16 * 100 / 16 = 100.
        /// </summary>
        int totalSteps = 16;
        public AluminumDoorImportForm()
        {
            InitializeComponent();
            // FlagE is reset here and set again whenever a stage fails, so after the form
            // closes it shows whether any database stage failed.
            ViewFlags.FlagE = false;
        }

        private void AluminumDoorImportForm_Load(object sender, EventArgs e)
        {
            // Ordering by madskhungbao makes Rows[0] the frame with the lowest code, so that row's
            // mahe stands for the whole source database in the checks below.
            string sqlDsKhungbao = "SELECT N_danhsachkhungbao.*FROM N_danhsachkhungbao ORDER BY madskhungbao;";
            frameListTable = OleDbDataAccess.FillTableAndClose(sqlDsKhungbao, OleDbConnectionFactory.CreateConnection(DatabasePath));
            // With an empty frame list both checks are skipped and the import starts directly.
            if (frameListTable.Rows.Count > 0)
            {
                string makhungbao = (string)frameListTable.Rows[0]["mahe"];
                // A system code starting with CNLT refuses the import. The return leaves the form
                // open without calling RunImportAsync.
                if (makhungbao.StartsWith("CNLT"))
                {
                    MessageDialogs.errorMsgg("Bạn không thể thêm hệ cửa nhựa lõi thép vì hệ này được tính toán riêng biệt !");
                    return;
                }
                // Asks the server for a record keyed by the client key, a setting text, the system
                // code and a product code. A null result and an inactive result are handled
                // differently below.
                StatusInfo kiemtra = ServerApi.FetchNamedRecord(ProjectSettings.ClientKey, ProjectSettings.SettingTextC, makhungbao, ProjectSettings.ProductCodeA);
                if (kiemtra == null)
                {
                    // A null result sets ViewFlags.FlagC and closes the form before any import
                    // begins, so FlagE keeps the false value set in the constructor.
                    ViewFlags.FlagC = true;
                    Close();
                    return;
                }
                else
                {
                    // An inactive record shows the server's message and then ends the whole
                    // application, not just this form.
                    if (kiemtra.IsActive == false)
                    {
                        MessageDialogs.errorMsgg(kiemtra.Message);
                        Application.Exit();
                        // The caller would go on after ShowDialog (reload, success notice); the
                        // process ends here so nothing more runs after the refusal.
                        Environment.Exit(0);
                        return;
                    }
                }
            }
            // This call is not awaited, so Load returns at once and the form can paint. Each await
            // inside the import resumes on the UI thread, so the Close at its end also runs there.
            RunImportAsync();
        }

        /// <summary>
        /// Runs catalog, load and save strictly in that order, then closes the form whatever the
        /// outcome.
        /// </summary>
        private async Task RunImportAsync()
        {
            // Progress<int> captures the synchronization context of the thread that creates it.
            // These are created on the UI thread, so their callbacks can set labels and bars even
            // though Report is called from thread-pool work.
            var progress1 = new Progress<int>(value =>
            {
                label1.Text = "Tiến độ 1 : " + value.ToString() + "%";
                progressBarX1.Value = value;
            });
            var progress2 = new Progress<int>(value =>
            {
                label2.Text = "Tiến độ 2 : " + value.ToString() + "%";
                progressBarX2.Value = value;
            });
            var progress3 = new Progress<int>(value =>
            {
                label3.Text = "Tiến độ 3 : " + value.ToString() + "%";
                progressBarX3.Value = value;
            });
            // ImportCatalogAsync catches its own errors, so this await does not throw and the
            // failure is seen only through FlagE.
            await ImportCatalogAsync(progress1);
            // The door stages run only after the catalog transaction committed, so a rolled-back
            // catalog is never followed by a door save.
            if (ViewFlags.FlagE == false)
            {
                // This catch receives exceptions from LoadDoorsAsync, which has no handler of its
                // own. SaveDoorsAsync handles its own errors and sets FlagE itself.
                try
                {
                    await LoadDoorsAsync(progress2);
                    await SaveDoorsAsync(progress3);
                }
                catch (Exception ex)
                {
                    ViewFlags.FlagE = true;
                    MessageDialogs.errorMsgg(ex.Message);
                }
            }
            // Reached on success and on failure alike, so the caller must read FlagE to know which
            // happened.
            Close();
        }
        /// <summary>
        /// Each catalog stage reads a source table and projects one code column from the matching
        /// DataTables cache table. It then hands both, with the shared command, to a DataImporter
        /// method. All sixteen stages write through one transaction on the product connection, so a
        /// stage that throws undoes every stage before it.
        /// </summary>
        private Task ImportCatalogAsync(IProgress<int> progress)
        {
            return Task.Run(() =>
            {
                // The source connection is opened outside the try. The finally below closes it
                // whether the stages succeed or fail.
                OleDbConnection dbConnDataAll_1 = OleDbConnectionFactory.CreateConnection(DatabasePath);
                dbConnDataAll_1.Open();
                // Writes go to the product connection, not the source. The using disposes it after
                // the inner finally has run.
                using (var connection = OleDbConnectionFactory.CreateProductConnection())
                {
                    connection.Open();
                    // One transaction covers all sixteen stages. The commit comes only after the
                    // last report, so a stage that throws leaves none of the catalog written.
                    var transaction = connection.BeginTransaction();
                    try
                    {
                        using (var command = connection.CreateCommand())
                        {
                            // Each DataImporter call below receives this command, which is bound
                            // to the transaction.
                            command.Transaction = transaction;

                            // Resets the first bar to zero before any stage runs.
                            progress.Report(0);
                            int step = 0;

                            currentStep = "Thêm kiểu Hệ cửa";
                            string kieuHecua = "SELECT L_kieuHecua.*FROM L_kieuHecua;";
                            DataTable DontKieuHecua = new DataTable();
                            // When the cache table has no rows, a new DataTable with no columns is
                            // passed instead of a projection of makieuhc.
                            if (DataTables.Table06.Rows.Count > 0)
                            {
                                DontKieuHecua = DataTables.Table06.DefaultView.ToTable(false, "makieuhc");
                            }
                            // Frame types are imported even when the source table is empty. Most
                            // later stages skip the importer call when the source has no rows.
                            DataImporter.InsertFrameTypes(OleDbDataAccess.FillTable(kieuHecua, dbConnDataAll_1), DontKieuHecua, command);

                            step = step + 1;
                            // Integer division truncates: step 1 gives 100 / 16 = 6, and step 8
                            // gives 800 / 16 = 50.
                            int percent1 = (step * 100) / totalSteps;
                            progress.Report(percent1);
                            currentStep = "Thêm sách khung bao";
                            // This projection has no row-count guard, so Table10 must define a
                            // madskhungbao column even when it is empty, or ToTable throws and the
                            // whole catalog rolls back.
                            DataTable DontDsDanhSachKhungBao = DataTables.Table10.DefaultView.ToTable(false, "madskhungbao");
                            if (frameListTable.Rows.Count > 0)
                            {
                                // Reuses the frame list that Load already read and checked.
                                DataImporter.ImportFrameRecords(frameListTable, DontDsDanhSachKhungBao, command);
                            }
                            step = step + 1;
                            int percent2 = (step * 100) / totalSteps;
                            progress.Report(percent2);
                            currentStep = "Thêm khung bao anh";
                            string sqlKhungbaoAnh = "SELECT [N_khungbaoanh].* FROM N_khungbaoanh;";
                            DataTable dataKhungbaoAnh = OleDbDataAccess.FillTable(sqlKhungbaoAnh, dbConnDataAll_1);
                            // Frame images use Table09, projected on the same madskhungbao column
                            // as the frame list stage.
                            DataTable DontKhungbaoAnh = DataTables.Table09.DefaultView.ToTable(false, "madskhungbao");
                            if (dataKhungbaoAnh.Rows.Count > 0)
                            {
                                DataImporter.ImportFrameImages(dataKhungbaoAnh, DontKhungbaoAnh, command);
                            }
                            step = step + 1;
                            int percent3 = (step * 100) / totalSteps;
                            progress.Report(percent3);
                            currentStep = "Thêm groupItem khung bao";
                            string sqlGroupItemKb = "SELECT [N_groupItemKb].* FROM N_groupItemKb;";
                            // The frame group-item stage projects maGroupItem from Table08, a
                            // different key column from the frame stages.
                            DataTable dontGroupItemKb = DataTables.Table08.DefaultView.ToTable(false, "maGroupItem");
                            DataTable dataGroupItemKb = OleDbDataAccess.FillTable(sqlGroupItemKb, dbConnDataAll_1);
                            if (dataGroupItemKb.Rows.Count > 0)
                            {
                                DataImporter.ImportGroupItemKbs(dataGroupItemKb, dontGroupItemKb, command);
                            }
                            step = step + 1;
                            int percent4 = (step * 100) / totalSteps;
                            progress.Report(percent4);
                            currentStep = "Thêm khung bao chờm tường";
                            string sqlChomtuong = "SELECT [N_KhungbaoChomtuong].* FROM N_KhungbaoChomtuong;";
                            DataTable dontChomtuong = DataTables.Table11.DefaultView.ToTable(false, "madskhungbao");
                            DataTable dataChomtuong = OleDbDataAccess.FillTable(sqlChomtuong, dbConnDataAll_1);
                            if (dataChomtuong.Rows.Count > 0)
                            {
                                DataImporter.InsertFrameWallValues(dataChomtuong, dontChomtuong, command);
                            }
                            step = step + 1;
                            int percent5 = (step * 100) / totalSteps;
                            progress.Report(percent5);
                            currentStep = "Thêm bộ cửa";
                            string sqlBocua = "SELECT N_danhsachbocua.*FROM N_danhsachbocua;";
                            // Sash records use Table13 projected on madsbocua. The sash image and
                            // sash group-item stages below follow with Table14 and Table12.
                            DataTable dontBocua = DataTables.Table13.DefaultView.ToTable(false, "madsbocua");
                            DataTable dataBocua = OleDbDataAccess.FillTable(sqlBocua, dbConnDataAll_1);
                            if (dataBocua.Rows.Count > 0)
                            {
                                DataImporter.ImportSashRecords(dataBocua, dontBocua, command);
                            }
                            step = step + 1;
                            int percent6 = (step * 100) / totalSteps;
                            progress.Report(percent6);
                            string sqlBocuaAnh = "SELECT [N_Bocuaanh].* FROM N_Bocuaanh;";
                            DataTable dontBocuaAnh = DataTables.Table14.DefaultView.ToTable(false, "madsbocua");
                            DataTable dataBocuaAnh = OleDbDataAccess.FillTable(sqlBocuaAnh, dbConnDataAll_1);
                            if (dataBocuaAnh.Rows.Count > 0)
                            {
                                DataImporter.ImportSashImages(dataBocuaAnh, dontBocuaAnh, command);
                            }
                            step = step + 1;
                            int percent7 = (step * 100) / totalSteps;
                            progress.Report(percent7);
                            string sqlGroupItemBc = "SELECT [N_groupItemBc].* FROM N_groupItemBc;";
                            DataTable dontGroupItemBc = DataTables.Table12.DefaultView.ToTable(false, "maGroupItem");
                            DataTable dataGroupItemBc = OleDbDataAccess.FillTable(sqlGroupItemBc, dbConnDataAll_1);
                            if (dataGroupItemBc.Rows.Count > 0)
                            {
                                DataImporter.ImportGroupItemBcs(dataGroupItemBc, dontGroupItemBc, command);
                            }
                            step = step + 1;
                            int percent8 = (step * 100) / totalSteps;
                            progress.Report(percent8);
                            currentStep = "Thêm  Profile";
                            string sqlProfile = "SELECT N_profile.*FROM N_profile;";
                            // Profiles use Table15 projected on maProfile. The glass facade stage
                            // further down projects the same column name from Table26.
                            DataTable dontProfile = DataTables.Table15.DefaultView.ToTable(false, "maProfile");
                            DataTable dataProfile = OleDbDataAccess.FillTable(sqlProfile, dbConnDataAll_1);
                            if (dataProfile.Rows.Count > 0)
                            {
                                DataImporter.ImportProfileRecords(dataProfile, dontProfile, command);
                            }
                            step = step + 1;
                            int percent9 = (step * 100) / totalSteps;
                            progress.Report(percent9);
                            currentStep = "Thêm bộ liên kết";
                            string sqlBoLienket = "SELECT O_boLienkettuong.* FROM O_boLienkettuong;";
                            DataTable dontBoLienket = new DataTable();
                            // From here on each stage guards its projection by row count, falling
                            // back to a column-less DataTable when the cache table is empty.
                            if (DataTables.Table21.Rows.Count > 0)
                            {
                                dontBoLienket = DataTables.Table21.DefaultView.ToTable(false, "maboLienket");
                            }
                            DataTable dataBoLienket = OleDbDataAccess.FillTable(sqlBoLienket, dbConnDataAll_1);
                            if (dataBoLienket.Rows.Count > 0)
                            {
                                DataImporter.InsertLinkedSets(dataBoLienket, dontBoLienket, command);
                            }
                            step = step + 1;
                            int percent10 = (step * 100) / totalSteps;
                            progress.Report(percent10);
                            currentStep = "Thêm bộ Khung dán kính";
                            string sqlKhungdankinh = "SELECT O_boKhungdankinh.* FROM O_boKhungdankinh;";
                            DataTable dontKhungdankinh = new DataTable();
                            if (DataTables.Table22.Rows.Count > 0)
                            {
                                dontKhungdankinh = DataTables.Table22.DefaultView.ToTable(false, "madaidien");
                            }
                            DataTable dataKhungdankinh = OleDbDataAccess.FillTable(sqlKhungdankinh, dbConnDataAll_1);
                            if (dataKhungdankinh.Rows.Count > 0)
                            {
                                DataImporter.InsertGlassFrameSets(dataKhungdankinh, dontKhungdankinh, command);
                            }
                            step = step + 1;
                            int percent11 = (step * 100) / totalSteps;
                            progress.Report(percent11);
                            currentStep = "Thêm congcatDoFillet";
                            string sqlCongCat = "SELECT O_congcatDoFillet.* FROM O_congcatDoFillet;";
                            DataTable DontCongCat = new DataTable();
                            if (DataTables.Table23.Rows.Count > 0)
                            {
                                DontCongCat = DataTables.Table23.DefaultView.ToTable(false, "maDoFillet");
                            }
                            DataTable DataCongCat = OleDbDataAccess.FillTable(sqlCongCat, dbConnDataAll_1);
                            if (DataCongCat.Rows.Count > 0)
                            {
                                DataImporter.InsertFilletDepths(DataCongCat, DontCongCat, command);
                            }
                            step = step + 1;
                            int percent12 = (step * 100) / totalSteps;
                            progress.Report(percent12);
                            currentStep = "Thêm Lõi thép";
                            string sqlLoithep = "SELECT O_Loithep.*FROM O_Loithep;";
                            DataTable dontLoithep = new DataTable();
                            // Steel reinforcement codes come from DataTables.ProfileTable rather
                            // than a numbered table.
                            if (DataTables.ProfileTable.Rows.Count > 0)
                            {
                                dontLoithep = DataTables.ProfileTable.DefaultView.ToTable(false, "maLoithep");
                            }
                            // As with frame types, this importer is called even when the source
                            // table has no rows.
                            DataImporter.InsertSteelReinforcements(OleDbDataAccess.FillTable(sqlLoithep, dbConnDataAll_1), dontLoithep, command);
                            step = step + 1;
                            int percent13 = (step * 100) / totalSteps;
                            progress.Report(percent13);
                            currentStep = "Thêm Nẹp che ngoài";
                            string NepChengoai = "SELECT O_NepOpNgoai.* FROM O_NepOpNgoai;";
                            DataTable dontNepChengoai = new DataTable();
                            if (DataTables.Table24.Rows.Count > 0)
                            {
                                dontNepChengoai = DataTables.Table24.DefaultView.ToTable(false, "maNepOpngoai");
                            }
                            DataTable dataNepChengoai = OleDbDataAccess.FillTable(NepChengoai, dbConnDataAll_1);
                            if (dataNepChengoai.Rows.Count > 0)
                            {
                                DataImporter.InsertOutsideBeads(dataNepChengoai, dontNepChengoai, command);
                            }
                            step = step + 1;
                            int percent14 = (step * 100) / totalSteps;
                            progress.Report(percent14);
                            currentStep = "Thêm Mặt dựng kính";
                            string sqlMatdungkinh = "SELECT O_matdungkinh.* FROM O_matdungkinh;";
                            DataTable dontMatdungkinh = new DataTable();
                            if (DataTables.Table26.Rows.Count > 0)
                            {
                                dontMatdungkinh = DataTables.Table26.DefaultView.ToTable(false, "maProfile");
                            }
                            DataTable dataMatdungkinh = OleDbDataAccess.FillTable(sqlMatdungkinh, dbConnDataAll_1);
                            if (dataMatdungkinh.Rows.Count > 0)
                            {
                                DataImporter.InsertProfileMaterials(dataMatdungkinh, dontMatdungkinh, command);
                            }
                            step = step + 1;
                            int percent15 = (step * 100) / totalSteps;
                            progress.Report(percent15);
                            currentStep = "Thêm Profile ghép";
                            string sqlProfileGhep = "SELECT O_profileghep.* FROM O_profileghep;";
                            DataTable dontProfileGhep = new DataTable();
                            if (DataTables.Table20.Rows.Count > 0)
                            {
                                dontProfileGhep = DataTables.Table20.DefaultView.ToTable(false, "maProfiledaidien");
                            }
                            DataTable dataProfileGhep = OleDbDataAccess.FillTable(sqlProfileGhep, dbConnDataAll_1);
                            if (dataProfileGhep.Rows.Count > 0)
                            {
                                DataImporter.InsertCombinedProfiles(dataProfileGhep, dontProfileGhep, command);
                            }
                            step = step + 1;
                            // The sixteenth report gives 16 * 100 / 16 = 100, so the first bar
                            // ends full only when every stage finishes.
                            int percent16 = (step * 100) / totalSteps;
                            progress.Report(percent16);
                        }
                        // Reached only when every stage returned without throwing.
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes all stages, and FlagE makes RunImportAsync skip the door
                        // stages. The error is shown here because the exception is not rethrown.
                        transaction.Rollback();
                        ViewFlags.FlagE = true;
                        MessageDialogs.errorUpdateDatabase(ex.Message);
                    }
                    finally
                    {
                        // Closes the source connection opened before the try, on both paths.
                        dbConnDataAll_1.Close();
                        dbConnDataAll_1.Dispose();
                    }
                }
            });
        }
        /// <summary>
        /// Reads every door assembly listed in the source database into doorAssemblies, with one
        /// report per door. An exception stops the loop and reaches RunImportAsync through the
        /// await, so SaveDoorsAsync never runs and nothing is written.
        /// </summary>
        private Task LoadDoorsAsync(IProgress<int> progress)
        {
            return Task.Run(() =>
            {
                // Runs on a worker thread after the catalog transaction has committed and before
                // the source is read.
                DataLoader.LoadAllData();
                using (var connection = OleDbConnectionFactory.CreateConnection(DatabasePath))
                {
                    connection.Open();
                    DataTable doorList = TableQueries.LoadHecuaFolderTwo(Visibility.Option1, connection);
                    int doorCount = doorList.Rows.Count;
                    // An empty list reports 100 at once so the second bar does not stay at zero.
                    // SaveDoorsAsync then finds an empty list.
                    if (doorCount == 0)
                    {
                        progress.Report(100);
                        return;
                    }
                    for (int i = 0; i < doorList.Rows.Count; i++)
                    {
                        // The first column is unboxed to int as the door id, so a value of any
                        // other type throws an InvalidCastException and ends the load.
                        DoorAssembly door = DoorSqlLoader.LoadDoor((int)doorList.Rows[i][0], connection);
                        currentStep = door.Code;
                        doorAssemblies.Add(door);
                        // Percent of doors loaded so far. With 3 doors the reports are 300 / 3 =
                        // 100 after first computing 100 / 3 = 33 and 200 / 3 = 66.
                        int percent = ((i + 1) * 100) / doorCount;
                        progress.Report(percent);
                    }
                }
            });
        }
        /// <summary>
        /// Writes every loaded door, under a newly fetched id, to the database at
        /// DataTables.TordaToDbPath inside a single transaction. Its catch handles errors itself,
        /// so a failed save rolls back all doors while the catalog import stays in place, having
        /// committed earlier in its own transaction.
        /// </summary>
        private Task SaveDoorsAsync(IProgress<int> progress)
        {
            return Task.Run(() =>
            {
                using (var connection = OleDbConnectionFactory.CreateConnection(DataTables.TordaToDbPath))
                {
                    connection.Open();
                    var transaction = connection.BeginTransaction();
                    try
                    {
                        using (var command = connection.CreateCommand())
                        {
                            command.Transaction = transaction;
                            // Count is taken once before the loop and used as the divisor for each
                            // percentage.
                            int total = doorAssemblies.Count;
                            int saved = 0;
                            if (total == 0)
                            {
                                // With no doors the third bar is set full and the empty
                                // transaction is still committed.
                                progress.Report(100);
                            }
                            else
                            {
                                foreach (var source in doorAssemblies)
                                {
                                    // The id query goes through the transaction-bound command,
                                    // once per door and before that door is saved.
                                    int mapb = NextIdProvider.NextIdFromCommand(command);
                                    // The new assembly takes mapb in its first position and every
                                    // other field from the loaded door, and it is what gets
                                    // written.
                                    DoorAssembly copy = new DoorAssembly(mapb, source.Code, source.Index, source.Width, source.Height, source.OffsetX, source.OffsetY, source.Comment, source.PreviewImage, source.TrimVariant, source.LeafVariant, source.ImageData, source.Leaves, source.Panels, source.Trims);
                                    // The same mapb is also passed to the writer directly, along
                                    // with the door's Index.
                                    HecuaSqlWriter.SaveHecua(copy, mapb, copy.Index, 2, command);
                                    saved = saved + 1;
                                    // Integer percent of doors saved: with 4 doors the reports are
                                    // 25, 50, 75 and 100.
                                    int percent = (saved * 100) / total;
                                    progress.Report(percent);
                                }
                            }
                        }
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Rolls back every door written so far, and the committed catalog stays in
                        // place. FlagE tells the caller after close that the save failed.
                        transaction.Rollback();
                        ViewFlags.FlagE = true;
                        MessageDialogs.errorMsgg("Xảy ra lỗi khi lưu Hệ cửa : " + ex.Message);
                    }
                }
            });
        }
    }
}
