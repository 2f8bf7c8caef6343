/*
 * Copies one door set, chosen in a grid, from a source database into the target database at
 * DataTables.TordaToDbPath. On load, six tables are read from SourceConnectionString into fields,
 * and the grid shows the code and description columns of the door-set table. Entering a row
 * records its code. The add button then looks up that code's rows in the cached tables and writes
 * the set, its picture, its group and the profiles, steel and combined profiles it needs, all
 * inside one transaction. The group and each profile are skipped when their code is already in the
 * in-memory DataTables snapshots.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace BravaTia.B_TabCaidat
{
    public class DoorSetImportForm : Form
    {
        public DoorSetImportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Connection string of the source database; it must be set before the form loads, because
        /// the Load handler reads it.
        /// </summary>
        public string SourceConnectionString;
        /// <summary>
        /// The six tables below are filled once in the Load handler and only read afterwards by the
        /// add button; they are never reloaded.
        /// </summary>
        DataTable _groupItems; // hien thi nhom
        DataTable _doorSets; // hien thi
        DataTable _doorSetPictures; // hien thi dssanpham
        DataTable _profiles; // hien thi prf dd
        DataTable _steelWays; // hien thi lt
        DataTable _combinedProfiles; // hien thi tenprofile
        private int _selectedRowIndex;
        /// <summary>
        /// Code of the door set in the last entered grid row; it keeps its default 0 until a row is
        /// entered.
        /// </summary>
        private int _selectedDoorSetId;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvDoorSets;
        private Label lblTest;
        private Button btnDong;
        private Button btnThemCc;

        private void DoorSetImportForm_Load(object sender, EventArgs e)
        {
            string strConnection = SourceConnectionString;
            // All six reads share one open connection, which is disposed before the grid is
            // filled, so the add button works only from these cached tables.
            using (var conn = BravaTia.Sql_Dal.OleDbConnectionFactory.CreateConnection(strConnection))
            {
                conn.Open();
                _groupItems = BravaTia.Sql_Bll.TableQueries.LoadWindowGroups(Visibility.Option1, conn);
                _doorSetPictures = BravaTia.Sql_Bll.TableQueries.LoadWindowPictures(Visibility.Option1, conn);
                _doorSets = BravaTia.Sql_Bll.TableQueries.LoadWindowList(Visibility.Option1, conn);
                _profiles = BravaTia.Sql_Bll.TableQueries.LoadProfilesWithPrice(Visibility.Option1, conn);
                _steelWays = BravaTia.Sql_Bll.TableQueries.LoadSteelWays(Visibility.Option1, conn);
                _combinedProfiles = BravaTia.Sql_Bll.TableQueries.LoadCombinedProfiles(Visibility.Option1, conn);
            }
            HienthiDatagridview();
        }
        private void HienthiDatagridview()
        {

            // Projects the door-set table to its code and description into a new table and renames
            // the headers; the grid binds to this copy, so column 0 holds the code that the
            // row-enter handler parses.
            DataTable copy = _doorSets.DefaultView.ToTable(false, new[] { "madsbocua", "mieuta" });
            copy.Columns["madsbocua"].ColumnName = "Mã bc";
            copy.Columns["mieuta"].ColumnName = "Tên bộ cửa";
            this.dgvDoorSets.DataSource = copy;
            int width = dgvDoorSets.Width;
            // Integer division: a grid width of 712 gives a first column of 118.
            dgvDoorSets.Columns[0].Width = width / 6;
        }

        private void dgvDoorSets_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            _selectedRowIndex = e.RowIndex;
            // The first cell's text is parsed as the code; text that is not an integer makes
            // int.Parse throw here, outside any try.
            _selectedDoorSetId = int.Parse(dgvDoorSets.Rows[_selectedRowIndex].Cells[0].Value.ToString());
            lblTest.Text = _selectedDoorSetId.ToString();
        }

        private void btnThemCc_Click(object sender, EventArgs e)
        {
            // FlagE is cleared before the import and set again only in the catch, so after the
            // click it tells whether this import failed.
            ViewFlags.FlagE = false;
            var connSdt = BravaTia.Sql_Dal.OleDbConnectionFactory.CreateConnection(SourceConnectionString);
            connSdt.Open();
            using (var conn = BravaTia.Sql_Dal.OleDbConnectionFactory.CreateConnection(DataTables.TordaToDbPath))
            {
                conn.Open();
                // Every insert below runs on one command bound to this transaction, so either all
                // rows of the door set are committed or, on any exception, none are.
                var transaction = conn.BeginTransaction();
                try
                {
                    using (var command = conn.CreateCommand())
                    {
                        command.Transaction = transaction;
                        // Select()[0] throws when no row has the code; the catch then rolls back
                        // and shows the error.
                        DataRow doorSetRow = _doorSets.Select("madsbocua=" + _selectedDoorSetId)[0];
                        DataRow pictureRow = _doorSetPictures.Select("madsbocua=" + _selectedDoorSetId)[0];
                        int groupItemId = Convert.ToInt32(pictureRow["maGroupItem"]);
                        DataRow groupRow = _groupItems.Select("maGroupItem=" + groupItemId)[0];
                        List<string> profileCodes = DataImporter.GetProfileCodes(doorSetRow);
                        List<string> combinedCodes = DataImporter.GetCombinedProfileCodesForList(_combinedProfiles, profileCodes);
                        List<string> listIdCanhCua1 = new List<string>();
                        listIdCanhCua1.AddRange(profileCodes);
                        // The group is inserted only when its code is missing from the cached
                        // Table12 snapshot.
                        if (!BravaTia.Sql_Bll.RowExistenceChecker.ContainsIntRow(DataTables.Table12.DefaultView.ToTable(false, "maGroupItem"), "maGroupItem", groupItemId))
                        {
                            DataImporter.InsertGroupItemBcRecord(groupRow, command);
                        }
                        var doorSetId = Convert.ToInt32(pictureRow["madsbocua"]);
                        var pictureGroupId = Convert.ToInt32(pictureRow["maGroupItem"]);
                        // The picture and sash rows are inserted with no existence check.
                        DataImporter.InsertSashImageRecord(pictureRow, command);
                        DataImporter.InsertSashRecord(doorSetRow, command);
                        // Collects the door set's own profile codes plus their seal and combined
                        // codes, drops duplicates and empty codes, and inserts each one absent
                        // from the Table15 snapshot; a code with no row in _profiles makes
                        // Select()[0] throw and rolls the whole import back.
                        if (_profiles.Rows.Count > 0)
                        {

                            listIdCanhCua1.AddRange(DataImporter.GetProfileSealCodes(_profiles, profileCodes));
                            listIdCanhCua1.AddRange(DataImporter.GetCombinedProfileCodesForList(_combinedProfiles, profileCodes));
                            listIdCanhCua1 = listIdCanhCua1.Distinct().ToList();
                            listIdCanhCua1.RemoveAll(s => s == "");
                            // The snapshot is taken once and is not updated by the inserts;
                            // Distinct above is what keeps a code from being inserted twice in one
                            // run.
                            DataTable existingProfiles = DataTables.Table15.DefaultView.ToTable(false, new[] { "maProfile" });
                            foreach (var profileCode in listIdCanhCua1)
                            {
                                if (profileCode != "")
                                {
                                    DataRow profileRow = _profiles.Select("maProfile='" + profileCode + "'")[0];
                                    if (!BravaTia.Sql_Bll.RowExistenceChecker.ContainsStringValue(existingProfiles, "maProfile", profileCode))
                                    {
                                        DataImporter.InsertProfileRecord(profileRow, command);
                                    }
                                }
                            }
                        }

                        if (_steelWays.Rows.Count > 0)
                        {
                            // Steel rows are passed along with the cached maLoithep column of
                            // DataTables.ProfileTable.
                            DataTable existingSteel = DataTables.ProfileTable.DefaultView.ToTable(false, new[] { "maLoithep" });
                            DataImporter.InsertSteelReinforcements(_steelWays, existingSteel, command);
                        }

                        // Each combined code, computed before any insert, selects its row from
                        // _combinedProfiles, and that row is passed with the Table20 snapshot.
                        if (_profiles.Rows.Count > 0)
                        {
                            DataTable existingCombined = DataTables.Table20.DefaultView.ToTable(false, new[] { "maProfiledaidien" });
                            foreach (var item in combinedCodes)
                            {
                                if (item != "")
                                {
                                    DataImporter.InsertCombinedProfileRow(_combinedProfiles.Select("maProfiledaidien='" + item + "'")[0], existingCombined, command);
                                }
                            }
                        }


                    }
                    // Commit is reached only after every insert succeeded; the notice names the
                    // selected code.
                    transaction.Commit();
                    MessageDialogs.ShowNotice("Bạn đã thêm thành công bộ cửa có mã là : " + _selectedDoorSetId);
                }
                catch (Exception ex)
                {
                    // Rollback undoes all inserts made on the transaction; the form stays open, so
                    // the user can pick another row and retry.
                    transaction.Rollback();
                    ViewFlags.FlagE = true;
                    MessageDialogs.errorUpdateDatabase(ex.Message);
                }
                finally
                {
                    // The source connection opened at the start of the click is closed here on
                    // success and on failure.
                    connSdt.Close();
                    connSdt.Dispose();
                }
            }
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, label and two buttons and wires the Load, RowEnter and Click handlers;
        /// the grid is read-only with single full-row selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvDoorSets = new System.Windows.Forms.DataGridView();
            this.lblTest = new System.Windows.Forms.Label();
            this.btnDong = new System.Windows.Forms.Button();
            this.btnThemCc = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDoorSets)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDoorSets
            // 
            this.dgvDoorSets.AllowUserToAddRows = false;
            this.dgvDoorSets.AllowUserToDeleteRows = false;
            this.dgvDoorSets.AllowUserToResizeRows = false;
            this.dgvDoorSets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDoorSets.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDoorSets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDoorSets.Location = new System.Drawing.Point(11, 11);
            this.dgvDoorSets.Margin = new System.Windows.Forms.Padding(2);
            this.dgvDoorSets.MultiSelect = false;
            this.dgvDoorSets.Name = "dgvDoorSets";
            this.dgvDoorSets.ReadOnly = true;
            this.dgvDoorSets.RowHeadersVisible = false;
            this.dgvDoorSets.RowHeadersWidth = 51;
            this.dgvDoorSets.RowTemplate.Height = 24;
            this.dgvDoorSets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDoorSets.Size = new System.Drawing.Size(712, 426);
            this.dgvDoorSets.TabIndex = 16;
            this.dgvDoorSets.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDoorSets_RowEnter);
            // 
            // lblTest
            // 
            this.lblTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTest.AutoSize = true;
            this.lblTest.Location = new System.Drawing.Point(12, 454);
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new System.Drawing.Size(37, 18);
            this.lblTest.TabIndex = 17;
            this.lblTest.Text = "Test";
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDong.Location = new System.Drawing.Point(623, 449);
            this.btnDong.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(100, 30);
            this.btnDong.TabIndex = 19;
            this.btnDong.Text = "Đóng";
            this.btnDong.UseVisualStyleBackColor = true;
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // btnThemCc
            // 
            this.btnThemCc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnThemCc.Location = new System.Drawing.Point(461, 449);
            this.btnThemCc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnThemCc.Name = "btnThemCc";
            this.btnThemCc.Size = new System.Drawing.Size(146, 30);
            this.btnThemCc.TabIndex = 18;
            this.btnThemCc.Text = "Thêm cánh cửa";
            this.btnThemCc.UseVisualStyleBackColor = true;
            this.btnThemCc.Click += new System.EventHandler(this.btnThemCc_Click);
            // 
            // DoorSetImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 486);
            this.Controls.Add(this.btnDong);
            this.Controls.Add(this.btnThemCc);
            this.Controls.Add(this.lblTest);
            this.Controls.Add(this.dgvDoorSets);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DoorSetImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DoorSetImportForm";
            this.Load += new System.EventHandler(this.DoorSetImportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDoorSets)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
