/*
 * Collects the quotation inputs. It lists the project doors with all of them checked, shows the
 * saved formula text, and binds the coefficient grid. The formula and coefficient buttons open
 * editing dialogs and pass LoadFormula or LoadFactors as the callback, so the dialogs can refresh
 * this form. "Báo giá" maps the checked items back to doors by position, sums their unit counts,
 * and passes everything to QuoteTypeForm.
 */
using BravaTia.A_formchinh;
using BravaTia.SolieuSanxuat_DtBaogia;
using BravaTia.Sql_Bll;
using BravaTia.Sql_Dal;
using BravaTia.ThanhphanHecua;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
namespace BravaTia.B_TabXuatdulieu
{
    /// <summary>
    /// Quotation ("Báo giá dự toán"): the project doors to quote, the markups on profiles, glass
    /// and accessories, the quote formula and its coefficients. "Báo giá" hands them to
    /// QuoteTypeForm as one ProfileSpec: Indexes are the chosen door numbers, Code the formula,
    /// Width/Height/Weight the three markups in percent and Count the number of units.
    /// </summary>
    public class QuotationForm : Form
    {
        /// <summary>
        /// Same list object as the main window's. List positions match the checked list items one
        /// to one.
        /// </summary>
        private List<DoorAssembly> doors;

        private System.ComponentModel.IContainer components = null;
        private CheckedListBox clbHecua;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private NumericUpDown nudProfile;
        private NumericUpDown nudKinh;
        private NumericUpDown nudPhukien;
        private TextBox txtCongthuc;
        private DataGridView dgvHeso;
        private Button btnCongthuc;
        private Button btnHeso;
        private Button btnBaogia;
        private Button btn_Dong;

        public QuotationForm()
        {
            InitializeComponent();
            doors = MainWindow.projectFrames;
            // Every door of the project is listed and chosen at first.
            foreach (DoorAssembly door in doors)
            {
                // Items are added in list order, which btnBaogia_Click relies on. A door with code
                // CS01, size 1200 x 2100 and Index 3 appears as "CS01 : 1200 x 2100 (3 bộ)".
                clbHecua.Items.Add(door.Code + " : " + door.Width + " x " + door.Height + " (" + door.Index + " bộ)", true);
            }
            LoadFormula();
            LoadFactors();
        }

        /// <summary>
        /// The formula is row 0 of K_congthucBaogia, the row FormulaSettingsForm saves (ma = 1).
        /// </summary>
        private void LoadFormula()
        {
            DataTable dt = TableQueries.LoadQuoteFormulas(Visibility.Option0, OleDbConnectionFactory.CreateLogConnection());
            // Requires at least one row whose congthuc value is a string; otherwise the cast or
            // the row access throws while the form is being built.
            txtCongthuc.Text = (String)dt.Rows[0]["congthuc"];
        }

        private void LoadFactors()
        {
            // The grid is read-only, so the coefficients change only through CoefficientForm,
            // which calls this method back.
            dgvHeso.DataSource = DataTables.Table27;
        }

        private void btnCongthuc_Click(object sender, EventArgs e)
        {
            FormulaSettingsForm form = new FormulaSettingsForm();
            // The callback is set before ShowDialog so the dialog can reload the text while it is
            // still open.
            form.RefreshCallback = new RefreshCallback(LoadFormula);
            form.ShowDialog();
        }

        private void btnHeso_Click(object sender, EventArgs e)
        {
            CoefficientForm form = new CoefficientForm();
            form.RefreshHandler = new RefreshCallback(LoadFactors);
            form.ShowDialog();
        }

