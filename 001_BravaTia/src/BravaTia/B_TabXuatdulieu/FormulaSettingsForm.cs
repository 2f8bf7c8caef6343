/*
 * Lets the user view and replace the quote calculation formula. The constructor fills the text box
 * from the database, and Save writes the text to row ma = 1 of K_congthucBaogia, then calls
 * RefreshCallback so the caller can reload.
 */
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;
using System;
using System.Data;
using System.Windows.Forms;
namespace BravaTia.B_TabXuatdulieu
{
    public class FormulaSettingsForm : Form
    {
        /// <summary>
        /// Must be assigned before Save is clicked, since it is invoked unconditionally.
        /// </summary>
        public RefreshCallback RefreshCallback;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox txtCongthuc;
        private Button btn_Dong;
        private Button btn_luu;

        public FormulaSettingsForm()
        {
            InitializeComponent();
            //show công thức để modifile
            DataTable dt = TableQueries.LoadQuoteFormulas(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
            // The query must return at least one row with a congthuc column.
            txtCongthuc.Text = (String)dt.Rows[0]["congthuc"];
        }

        private void btn_luu_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Empty text skips the update, yet the callback still runs and the form closes.
            if (txtCongthuc.Text.Length > 0) //không cho lưu giá trị rỗng
            {
                OleDbDataAccess.ExecuteInTransaction("update K_congthucBaogia set congthuc = '" + txtCongthuc.Text.Replace("'", "''") + "' where ma = 1", DataTables.CommonDataDbPath);
            }
            //foto lại hộp thoại chỉnh sửa tính toán
            RefreshCallback();
            this.Cursor = Cursors.Default;
            this.Close();
        }

        private void btn_Dong_Click(object sender, EventArgs e)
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtCongthuc = new System.Windows.Forms.TextBox();
            this.btn_Dong = new System.Windows.Forms.Button();
            this.btn_luu = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 12);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Công thức tính toán";
            // 
            // txtCongthuc
            // 
            this.txtCongthuc.Location = new System.Drawing.Point(150, 10);
            this.txtCongthuc.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtCongthuc.Name = "txtCongthuc";
            this.txtCongthuc.Size = new System.Drawing.Size(348, 21);
            this.txtCongthuc.TabIndex = 1;
            // 
            // btn_Dong
            // 
            this.btn_Dong.Location = new System.Drawing.Point(417, 41);
            this.btn_Dong.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btn_Dong.Name = "btn_Dong";
            this.btn_Dong.Size = new System.Drawing.Size(80, 24);
            this.btn_Dong.TabIndex = 3;
            this.btn_Dong.Text = "Đóng";
            this.btn_Dong.UseVisualStyleBackColor = true;
            this.btn_Dong.Click += new System.EventHandler(this.btn_Dong_Click);
            // 
            // btn_luu
            // 
            this.btn_luu.Location = new System.Drawing.Point(325, 41);
            this.btn_luu.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btn_luu.Name = "btn_luu";
            this.btn_luu.Size = new System.Drawing.Size(80, 24);
            this.btn_luu.TabIndex = 2;
            this.btn_luu.Text = "Lưu";
            this.btn_luu.UseVisualStyleBackColor = true;
            this.btn_luu.Click += new System.EventHandler(this.btn_luu_Click);
            // 
            // FormulaSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(507, 79);
            this.Controls.Add(this.btn_Dong);
            this.Controls.Add(this.btn_luu);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCongthuc);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormulaSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thiết lập công thức tính toán";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
