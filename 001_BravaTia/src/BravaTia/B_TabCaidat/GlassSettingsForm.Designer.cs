namespace BravaTia.B_TabCaidat
{
    partial class GlassSettingsForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvDanhsachkinh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnThemMoi;
        private System.Windows.Forms.Button btnDong;
        private System.Windows.Forms.Button btnXoa;
        private System.Windows.Forms.Button btnSua;
        private System.Windows.Forms.Button btnLamMoi;
        private System.Windows.Forms.ComboBox cboMauKinh;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtMakinh;
        private System.Windows.Forms.TextBox txtChieuday;
        private System.Windows.Forms.TextBox txtGiaKinh;
        private System.Windows.Forms.ComboBox cboKhoKinh;
        private System.Windows.Forms.TextBox txtKihieu;
        private System.Windows.Forms.TextBox txtTenGoi;
        private System.Windows.Forms.TextBox txtLoaiKinh;
        private System.Windows.Forms.Button toolStrip_caidatkhokinh;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlassSettingsForm));
            this.dgvDanhsachkinh = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnThemMoi = new System.Windows.Forms.Button();
            this.btnDong = new System.Windows.Forms.Button();
            this.btnXoa = new System.Windows.Forms.Button();
            this.btnSua = new System.Windows.Forms.Button();
            this.btnLamMoi = new System.Windows.Forms.Button();
            this.cboMauKinh = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtMakinh = new System.Windows.Forms.TextBox();
            this.txtChieuday = new System.Windows.Forms.TextBox();
            this.txtGiaKinh = new System.Windows.Forms.TextBox();
            this.cboKhoKinh = new System.Windows.Forms.ComboBox();
            this.txtKihieu = new System.Windows.Forms.TextBox();
            this.txtTenGoi = new System.Windows.Forms.TextBox();
            this.txtLoaiKinh = new System.Windows.Forms.TextBox();
            this.toolStrip_caidatkhokinh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDanhsachkinh)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDanhsachkinh
            // 
            this.dgvDanhsachkinh.AllowUserToAddRows = false;
            this.dgvDanhsachkinh.AllowUserToDeleteRows = false;
            this.dgvDanhsachkinh.AllowUserToResizeRows = false;
            this.dgvDanhsachkinh.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDanhsachkinh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDanhsachkinh.Location = new System.Drawing.Point(10, 128);
            this.dgvDanhsachkinh.Margin = new System.Windows.Forms.Padding(2);
            this.dgvDanhsachkinh.MultiSelect = false;
            this.dgvDanhsachkinh.Name = "dgvDanhsachkinh";
            this.dgvDanhsachkinh.ReadOnly = true;
            this.dgvDanhsachkinh.RowHeadersVisible = false;
            this.dgvDanhsachkinh.RowHeadersWidth = 51;
            this.dgvDanhsachkinh.RowTemplate.Height = 24;
            this.dgvDanhsachkinh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDanhsachkinh.Size = new System.Drawing.Size(884, 306);
            this.dgvDanhsachkinh.TabIndex = 14;
            this.dgvDanhsachkinh.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDanhsachkinh_RowEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 44);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 15);
            this.label1.TabIndex = 11;
            this.label1.Text = "Kí hiệu";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 68);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 15);
            this.label2.TabIndex = 11;
            this.label2.Text = "Tên gọi";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 92);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 15);
            this.label3.TabIndex = 11;
            this.label3.Text = "Loại kính";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(414, 21);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 15);
            this.label4.TabIndex = 11;
            this.label4.Text = "Chiều dày";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(414, 47);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 15);
            this.label5.TabIndex = 11;
            this.label5.Text = "Màu kính";
            // 
            // btnThemMoi
            // 
            this.btnThemMoi.Location = new System.Drawing.Point(538, 452);
            this.btnThemMoi.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnThemMoi.Name = "btnThemMoi";
            this.btnThemMoi.Size = new System.Drawing.Size(96, 24);
            this.btnThemMoi.TabIndex = 10;
            this.btnThemMoi.Text = "Thêm mới";
            this.btnThemMoi.UseVisualStyleBackColor = true;
            this.btnThemMoi.Click += new System.EventHandler(this.btnThemMoi_Click);
            // 
            // btnDong
            // 
            this.btnDong.Location = new System.Drawing.Point(814, 452);
            this.btnDong.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(80, 24);
            this.btnDong.TabIndex = 13;
            this.btnDong.Text = "Đóng";
            this.btnDong.UseVisualStyleBackColor = true;
            this.btnDong.Click += new System.EventHandler(this.btndong_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Location = new System.Drawing.Point(727, 452);
            this.btnXoa.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(80, 24);
            this.btnXoa.TabIndex = 12;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.UseVisualStyleBackColor = true;
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnSua
            // 
            this.btnSua.Location = new System.Drawing.Point(641, 452);
            this.btnSua.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(80, 24);
            this.btnSua.TabIndex = 11;
            this.btnSua.Text = "Sửa ";
            this.btnSua.UseVisualStyleBackColor = true;
            this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
            // 
            // btnLamMoi
            // 
            this.btnLamMoi.Location = new System.Drawing.Point(814, 16);
            this.btnLamMoi.Margin = new System.Windows.Forms.Padding(2);
            this.btnLamMoi.Name = "btnLamMoi";
            this.btnLamMoi.Size = new System.Drawing.Size(80, 24);
            this.btnLamMoi.TabIndex = 9;
            this.btnLamMoi.Text = "Làm mới";
            this.btnLamMoi.UseVisualStyleBackColor = true;
            this.btnLamMoi.Click += new System.EventHandler(this.btnLamMoi_Click);
            // 
            // cboMauKinh
            // 
            this.cboMauKinh.FormattingEnabled = true;
            this.cboMauKinh.Location = new System.Drawing.Point(482, 44);
            this.cboMauKinh.Margin = new System.Windows.Forms.Padding(2);
            this.cboMauKinh.Name = "cboMauKinh";
            this.cboMauKinh.Size = new System.Drawing.Size(301, 23);
            this.cboMauKinh.TabIndex = 6;
            this.cboMauKinh.SelectedIndexChanged += new System.EventHandler(this.cboMauKinh_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(414, 71);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 15);
            this.label6.TabIndex = 11;
            this.label6.Text = "Giá kính";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(414, 95);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 15);
            this.label7.TabIndex = 20;
            this.label7.Text = "Khổ kính";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 20);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 15);
            this.label8.TabIndex = 11;
            this.label8.Text = "Mã kính";
            // 
            // txtMakinh
            // 
            this.txtMakinh.Enabled = false;
            this.txtMakinh.Location = new System.Drawing.Point(81, 18);
            this.txtMakinh.Margin = new System.Windows.Forms.Padding(2);
            this.txtMakinh.Name = "txtMakinh";
            this.txtMakinh.Size = new System.Drawing.Size(301, 21);
            this.txtMakinh.TabIndex = 1;
            this.txtMakinh.Text = "1";
            // 
            // txtChieuday
            // 
            this.txtChieuday.Location = new System.Drawing.Point(482, 18);
            this.txtChieuday.Margin = new System.Windows.Forms.Padding(2);
            this.txtChieuday.Name = "txtChieuday";
            this.txtChieuday.Size = new System.Drawing.Size(301, 21);
            this.txtChieuday.TabIndex = 5;
            this.txtChieuday.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtchieuday_KeyPress);
            // 
            // txtGiaKinh
            // 
            this.txtGiaKinh.Location = new System.Drawing.Point(482, 69);
            this.txtGiaKinh.Margin = new System.Windows.Forms.Padding(2);
            this.txtGiaKinh.Name = "txtGiaKinh";
            this.txtGiaKinh.Size = new System.Drawing.Size(301, 21);
            this.txtGiaKinh.TabIndex = 7;
            this.txtGiaKinh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtgiakinh_KeyPress);
            // 
            // cboKhoKinh
            // 
            this.cboKhoKinh.FormattingEnabled = true;
            this.cboKhoKinh.Location = new System.Drawing.Point(482, 92);
            this.cboKhoKinh.Margin = new System.Windows.Forms.Padding(2);
            this.cboKhoKinh.Name = "cboKhoKinh";
            this.cboKhoKinh.Size = new System.Drawing.Size(301, 23);
            this.cboKhoKinh.TabIndex = 8;
            // 
            // txtKihieu
            // 
            this.txtKihieu.Location = new System.Drawing.Point(81, 42);
            this.txtKihieu.Margin = new System.Windows.Forms.Padding(2);
            this.txtKihieu.Name = "txtKihieu";
            this.txtKihieu.Size = new System.Drawing.Size(301, 21);
            this.txtKihieu.TabIndex = 2;
            // 
            // txtTenGoi
            // 
            this.txtTenGoi.Location = new System.Drawing.Point(81, 66);
            this.txtTenGoi.Margin = new System.Windows.Forms.Padding(2);
            this.txtTenGoi.Name = "txtTenGoi";
            this.txtTenGoi.Size = new System.Drawing.Size(301, 21);
            this.txtTenGoi.TabIndex = 3;
            // 
            // txtLoaiKinh
            // 
            this.txtLoaiKinh.Location = new System.Drawing.Point(81, 90);
            this.txtLoaiKinh.Margin = new System.Windows.Forms.Padding(2);
            this.txtLoaiKinh.Name = "txtLoaiKinh";
            this.txtLoaiKinh.Size = new System.Drawing.Size(301, 21);
            this.txtLoaiKinh.TabIndex = 4;
            // 
            // toolStrip_caidatkhokinh
            // 
            this.toolStrip_caidatkhokinh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.toolStrip_caidatkhokinh.Image = ((System.Drawing.Image)(resources.GetObject("toolStrip_caidatkhokinh.Image")));
            this.toolStrip_caidatkhokinh.Location = new System.Drawing.Point(814, 89);
            this.toolStrip_caidatkhokinh.Margin = new System.Windows.Forms.Padding(2);
            this.toolStrip_caidatkhokinh.Name = "toolStrip_caidatkhokinh";
            this.toolStrip_caidatkhokinh.Size = new System.Drawing.Size(28, 28);
            this.toolStrip_caidatkhokinh.TabIndex = 21;
            this.toolStrip_caidatkhokinh.UseVisualStyleBackColor = true;
            this.toolStrip_caidatkhokinh.Click += new System.EventHandler(this.toolStrip_caidatkhokinh_Click);
            // 
            // GlassSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(904, 498);
            this.Controls.Add(this.toolStrip_caidatkhokinh);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboKhoKinh);
            this.Controls.Add(this.cboMauKinh);
            this.Controls.Add(this.btnLamMoi);
            this.Controls.Add(this.btnThemMoi);
            this.Controls.Add(this.btnDong);
            this.Controls.Add(this.btnXoa);
            this.Controls.Add(this.btnSua);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtGiaKinh);
            this.Controls.Add(this.txtChieuday);
            this.Controls.Add(this.txtLoaiKinh);
            this.Controls.Add(this.txtTenGoi);
            this.Controls.Add(this.txtKihieu);
            this.Controls.Add(this.txtMakinh);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvDanhsachkinh);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "GlassSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cài đặt kính";
            this.Load += new System.EventHandler(this.GlassSettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDanhsachkinh)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
