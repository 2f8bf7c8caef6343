/*
 * Copies one frame, chosen in a grid, from a source database into the product database opened by
 * CreateProductConnection. On load, thirteen tables are read from SourceConnectionString into
 * fields, and the grid lists code, name and note from the frame-picture table. Entering a row
 * records its frame code. The add button looks up the frame, picture and group rows in the cached
 * tables and derives profile, bead and opening code lists from them. It then inserts the frame and
 * what it depends on inside one transaction, passing each step the matching in-memory DataTables
 * snapshot. The form closes after the attempt whether it succeeded or not.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace BravaTia.B_TabCaidat
{
    public class FrameImportForm : Form
    {
        public FrameImportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Source connection string; it must be set before Load runs.
        /// </summary>
        public string SourceConnectionString;

        /// <summary>
        /// The tables below are filled once in Load and only read afterwards.
        /// </summary>
        DataTable _frames; // hien thi
        DataTable _framePictures; // hien thi dssanpham
        DataTable _frameGroups; // hien thi nhom
        DataTable _frameWallTexts; // kb dkn
        DataTable _profiles; // hien thi prf
        DataTable _combinedProfiles; // hien thi prf

        DataTable _frameKits; // hien thi aidien
        DataTable _linkKits; // hien thi bo lien ket
        DataTable _filletCuts; // hien thi fillet

        DataTable _steelWays; // hien thi lt
        DataTable _glassBeads; // hien thi profile ben trong
        DataTable _outsideBeads; // hien thi nepop
        /// <summary>
        /// Filled by the same LoadCombinedProfiles query as _combinedProfiles; the add button uses
        /// it to test which frame profile names are representative codes.
        /// </summary>
        DataTable _representativeProfiles; // hien thi profile dai dien

        private int _selectedRowIndex;
        /// <summary>
        /// Frame code of the last entered row; it stays 0 until a row is entered.
        /// </summary>
        private int _selectedFrameId;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvFrames;
        private Label lblTest;
        private Button btnDong;
        private Button btnThemkb;

        private void FrameImportForm_Load(object sender, EventArgs e)
        {
            string strConnection = SourceConnectionString;
            // One connection serves all thirteen reads and is disposed before the grid is built.
            using (var conn = BravaTia.Sql_Dal.OleDbConnectionFactory.CreateConnection(strConnection))
            {
                conn.Open();
                _frames = BravaTia.Sql_Bll.TableQueries.LoadFrameList(Visibility.Option1, conn);
                _framePictures = BravaTia.Sql_Bll.TableQueries.LoadFramePictures(Visibility.Option1, conn);
                _frameGroups = BravaTia.Sql_Bll.TableQueries.LoadFrameGroups(Visibility.Option1, conn);
                _frameWallTexts = BravaTia.Sql_Bll.TableQueries.LoadFrameWallTexts(Visibility.Option1, conn);
                _profiles = BravaTia.Sql_Bll.TableQueries.LoadProfilesWithPrice(Visibility.Option1, conn);
                _combinedProfiles = BravaTia.Sql_Bll.TableQueries.LoadCombinedProfiles(Visibility.Option1, conn);
                _frameKits = BravaTia.Sql_Bll.TableQueries.LoadFrameKits(Visibility.Option1, conn);
                _linkKits = BravaTia.Sql_Bll.TableQueries.LoadLinkKits(Visibility.Option1, conn);
                _filletCuts = BravaTia.Sql_Bll.TableQueries.LoadFilletCuts(Visibility.Option1, conn);

                _steelWays = BravaTia.Sql_Bll.TableQueries.LoadSteelWays(Visibility.Option1, conn);
                _glassBeads = BravaTia.Sql_Bll.TableQueries.LoadGlassBeads(Visibility.Option1, conn);
                _outsideBeads = BravaTia.Sql_Bll.TableQueries.LoadOutsideBeads(Visibility.Option1, conn);
                _representativeProfiles = BravaTia.Sql_Bll.TableQueries.LoadCombinedProfiles(Visibility.Option1, conn);
            }
            HienthiDatagridview();
        }
        private void HienthiDatagridview()
        {
            // The grid binds to a copy of the picture table, not _frames, so column 0 is the
            // picture row's madskhungbao; the add button later looks that code up in both tables.
            DataTable copy = _framePictures.DefaultView.ToTable(false, new[] { "madskhungbao", "textButtonItem", "ghichu" });
            copy.Columns["madskhungbao"].ColumnName = "Mã kb";
            copy.Columns["textButtonItem"].ColumnName = "Tên khung bao";
            copy.Columns["ghichu"].ColumnName = "Ghi chú";
            this.dgvFrames.DataSource = copy;
            int width = dgvFrames.Width;
            // Integer division of the grid width: 712 gives 89 for the code and 445 for the name,
            // with the rest left for the note.
            dgvFrames.Columns[0].Width = width / 8;
            dgvFrames.Columns[1].Width = (5 * width) / 8;
        }

        private void dgvFrames_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            _selectedRowIndex = e.RowIndex;
            // Parses the first cell's text as the frame code; non-integer text throws here,
            // outside any try.
            _selectedFrameId = int.Parse(dgvFrames.Rows[_selectedRowIndex].Cells[0].Value.ToString());
            lblTest.Text = _selectedFrameId.ToString();
        }

        private void btnThemkb_Click(object sender, EventArgs e)
        {
            // Cleared before the import and set only in the catch, so afterwards it tells whether
            // this import failed.
            ViewFlags.FlagE = false;
            using (var conn = BravaTia.Sql_Dal.OleDbConnectionFactory.CreateProductConnection())
            {
                conn.Open();
                // All inserts share this transaction through one command; any exception rolls back
                // everything written for the frame.
                var transaction = conn.BeginTransaction();
                try
                {
                    using (var command = conn.CreateCommand())
                    {
                        command.Transaction = transaction;
                        // Select()[0] throws when a cached table has no row for the code, which
                        // sends control to the rollback.
                        DataRow frameRow = _frames.Select("madskhungbao=" + _selectedFrameId)[0];
                        DataRow pictureRow = _framePictures.Select("madskhungbao=" + _selectedFrameId)[0];
                        int groupItemId = Convert.ToInt32(pictureRow["maGroupItem"]);
                        DataRow groupRow = _frameGroups.Select("maGroupItem=" + groupItemId)[0];
                        List<string> frameProfileNames = DataImporter.GetFrameProfileNames(frameRow);
                        // ToList makes a separate list, so the codes added to it below leave
                        // frameProfileNames unchanged; later steps still need it as the frame's
                        // own profiles.
                        List<string> listIdCanhCua1 = frameProfileNames.ToList();
                        // Outside bead codes are found through the frame profiles in _glassBeads,
                        // and opening codes through those bead codes. Both lists join the profile
                        // list, and the bead list also drives the outside-bead insert.
                        List<string> listIdCanhCua2 = DataImporter.GetOutsideBeadCodesByProfile(_glassBeads, frameProfileNames);
                        List<string> listIdCanhCua3 = DataImporter.GetOpeningCodesByOutsideBead(_outsideBeads, listIdCanhCua2);
                        // The glass-frame code feeds both the frame seal codes and the frame-kit
                        // insert.
                        string glassFrameCode = BravaTia.Sql_Dal.DbValueConverter.ToStringOrEmpty(frameRow["maKhungdankinh"]);
                        // Frame and image are inserted together, only when the code is absent from
                        // the cached Table10 snapshot; if it is present, neither row is written.
                        if (!BravaTia.Sql_Bll.RowExistenceChecker.ContainsIntRow(DataTables.Table10.DefaultView.ToTable(false, "madskhungbao"), "madskhungbao", _selectedFrameId))
                        {
                            DataImporter.InsertFrameRecord(frameRow, command);
                            DataImporter.InsertFrameImageRecord(pictureRow, command);
                        }
                        // The group is inserted only if its code is missing from the Table08
                        // snapshot.
                        if (!BravaTia.Sql_Bll.RowExistenceChecker.ContainsIntRow(DataTables.Table08.DefaultView.ToTable(false, "maGroupItem"), "maGroupItem", groupItemId))
                        {
                            DataImporter.InsertGroupItemKbRecord(groupRow, command);
                        }
                        // Merges the frame profiles with their combined codes, seal codes,
                        // frame-kit seal codes, outside bead codes and opening codes, then drops
                        // duplicates; empty codes stay in the list and are skipped inside the
                        // loop.
                        if (_profiles.Rows.Count > 0)
                        {
                            listIdCanhCua1.AddRange(DataImporter.GetCombinedProfileCodesForList(_combinedProfiles, frameProfileNames));
                            listIdCanhCua1.AddRange(DataImporter.GetProfileSealCodes(_profiles, frameProfileNames));
                            listIdCanhCua1.AddRange(DataImporter.GetFrameSealCodes(_frameKits, glassFrameCode));
                            listIdCanhCua1.AddRange(listIdCanhCua2);
                            listIdCanhCua1.AddRange(listIdCanhCua3);
                            listIdCanhCua1 = listIdCanhCua1.Distinct().ToList();
                            // The snapshot is taken once, and Distinct keeps a code from reaching
                            // the insert twice. Every non-empty code must exist in _profiles, or
                            // Select()[0] throws and the import rolls back.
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
                        if (_frameWallTexts.Rows.Count > 0)
                        {
                            DataTable existingWallValues = DataTables.Table11.DefaultView.ToTable(false, new[] { "madskhungbao" });
                            // Wall values are passed with the selected frame code and the Table11
                            // snapshot.
                            DataImporter.InsertFrameWallValuesById(_frameWallTexts, existingWallValues, _selectedFrameId, command);
                        }
                        if (_frameKits.Rows.Count > 0)
                        {
                            DataTable existingFrameKits = DataTables.Table22.DefaultView.ToTable(false, new[] { "madaidien" });
                            // Frame kits are chosen by the glass-frame code read from the frame
                            // row.
                            DataImporter.InsertGlassFrameSetsByCode(_frameKits, existingFrameKits, glassFrameCode, command);
                        }
                        if (_linkKits.Rows.Count > 0)
                        {
                            // Link kits and fillet depths are passed as whole cached tables, with
                            // no frame or profile code, each with its own snapshot.
                            DataTable existingLinkKits = DataTables.Table21.DefaultView.ToTable(false, new[] { "maboLienket" });
                            DataImporter.InsertLinkedSets(_linkKits, existingLinkKits, command);
                        }
                        if (_filletCuts.Rows.Count > 0)
                        {
                            DataTable existingFillets = DataTables.Table23.DefaultView.ToTable(false, new[] { "maDoFillet" });
                            DataImporter.InsertFilletDepths(_filletCuts, existingFillets, command);
                        }

                        if (_steelWays.Rows.Count > 0)
                        {
                            DataTable existingSteel = DataTables.ProfileTable.DefaultView.ToTable(false, new[] { "maLoithep" });
                            DataImporter.InsertSteelReinforcements(_steelWays, existingSteel, command);
                        }
                        if (_glassBeads.Rows.Count > 0)
                        {
                            DataTable existingMaterials = DataTables.Table26.DefaultView.ToTable(false, new[] { "maProfile" });
                            // Glass-bead materials are limited to the frame's own profile names,
                            // while outside beads use the bead code list built at the start of the
                            // try.
                            DataImporter.InsertProfileMaterialsFromList(_glassBeads, existingMaterials, frameProfileNames, command);
                        }
                        if (_outsideBeads.Rows.Count > 0)
                        {
                            DataTable existingOutsideBeads = DataTables.Table24.DefaultView.ToTable(false, new[] { "maNepOpngoai" });
                            DataImporter.InsertOutsideBeadsFromList(_outsideBeads, existingOutsideBeads, listIdCanhCua2, command);
                        }
                        // Keeps only the frame profile names found in _representativeProfiles, so
                        // the Select below looks up only codes already seen there. For example,
                        // names A and B where only A is representative insert just A's row.
                        if (_profiles.Rows.Count > 0)
                        {
                            DataTable existingCombined = DataTables.Table20.DefaultView.ToTable(false, new[] { "maProfiledaidien" });
                            List<string> matchedCodes = new List<string>();
                            foreach (var item in frameProfileNames)
                            {
                                if (item != "")
                                {
                                    var isRepresentative = BravaTia.Sql_Bll.RowExistenceChecker.ContainsStringValue(_representativeProfiles, "maProfiledaidien", item);
                                    if (isRepresentative)
                                    {
                                        matchedCodes.Add(item);
                                    }
                                }

                            }
                            foreach (var item in matchedCodes)
                            {
                                if (item != "")
                                {
                                    DataImporter.InsertCombinedProfileRow(_representativeProfiles.Select("maProfiledaidien='" + item + "'")[0], existingCombined, command);
                                }
                            }
                        }
                    }
                    // The notice is shown before Commit runs; a failure in Commit still lands in
                    // the catch.
                    MessageDialogs.ShowNotice("Bạn đã thêm thành công khung bao có mã : " + _selectedFrameId);

                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // Rollback discards every insert of this click before the error is shown.
                    transaction.Rollback();
                    MessageDialogs.errorUpdateDatabase(ex.Message);
                    ViewFlags.FlagE = true;
                }
                finally
                {
                    // The form closes after every attempt, success or failure, so a further import
                    // means opening the form again.
                    this.Close();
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
            this.dgvFrames = new System.Windows.Forms.DataGridView();
            this.lblTest = new System.Windows.Forms.Label();
            this.btnDong = new System.Windows.Forms.Button();
            this.btnThemkb = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFrames)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvFrames
            // 
            this.dgvFrames.AllowUserToAddRows = false;
            this.dgvFrames.AllowUserToDeleteRows = false;
            this.dgvFrames.AllowUserToResizeRows = false;
            this.dgvFrames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFrames.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFrames.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFrames.Location = new System.Drawing.Point(11, 11);
            this.dgvFrames.Margin = new System.Windows.Forms.Padding(2);
            this.dgvFrames.MultiSelect = false;
            this.dgvFrames.Name = "dgvFrames";
            this.dgvFrames.ReadOnly = true;
            this.dgvFrames.RowHeadersVisible = false;
            this.dgvFrames.RowHeadersWidth = 51;
            this.dgvFrames.RowTemplate.Height = 24;
            this.dgvFrames.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFrames.Size = new System.Drawing.Size(712, 426);
            this.dgvFrames.TabIndex = 16;
            this.dgvFrames.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFrames_RowEnter);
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
            this.btnDong.Location = new System.Drawing.Point(624, 449);
            this.btnDong.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(100, 30);
            this.btnDong.TabIndex = 19;
            this.btnDong.Text = "Đóng";
            this.btnDong.UseVisualStyleBackColor = true;
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // btnThemkb
            // 
            this.btnThemkb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnThemkb.Location = new System.Drawing.Point(462, 449);
            this.btnThemkb.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnThemkb.Name = "btnThemkb";
            this.btnThemkb.Size = new System.Drawing.Size(146, 30);
            this.btnThemkb.TabIndex = 18;
            this.btnThemkb.Text = "Thêm khung bao";
            this.btnThemkb.UseVisualStyleBackColor = true;
            this.btnThemkb.Click += new System.EventHandler(this.btnThemkb_Click);
            // 
            // FrameImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 486);
            this.Controls.Add(this.btnDong);
            this.Controls.Add(this.btnThemkb);
            this.Controls.Add(this.lblTest);
            this.Controls.Add(this.dgvFrames);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrameImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrameImportForm";
            this.Load += new System.EventHandler(this.FrameImportForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFrames)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
