namespace BravaTia.B_TabXuatdulieu
{
    partial class QuoteTypeForm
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
            this.OK_buttonX1 = new System.Windows.Forms.Button();
            this.bg_chitiet_radioButton = new System.Windows.Forms.RadioButton();
            this.bg_tungkhung_radioButton2 = new System.Windows.Forms.RadioButton();
            this.bg_chi_tiet_tach_phu_kien_radioButton = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bg_khongTach_radioButton2 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // OK_buttonX1
            // 
            this.OK_buttonX1.Location = new System.Drawing.Point(520, 120);
            this.OK_buttonX1.Name = "OK_buttonX1";
            this.OK_buttonX1.Size = new System.Drawing.Size(100, 30);
            this.OK_buttonX1.TabIndex = 8;
            this.OK_buttonX1.Text = "OK";
            this.OK_buttonX1.UseVisualStyleBackColor = true;
            this.OK_buttonX1.Click += new System.EventHandler(this.OK_buttonX1_Click);
            // 
            // bg_chitiet_radioButton
            // 
            this.bg_chitiet_radioButton.AutoSize = true;
            this.bg_chitiet_radioButton.Checked = true;
            this.bg_chitiet_radioButton.Location = new System.Drawing.Point(12, 124);
            this.bg_chitiet_radioButton.Name = "bg_chitiet_radioButton";
            this.bg_chitiet_radioButton.Size = new System.Drawing.Size(125, 22);
            this.bg_chitiet_radioButton.TabIndex = 9;
            this.bg_chitiet_radioButton.TabStop = true;
            this.bg_chitiet_radioButton.Text = "Báo giá chi tiết";
            this.bg_chitiet_radioButton.UseVisualStyleBackColor = true;
            // 
            // bg_tungkhung_radioButton2
            // 
            this.bg_tungkhung_radioButton2.AutoSize = true;
            this.bg_tungkhung_radioButton2.Location = new System.Drawing.Point(250, 124);
            this.bg_tungkhung_radioButton2.Name = "bg_tungkhung_radioButton2";
            this.bg_tungkhung_radioButton2.Size = new System.Drawing.Size(147, 22);
            this.bg_tungkhung_radioButton2.TabIndex = 9;
            this.bg_tungkhung_radioButton2.Text = "Báo giá trung bình";
            this.bg_tungkhung_radioButton2.UseVisualStyleBackColor = true;
            // 
            // bg_chi_tiet_tach_phu_kien_radioButton
            // 
            this.bg_chi_tiet_tach_phu_kien_radioButton.AutoSize = true;
            this.bg_chi_tiet_tach_phu_kien_radioButton.Location = new System.Drawing.Point(12, 162);
            this.bg_chi_tiet_tach_phu_kien_radioButton.Name = "bg_chi_tiet_tach_phu_kien_radioButton";
            this.bg_chi_tiet_tach_phu_kien_radioButton.Size = new System.Drawing.Size(216, 22);
            this.bg_chi_tiet_tach_phu_kien_radioButton.TabIndex = 9;
            this.bg_chi_tiet_tach_phu_kien_radioButton.Text = "Báo giá chi tiết tách phụ kiện";
            this.bg_chi_tiet_tach_phu_kien_radioButton.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(608, 100);
            this.panel1.TabIndex = 10;
            // 
            // bg_khongTach_radioButton2
            // 
            this.bg_khongTach_radioButton2.AutoSize = true;
            this.bg_khongTach_radioButton2.Location = new System.Drawing.Point(250, 162);
            this.bg_khongTach_radioButton2.Name = "bg_khongTach_radioButton2";
            this.bg_khongTach_radioButton2.Size = new System.Drawing.Size(238, 22);
            this.bg_khongTach_radioButton2.TabIndex = 11;
            this.bg_khongTach_radioButton2.TabStop = true;
            this.bg_khongTach_radioButton2.Text = "Báo giá trung bình tách phụ kiện";
            this.bg_khongTach_radioButton2.UseVisualStyleBackColor = true;
            // 
            // QuoteTypeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(632, 210);
            this.Controls.Add(this.bg_khongTach_radioButton2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bg_chi_tiet_tach_phu_kien_radioButton);
            this.Controls.Add(this.bg_tungkhung_radioButton2);
            this.Controls.Add(this.bg_chitiet_radioButton);
            this.Controls.Add(this.OK_buttonX1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "QuoteTypeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chọn báo giá";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button OK_buttonX1;
        private System.Windows.Forms.RadioButton bg_chitiet_radioButton;
        private System.Windows.Forms.RadioButton bg_tungkhung_radioButton2;
        private System.Windows.Forms.RadioButton bg_chi_tiet_tach_phu_kien_radioButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton bg_khongTach_radioButton2;
    }
}
