/*
 * On load, reads all profiles and steel cores from the database named by ConnectionString, hides
 * profiles whose code the working database already has, and shows code, name and system. Add
 * copies the selected profiles, then every source steel core the working database lacks, through
 * one command inside one transaction. The form closes after success or failure, and
 * ViewFlags.FlagE reports whether the copy failed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BravaTia.Sql_Dal;

namespace BravaTia.B_TabCaidat
{
    /// <summary>
    /// Lists the profiles of another catalogue database that the working database lacks and copies
    /// the selected ones, with the steel cores the working database lacks, in one transaction.
    /// </summary>
    public class ProfileManagerForm : Form
    {
        /// <summary>
        /// Must be set before the form loads, since both source queries on load use it.
        /// </summary>
        public string ConnectionString;

        /// <summary>
        /// Full source rows are kept so each grid row, which shows only three columns, can be
        /// mapped back to its complete record.
        /// </summary>
        DataTable _profiles;
        /// <summary>
        /// All source steel cores are kept, not only those used by the selected profiles; the skip
        /// table limits what is written.
        /// </summary>
        DataTable _steelWays;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvProfiles;
        private Button btnThemProfile;
        private Button btnDong;

        public ProfileManagerForm()
        {
            InitializeComponent();
        }

        private void ProfileManagerForm_Load(object sender, EventArgs e)
        {
            DataTable existing = ExistingProfiles();
            _profiles = OleDbDataAccess.FillTableAndClose("SELECT N_profile.* FROM N_profile ORDER BY maProfile", OleDbConnectionFactory.CreateConnection(ConnectionString));
            _steelWays = OleDbDataAccess.FillTableAndClose("SELECT O_Loithep.* FROM O_Loithep", OleDbConnectionFactory.CreateConnection(ConnectionString));
            DataTable copy = _profiles.Clone();
            foreach (DataRow row in _profiles.Rows)
            {
                if (!BravaTia.Sql_Bll.RowExistenceChecker.ContainsStringValue(existing, "maProfile", (string)row["maProfile"]))
                {
                    copy.ImportRow(row);
                }
            }
            // The projection puts maProfile in column 0, which the add handler reads to find each
            // selected row.
            dgvProfiles.DataSource = copy.DefaultView.ToTable(false, "maProfile", "tenProfile", "mahe");
            dgvProfiles.Columns[0].HeaderText = "Mã Profile";
            dgvProfiles.Columns[1].HeaderText = "Tên Profile";
            dgvProfiles.Columns[2].HeaderText = "Hệ";
            dgvProfiles.ClearSelection();
        }

        private static DataTable ExistingProfiles()
        {
            return OleDbDataAccess.FillTableAndClose("SELECT N_profile.maProfile FROM N_profile", OleDbConnectionFactory.CreateProductConnection());
        }

        private void btnThemProfile_Click(object sender, EventArgs e)
        {
            // Cleared first and set only in the catch block, so after the form closes it is true
            // only if the copy failed.
            ViewFlags.FlagE = false;
            DataTable selected = _profiles.Clone();
            foreach (DataGridViewRow gridRow in dgvProfiles.SelectedRows)
            {
                // Doubling single quotes keeps a code such as A'1 valid inside the Select filter.
                // The first match is used.
                selected.ImportRow(_profiles.Select("maProfile='" + ((string)gridRow.Cells[0].Value).Replace("'", "''") + "'")[0]);
            }
            // Skip lists are read again at click time, so rows added to the working database after
            // the form loaded are also skipped.
            DataTable existingProfiles = ExistingProfiles();
            DataTable existingSteel = OleDbDataAccess.FillTableAndClose("SELECT O_Loithep.maLoithep FROM O_Loithep", OleDbConnectionFactory.CreateProductConnection());
            using (var conn = OleDbConnectionFactory.CreateProductConnection())
            {
                conn.Open();
                // Both imports share this transaction, so a failed steel-core insert also rolls
                // back the profile inserts.
                var transaction = conn.BeginTransaction();
                try
                {
                    using (var command = conn.CreateCommand())
                    {
                        command.Transaction = transaction;
                        DataImporter.ImportProfileRecords(selected, existingProfiles, command);
                        DataImporter.InsertSteelReinforcements(_steelWays, existingSteel, command);
                    }
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    ViewFlags.FlagE = true;
                    MessageDialogs.errorUpdateDatabase(ex.Message);
                }
                finally
                {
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

        private void InitializeComponent()
        {
            this.dgvProfiles = new System.Windows.Forms.DataGridView();
            this.btnThemProfile = new System.Windows.Forms.Button();
            this.btnDong = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProfiles)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvProfiles
            // 
            this.dgvProfiles.AllowUserToAddRows = false;
            this.dgvProfiles.AllowUserToDeleteRows = false;
            this.dgvProfiles.AllowUserToResizeRows = false;
            this.dgvProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProfiles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProfiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProfiles.Location = new System.Drawing.Point(11, 11);
            this.dgvProfiles.Margin = new System.Windows.Forms.Padding(2);
            this.dgvProfiles.MultiSelect = true;
            this.dgvProfiles.Name = "dgvProfiles";
            this.dgvProfiles.ReadOnly = true;
            this.dgvProfiles.RowHeadersVisible = false;
            this.dgvProfiles.RowTemplate.Height = 24;
            this.dgvProfiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProfiles.Size = new System.Drawing.Size(712, 426);
            this.dgvProfiles.TabIndex = 0;
            // 
            // btnThemProfile
            // 
            this.btnThemProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnThemProfile.Location = new System.Drawing.Point(462, 449);
            this.btnThemProfile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnThemProfile.Name = "btnThemProfile";
            this.btnThemProfile.Size = new System.Drawing.Size(146, 30);
            this.btnThemProfile.TabIndex = 1;
            this.btnThemProfile.Text = "Thêm Profile";
            this.btnThemProfile.UseVisualStyleBackColor = true;
            this.btnThemProfile.Click += new System.EventHandler(this.btnThemProfile_Click);
            // 
            // btnDong
            // 
            this.btnDong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDong.Location = new System.Drawing.Point(624, 449);
            this.btnDong.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(100, 30);
            this.btnDong.TabIndex = 2;
            this.btnDong.Text = "Đóng";
            this.btnDong.UseVisualStyleBackColor = true;
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // ProfileManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 486);
            this.Controls.Add(this.btnDong);
            this.Controls.Add(this.btnThemProfile);
            this.Controls.Add(this.dgvProfiles);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ProfileManagerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thêm Profile";
            this.Load += new System.EventHandler(this.ProfileManagerForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProfiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
