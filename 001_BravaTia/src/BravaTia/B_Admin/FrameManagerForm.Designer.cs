using System.Windows.Forms;
namespace BravaTia.B_Admin
{
    partial class FrameManagerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameManagerForm));
            this.panelEdit = new System.Windows.Forms.Panel();
            this.btnThoat = new System.Windows.Forms.Button();
            this.btnXoa = new System.Windows.Forms.Button();
            this.btnHienthiExplorerBar = new System.Windows.Forms.Button();
            this.btnLammoi = new System.Windows.Forms.Button();
            this.btnSua = new System.Windows.Forms.Button();
            this.btnThem = new System.Windows.Forms.Button();
            this.btlchonannh = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtGhichu = new System.Windows.Forms.TextBox();
            this.txtTextbuttonItem = new System.Windows.Forms.TextBox();
            this.txtMagroup = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtLoaikb = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtmadskb = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelExplorerBar = new System.Windows.Forms.Panel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.dgvKhungbao = new System.Windows.Forms.DataGridView();
            this.panelEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKhungbao)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEdit
            // 
            this.panelEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEdit.Controls.Add(this.btnThoat);
            this.panelEdit.Controls.Add(this.btnXoa);
            this.panelEdit.Controls.Add(this.btnHienthiExplorerBar);
            this.panelEdit.Controls.Add(this.btnLammoi);
            this.panelEdit.Controls.Add(this.btnSua);
            this.panelEdit.Controls.Add(this.btnThem);
            this.panelEdit.Controls.Add(this.btlchonannh);
            this.panelEdit.Controls.Add(this.pictureBox1);
            this.panelEdit.Controls.Add(this.label2);
            this.panelEdit.Controls.Add(this.txtGhichu);
            this.panelEdit.Controls.Add(this.txtTextbuttonItem);
            this.panelEdit.Controls.Add(this.txtMagroup);
            this.panelEdit.Controls.Add(this.label1);
            this.panelEdit.Controls.Add(this.label6);
            this.panelEdit.Controls.Add(this.txtLoaikb);
            this.panelEdit.Controls.Add(this.label3);
            this.panelEdit.Controls.Add(this.txtmadskb);
            this.panelEdit.Controls.Add(this.label5);
            this.panelEdit.Controls.Add(this.label4);
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEdit.Location = new System.Drawing.Point(0, 0);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(364, 600);
            this.panelEdit.TabIndex = 9;
            // 
            // btnThoat
            // 
            this.btnThoat.Location = new System.Drawing.Point(263, 466);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(75, 23);
            this.btnThoat.TabIndex = 8;
            this.btnThoat.Text = "Reset";
            this.btnThoat.UseVisualStyleBackColor = true;
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Location = new System.Drawing.Point(180, 466);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(75, 23);
            this.btnXoa.TabIndex = 7;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.UseVisualStyleBackColor = true;
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnHienthiExplorerBar
            // 
            this.btnHienthiExplorerBar.Location = new System.Drawing.Point(97, 414);
            this.btnHienthiExplorerBar.Name = "btnHienthiExplorerBar";
            this.btnHienthiExplorerBar.Size = new System.Drawing.Size(158, 23);
            this.btnHienthiExplorerBar.TabIndex = 6;
            this.btnHienthiExplorerBar.Text = "Hiển thị Explorebar";
            this.btnHienthiExplorerBar.UseVisualStyleBackColor = true;
            this.btnHienthiExplorerBar.Click += new System.EventHandler(this.btnHienthiExplorerBar_Click);
            // 
            // btnLammoi
            // 
            this.btnLammoi.Location = new System.Drawing.Point(14, 414);
            this.btnLammoi.Name = "btnLammoi";
            this.btnLammoi.Size = new System.Drawing.Size(75, 23);
            this.btnLammoi.TabIndex = 5;
            this.btnLammoi.Text = "Làm mới";
            this.btnLammoi.UseVisualStyleBackColor = true;
            this.btnLammoi.Click += new System.EventHandler(this.btnLammoi_Click);
            // 
            // btnSua
            // 
            this.btnSua.Location = new System.Drawing.Point(97, 466);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(75, 23);
            this.btnSua.TabIndex = 6;
            this.btnSua.Text = "Sửa ";
            this.btnSua.UseVisualStyleBackColor = true;
            this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
            // 
            // btnThem
            // 
            this.btnThem.Location = new System.Drawing.Point(14, 466);
            this.btnThem.Name = "btnThem";
            this.btnThem.Size = new System.Drawing.Size(75, 23);
            this.btnThem.TabIndex = 5;
            this.btnThem.Text = "Thêm";
            this.btnThem.UseVisualStyleBackColor = true;
            this.btnThem.Click += new System.EventHandler(this.btnThem_Click);
            // 
            // btlchonannh
            // 
            this.btlchonannh.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btlchonannh.Image = ((System.Drawing.Image)(resources.GetObject("btlchonannh.Image")));
            this.btlchonannh.Location = new System.Drawing.Point(287, 134);
            this.btlchonannh.Name = "btlchonannh";
            this.btlchonannh.Size = new System.Drawing.Size(34, 27);
            this.btlchonannh.TabIndex = 3;
            this.btlchonannh.Text = ".......";
            this.btlchonannh.UseVisualStyleBackColor = true;
            this.btlchonannh.Click += new System.EventHandler(this.btlchonannh_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(136, 134);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(140, 103);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Mã GroupItem";
            // 
            // txtGhichu
            // 
            this.txtGhichu.Location = new System.Drawing.Point(136, 336);
            this.txtGhichu.Multiline = true;
            this.txtGhichu.Name = "txtGhichu";
            this.txtGhichu.Size = new System.Drawing.Size(216, 62);
            this.txtGhichu.TabIndex = 4;
            // 
            // txtTextbuttonItem
            // 
            this.txtTextbuttonItem.Location = new System.Drawing.Point(136, 265);
            this.txtTextbuttonItem.Multiline = true;
            this.txtTextbuttonItem.Name = "txtTextbuttonItem";
            this.txtTextbuttonItem.Size = new System.Drawing.Size(216, 62);
            this.txtTextbuttonItem.TabIndex = 4;
            // 
            // txtMagroup
            // 
            this.txtMagroup.Location = new System.Drawing.Point(136, 95);
            this.txtMagroup.Name = "txtMagroup";
            this.txtMagroup.Size = new System.Drawing.Size(140, 24);
            this.txtMagroup.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Loại khung bao";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 18);
            this.label6.TabIndex = 1;
            this.label6.Text = "Mã DsKhungbao";
            // 
            // txtLoaikb
            // 
            this.txtLoaikb.Location = new System.Drawing.Point(136, 56);
            this.txtLoaikb.Name = "txtLoaikb";
            this.txtLoaikb.Size = new System.Drawing.Size(140, 24);
            this.txtLoaikb.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 336);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 18);
            this.label3.TabIndex = 1;
            this.label3.Text = "Ghi chú";
            // 
            // txtmadskb
            // 
            this.txtmadskb.Location = new System.Drawing.Point(136, 20);
            this.txtmadskb.Name = "txtmadskb";
            this.txtmadskb.Size = new System.Drawing.Size(140, 24);
            this.txtmadskb.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 265);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(111, 18);
            this.label5.TabIndex = 1;
            this.label5.Text = "Text ButtonItem";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(108, 18);
            this.label4.TabIndex = 1;
            this.label4.Text = "Ảnh ButtonItem";
            // 
            // panelExplorerBar
            // 
            this.panelExplorerBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelExplorerBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelExplorerBar.Location = new System.Drawing.Point(1168, 0);
            this.panelExplorerBar.Name = "panelExplorerBar";
            this.panelExplorerBar.Size = new System.Drawing.Size(366, 600);
            this.panelExplorerBar.TabIndex = 10;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // dgvKhungbao
            // 
            this.dgvKhungbao.AllowUserToAddRows = false;
            this.dgvKhungbao.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvKhungbao.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvKhungbao.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKhungbao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKhungbao.Location = new System.Drawing.Point(364, 0);
            this.dgvKhungbao.Name = "dgvKhungbao";
            this.dgvKhungbao.RowHeadersVisible = false;
            this.dgvKhungbao.RowHeadersWidth = 51;
            this.dgvKhungbao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKhungbao.Size = new System.Drawing.Size(804, 600);
            this.dgvKhungbao.TabIndex = 11;
            this.dgvKhungbao.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKhungbao_RowEnter);
            // 
            // FrameManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1534, 600);
            this.Controls.Add(this.dgvKhungbao);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.panelExplorerBar);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrameManagerForm";
            this.Text = "FrameManagerForm";
            this.Load += new System.EventHandler(this.FrameManagerForm_Load);
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKhungbao)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Button btlchonannh;
        private PictureBox pictureBox1;
        private Label label2;
        private TextBox txtTextbuttonItem;
        private TextBox txtMagroup;
        private Label label1;
        private Label label6;
        private TextBox txtLoaikb;
        private TextBox txtmadskb;
        private Label label5;
        private Label label4;
        private Panel panelExplorerBar;
        private OpenFileDialog openFileDialog1;
        private DataGridView dgvKhungbao;

        private Panel panelEdit;
        private Button btnThoat;
        private Button btnXoa;
        private Button btnHienthiExplorerBar;
        private Button btnLammoi;
        private Button btnSua;
        private Button btnThem;
        private TextBox txtGhichu;
        private Label label3;
    }
}
