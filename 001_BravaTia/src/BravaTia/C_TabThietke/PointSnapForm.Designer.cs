namespace BravaTia.C_TabThietke
{
    partial class PointSnapForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnOk = new System.Windows.Forms.Button();
            this.btnThoat = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbox_TaogocchoDocheo = new System.Windows.Forms.CheckBox();
            this.cbox_Huytatca_Batdiem = new System.Windows.Forms.CheckBox();
            this.cbox_ChontatcaBatdiem = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbox_DiemgiaogocKinh = new System.Windows.Forms.CheckBox();
            this.cbox_Diemcuoido = new System.Windows.Forms.CheckBox();
            this.cbox_Diemdaudo = new System.Windows.Forms.CheckBox();
            this.cbox_Diemgiuado = new System.Windows.Forms.CheckBox();
            this.cbox_TamKinh = new System.Windows.Forms.CheckBox();
            this.cbox_DiemvuonggocvoiDo = new System.Windows.Forms.CheckBox();
            this.cbox_DiemgiuacanhKinh = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(240, 319);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 30);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnThoat
            // 
            this.btnThoat.Location = new System.Drawing.Point(356, 319);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(100, 30);
            this.btnThoat.TabIndex = 15;
            this.btnThoat.Text = "Thoat";
            this.btnThoat.UseVisualStyleBackColor = true;
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbox_TaogocchoDocheo);
            this.groupBox2.Location = new System.Drawing.Point(29, 248);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(426, 55);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tạo góc cho đố chéo";
            // 
            // cbox_TaogocchoDocheo
            // 
            this.cbox_TaogocchoDocheo.AutoSize = true;
            this.cbox_TaogocchoDocheo.Location = new System.Drawing.Point(27, 23);
            this.cbox_TaogocchoDocheo.Name = "cbox_TaogocchoDocheo";
            this.cbox_TaogocchoDocheo.Size = new System.Drawing.Size(172, 22);
            this.cbox_TaogocchoDocheo.TabIndex = 0;
            this.cbox_TaogocchoDocheo.Text = "Tạo góc cho đố chéo";
            this.cbox_TaogocchoDocheo.UseVisualStyleBackColor = true;
            // 
            // cbox_Huytatca_Batdiem
            // 
            this.cbox_Huytatca_Batdiem.AutoSize = true;
            this.cbox_Huytatca_Batdiem.Location = new System.Drawing.Point(256, 17);
            this.cbox_Huytatca_Batdiem.Name = "cbox_Huytatca_Batdiem";
            this.cbox_Huytatca_Batdiem.Size = new System.Drawing.Size(184, 22);
            this.cbox_Huytatca_Batdiem.TabIndex = 11;
            this.cbox_Huytatca_Batdiem.Text = "Hủy tất cả các bắt điểm";
            this.cbox_Huytatca_Batdiem.UseVisualStyleBackColor = true;
            this.cbox_Huytatca_Batdiem.CheckedChanged += new System.EventHandler(this.cbox_Huytatca_Batdiem_CheckedChanged);
            // 
            // cbox_ChontatcaBatdiem
            // 
            this.cbox_ChontatcaBatdiem.AutoSize = true;
            this.cbox_ChontatcaBatdiem.Location = new System.Drawing.Point(29, 17);
            this.cbox_ChontatcaBatdiem.Name = "cbox_ChontatcaBatdiem";
            this.cbox_ChontatcaBatdiem.Size = new System.Drawing.Size(166, 22);
            this.cbox_ChontatcaBatdiem.TabIndex = 12;
            this.cbox_ChontatcaBatdiem.Text = "Chọn tất cả bắt điểm";
            this.cbox_ChontatcaBatdiem.UseVisualStyleBackColor = true;
            this.cbox_ChontatcaBatdiem.CheckedChanged += new System.EventHandler(this.cbox_ChontatcaBatdiem_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbox_DiemgiaogocKinh);
            this.groupBox1.Controls.Add(this.cbox_Diemcuoido);
            this.groupBox1.Controls.Add(this.cbox_Diemdaudo);
            this.groupBox1.Controls.Add(this.cbox_Diemgiuado);
            this.groupBox1.Controls.Add(this.cbox_TamKinh);
            this.groupBox1.Controls.Add(this.cbox_DiemvuonggocvoiDo);
            this.groupBox1.Controls.Add(this.cbox_DiemgiuacanhKinh);
            this.groupBox1.Location = new System.Drawing.Point(29, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(426, 166);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Danh sách chọn bắt điểm";
            // 
            // cbox_DiemgiaogocKinh
            // 
            this.cbox_DiemgiaogocKinh.AutoSize = true;
            this.cbox_DiemgiaogocKinh.Location = new System.Drawing.Point(227, 42);
            this.cbox_DiemgiaogocKinh.Name = "cbox_DiemgiaogocKinh";
            this.cbox_DiemgiaogocKinh.Size = new System.Drawing.Size(159, 22);
            this.cbox_DiemgiaogocKinh.TabIndex = 0;
            this.cbox_DiemgiaogocKinh.Text = "Điểm giao góc Kính";
            this.cbox_DiemgiaogocKinh.UseVisualStyleBackColor = true;
            // 
            // cbox_Diemcuoido
            // 
            this.cbox_Diemcuoido.AutoSize = true;
            this.cbox_Diemcuoido.Location = new System.Drawing.Point(28, 68);
            this.cbox_Diemcuoido.Name = "cbox_Diemcuoido";
            this.cbox_Diemcuoido.Size = new System.Drawing.Size(118, 22);
            this.cbox_Diemcuoido.TabIndex = 0;
            this.cbox_Diemcuoido.Text = "Điểm cuối đố";
            this.cbox_Diemcuoido.UseVisualStyleBackColor = true;
            // 
            // cbox_Diemdaudo
            // 
            this.cbox_Diemdaudo.AutoSize = true;
            this.cbox_Diemdaudo.Location = new System.Drawing.Point(28, 42);
            this.cbox_Diemdaudo.Name = "cbox_Diemdaudo";
            this.cbox_Diemdaudo.Size = new System.Drawing.Size(114, 22);
            this.cbox_Diemdaudo.TabIndex = 0;
            this.cbox_Diemdaudo.Text = "Điểm đầu đố";
            this.cbox_Diemdaudo.UseVisualStyleBackColor = true;
            // 
            // cbox_Diemgiuado
            // 
            this.cbox_Diemgiuado.AutoSize = true;
            this.cbox_Diemgiuado.Location = new System.Drawing.Point(28, 95);
            this.cbox_Diemgiuado.Name = "cbox_Diemgiuado";
            this.cbox_Diemgiuado.Size = new System.Drawing.Size(117, 22);
            this.cbox_Diemgiuado.TabIndex = 0;
            this.cbox_Diemgiuado.Text = "Điểm giữa đố";
            this.cbox_Diemgiuado.UseVisualStyleBackColor = true;
            // 
            // cbox_TamKinh
            // 
            this.cbox_TamKinh.AutoSize = true;
            this.cbox_TamKinh.Location = new System.Drawing.Point(227, 95);
            this.cbox_TamKinh.Name = "cbox_TamKinh";
            this.cbox_TamKinh.Size = new System.Drawing.Size(190, 22);
            this.cbox_TamKinh.TabIndex = 0;
            this.cbox_TamKinh.Text = "Tâm cung tròn, tâm kính";
            this.cbox_TamKinh.UseVisualStyleBackColor = true;
            // 
            // cbox_DiemvuonggocvoiDo
            // 
            this.cbox_DiemvuonggocvoiDo.AutoSize = true;
            this.cbox_DiemvuonggocvoiDo.Location = new System.Drawing.Point(28, 120);
            this.cbox_DiemvuonggocvoiDo.Name = "cbox_DiemvuonggocvoiDo";
            this.cbox_DiemvuonggocvoiDo.Size = new System.Drawing.Size(182, 22);
            this.cbox_DiemvuonggocvoiDo.TabIndex = 0;
            this.cbox_DiemvuonggocvoiDo.Text = "Điểm vuông góc với đố";
            this.cbox_DiemvuonggocvoiDo.UseVisualStyleBackColor = true;
            // 
            // cbox_DiemgiuacanhKinh
            // 
            this.cbox_DiemgiuacanhKinh.AutoSize = true;
            this.cbox_DiemgiuacanhKinh.Location = new System.Drawing.Point(227, 68);
            this.cbox_DiemgiuacanhKinh.Name = "cbox_DiemgiuacanhKinh";
            this.cbox_DiemgiuacanhKinh.Size = new System.Drawing.Size(163, 22);
            this.cbox_DiemgiuacanhKinh.TabIndex = 0;
            this.cbox_DiemgiuacanhKinh.Text = "Điểm giữa cạnh kính";
            this.cbox_DiemgiuacanhKinh.UseVisualStyleBackColor = true;
            // 
            // PointSnapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnThoat);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cbox_Huytatca_Batdiem);
            this.Controls.Add(this.cbox_ChontatcaBatdiem);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PointSnapForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Bắt điểm - Tạo góc (cho đố chéo)";
            this.Load += new System.EventHandler(this.PointSnapForm_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnThoat;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbox_TaogocchoDocheo;
        private System.Windows.Forms.CheckBox cbox_Huytatca_Batdiem;
        private System.Windows.Forms.CheckBox cbox_ChontatcaBatdiem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbox_DiemgiaogocKinh;
        private System.Windows.Forms.CheckBox cbox_Diemcuoido;
        private System.Windows.Forms.CheckBox cbox_Diemdaudo;
        private System.Windows.Forms.CheckBox cbox_Diemgiuado;
        private System.Windows.Forms.CheckBox cbox_TamKinh;
        private System.Windows.Forms.CheckBox cbox_DiemvuonggocvoiDo;
        private System.Windows.Forms.CheckBox cbox_DiemgiuacanhKinh;
    }
}
