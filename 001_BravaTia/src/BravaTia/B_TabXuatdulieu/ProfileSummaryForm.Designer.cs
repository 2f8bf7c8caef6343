namespace BravaTia.B_TabXuatdulieu
{
    partial class ProfileSummaryForm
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
            this.lbltiendo = new System.Windows.Forms.Label();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.lblStatus = new System.Windows.Forms.Label();
            this.bgrWorker_thProfile = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // lbltiendo
            // 
            this.lbltiendo.AutoSize = true;
            this.lbltiendo.Location = new System.Drawing.Point(378, 35);
            this.lbltiendo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbltiendo.Name = "lbltiendo";
            this.lbltiendo.Size = new System.Drawing.Size(48, 15);
            this.lbltiendo.TabIndex = 6;
            this.lbltiendo.Text = "Tiến độ";
            // 
            // progressBarX1
            // 
            this.progressBarX1.BackgroundStyle.Class = "";
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX1.Location = new System.Drawing.Point(21, 37);
            this.progressBarX1.Margin = new System.Windows.Forms.Padding(2);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(348, 12);
            this.progressBarX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.progressBarX1.TabIndex = 5;
            this.progressBarX1.Text = "progressBarX1";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(21, 10);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(96, 15);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Đang cắt thanh :";
            // 
            // bgrWorker_thProfile
            // 
            this.bgrWorker_thProfile.WorkerReportsProgress = true;
            this.bgrWorker_thProfile.WorkerSupportsCancellation = true;
            this.bgrWorker_thProfile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgrWorker_thProfile_DoWork);
            this.bgrWorker_thProfile.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgrWorker_thProfile_ProgressChanged);
            this.bgrWorker_thProfile.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgrWorker_thProfile_RunWorkerCompleted);
            // 
            // ProfileSummaryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(480, 64);
            this.Controls.Add(this.lbltiendo);
            this.Controls.Add(this.progressBarX1);
            this.Controls.Add(this.lblStatus);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ProfileSummaryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tổng hợp Profile";
            this.Load += new System.EventHandler(this.ProfileSummaryForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbltiendo;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private System.Windows.Forms.Label lblStatus;
        private System.ComponentModel.BackgroundWorker bgrWorker_thProfile;
    }
}
