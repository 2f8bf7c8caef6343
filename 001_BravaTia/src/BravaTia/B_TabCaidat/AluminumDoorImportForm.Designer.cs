namespace BravaTia.B_TabCaidat
{
    partial class AluminumDoorImportForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.lblThemdulieu = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBarX2 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.label3 = new System.Windows.Forms.Label();
            this.progressBarX3 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(407, 38);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Tiến độ 1 :";
            // 
            // progressBarX1
            // 
            this.progressBarX1.BackgroundStyle.Class = "";
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX1.Location = new System.Drawing.Point(11, 40);
            this.progressBarX1.Margin = new System.Windows.Forms.Padding(2);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(392, 12);
            this.progressBarX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.progressBarX1.TabIndex = 8;
            this.progressBarX1.Text = "progressBarX1";
            // 
            // lblThemdulieu
            // 
            this.lblThemdulieu.AutoSize = true;
            this.lblThemdulieu.Location = new System.Drawing.Point(9, 13);
            this.lblThemdulieu.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblThemdulieu.Name = "lblThemdulieu";
            this.lblThemdulieu.Size = new System.Drawing.Size(85, 15);
            this.lblThemdulieu.TabIndex = 7;
            this.lblThemdulieu.Text = "Thêm dữ liệu :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(407, 75);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "Tiến độ 2 :";
            // 
            // progressBarX2
            // 
            this.progressBarX2.BackgroundStyle.Class = "";
            this.progressBarX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX2.Location = new System.Drawing.Point(11, 76);
            this.progressBarX2.Margin = new System.Windows.Forms.Padding(2);
            this.progressBarX2.Name = "progressBarX2";
            this.progressBarX2.Size = new System.Drawing.Size(392, 12);
            this.progressBarX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.progressBarX2.TabIndex = 8;
            this.progressBarX2.Text = "progressBarX1";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(407, 111);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "Tiến độ 3 :";
            // 
            // progressBarX3
            // 
            this.progressBarX3.BackgroundStyle.Class = "";
            this.progressBarX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX3.Location = new System.Drawing.Point(11, 112);
            this.progressBarX3.Margin = new System.Windows.Forms.Padding(2);
            this.progressBarX3.Name = "progressBarX3";
            this.progressBarX3.Size = new System.Drawing.Size(392, 12);
            this.progressBarX3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.progressBarX3.TabIndex = 8;
            this.progressBarX3.Text = "progressBarX1";
            // 
            // AluminumDoorImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 147);
            this.Controls.Add(this.progressBarX3);
            this.Controls.Add(this.progressBarX2);
            this.Controls.Add(this.progressBarX1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblThemdulieu);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AluminumDoorImportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thêm hệ nhôm";
            this.Load += new System.EventHandler(this.AluminumDoorImportForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private System.Windows.Forms.Label lblThemdulieu;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX2;
        private System.Windows.Forms.Label label3;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX3;
    }
}
