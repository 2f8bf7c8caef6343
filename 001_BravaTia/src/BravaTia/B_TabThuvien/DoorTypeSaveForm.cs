/*
 * Fills a drop-down from the cached Table06, showing tenkieuhc and returning makieuhc. On Lưu it
 * passes the chosen value and the typed code to the SaveHandler delegate and then closes. The
 * caller must assign SaveHandler before Lưu is pressed, because the form itself writes nothing.
 */
using System;
using System.Windows.Forms;

namespace BravaTia.B_TabThuvien
{
    /// <summary>
    /// Asks for the door type (L_kieuHecua) and the code under which the selected project door is
    /// saved to the sample library, and hands both to SaveHandler.
    /// </summary>
    public class DoorTypeSaveForm : Form
    {
        public luuthuvienmau_Delegate SaveHandler;

        private System.ComponentModel.IContainer components = null;
        private Label lblKieuHc;
        private Label lblMaHc;
        private ComboBox cboKieuHc;
        private TextBox txtMaHc;
        private Button btnLuu;
        private Button btnDong;

        public DoorTypeSaveForm()
        {
            InitializeComponent();
        }

        private void DoorTypeSaveForm_Load(object sender, EventArgs e)
        {
            cboKieuHc.DisplayMember = "tenkieuhc";
            cboKieuHc.ValueMember = "makieuhc";
            cboKieuHc.DataSource = DataTables.Table06;
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null SelectedValue into 0, so an empty list passes 0. The
            // code text is passed as typed, even when empty, and the form closes only if the
            // handler returns.
            SaveHandler(Convert.ToInt32(cboKieuHc.SelectedValue), txtMaHc.Text);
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
            this.lblKieuHc = new System.Windows.Forms.Label();
            this.lblMaHc = new System.Windows.Forms.Label();
            this.cboKieuHc = new System.Windows.Forms.ComboBox();
            this.txtMaHc = new System.Windows.Forms.TextBox();
            this.btnLuu = new System.Windows.Forms.Button();
            this.btnDong = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblKieuHc
            // 
            this.lblKieuHc.AutoSize = true;
            this.lblKieuHc.Location = new System.Drawing.Point(12, 15);
            this.lblKieuHc.Name = "lblKieuHc";
            this.lblKieuHc.TabIndex = 0;
            this.lblKieuHc.Text = "Kiểu hệ cửa :";
            // 
            // lblMaHc
            // 
            this.lblMaHc.AutoSize = true;
            this.lblMaHc.Location = new System.Drawing.Point(12, 47);
            this.lblMaHc.Name = "lblMaHc";
            this.lblMaHc.TabIndex = 2;
            this.lblMaHc.Text = "Mã hệ cửa :";
            // 
            // cboKieuHc
            // 
            this.cboKieuHc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKieuHc.Location = new System.Drawing.Point(120, 12);
            this.cboKieuHc.Name = "cboKieuHc";
            this.cboKieuHc.Size = new System.Drawing.Size(240, 23);
            this.cboKieuHc.TabIndex = 1;
            // 
            // txtMaHc
            // 
            this.txtMaHc.Location = new System.Drawing.Point(120, 44);
            this.txtMaHc.Name = "txtMaHc";
            this.txtMaHc.Size = new System.Drawing.Size(240, 21);
            this.txtMaHc.TabIndex = 3;
            // 
            // btnLuu
            // 
            this.btnLuu.Location = new System.Drawing.Point(152, 80);
            this.btnLuu.Name = "btnLuu";
            this.btnLuu.Size = new System.Drawing.Size(100, 30);
            this.btnLuu.TabIndex = 4;
            this.btnLuu.Text = "Lưu";
            this.btnLuu.UseVisualStyleBackColor = true;
            this.btnLuu.Click += new System.EventHandler(this.btnLuu_Click);
            // 
            // btnDong
            // 
            this.btnDong.Location = new System.Drawing.Point(260, 80);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(100, 30);
            this.btnDong.TabIndex = 5;
            this.btnDong.Text = "Đóng";
            this.btnDong.UseVisualStyleBackColor = true;
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // DoorTypeSaveForm
            // 
            this.AcceptButton = this.btnLuu;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(374, 122);
            this.Controls.Add(this.btnDong);
            this.Controls.Add(this.btnLuu);
            this.Controls.Add(this.txtMaHc);
            this.Controls.Add(this.cboKieuHc);
            this.Controls.Add(this.lblMaHc);
            this.Controls.Add(this.lblKieuHc);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DoorTypeSaveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lưu hệ cửa đến thư viện";
            this.Load += new System.EventHandler(this.DoorTypeSaveForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