        private void btnBaogia_Click(object sender, EventArgs e)
        {
            List<int> indexes = new List<int>();
            int count = 0;
            // Checked indices are item positions, which equal positions in doors because items are
            // never reordered or removed.
            foreach (int i in clbHecua.CheckedIndices)
            {
                indexes.Add(doors[i].Number);
                // Index is the unit count, so two checked doors with 3 and 2 units give a count of
                // 5.
                count += doors[i].Index;
            }
            if (indexes.Count == 0)
            {
                MessageDialogs.warningMsgg("Bạn cần chọn hệ cửa để báo giá !");
                return;
            }
            QuoteTypeForm form = new QuoteTypeForm();
            // The designer sets no Minimum or Maximum, so each markup uses the NumericUpDown
            // defaults of 0 to 100 with no decimals.
            form.QuoteData = new ProfileSpec(indexes, txtCongthuc.Text, (float)nudProfile.Value, (float)nudKinh.Value, (float)nudPhukien.Value, count);
            form.ShowDialog();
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
            this.clbHecua = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nudProfile = new System.Windows.Forms.NumericUpDown();
            this.nudKinh = new System.Windows.Forms.NumericUpDown();
            this.nudPhukien = new System.Windows.Forms.NumericUpDown();
            this.txtCongthuc = new System.Windows.Forms.TextBox();
            this.dgvHeso = new System.Windows.Forms.DataGridView();
            this.btnCongthuc = new System.Windows.Forms.Button();
            this.btnHeso = new System.Windows.Forms.Button();
            this.btnBaogia = new System.Windows.Forms.Button();
            this.btn_Dong = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Hệ cửa báo giá";
            // 
            // clbHecua
            // 
            this.clbHecua.CheckOnClick = true;
            this.clbHecua.Location = new System.Drawing.Point(12, 32);
            this.clbHecua.Name = "clbHecua";
            this.clbHecua.Size = new System.Drawing.Size(260, 244);
            this.clbHecua.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(290, 34);
            this.label2.Name = "label2";
            this.label2.Text = "Tăng giá profile (%)";
            // 
            // nudProfile
            // 
            this.nudProfile.Location = new System.Drawing.Point(440, 32);
            this.nudProfile.Name = "nudProfile";
            this.nudProfile.Size = new System.Drawing.Size(80, 21);
            this.nudProfile.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(290, 62);
            this.label3.Name = "label3";
            this.label3.Text = "Tăng giá kính (%)";
            // 
            // nudKinh
            // 
            this.nudKinh.Location = new System.Drawing.Point(440, 60);
            this.nudKinh.Name = "nudKinh";
            this.nudKinh.Size = new System.Drawing.Size(80, 21);
            this.nudKinh.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(290, 90);
            this.label4.Name = "label4";
            this.label4.Text = "Tăng giá phụ kiện (%)";
            // 
            // nudPhukien
            // 
            this.nudPhukien.Location = new System.Drawing.Point(440, 88);
            this.nudPhukien.Name = "nudPhukien";
            this.nudPhukien.Size = new System.Drawing.Size(80, 21);
            this.nudPhukien.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(290, 120);
            this.label5.Name = "label5";
            this.label5.Text = "Công thức tính toán";
            // 
            // txtCongthuc
            // 
            this.txtCongthuc.Location = new System.Drawing.Point(290, 140);
            this.txtCongthuc.Name = "txtCongthuc";
            this.txtCongthuc.ReadOnly = true;
            this.txtCongthuc.Size = new System.Drawing.Size(230, 21);
            this.txtCongthuc.TabIndex = 5;
            // 
            // btnCongthuc
            // 
            this.btnCongthuc.Location = new System.Drawing.Point(530, 138);
            this.btnCongthuc.Name = "btnCongthuc";
            this.btnCongthuc.Size = new System.Drawing.Size(90, 24);
            this.btnCongthuc.TabIndex = 6;
            this.btnCongthuc.Text = "Công thức";
            this.btnCongthuc.UseVisualStyleBackColor = true;
            this.btnCongthuc.Click += new System.EventHandler(this.btnCongthuc_Click);
            // 
            // dgvHeso
            // 
            this.dgvHeso.AllowUserToAddRows = false;
            this.dgvHeso.AllowUserToDeleteRows = false;
            this.dgvHeso.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvHeso.Location = new System.Drawing.Point(290, 172);
            this.dgvHeso.Name = "dgvHeso";
            this.dgvHeso.ReadOnly = true;
            this.dgvHeso.RowHeadersVisible = false;
            this.dgvHeso.Size = new System.Drawing.Size(230, 104);
            this.dgvHeso.TabIndex = 7;
            // 
            // btnHeso
            // 
            this.btnHeso.Location = new System.Drawing.Point(530, 172);
            this.btnHeso.Name = "btnHeso";
            this.btnHeso.Size = new System.Drawing.Size(90, 24);
            this.btnHeso.TabIndex = 8;
            this.btnHeso.Text = "Hệ số";
            this.btnHeso.UseVisualStyleBackColor = true;
            this.btnHeso.Click += new System.EventHandler(this.btnHeso_Click);
            // 
            // btnBaogia
            // 
            this.btnBaogia.Location = new System.Drawing.Point(440, 290);
            this.btnBaogia.Name = "btnBaogia";
            this.btnBaogia.Size = new System.Drawing.Size(90, 24);
            this.btnBaogia.TabIndex = 9;
            this.btnBaogia.Text = "Báo giá";
            this.btnBaogia.UseVisualStyleBackColor = true;
            this.btnBaogia.Click += new System.EventHandler(this.btnBaogia_Click);
            // 
            // btn_Dong
            // 
            this.btn_Dong.Location = new System.Drawing.Point(540, 290);
            this.btn_Dong.Name = "btn_Dong";
            this.btn_Dong.Size = new System.Drawing.Size(80, 24);
            this.btn_Dong.TabIndex = 10;
            this.btn_Dong.Text = "Đóng";
            this.btn_Dong.UseVisualStyleBackColor = true;
            this.btn_Dong.Click += new System.EventHandler(this.btn_Dong_Click);
            // 
            // QuotationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(632, 326);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.clbHecua);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudProfile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nudKinh);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudPhukien);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtCongthuc);
            this.Controls.Add(this.btnCongthuc);
            this.Controls.Add(this.dgvHeso);
            this.Controls.Add(this.btnHeso);
            this.Controls.Add(this.btnBaogia);
            this.Controls.Add(this.btn_Dong);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "QuotationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Báo giá dự toán";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
