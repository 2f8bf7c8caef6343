/*
 * Edits the single company record. On load it reads the first row from the data source into the
 * text boxes and the logo picture, and remembers how many rows it found. Choosing an image file
 * only loads its bytes into memory and shows them. Saving writes every field in one transaction,
 * using UPDATE when a row was found at load and INSERT when none was. If that fails it rolls back,
 * shows the error and leaves the form open; after a commit it reloads the shared company table and
 * closes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;

namespace BravaTia.B_TabCaidat
{
    /// <summary>
    /// Company information printed in the Excel headers (A_thongtindoanhnghiep in thongtinDN.dbdo):
    /// name, address, phone, e-mail, website and logo.
    /// </summary>
    public class CompanyInfoForm : Form
    {
        /// <summary>
        /// Logo bytes from the database row or from a chosen file; null until one of these sets it,
        /// and then saved as DBNull.
        /// </summary>
        private byte[] _logo;
        /// <summary>
        /// Rows found at load; any count above zero makes the save an UPDATE, zero makes it an
        /// INSERT.
        /// </summary>
        private int _rowCount;

        private System.ComponentModel.IContainer components = null;
        private Label lblTen;
        private Label lblDiachi;
        private Label lblDienthoai;
        private Label lblMail;
        private Label lblWebsite;
        private TextBox txtTen;
        private TextBox txtDiachi;
        private TextBox txtDienthoai;
        private TextBox txtMail;
        private TextBox txtWebsite;
        private PictureBox picLogo;
        private Button btnChonLogo;
        private Button btnLuu;
        private Button btnDong;
        private OpenFileDialog openLogoDialog;

        public CompanyInfoForm()
        {
            InitializeComponent();
        }

        private void CompanyInfoForm_Load(object sender, EventArgs e)
        {
            // Only the first row is read; any further rows are ignored.
            DataTable company = TableQueries.LoadCompanyInfo(Visibility.Option0, OleDbConnectionFactory.CreateDataSourceConnection());
            _rowCount = company.Rows.Count;
            if (_rowCount > 0)
            {
                DataRow row = company.Rows[0];
                txtTen.Text = DbValueConverter.ToStringOrEmpty(row["ten"]);
                txtDiachi.Text = DbValueConverter.ToStringOrEmpty(row["diachi"]);
                txtDienthoai.Text = DbValueConverter.ToStringOrEmpty(row["sodienthoai"]);
                txtMail.Text = DbValueConverter.ToStringOrEmpty(row["mail"]);
                txtWebsite.Text = DbValueConverter.ToStringOrEmpty(row["website"]);
                // A NULL logo comes back as DBNull, and casting that to byte[] would throw.
                if (row["logo"] != DBNull.Value)
                {
                    ShowLogo((byte[])row["logo"]);
                }
            }
        }

        private void ShowLogo(byte[] logo)
        {
            _logo = logo;
            // The MemoryStream is left open because GDI+ needs the stream for as long as the Image
            // is in use.
            picLogo.Image = Image.FromStream(new MemoryStream(logo));
        }

        private void btnChonLogo_Click(object sender, EventArgs e)
        {
            if (openLogoDialog.ShowDialog() == DialogResult.OK)
            {
                // Nothing is written to the database here; the bytes are stored only when Lưu is
                // pressed.
                ShowLogo(File.ReadAllBytes(openLogoDialog.FileName));
            }
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            using (OleDbConnection connection = OleDbConnectionFactory.CreateDataSourceConnection())
            {
                connection.Open();
                OleDbTransaction transaction = connection.BeginTransaction();
                try
                {
                    using (OleDbCommand command = connection.CreateCommand())
                    {
                        // OleDb throws if a command runs on a connection with a pending
                        // transaction without being enlisted in it.
                        command.Transaction = transaction;
                        // OleDb binds the ? placeholders by position and ignores these names, so
                        // the order of the Add calls must match the column order in both SQL
                        // statements.
                        command.Parameters.AddWithValue("@ten", txtTen.Text);
                        command.Parameters.AddWithValue("@diachi", txtDiachi.Text);
                        command.Parameters.AddWithValue("@sodienthoai", txtDienthoai.Text);
                        command.Parameters.AddWithValue("@mail", txtMail.Text);
                        command.Parameters.AddWithValue("@website", txtWebsite.Text);
                        // The cast to object lets ?? mix byte[] with DBNull; with no logo chosen,
                        // the column gets NULL.
                        command.Parameters.AddWithValue("@logo", (object)_logo ?? DBNull.Value);
                        // The table holds the one company row; it is written in place.
                        OleDbDataAccess.ExecuteCommand(_rowCount > 0
                            ? "UPDATE A_thongtindoanhnghiep SET ten = ?, diachi = ?, sodienthoai = ?, mail = ?, website = ?, logo = ?"
                            : "INSERT INTO A_thongtindoanhnghiep (ten, diachi, sodienthoai, mail, website, logo) VALUES (?, ?, ?, ?, ?, ?)", command);
                    }
                    transaction.Commit();
                }
                catch (Exception ex)
                {
                    // Neither statement is left half-applied, and the early return keeps the form
                    // open with the user's edits.
                    transaction.Rollback();
                    MessageDialogs.errorUpdateDatabase(ex.Message);
                    Cursor = Cursors.Default;
                    return;
                }
            }
            // Reloaded only after a successful commit, so other readers of Table03 see the saved
            // values.
            DataTables.Table03 = TableQueries.LoadCompanyInfo(Visibility.Option0, OleDbConnectionFactory.CreateDataSourceConnection());
            // The main window keeps the company info it read at start for the Excel headers.
            if (_logo != null)
            {
                // Without a logo this refresh is skipped, so the main window keeps its earlier
                // copy.
                A_formchinh.MainWindow.appSettings = ThongsoTable.ProfileLookup.GetCompanyInfo();
            }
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
            this.lblTen = new System.Windows.Forms.Label();
            this.lblDiachi = new System.Windows.Forms.Label();
            this.lblDienthoai = new System.Windows.Forms.Label();
            this.lblMail = new System.Windows.Forms.Label();
            this.lblWebsite = new System.Windows.Forms.Label();
            this.txtTen = new System.Windows.Forms.TextBox();
            this.txtDiachi = new System.Windows.Forms.TextBox();
            this.txtDienthoai = new System.Windows.Forms.TextBox();
            this.txtMail = new System.Windows.Forms.TextBox();
            this.txtWebsite = new System.Windows.Forms.TextBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.btnChonLogo = new System.Windows.Forms.Button();
            this.btnLuu = new System.Windows.Forms.Button();
            this.btnDong = new System.Windows.Forms.Button();
            this.openLogoDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTen
            // 
            this.lblTen.AutoSize = true;
            this.lblTen.Location = new System.Drawing.Point(12, 15);
            this.lblTen.Name = "lblTen";
            this.lblTen.TabIndex = 0;
            this.lblTen.Text = "Tên doanh nghiệp :";
            // 
            // lblDiachi
            // 
            this.lblDiachi.AutoSize = true;
            this.lblDiachi.Location = new System.Drawing.Point(12, 47);
            this.lblDiachi.Name = "lblDiachi";
            this.lblDiachi.TabIndex = 2;
            this.lblDiachi.Text = "Địa chỉ :";
            // 
            // lblDienthoai
            // 
            this.lblDienthoai.AutoSize = true;
            this.lblDienthoai.Location = new System.Drawing.Point(12, 79);
            this.lblDienthoai.Name = "lblDienthoai";
            this.lblDienthoai.TabIndex = 4;
            this.lblDienthoai.Text = "Điện thoại :";
            // 
            // lblMail
            // 
            this.lblMail.AutoSize = true;
            this.lblMail.Location = new System.Drawing.Point(12, 111);
            this.lblMail.Name = "lblMail";
            this.lblMail.TabIndex = 6;
            this.lblMail.Text = "Email :";
            // 
            // lblWebsite
            // 
            this.lblWebsite.AutoSize = true;
            this.lblWebsite.Location = new System.Drawing.Point(12, 143);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.TabIndex = 8;
            this.lblWebsite.Text = "Website :";
            // 
            // txtTen
            // 
            this.txtTen.Location = new System.Drawing.Point(160, 12);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(300, 21);
            this.txtTen.TabIndex = 1;
            // 
            // txtDiachi
            // 
            this.txtDiachi.Location = new System.Drawing.Point(160, 44);
            this.txtDiachi.Name = "txtDiachi";
            this.txtDiachi.Size = new System.Drawing.Size(300, 21);
            this.txtDiachi.TabIndex = 3;
            // 
            // txtDienthoai
            // 
            this.txtDienthoai.Location = new System.Drawing.Point(160, 76);
            this.txtDienthoai.Name = "txtDienthoai";
            this.txtDienthoai.Size = new System.Drawing.Size(300, 21);
            this.txtDienthoai.TabIndex = 5;
            // 
            // txtMail
            // 
            this.txtMail.Location = new System.Drawing.Point(160, 108);
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(300, 21);
            this.txtMail.TabIndex = 7;
            // 
            // txtWebsite
            // 
            this.txtWebsite.Location = new System.Drawing.Point(160, 140);
            this.txtWebsite.Name = "txtWebsite";
            this.txtWebsite.Size = new System.Drawing.Size(300, 21);
            this.txtWebsite.TabIndex = 9;
            // 
            // picLogo
            // 
            this.picLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picLogo.Location = new System.Drawing.Point(480, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(150, 120);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 10;
            this.picLogo.TabStop = false;
            // 
            // btnChonLogo
            // 
            this.btnChonLogo.Location = new System.Drawing.Point(480, 138);
            this.btnChonLogo.Name = "btnChonLogo";
            this.btnChonLogo.Size = new System.Drawing.Size(150, 28);
            this.btnChonLogo.TabIndex = 11;
            this.btnChonLogo.Text = "Chọn logo";
            this.btnChonLogo.UseVisualStyleBackColor = true;
            this.btnChonLogo.Click += new System.EventHandler(this.btnChonLogo_Click);
            // 
            // btnLuu
            // 
            this.btnLuu.Location = new System.Drawing.Point(422, 182);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(100, 30);
            this.btnLuu.TabIndex = 12;
            this.btnLuu.Text = "Lưu";
            this.btnLuu.UseVisualStyleBackColor = true;
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // btnDong
            // 
            this.btnDong.Location = new System.Drawing.Point(530, 182);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(100, 30);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "Đóng";
            this.btnDong.UseVisualStyleBackColor = true;
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // openLogoDialog
            // 
            this.openLogoDialog.Filter = "Image files|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
            // 
            // CompanyInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 224);
            this.Controls.Add(this.btnDong);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.btnChonLogo);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.txtWebsite);
            this.Controls.Add(this.txtMail);
            this.Controls.Add(this.txtDienthoai);
            this.Controls.Add(this.txtDiachi);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.lblWebsite);
            this.Controls.Add(this.lblMail);
            this.Controls.Add(this.lblDienthoai);
            this.Controls.Add(this.lblDiachi);
            this.Controls.Add(this.lblTen);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CompanyInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thông tin doanh nghiệp";
            this.Load += new System.EventHandler(this.CompanyInfoForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
