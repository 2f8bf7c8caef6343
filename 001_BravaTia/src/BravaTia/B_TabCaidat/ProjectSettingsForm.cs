/*
 * Loads the single project row of the product database into text boxes, a colour spinner with its
 * swatch panel, and a glass list. Lưu writes the edited values back with one parameterised UPDATE
 * inside a transaction. The load handler sets _glassId, and the save keeps that value when no
 * glass is selected. After a commit, the shared project table and the drawing styles derived from
 * it are rebuilt, and then the form closes. A failed save rolls back, shows the error and leaves
 * the form open.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;

namespace BravaTia.B_TabCaidat
{
    /// <summary>
    /// Project (customer) information of the working database (the one row of 1_congtrinh):
    /// project and building names, profile system, customer phone, e-mail and address, profile
    /// colour and default glass.
    /// </summary>
    public class ProjectSettingsForm : Form
    {
        /// <summary>
        /// Glass key of the project: read from madskinh on load, replaced by the combo box
        /// selection on save, and written as the last UPDATE parameter.
        /// </summary>
        private int _glassId;

        private System.ComponentModel.IContainer components = null;
        private Label lblTenduan;
        private Label lblTencongtrinh;
        private Label lblProfile;
        private Label lblDienthoai;
        private Label lblGmail;
        private Label lblDiachi;
        private Label lblMauProfile;
        private Label lblKinh;
        private TextBox txtTenduan;
        private TextBox txtTencongtrinh;
        private TextBox txtProfile;
        private TextBox txtDienthoai;
        private TextBox txtGmail;
        private TextBox txtDiachi;
        private NumericUpDown nudMauProfile;
        private Panel pnlMauProfile;
        private ComboBox cboKinh;
        private Button btnLuu;
        private Button btnDong;

        public ProjectSettingsForm()
        {
            InitializeComponent();
        }

        private void ProjectSettingsForm_Load(object sender, EventArgs e)
        {
            // Only the first row is used; an empty result throws here before any control is
            // filled.
            DataRow row = TableQueries.LoadProjects(Visibility.Option0, OleDbConnectionFactory.CreateProductConnection()).Rows[0];
            txtTenduan.Text = DbValueConverter.ToStringOrEmpty(row["tenduan"]);
            txtTencongtrinh.Text = DbValueConverter.ToStringOrEmpty(row["tencongtrinh"]);
            txtProfile.Text = DbValueConverter.ToStringOrEmpty(row["profile"]);
            txtDienthoai.Text = DbValueConverter.ToStringOrEmpty(row["dienthoai"]);
            txtGmail.Text = DbValueConverter.ToStringOrEmpty(row["gmail"]);
            txtDiachi.Text = DbValueConverter.ToStringOrEmpty(row["diachi"]);
            // The spinner accepts only 1 to 4, so a stored colour code outside that range throws
            // when assigned.
            nudMauProfile.Value = Convert.ToInt32(row["mamauProfile"]);
            // ValueChanged does not fire when the stored code equals the spinner's current value
            // (1 by default), so the swatch is painted explicitly.
            nudMauProfile_ValueChanged(sender, e);
            _glassId = Convert.ToInt32(row["madskinh"]);
            cboKinh.DisplayMember = "tenkinh";
            cboKinh.ValueMember = "madskinh";
            // SelectedValue is assigned only after DataSource, when the bound list exists and the
            // key can be looked up among its madskinh values.
            cboKinh.DataSource = DataTables.Table31;
            cboKinh.SelectedValue = _glassId;
        }

        private void nudMauProfile_ValueChanged(object sender, EventArgs e)
        {
            // Colour codes 1 to 4 are the ones ConversionHelpers draws profiles with.
            pnlMauProfile.BackColor = ConversionHelpers.GetSolidBrush((int)nudMauProfile.Value).Color;
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            // With nothing selected, the glass key read on load is saved unchanged.
            if (cboKinh.SelectedValue != null)
            {
                _glassId = Convert.ToInt32(cboKinh.SelectedValue);
            }
            using (OleDbConnection connection = OleDbConnectionFactory.CreateProductConnection())
            {
                connection.Open();
                OleDbTransaction transaction = connection.BeginTransaction();
                try
                {
                    using (OleDbCommand command = connection.CreateCommand())
                    {
                        command.Transaction = transaction;
                        // OleDb binds parameters by position, not by name, so these eight must
                        // stay in the same order as the ? markers of the UPDATE below.
                        command.Parameters.AddWithValue("@tenduan", txtTenduan.Text);
                        command.Parameters.AddWithValue("@tencongtrinh", txtTencongtrinh.Text);
                        command.Parameters.AddWithValue("@profile", txtProfile.Text);
                        command.Parameters.AddWithValue("@dienthoai", txtDienthoai.Text);
                        command.Parameters.AddWithValue("@gmail", txtGmail.Text);
                        command.Parameters.AddWithValue("@diachi", txtDiachi.Text);
                        command.Parameters.AddWithValue("@mamauProfile", (int)nudMauProfile.Value);
                        command.Parameters.AddWithValue("@madskinh", _glassId);
                        // The table holds the project's one row; it is written in place.
                        OleDbDataAccess.ExecuteCommand("UPDATE [1_congtrinh] SET tenduan = ?, tencongtrinh = ?, profile = ?, dienthoai = ?, gmail = ?, diachi = ?, mamauProfile = ?, madskinh = ?", command);
                    }
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // Returning here skips the cache rebuild and keeps the form open with the
                    // user's edits.
                    transaction.Rollback();
                    MessageDialogs.errorUpdateDatabase(ex.Message);
                    Cursor = Cursors.Default;
                    return;
                }
            }
            // The caches DataLoader derives from 1_congtrinh: profile brush and default glass.
            DataTables.Table04 = TableQueries.LoadProjects(Visibility.Option0, OleDbConnectionFactory.CreateProductConnection());
            // Table04 must be reloaded first, because the colour code and the glass key are read
            // back from its first row rather than from the controls.
            DrawStyles.StyleCodeA = Convert.ToInt32(DataTables.Table04.Rows[0]["mamauProfile"]);
            DrawStyles.SnowBrush = ConversionHelpers.GetSolidBrush(DrawStyles.StyleCodeA);
            DrawStyles.StyleCodeB = Convert.ToInt32(DataTables.Table04.Rows[0]["madskinh"]);
            // The glass spec for the saved key supplies both the base offset (its thickness) and
            // the frame code that picks the transparent brush.
            var glassSpec = ThongsoTable.ProfileLookup.GetGlassSpec(DrawStyles.StyleCodeB);
            DrawStyles.BaseOffset = glassSpec.Thickness;
            DrawStyles.StyleCodeC = glassSpec.FrameCode;
            DrawStyles.OrangeBrush = ConversionHelpers.GetTransparentBrush(DrawStyles.StyleCodeC);
            // The main window's project record is replaced by a fresh lookup so that it reflects
            // the saved row.
            A_formchinh.MainWindow.currentProject = ThongsoTable.ProfileLookup.GetProjectInfo();
            Cursor = Cursors.Default;
            Close();
        }

        private void btnDong_Click(object sender, EventArgs e)
        {
            Close();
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
            this.lblTenduan = new System.Windows.Forms.Label();
            this.lblTencongtrinh = new System.Windows.Forms.Label();
            this.lblProfile = new System.Windows.Forms.Label();
            this.lblDienthoai = new System.Windows.Forms.Label();
            this.lblGmail = new System.Windows.Forms.Label();
            this.lblDiachi = new System.Windows.Forms.Label();
            this.lblMauProfile = new System.Windows.Forms.Label();
            this.lblKinh = new System.Windows.Forms.Label();
            this.txtTenduan = new System.Windows.Forms.TextBox();
            this.txtTencongtrinh = new System.Windows.Forms.TextBox();
            this.txtProfile = new System.Windows.Forms.TextBox();
            this.txtDienthoai = new System.Windows.Forms.TextBox();
            this.txtGmail = new System.Windows.Forms.TextBox();
            this.txtDiachi = new System.Windows.Forms.TextBox();
            this.nudMauProfile = new System.Windows.Forms.NumericUpDown();
            this.pnlMauProfile = new System.Windows.Forms.Panel();
            this.cboKinh = new System.Windows.Forms.ComboBox();
            this.btnLuu = new System.Windows.Forms.Button();
            this.btnDong = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudMauProfile)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTenduan
            // 
            this.lblTenduan.AutoSize = true;
            this.lblTenduan.Location = new System.Drawing.Point(12, 15);
            this.lblTenduan.Name = "lblTenduan";
            this.lblTenduan.TabIndex = 0;
            this.lblTenduan.Text = "Tên dự án :";
            // 
            // lblTencongtrinh
            // 
            this.lblTencongtrinh.AutoSize = true;
            this.lblTencongtrinh.Location = new System.Drawing.Point(12, 47);
            this.lblTencongtrinh.Name = "lblTencongtrinh";
            this.lblTencongtrinh.TabIndex = 2;
            this.lblTencongtrinh.Text = "Tên công trình :";
            // 
            // lblProfile
            // 
            this.lblProfile.AutoSize = true;
            this.lblProfile.Location = new System.Drawing.Point(12, 79);
            this.lblProfile.Name = "lblProfile";
            this.lblProfile.TabIndex = 4;
            this.lblProfile.Text = "Profile :";
            // 
            // lblDienthoai
            // 
            this.lblDienthoai.AutoSize = true;
            this.lblDienthoai.Location = new System.Drawing.Point(12, 111);
            this.lblDienthoai.Name = "lblDienthoai";
            this.lblDienthoai.TabIndex = 6;
            this.lblDienthoai.Text = "Điện thoại :";
            // 
            // lblGmail
            // 
            this.lblGmail.AutoSize = true;
            this.lblGmail.Location = new System.Drawing.Point(12, 143);
            this.lblGmail.Name = "lblGmail";
            this.lblGmail.TabIndex = 8;
            this.lblGmail.Text = "Email :";
            // 
            // lblDiachi
            // 
            this.lblDiachi.AutoSize = true;
            this.lblDiachi.Location = new System.Drawing.Point(12, 175);
            this.lblDiachi.Name = "lblDiachi";
            this.lblDiachi.TabIndex = 10;
            this.lblDiachi.Text = "Địa chỉ :";
            // 
            // lblMauProfile
            // 
            this.lblMauProfile.AutoSize = true;
            this.lblMauProfile.Location = new System.Drawing.Point(12, 207);
            this.lblMauProfile.Name = "lblMauProfile";
            this.lblMauProfile.TabIndex = 12;
            this.lblMauProfile.Text = "Màu Profile :";
            // 
            // lblKinh
            // 
            this.lblKinh.AutoSize = true;
            this.lblKinh.Location = new System.Drawing.Point(12, 239);
            this.lblKinh.Name = "lblKinh";
            this.lblKinh.TabIndex = 15;
            this.lblKinh.Text = "Kính :";
            // 
            // txtTenduan
            // 
            this.txtTenduan.Location = new System.Drawing.Point(140, 12);
            this.txtTenduan.Name = "txtTenduan";
            this.txtTenduan.Size = new System.Drawing.Size(320, 21);
            this.txtTenduan.TabIndex = 1;
            // 
            // txtTencongtrinh
            // 
            this.txtTencongtrinh.Location = new System.Drawing.Point(140, 44);
            this.txtTencongtrinh.Name = "txtTencongtrinh";
            this.txtTencongtrinh.Size = new System.Drawing.Size(320, 21);
            this.txtTencongtrinh.TabIndex = 3;
            // 
            // txtProfile
            // 
            this.txtProfile.Location = new System.Drawing.Point(140, 76);
            this.txtProfile.Name = "txtProfile";
            this.txtProfile.Size = new System.Drawing.Size(320, 21);
            this.txtProfile.TabIndex = 5;
            // 
            // txtDienthoai
            // 
            this.txtDienthoai.Location = new System.Drawing.Point(140, 108);
            this.txtDienthoai.Name = "txtDienthoai";
            this.txtDienthoai.Size = new System.Drawing.Size(320, 21);
            this.txtDienthoai.TabIndex = 7;
            // 
            // txtGmail
            // 
            this.txtGmail.Location = new System.Drawing.Point(140, 140);
            this.txtGmail.Name = "txtGmail";
            this.txtGmail.Size = new System.Drawing.Size(320, 21);
            this.txtGmail.TabIndex = 9;
            // 
            // txtDiachi
            // 
            this.txtDiachi.Location = new System.Drawing.Point(140, 172);
            this.txtDiachi.Name = "txtDiachi";
            this.txtDiachi.Size = new System.Drawing.Size(320, 21);
            this.txtDiachi.TabIndex = 11;
            // 
            // nudMauProfile
            // 
            this.nudMauProfile.Location = new System.Drawing.Point(140, 204);
            this.nudMauProfile.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nudMauProfile.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMauProfile.Name = "nudMauProfile";
            this.nudMauProfile.Size = new System.Drawing.Size(60, 21);
            this.nudMauProfile.TabIndex = 13;
            this.nudMauProfile.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMauProfile.ValueChanged += new System.EventHandler(this.nudMauProfile_ValueChanged);
            // 
            // pnlMauProfile
            // 
            this.pnlMauProfile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMauProfile.Location = new System.Drawing.Point(210, 204);
            this.pnlMauProfile.Name = "pnlMauProfile";
            this.pnlMauProfile.Size = new System.Drawing.Size(60, 21);
            this.pnlMauProfile.TabIndex = 14;
            // 
            // cboKinh
            // 
            this.cboKinh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKinh.Location = new System.Drawing.Point(140, 236);
            this.cboKinh.Name = "cboKinh";
            this.cboKinh.Size = new System.Drawing.Size(320, 23);
            this.cboKinh.TabIndex = 16;
            // 
            // btnLuu
            // 
            this.btnLuu.Location = new System.Drawing.Point(252, 276);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(100, 30);
            this.btnLuu.TabIndex = 17;
            this.btnLuu.Text = "Lưu";
            this.btnLuu.UseVisualStyleBackColor = true;
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // btnDong
            // 
            this.btnDong.Location = new System.Drawing.Point(360, 276);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(100, 30);
            this.btnDong.TabIndex = 18;
            this.btnDong.Text = "Đóng";
            this.btnDong.UseVisualStyleBackColor = true;
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // ProjectSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 318);
            this.Controls.Add(this.btnDong);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.cboKinh);
            this.Controls.Add(this.pnlMauProfile);
            this.Controls.Add(this.nudMauProfile);
            this.Controls.Add(this.txtDiachi);
            this.Controls.Add(this.txtGmail);
            this.Controls.Add(this.txtDienthoai);
            this.Controls.Add(this.txtProfile);
            this.Controls.Add(this.txtTencongtrinh);
            this.Controls.Add(this.txtTenduan);
            this.Controls.Add(this.lblKinh);
            this.Controls.Add(this.lblMauProfile);
            this.Controls.Add(this.lblDiachi);
            this.Controls.Add(this.lblGmail);
            this.Controls.Add(this.lblDienthoai);
            this.Controls.Add(this.lblProfile);
            this.Controls.Add(this.lblTencongtrinh);
            this.Controls.Add(this.lblTenduan);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ProjectSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thông tin công trình";
            this.Load += new System.EventHandler(this.ProjectSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudMauProfile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
