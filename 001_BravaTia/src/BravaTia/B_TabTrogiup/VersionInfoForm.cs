/*
 * Shows the data version and the server's update notice when the form loads. A version appears
 * only if the version table has at least one row. The notice's title and message are filled only
 * when the server returns a record. The close button just closes the form.
 */
using System;
using System.Windows.Forms;
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;

namespace BravaTia.B_TabTrogiup
{
    /// <summary>
    /// Shows the version of the shared data (APhienban) and the notice the server gives for
    /// updates (its title and message).
    /// </summary>
    public class VersionInfoForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblPhienban;
        private Label lblTieude;
        private TextBox txtThongbao;
        private Button btnDong;

        public VersionInfoForm()
        {
            InitializeComponent();
        }

        private void VersionInfoForm_Load(object sender, EventArgs e)
        {
            // The shared data may carry no version row; the label then shows none.
            if (TableQueries.LoadVersion(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection()).Rows.Count > 0)
            {
                // The caption from the designer is repeated here because assigning Text replaces
                // it. The first integer the lookup returns is placed after that caption.
                lblPhienban.Text = "Phiên bản dữ liệu : " + SqlLookup.QueryFirstInt(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
            }
            // A failed call has already been reported by ServerApi; the notice then stays empty.
            Api.NamedItem notice = Api.ServerApi.FetchDefaultRecord(ProjectSettings.ProductCodeA);
            // When the notice is null, the title label stays blank and the read-only text box
            // stays empty.
            if (notice != null)
            {
                lblTieude.Text = notice.Title;
                txtThongbao.Text = notice.Message;
            }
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
            this.lblPhienban = new System.Windows.Forms.Label();
            this.lblTieude = new System.Windows.Forms.Label();
            this.txtThongbao = new System.Windows.Forms.TextBox();
            this.btnDong = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPhienban
            // 
            this.lblPhienban.AutoSize = true;
            this.lblPhienban.Location = new System.Drawing.Point(12, 15);
            this.lblPhienban.Name = "lblPhienban";
            this.lblPhienban.TabIndex = 0;
            this.lblPhienban.Text = "Phiên bản dữ liệu :";
            // 
            // lblTieude
            // 
            this.lblTieude.AutoSize = true;
            this.lblTieude.Location = new System.Drawing.Point(12, 45);
            this.lblTieude.Name = "lblTieude";
            this.lblTieude.TabIndex = 1;
            // 
            // txtThongbao
            // 
            this.txtThongbao.Location = new System.Drawing.Point(15, 70);
            this.txtThongbao.Multiline = true;
            this.txtThongbao.Name = "txtThongbao";
            this.txtThongbao.ReadOnly = true;
            this.txtThongbao.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtThongbao.Size = new System.Drawing.Size(420, 150);
            this.txtThongbao.TabIndex = 2;
            // 
            // btnDong
            // 
            this.btnDong.Location = new System.Drawing.Point(335, 232);
            this.btnDong.Name = "btnDong";
            this.btnDong.Size = new System.Drawing.Size(100, 30);
            this.btnDong.TabIndex = 3;
            this.btnDong.Text = "Đóng";
            this.btnDong.UseVisualStyleBackColor = true;
            this.btnDong.Click += new System.EventHandler(this.btnDong_Click);
            // 
            // VersionInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 274);
            this.Controls.Add(this.btnDong);
            this.Controls.Add(this.txtThongbao);
            this.Controls.Add(this.lblTieude);
            this.Controls.Add(this.lblPhienban);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "VersionInfoForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cập nhật phần mềm";
            this.Load += new System.EventHandler(this.VersionInfoForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
