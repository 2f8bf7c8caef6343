namespace BravaTia.B_Admin {
partial class ButtonItemForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
        if( disposing && ( components != null ) )
        {
            components.Dispose();
        }
        base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ButtonItemForm));
            this.panelExplorerBar = new System.Windows.Forms.Panel();
            this.dgvBocua = new System.Windows.Forms.DataGridView();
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
            this.txtTextbuttonItem = new System.Windows.Forms.TextBox();
            this.txtMagroup = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtmadsbocua = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBocua)).BeginInit();
            this.panelEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelExplorerBar
            // 
            this.panelExplorerBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelExplorerBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelExplorerBar.Location = new System.Drawing.Point(1118, 0);
            this.panelExplorerBar.Name = "panelExplorerBar";
            this.panelExplorerBar.Size = new System.Drawing.Size(366, 600);
            this.panelExplorerBar.TabIndex = 10;
            // 
            // dgvBocua
            // 
            this.dgvBocua.AllowUserToAddRows = false;
            this.dgvBocua.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBocua.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvBocua.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBocua.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBocua.Location = new System.Drawing.Point(364, 0);
            this.dgvBocua.Name = "dgvBocua";
            this.dgvBocua.RowHeadersVisible = false;
            this.dgvBocua.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBocua.Size = new System.Drawing.Size(1120, 600);
            this.dgvBocua.TabIndex = 8;
            this.dgvBocua.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBocua_RowEnter);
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
            this.panelEdit.Controls.Add(this.txtTextbuttonItem);
            this.panelEdit.Controls.Add(this.txtMagroup);
            this.panelEdit.Controls.Add(this.label6);
            this.panelEdit.Controls.Add(this.txtmadsbocua);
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
            this.btnThoat.Location = new System.Drawing.Point(263, 380);
            this.btnThoat.Name = "btnThoat";
            this.btnThoat.Size = new System.Drawing.Size(75, 23);
            this.btnThoat.TabIndex = 8;
            this.btnThoat.Text = "Reset";
            this.btnThoat.UseVisualStyleBackColor = true;
            this.btnThoat.Click += new System.EventHandler(this.btnThoat_Click);
            // 
            // btnXoa
            // 
            this.btnXoa.Location = new System.Drawing.Point(180, 380);
            this.btnXoa.Name = "btnXoa";
            this.btnXoa.Size = new System.Drawing.Size(75, 23);
            this.btnXoa.TabIndex = 7;
            this.btnXoa.Text = "Xóa";
            this.btnXoa.UseVisualStyleBackColor = true;
            this.btnXoa.Click += new System.EventHandler(this.btnXoa_Click);
            // 
            // btnHienthiExplorerBar
            // 
            this.btnHienthiExplorerBar.Location = new System.Drawing.Point(97, 328);
            this.btnHienthiExplorerBar.Name = "btnHienthiExplorerBar";
            this.btnHienthiExplorerBar.Size = new System.Drawing.Size(158, 23);
            this.btnHienthiExplorerBar.TabIndex = 6;
            this.btnHienthiExplorerBar.Text = "Hiển thị Explorebar";
            this.btnHienthiExplorerBar.UseVisualStyleBackColor = true;
            this.btnHienthiExplorerBar.Click += new System.EventHandler(this.btnHienthiExplorerBar_Click);
            // 
            // btnLammoi
            // 
            this.btnLammoi.Location = new System.Drawing.Point(14, 328);
            this.btnLammoi.Name = "btnLammoi";
            this.btnLammoi.Size = new System.Drawing.Size(75, 23);
            this.btnLammoi.TabIndex = 5;
            this.btnLammoi.Text = "Làm mới";
            this.btnLammoi.UseVisualStyleBackColor = true;
            this.btnLammoi.Click += new System.EventHandler(this.btnLammoi_Click);
            // 
            // btnSua
            // 
            this.btnSua.Location = new System.Drawing.Point(97, 380);
            this.btnSua.Name = "btnSua";
            this.btnSua.Size = new System.Drawing.Size(75, 23);
            this.btnSua.TabIndex = 6;
            this.btnSua.Text = "Sửa ";
            this.btnSua.UseVisualStyleBackColor = true;
            this.btnSua.Click += new System.EventHandler(this.btnSua_Click);
            // 
            // btnThem
            // 
            this.btnThem.Location = new System.Drawing.Point(14, 380);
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
            this.btlchonannh.Location = new System.Drawing.Point(273, 102);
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
            this.pictureBox1.Location = new System.Drawing.Point(122, 102);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(140, 103);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Mã GroupItem";
            // 
            // txtTextbuttonItem
            // 
            this.txtTextbuttonItem.Location = new System.Drawing.Point(122, 233);
            this.txtTextbuttonItem.Multiline = true;
            this.txtTextbuttonItem.Name = "txtTextbuttonItem";
            this.txtTextbuttonItem.Size = new System.Drawing.Size(216, 62);
            this.txtTextbuttonItem.TabIndex = 4;
            // 
            // txtMagroup
            // 
            this.txtMagroup.Location = new System.Drawing.Point(122, 63);
            this.txtMagroup.Name = "txtMagroup";
            this.txtMagroup.Size = new System.Drawing.Size(140, 21);
            this.txtMagroup.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 15);
            this.label6.TabIndex = 1;
            this.label6.Text = "Mã DsBocua";
            // 
            // txtmadsbocua
            // 
            this.txtmadsbocua.Location = new System.Drawing.Point(122, 24);
            this.txtmadsbocua.Name = "txtmadsbocua";
            this.txtmadsbocua.Size = new System.Drawing.Size(140, 21);
            this.txtmadsbocua.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 233);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 15);
            this.label5.TabIndex = 1;
            this.label5.Text = "Text ButtonItem";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 15);
            this.label4.TabIndex = 1;
            this.label4.Text = "Ảnh ButtonItem";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ButtonItemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1484, 600);
            this.Controls.Add(this.panelExplorerBar);
            this.Controls.Add(this.dgvBocua);
            this.Controls.Add(this.panelEdit);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ButtonItemForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ButtonItemForm";
            this.Load += new System.EventHandler(this.ButtonItemForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBocua)).EndInit();
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel panelExplorerBar;
    private System.Windows.Forms.DataGridView dgvBocua;
    private System.Windows.Forms.Panel panelEdit;
    private System.Windows.Forms.Button btnThoat;
    private System.Windows.Forms.Button btnXoa;
    private System.Windows.Forms.Button btnHienthiExplorerBar;
    private System.Windows.Forms.Button btnLammoi;
    private System.Windows.Forms.Button btnSua;
    private System.Windows.Forms.Button btnThem;
    private System.Windows.Forms.Button btlchonannh;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txtTextbuttonItem;
    private System.Windows.Forms.TextBox txtMagroup;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox txtmadsbocua;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
}
}
