namespace BravaTia.B_TabCaidat
{
    partial class BlankLengthForm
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

        private System.Windows.Forms.TextBox txtChieudaithanhProfile;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCdVetcat;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        
        private System.Windows.Forms.TextBox txtConghanKbMoquay;
        private System.Windows.Forms.TextBox txtConghanKbMotruot;
        private System.Windows.Forms.TextBox txtConghanCcMoquay;
        private System.Windows.Forms.TextBox txtConghanCcMotruot;


        private System.Windows.Forms.Label lblConghanKbMoquay;
        private System.Windows.Forms.Label lblConghanKbMotruot;
        private System.Windows.Forms.Label lblConghanCcMoquay;
        private System.Windows.Forms.Label lblConghanCcMotruot;


        private void InitializeComponent()
        {
            this.txtChieudaithanhProfile = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCdVetcat = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtConghanKbMoquay = new System.Windows.Forms.TextBox();
            this.txtConghanKbMotruot = new System.Windows.Forms.TextBox();
            this.txtConghanCcMoquay = new System.Windows.Forms.TextBox();
            this.txtConghanCcMotruot = new System.Windows.Forms.TextBox();
            this.lblConghanKbMoquay = new System.Windows.Forms.Label();
            this.lblConghanKbMotruot = new System.Windows.Forms.Label();
            this.lblConghanCcMoquay = new System.Windows.Forms.Label();
            this.lblConghanCcMotruot = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtChieudaithanhProfile
            // 
            this.txtChieudaithanhProfile.Location = new System.Drawing.Point(252, 10);
            this.txtChieudaithanhProfile.Margin = new System.Windows.Forms.Padding(2);
            this.txtChieudaithanhProfile.Name = "txtChieudaithanhProfile";
            this.txtChieudaithanhProfile.Size = new System.Drawing.Size(142, 21);
            this.txtChieudaithanhProfile.TabIndex = 1;
            this.txtChieudaithanhProfile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChieudaithanhProfile_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 12);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(164, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Chiều dài thanh Profile (mm)";
            // 
            // txtCdVetcat
            // 
            this.txtCdVetcat.Location = new System.Drawing.Point(252, 42);
            this.txtCdVetcat.Margin = new System.Windows.Forms.Padding(2);
            this.txtCdVetcat.Name = "txtCdVetcat";
            this.txtCdVetcat.Size = new System.Drawing.Size(142, 21);
            this.txtCdVetcat.TabIndex = 2;
            this.txtCdVetcat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCdVetcat_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 44);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(129, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "Chiều dài vết cắt (mm)";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(313, 208);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Đóng";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(226, 208);
            this.btnSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Lưu";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtConghanKbMoquay
            // 
            this.txtConghanKbMoquay.Location = new System.Drawing.Point(252, 74);
            this.txtConghanKbMoquay.Margin = new System.Windows.Forms.Padding(2);
            this.txtConghanKbMoquay.Name = "txtConghanKbMoquay";
            this.txtConghanKbMoquay.Size = new System.Drawing.Size(142, 21);
            this.txtConghanKbMoquay.TabIndex = 3;
            this.txtConghanKbMoquay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConghanKbMoquay_KeyPress);
            // 
            // txtConghanKbMotruot
            // 
            this.txtConghanKbMotruot.Location = new System.Drawing.Point(252, 106);
            this.txtConghanKbMotruot.Margin = new System.Windows.Forms.Padding(2);
            this.txtConghanKbMotruot.Name = "txtConghanKbMotruot";
            this.txtConghanKbMotruot.Size = new System.Drawing.Size(142, 21);
            this.txtConghanKbMotruot.TabIndex = 4;
            this.txtConghanKbMotruot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConghanKbMotruot_KeyPress);
            // 
            // txtConghanCcMoquay
            // 
            this.txtConghanCcMoquay.Location = new System.Drawing.Point(252, 138);
            this.txtConghanCcMoquay.Margin = new System.Windows.Forms.Padding(2);
            this.txtConghanCcMoquay.Name = "txtConghanCcMoquay";
            this.txtConghanCcMoquay.Size = new System.Drawing.Size(142, 21);
            this.txtConghanCcMoquay.TabIndex = 5;
            this.txtConghanCcMoquay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConghanCcMoquay_KeyPress);
            // 
            // txtConghanCcMotruot
            // 
            this.txtConghanCcMotruot.Location = new System.Drawing.Point(252, 170);
            this.txtConghanCcMotruot.Margin = new System.Windows.Forms.Padding(2);
            this.txtConghanCcMotruot.Name = "txtConghanCcMotruot";
            this.txtConghanCcMotruot.Size = new System.Drawing.Size(142, 21);
            this.txtConghanCcMotruot.TabIndex = 6;
            this.txtConghanCcMotruot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConghanCcMotruot_KeyPress);
            // 
            // lblConghanKbMoquay
            // 
            this.lblConghanKbMoquay.AutoSize = true;
            this.lblConghanKbMoquay.Location = new System.Drawing.Point(17, 76);
            this.lblConghanKbMoquay.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblConghanKbMoquay.Name = "lblConghanKbMoquay";
            this.lblConghanKbMoquay.Size = new System.Drawing.Size(204, 15);
            this.lblConghanKbMoquay.TabIndex = 3;
            this.lblConghanKbMoquay.Text = "Cộng hàn khung bao mở quay (mm)";
            // 
            // lblConghanKbMotruot
            // 
            this.lblConghanKbMotruot.AutoSize = true;
            this.lblConghanKbMotruot.Location = new System.Drawing.Point(17, 108);
            this.lblConghanKbMotruot.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblConghanKbMotruot.Name = "lblConghanKbMotruot";
            this.lblConghanKbMotruot.Size = new System.Drawing.Size(202, 15);
            this.lblConghanKbMotruot.TabIndex = 3;
            this.lblConghanKbMotruot.Text = "Cộng hàn khung bao mở trượt (mm)";
            // 
            // lblConghanCcMoquay
            // 
            this.lblConghanCcMoquay.AutoSize = true;
            this.lblConghanCcMoquay.Location = new System.Drawing.Point(17, 140);
            this.lblConghanCcMoquay.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblConghanCcMoquay.Name = "lblConghanCcMoquay";
            this.lblConghanCcMoquay.Size = new System.Drawing.Size(196, 15);
            this.lblConghanCcMoquay.TabIndex = 3;
            this.lblConghanCcMoquay.Text = "Cộng hàn cánh cửa mở quay (mm)";
            // 
            // lblConghanCcMotruot
            // 
            this.lblConghanCcMotruot.AutoSize = true;
            this.lblConghanCcMotruot.Location = new System.Drawing.Point(17, 172);
            this.lblConghanCcMotruot.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblConghanCcMotruot.Name = "lblConghanCcMotruot";
            this.lblConghanCcMotruot.Size = new System.Drawing.Size(194, 15);
            this.lblConghanCcMotruot.TabIndex = 3;
            this.lblConghanCcMotruot.Text = "Cộng hàn cánh cửa mở trượt (mm)";
            // 
            // BlankLengthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(416, 246);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblConghanCcMotruot);
            this.Controls.Add(this.lblConghanCcMoquay);
            this.Controls.Add(this.lblConghanKbMotruot);
            this.Controls.Add(this.lblConghanKbMoquay);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtConghanCcMotruot);
            this.Controls.Add(this.txtConghanCcMoquay);
            this.Controls.Add(this.txtConghanKbMotruot);
            this.Controls.Add(this.txtConghanKbMoquay);
            this.Controls.Add(this.txtCdVetcat);
            this.Controls.Add(this.txtChieudaithanhProfile);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "BlankLengthForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chiều dài phôi và vết cắt";
            this.Load += new System.EventHandler(this.frmcdphoivetcat_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
