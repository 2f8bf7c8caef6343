/*
 * A Windows Forms dialog that lets the user pick a door-opening shape by clicking one of many
 * buttons spread over three tabs: rectangle, bevel and arc. The constructor builds every control,
 * then places the form using a point and an index read from the shared ModelState, so those values
 * must be set before the form is created. Each shape button's handler stores its fixed code in
 * SelectedShape, sets DialogAccepted to true and closes the form. The close button, or closing
 * from the title bar, leaves DialogAccepted false, so a caller should check that flag before using
 * SelectedShape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BravaTia
{
    public class DoorShapeForm : Form
    {
        public DoorShapeForm()
        {
            // InitializeComponent has to run first, because it sets ClientSize; until then the
            // Width used below would not be the designed width.
            InitializeComponent();
            // The last mouse position kept in ModelState is where the form gets anchored.
            Point lastPoint = ModelState.LastMousePoint;
            int offset = ModelState.SelectedIndex;
            // The anchor is the mouse point moved right by SelectedIndex pixels, so (500, 200)
            // with index 3 gives (503, 200).
            Point anchor = new Point(lastPoint.X + offset, lastPoint.Y);
            // The form's right edge goes at the anchor and its top 30 pixels below it. If Width
            // were 338, the anchor (503, 200) would give Location (165, 230). This works only
            // because InitializeComponent sets StartPosition to Manual; otherwise Windows would
            // ignore this Location.
            this.Location = new Point(anchor.X - Width, anchor.Y + 30);
        }
        /// <summary>
        /// Holds the code of the clicked shape: 1 to 35 from the rectangle and bevel tabs, or 61,
        /// 63, 64, 81 or 91 from the arc tab. It stays 0 if the form closes without a pick.
        /// </summary>
        public int SelectedShape = 0;
        /// <summary>
        /// Set to true only by a shape button handler, and only just before the form closes.
        /// </summary>
        public bool DialogAccepted = false;
        /// <summary>
        /// Container that owns the tooltip, so the tooltip is released when Dispose runs.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Generated Code
        /// <summary>
        /// The owned components are released only on an explicit Dispose, not during finalization;
        /// the base class then releases the form's own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates every button, then sets up each one with a flat image or a number shown as text,
        /// a tooltip and a Click handler. Next it fills the tab pages and adds them to the tab
        /// control in the order rectangle, bevel, arc. Layout stays suspended the whole time and
        /// resumes at the end, so controls are not re-laid out after each property change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoorShapeForm));
            this.CloseButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.shape63Button = new System.Windows.Forms.Button();
            this.shape64Button = new System.Windows.Forms.Button();
            this.shape61Button = new System.Windows.Forms.Button();
            this.shape16Button = new System.Windows.Forms.Button();
            this.shape10Button = new System.Windows.Forms.Button();
            this.shape7Button = new System.Windows.Forms.Button();
            this.shape8Button = new System.Windows.Forms.Button();
            this.shape17Button = new System.Windows.Forms.Button();
            this.shape11Button = new System.Windows.Forms.Button();
            this.shape6Button = new System.Windows.Forms.Button();
            this.shape22Button = new System.Windows.Forms.Button();
            this.shape12Button = new System.Windows.Forms.Button();
            this.shape5Button = new System.Windows.Forms.Button();
            this.shape13Button = new System.Windows.Forms.Button();
            this.shape9Button = new System.Windows.Forms.Button();
            this.shape18Button = new System.Windows.Forms.Button();
            this.shape14Button = new System.Windows.Forms.Button();
            this.shape19Button = new System.Windows.Forms.Button();
            this.shape23Button = new System.Windows.Forms.Button();
            this.shape4Button = new System.Windows.Forms.Button();
            this.shape24Button = new System.Windows.Forms.Button();
            this.shape20Button = new System.Windows.Forms.Button();
            this.shape26Button = new System.Windows.Forms.Button();
            this.shape25Button = new System.Windows.Forms.Button();
            this.shape27Button = new System.Windows.Forms.Button();
            this.shape15Button = new System.Windows.Forms.Button();
            this.shape21Button = new System.Windows.Forms.Button();
            this.shape2Button = new System.Windows.Forms.Button();
            this.shape1Button = new System.Windows.Forms.Button();
            this.shape3Button = new System.Windows.Forms.Button();
            this.shape28Button = new System.Windows.Forms.Button();
            this.shape29Button = new System.Windows.Forms.Button();
            this.shape30Button = new System.Windows.Forms.Button();
            this.shape31Button = new System.Windows.Forms.Button();
            this.shape32Button = new System.Windows.Forms.Button();
            this.shape33Button = new System.Windows.Forms.Button();
            this.shape34Button = new System.Windows.Forms.Button();
            this.shape35Button = new System.Windows.Forms.Button();
            this.shape81Button = new System.Windows.Forms.Button();
            this.shape91Button = new System.Windows.Forms.Button();
            this.arcTabPage = new System.Windows.Forms.TabPage();
            this.bevelTabPage = new System.Windows.Forms.TabPage();
            this.rectangleTabPage = new System.Windows.Forms.TabPage();
            this.shapeTabControl = new System.Windows.Forms.TabControl();
            this.arcTabPage.SuspendLayout();
            this.bevelTabPage.SuspendLayout();
            this.rectangleTabPage.SuspendLayout();
            this.shapeTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(235, 524);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 28);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "Đóng";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.btndong_Click);
            // 
            // shape63Button
            // 
            this.shape63Button.FlatAppearance.BorderSize = 0;
            this.shape63Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape63Button.Image = ((System.Drawing.Image)(resources.GetObject("_37991334795951.Image")));
            this.shape63Button.Location = new System.Drawing.Point(59, 12);
            this.shape63Button.Name = "shape63Button";
            this.shape63Button.Size = new System.Drawing.Size(40, 40);
            this.shape63Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape63Button, "Hình dạng 63");
            this.shape63Button.UseVisualStyleBackColor = true;
            this.shape63Button.Click += new System.EventHandler(this.shape63Button_Click);
            // 
            // shape64Button
            // 
            this.shape64Button.FlatAppearance.BorderSize = 0;
            this.shape64Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape64Button.Image = ((System.Drawing.Image)(resources.GetObject("_91694378852844.Image")));
            this.shape64Button.Location = new System.Drawing.Point(107, 12);
            this.shape64Button.Name = "shape64Button";
            this.shape64Button.Size = new System.Drawing.Size(43, 40);
            this.shape64Button.TabIndex = 9;
            this.toolTip.SetToolTip(this.shape64Button, "Hình dạng 64");
            this.shape64Button.UseVisualStyleBackColor = true;
            this.shape64Button.Click += new System.EventHandler(this.shape64Button_Click);
            // 
            // shape61Button
            // 
            this.shape61Button.FlatAppearance.BorderSize = 0;
            this.shape61Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape61Button.Image = ((System.Drawing.Image)(resources.GetObject("_73793364167213.Image")));
            this.shape61Button.Location = new System.Drawing.Point(8, 12);
            this.shape61Button.Name = "shape61Button";
            this.shape61Button.Size = new System.Drawing.Size(43, 40);
            this.shape61Button.TabIndex = 9;
            this.toolTip.SetToolTip(this.shape61Button, "Hình dạng 61");
            this.shape61Button.UseVisualStyleBackColor = true;
            this.shape61Button.Click += new System.EventHandler(this.shape61Button_Click);
            // 
            // shape16Button
            // 
            this.shape16Button.FlatAppearance.BorderSize = 0;
            this.shape16Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape16Button.Image = ((System.Drawing.Image)(resources.GetObject("_68986765146255.Image")));
            this.shape16Button.Location = new System.Drawing.Point(12, 107);
            this.shape16Button.Name = "shape16Button";
            this.shape16Button.Size = new System.Drawing.Size(40, 40);
            this.shape16Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape16Button, "Hình dạng 16");
            this.shape16Button.UseVisualStyleBackColor = true;
            this.shape16Button.Click += new System.EventHandler(this.shape16Button_Click);
            // 
            // shape10Button
            // 
            this.shape10Button.FlatAppearance.BorderSize = 0;
            this.shape10Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape10Button.Image = ((System.Drawing.Image)(resources.GetObject("_43395192027091.Image")));
            this.shape10Button.Location = new System.Drawing.Point(12, 61);
            this.shape10Button.Name = "shape10Button";
            this.shape10Button.Size = new System.Drawing.Size(40, 40);
            this.shape10Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape10Button, "Hình dạng 10");
            this.shape10Button.UseVisualStyleBackColor = true;
            this.shape10Button.Click += new System.EventHandler(this.shape10Button_Click);
            // 
            // shape7Button
            // 
            this.shape7Button.FlatAppearance.BorderSize = 0;
            this.shape7Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape7Button.Image = ((System.Drawing.Image)(resources.GetObject("_13958339691162.Image")));
            this.shape7Button.Location = new System.Drawing.Point(150, 15);
            this.shape7Button.Name = "shape7Button";
            this.shape7Button.Size = new System.Drawing.Size(40, 40);
            this.shape7Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape7Button, "Hình dạng 7");
            this.shape7Button.UseVisualStyleBackColor = true;
            this.shape7Button.Click += new System.EventHandler(this.shape7Button_Click);
            // 
            // shape8Button
            // 
            this.shape8Button.FlatAppearance.BorderSize = 0;
            this.shape8Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape8Button.Image = ((System.Drawing.Image)(resources.GetObject("_83770623803138.Image")));
            this.shape8Button.Location = new System.Drawing.Point(196, 15);
            this.shape8Button.Name = "shape8Button";
            this.shape8Button.Size = new System.Drawing.Size(40, 40);
            this.shape8Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape8Button, "Hình dạng 8");
            this.shape8Button.UseVisualStyleBackColor = true;
            this.shape8Button.Click += new System.EventHandler(this.shape8Button_Click);
            // 
            // shape17Button
            // 
            this.shape17Button.FlatAppearance.BorderSize = 0;
            this.shape17Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape17Button.Image = ((System.Drawing.Image)(resources.GetObject("_90499862432479.Image")));
            this.shape17Button.Location = new System.Drawing.Point(58, 107);
            this.shape17Button.Name = "shape17Button";
            this.shape17Button.Size = new System.Drawing.Size(40, 40);
            this.shape17Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape17Button, "Hình dạng 17");
            this.shape17Button.UseVisualStyleBackColor = true;
            this.shape17Button.Click += new System.EventHandler(this.shape17Button_Click);
            // 
            // shape11Button
            // 
            this.shape11Button.FlatAppearance.BorderSize = 0;
            this.shape11Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape11Button.Image = ((System.Drawing.Image)(resources.GetObject("_14191536307334.Image")));
            this.shape11Button.Location = new System.Drawing.Point(58, 61);
            this.shape11Button.Name = "shape11Button";
            this.shape11Button.Size = new System.Drawing.Size(40, 40);
            this.shape11Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape11Button, "Hình dạng 11");
            this.shape11Button.UseVisualStyleBackColor = true;
            this.shape11Button.Click += new System.EventHandler(this.shape11Button_Click);
            // 
            // shape6Button
            // 
            this.shape6Button.FlatAppearance.BorderSize = 0;
            this.shape6Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape6Button.Image = ((System.Drawing.Image)(resources.GetObject("_61660268306732.Image")));
            this.shape6Button.Location = new System.Drawing.Point(104, 15);
            this.shape6Button.Name = "shape6Button";
            this.shape6Button.Size = new System.Drawing.Size(40, 40);
            this.shape6Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape6Button, "Hình dạng 6");
            this.shape6Button.UseVisualStyleBackColor = true;
            this.shape6Button.Click += new System.EventHandler(this.shape6Button_Click);
            // 
            // shape22Button
            // 
            this.shape22Button.FlatAppearance.BorderSize = 0;
            this.shape22Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape22Button.Image = ((System.Drawing.Image)(resources.GetObject("_23804734349250.Image")));
            this.shape22Button.Location = new System.Drawing.Point(12, 153);
            this.shape22Button.Name = "shape22Button";
            this.shape22Button.Size = new System.Drawing.Size(40, 40);
            this.shape22Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape22Button, "Hình dạng 22");
            this.shape22Button.UseVisualStyleBackColor = true;
            this.shape22Button.Click += new System.EventHandler(this.shape22Button_Click);
            // 
            // shape12Button
            // 
            this.shape12Button.FlatAppearance.BorderSize = 0;
            this.shape12Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape12Button.Image = ((System.Drawing.Image)(resources.GetObject("_74390622377395.Image")));
            this.shape12Button.Location = new System.Drawing.Point(104, 61);
            this.shape12Button.Name = "shape12Button";
            this.shape12Button.Size = new System.Drawing.Size(40, 40);
            this.shape12Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape12Button, "Hình dạng 12");
            this.shape12Button.UseVisualStyleBackColor = true;
            this.shape12Button.Click += new System.EventHandler(this.shape12Button_Click);
            // 
            // shape5Button
            // 
            this.shape5Button.FlatAppearance.BorderSize = 0;
            this.shape5Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape5Button.Image = ((System.Drawing.Image)(resources.GetObject("_79561282992362.Image")));
            this.shape5Button.Location = new System.Drawing.Point(58, 15);
            this.shape5Button.Name = "shape5Button";
            this.shape5Button.Size = new System.Drawing.Size(40, 40);
            this.shape5Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape5Button, "Hình dạng 5");
            this.shape5Button.UseVisualStyleBackColor = true;
            this.shape5Button.Click += new System.EventHandler(this.shape5Button_Click);
            // 
            // shape13Button
            // 
            this.shape13Button.FlatAppearance.BorderSize = 0;
            this.shape13Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape13Button.Image = ((System.Drawing.Image)(resources.GetObject("_47837729454040.Image")));
            this.shape13Button.Location = new System.Drawing.Point(150, 61);
            this.shape13Button.Name = "shape13Button";
            this.shape13Button.Size = new System.Drawing.Size(40, 40);
            this.shape13Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape13Button, "Hình dạng 13");
            this.shape13Button.UseVisualStyleBackColor = true;
            this.shape13Button.Click += new System.EventHandler(this.shape13Button_Click);
            // 
            // shape9Button
            // 
            this.shape9Button.FlatAppearance.BorderSize = 0;
            this.shape9Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape9Button.Image = ((System.Drawing.Image)(resources.GetObject("_58412247300148.Image")));
            this.shape9Button.Location = new System.Drawing.Point(242, 15);
            this.shape9Button.Name = "shape9Button";
            this.shape9Button.Size = new System.Drawing.Size(40, 40);
            this.shape9Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape9Button, "Hình dạng 9");
            this.shape9Button.UseVisualStyleBackColor = true;
            this.shape9Button.Click += new System.EventHandler(this.shape9Button_Click);
            // 
            // shape18Button
            // 
            this.shape18Button.FlatAppearance.BorderSize = 0;
            this.shape18Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape18Button.Image = ((System.Drawing.Image)(resources.GetObject("_38952654600143.Image")));
            this.shape18Button.Location = new System.Drawing.Point(104, 107);
            this.shape18Button.Name = "shape18Button";
            this.shape18Button.Size = new System.Drawing.Size(40, 40);
            this.shape18Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape18Button, "Hình dạng 18");
            this.shape18Button.UseVisualStyleBackColor = true;
            this.shape18Button.Click += new System.EventHandler(this.shape18Button_Click);
            // 
            // shape14Button
            // 
            this.shape14Button.FlatAppearance.BorderSize = 0;
            this.shape14Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape14Button.Image = ((System.Drawing.Image)(resources.GetObject("_83406562209129.Image")));
            this.shape14Button.Location = new System.Drawing.Point(196, 61);
            this.shape14Button.Name = "shape14Button";
            this.shape14Button.Size = new System.Drawing.Size(40, 40);
            this.shape14Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape14Button, "Hình dạng 14");
            this.shape14Button.UseVisualStyleBackColor = true;
            this.shape14Button.Click += new System.EventHandler(this.shape14Button_Click);
            // 
            // shape19Button
            // 
            this.shape19Button.FlatAppearance.BorderSize = 0;
            this.shape19Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape19Button.Image = ((System.Drawing.Image)(resources.GetObject("_38588593006134.Image")));
            this.shape19Button.Location = new System.Drawing.Point(150, 107);
            this.shape19Button.Name = "shape19Button";
            this.shape19Button.Size = new System.Drawing.Size(40, 40);
            this.shape19Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape19Button, "Hình dạng 19");
            this.shape19Button.UseVisualStyleBackColor = true;
            this.shape19Button.Click += new System.EventHandler(this.shape19Button_Click);
            // 
            // shape23Button
            // 
            this.shape23Button.FlatAppearance.BorderSize = 0;
            this.shape23Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape23Button.Image = ((System.Drawing.Image)(resources.GetObject("_31495292782783.Image")));
            this.shape23Button.Location = new System.Drawing.Point(58, 153);
            this.shape23Button.Name = "shape23Button";
            this.shape23Button.Size = new System.Drawing.Size(40, 40);
            this.shape23Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape23Button, "Hình dạng 23");
            this.shape23Button.UseVisualStyleBackColor = true;
            this.shape23Button.Click += new System.EventHandler(this.shape23Button_Click);
            // 
            // shape4Button
            // 
            this.shape4Button.FlatAppearance.BorderSize = 0;
            this.shape4Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape4Button.Image = ((System.Drawing.Image)(resources.GetObject("_55892349481582.Image")));
            this.shape4Button.Location = new System.Drawing.Point(12, 15);
            this.shape4Button.Name = "shape4Button";
            this.shape4Button.Size = new System.Drawing.Size(40, 40);
            this.shape4Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape4Button, "Hình dạng 4");
            this.shape4Button.UseVisualStyleBackColor = true;
            this.shape4Button.Click += new System.EventHandler(this.shape4Button_Click);
            // 
            // shape24Button
            // 
            this.shape24Button.FlatAppearance.BorderSize = 0;
            this.shape24Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape24Button.Image = ((System.Drawing.Image)(resources.GetObject("_25727373957633.Image")));
            this.shape24Button.Location = new System.Drawing.Point(104, 153);
            this.shape24Button.Name = "shape24Button";
            this.shape24Button.Size = new System.Drawing.Size(40, 40);
            this.shape24Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape24Button, "Hình dạng 24");
            this.shape24Button.UseVisualStyleBackColor = true;
            this.shape24Button.Click += new System.EventHandler(this.shape24Button_Click);
            // 
            // shape20Button
            // 
            this.shape20Button.FlatAppearance.BorderSize = 0;
            this.shape20Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape20Button.Image = ((System.Drawing.Image)(resources.GetObject("_57814989089965.Image")));
            this.shape20Button.Location = new System.Drawing.Point(196, 107);
            this.shape20Button.Name = "shape20Button";
            this.shape20Button.Size = new System.Drawing.Size(40, 40);
            this.shape20Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape20Button, "Hình dạng 20");
            this.shape20Button.UseVisualStyleBackColor = true;
            this.shape20Button.Click += new System.EventHandler(this.shape20Button_Click);
            // 
            // shape26Button
            // 
            this.shape26Button.FlatAppearance.BorderSize = 0;
            this.shape26Button.Location = new System.Drawing.Point(11, 206);
            this.shape26Button.Name = "shape26Button";
            this.shape26Button.Size = new System.Drawing.Size(40, 40);
            this.shape26Button.TabIndex = 1;
            this.shape26Button.Text = "26";
            this.toolTip.SetToolTip(this.shape26Button, "Hình dạng 26");
            this.shape26Button.UseVisualStyleBackColor = true;
            this.shape26Button.Click += new System.EventHandler(this.shape26Button_Click);
            // 
            // shape25Button
            // 
            this.shape25Button.FlatAppearance.BorderSize = 0;
            this.shape25Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape25Button.Image = ((System.Drawing.Image)(resources.GetObject("_11307576894760.Image")));
            this.shape25Button.Location = new System.Drawing.Point(150, 153);
            this.shape25Button.Name = "shape25Button";
            this.shape25Button.Size = new System.Drawing.Size(40, 40);
            this.shape25Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape25Button, "Hình dạng 25");
            this.shape25Button.UseVisualStyleBackColor = true;
            this.shape25Button.Click += new System.EventHandler(this.shape25Button_Click);
            // 
            // shape27Button
            // 
            this.shape27Button.FlatAppearance.BorderSize = 0;
            this.shape27Button.Location = new System.Drawing.Point(67, 206);
            this.shape27Button.Name = "shape27Button";
            this.shape27Button.Size = new System.Drawing.Size(40, 40);
            this.shape27Button.TabIndex = 1;
            this.shape27Button.Text = "27";
            this.toolTip.SetToolTip(this.shape27Button, "Hình dạng 27");
            this.shape27Button.UseVisualStyleBackColor = true;
            this.shape27Button.Click += new System.EventHandler(this.shape27Button_Click);
            // 
            // shape15Button
            // 
            this.shape15Button.FlatAppearance.BorderSize = 0;
            this.shape15Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape15Button.Image = ((System.Drawing.Image)(resources.GetObject("_15516917705535.Image")));
            this.shape15Button.Location = new System.Drawing.Point(242, 61);
            this.shape15Button.Name = "shape15Button";
            this.shape15Button.Size = new System.Drawing.Size(40, 40);
            this.shape15Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape15Button, "Hình dạng 15");
            this.shape15Button.UseVisualStyleBackColor = true;
            this.shape15Button.Click += new System.EventHandler(this.shape15Button_Click);
            // 
            // shape21Button
            // 
            this.shape21Button.FlatAppearance.BorderSize = 0;
            this.shape21Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape21Button.Image = ((System.Drawing.Image)(resources.GetObject("_39185851216316.Image")));
            this.shape21Button.Location = new System.Drawing.Point(242, 107);
            this.shape21Button.Name = "shape21Button";
            this.shape21Button.Size = new System.Drawing.Size(40, 40);
            this.shape21Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape21Button, "Hình dạng 21");
            this.shape21Button.UseVisualStyleBackColor = true;
            this.shape21Button.Click += new System.EventHandler(this.shape21Button_Click);
            // 
            // shape2Button
            // 
            this.shape2Button.FlatAppearance.BorderSize = 0;
            this.shape2Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape2Button.Image = ((System.Drawing.Image)(resources.GetObject("_52047070264816.Image")));
            this.shape2Button.Location = new System.Drawing.Point(61, 16);
            this.shape2Button.Name = "shape2Button";
            this.shape2Button.Size = new System.Drawing.Size(40, 40);
            this.shape2Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape2Button, "Mã 02");
            this.shape2Button.UseVisualStyleBackColor = true;
            this.shape2Button.Click += new System.EventHandler(this.shape2Button_Click);
            // 
            // shape1Button
            // 
            this.shape1Button.FlatAppearance.BorderSize = 0;
            this.shape1Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape1Button.Image = ((System.Drawing.Image)(resources.GetObject("_11074380278587.Image")));
            this.shape1Button.Location = new System.Drawing.Point(15, 16);
            this.shape1Button.Name = "shape1Button";
            this.shape1Button.Size = new System.Drawing.Size(40, 40);
            this.shape1Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape1Button, "mã 01");
            this.shape1Button.UseVisualStyleBackColor = true;
            this.shape1Button.Click += new System.EventHandler(this.shape1Button_Click);
            // 
            // shape3Button
            // 
            this.shape3Button.FlatAppearance.BorderSize = 0;
            this.shape3Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape3Button.Image = ((System.Drawing.Image)(resources.GetObject("_84731943607330.Image")));
            this.shape3Button.Location = new System.Drawing.Point(107, 16);
            this.shape3Button.Name = "shape3Button";
            this.shape3Button.Size = new System.Drawing.Size(40, 40);
            this.shape3Button.TabIndex = 1;
            this.toolTip.SetToolTip(this.shape3Button, "mã 03");
            this.shape3Button.UseVisualStyleBackColor = true;
            this.shape3Button.Click += new System.EventHandler(this.shape3Button_Click);
            // 
            // shape28Button
            // 
            this.shape28Button.FlatAppearance.BorderSize = 0;
            this.shape28Button.Location = new System.Drawing.Point(12, 253);
            this.shape28Button.Name = "shape28Button";
            this.shape28Button.Size = new System.Drawing.Size(40, 40);
            this.shape28Button.TabIndex = 2;
            this.shape28Button.Text = "28";
            this.toolTip.SetToolTip(this.shape28Button, "Hình dạng 28");
            this.shape28Button.UseVisualStyleBackColor = true;
            this.shape28Button.Click += new System.EventHandler(this.shape28Button_Click);
            // 
            // shape29Button
            // 
            this.shape29Button.FlatAppearance.BorderSize = 0;
            this.shape29Button.Location = new System.Drawing.Point(67, 253);
            this.shape29Button.Name = "shape29Button";
            this.shape29Button.Size = new System.Drawing.Size(40, 40);
            this.shape29Button.TabIndex = 3;
            this.shape29Button.Text = "29";
            this.toolTip.SetToolTip(this.shape29Button, "Hình dạng 29");
            this.shape29Button.UseVisualStyleBackColor = true;
            this.shape29Button.Click += new System.EventHandler(this.shape29Button_Click);
            // 
            // shape30Button
            // 
            this.shape30Button.FlatAppearance.BorderSize = 0;
            this.shape30Button.Location = new System.Drawing.Point(12, 299);
            this.shape30Button.Name = "shape30Button";
            this.shape30Button.Size = new System.Drawing.Size(40, 40);
            this.shape30Button.TabIndex = 4;
            this.shape30Button.Text = "30";
            this.toolTip.SetToolTip(this.shape30Button, "Hình dạng 30");
            this.shape30Button.UseVisualStyleBackColor = true;
            this.shape30Button.Click += new System.EventHandler(this.shape30Button_Click);
            // 
            // shape31Button
            // 
            this.shape31Button.FlatAppearance.BorderSize = 0;
            this.shape31Button.Location = new System.Drawing.Point(67, 299);
            this.shape31Button.Name = "shape31Button";
            this.shape31Button.Size = new System.Drawing.Size(40, 40);
            this.shape31Button.TabIndex = 5;
            this.shape31Button.Text = "31";
            this.toolTip.SetToolTip(this.shape31Button, "Hình dạng 31");
            this.shape31Button.UseVisualStyleBackColor = true;
            this.shape31Button.Click += new System.EventHandler(this.shape31Button_Click);
            // 
            // shape32Button
            // 
            this.shape32Button.FlatAppearance.BorderSize = 0;
            this.shape32Button.Location = new System.Drawing.Point(12, 345);
            this.shape32Button.Name = "shape32Button";
            this.shape32Button.Size = new System.Drawing.Size(40, 40);
            this.shape32Button.TabIndex = 6;
            this.shape32Button.Text = "32";
            this.toolTip.SetToolTip(this.shape32Button, "Hình dạng 32");
            this.shape32Button.UseVisualStyleBackColor = true;
            this.shape32Button.Click += new System.EventHandler(this.shape32Button_Click);
            // 
            // shape33Button
            // 
            this.shape33Button.FlatAppearance.BorderSize = 0;
            this.shape33Button.Location = new System.Drawing.Point(67, 345);
            this.shape33Button.Name = "shape33Button";
            this.shape33Button.Size = new System.Drawing.Size(40, 40);
            this.shape33Button.TabIndex = 7;
            this.shape33Button.Text = "33";
            this.toolTip.SetToolTip(this.shape33Button, "Hình dạng 33");
            this.shape33Button.UseVisualStyleBackColor = true;
            this.shape33Button.Click += new System.EventHandler(this.shape33Button_Click);
            // 
            // shape34Button
            // 
            this.shape34Button.FlatAppearance.BorderSize = 0;
            this.shape34Button.Location = new System.Drawing.Point(12, 392);
            this.shape34Button.Name = "shape34Button";
            this.shape34Button.Size = new System.Drawing.Size(40, 40);
            this.shape34Button.TabIndex = 8;
            this.shape34Button.Text = "34";
            this.toolTip.SetToolTip(this.shape34Button, "Hình dạng 34");
            this.shape34Button.UseVisualStyleBackColor = true;
            this.shape34Button.Click += new System.EventHandler(this.shape34Button_Click);
            // 
            // shape35Button
            // 
            this.shape35Button.FlatAppearance.BorderSize = 0;
            this.shape35Button.Location = new System.Drawing.Point(67, 392);
            this.shape35Button.Name = "shape35Button";
            this.shape35Button.Size = new System.Drawing.Size(40, 40);
            this.shape35Button.TabIndex = 11;
            this.shape35Button.Text = "35";
            this.toolTip.SetToolTip(this.shape35Button, "Hình dạng 35");
            this.shape35Button.UseVisualStyleBackColor = true;
            this.shape35Button.Click += new System.EventHandler(this.shape35Button_Click);
            // 
            // shape81Button
            // 
            this.shape81Button.FlatAppearance.BorderSize = 0;
            this.shape81Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape81Button.Image = ((System.Drawing.Image)(resources.GetObject("_84965140223503.Image")));
            this.shape81Button.Location = new System.Drawing.Point(156, 12);
            this.shape81Button.Name = "shape81Button";
            this.shape81Button.Size = new System.Drawing.Size(60, 40);
            this.shape81Button.TabIndex = 10;
            this.toolTip.SetToolTip(this.shape81Button, "Hình dạng 81");
            this.shape81Button.UseVisualStyleBackColor = true;
            this.shape81Button.Click += new System.EventHandler(this.shape81Button_Click);
            // 
            // shape91Button
            // 
            this.shape91Button.FlatAppearance.BorderSize = 0;
            this.shape91Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.shape91Button.Image = ((System.Drawing.Image)(resources.GetObject("_84003820419311.Image")));
            this.shape91Button.Location = new System.Drawing.Point(232, 12);
            this.shape91Button.Name = "shape91Button";
            this.shape91Button.Size = new System.Drawing.Size(60, 40);
            this.shape91Button.TabIndex = 11;
            this.toolTip.SetToolTip(this.shape91Button, "Hình dạng 91");
            this.shape91Button.UseVisualStyleBackColor = true;
            this.shape91Button.Click += new System.EventHandler(this.shape91Button_Click);
            // 
            // arcTabPage
            // 
            this.arcTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.arcTabPage.Controls.Add(this.shape91Button);
            this.arcTabPage.Controls.Add(this.shape81Button);
            this.arcTabPage.Controls.Add(this.shape61Button);
            this.arcTabPage.Controls.Add(this.shape64Button);
            this.arcTabPage.Controls.Add(this.shape63Button);
            this.arcTabPage.Location = new System.Drawing.Point(4, 22);
            this.arcTabPage.Name = "arcTabPage";
            this.arcTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.arcTabPage.Size = new System.Drawing.Size(298, 479);
            this.arcTabPage.TabIndex = 2;
            this.arcTabPage.Text = "Cung tròn";
            // 
            // bevelTabPage
            // 
            this.bevelTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.bevelTabPage.Controls.Add(this.shape35Button);
            this.bevelTabPage.Controls.Add(this.shape34Button);
            this.bevelTabPage.Controls.Add(this.shape33Button);
            this.bevelTabPage.Controls.Add(this.shape32Button);
            this.bevelTabPage.Controls.Add(this.shape31Button);
            this.bevelTabPage.Controls.Add(this.shape30Button);
            this.bevelTabPage.Controls.Add(this.shape29Button);
            this.bevelTabPage.Controls.Add(this.shape28Button);
            this.bevelTabPage.Controls.Add(this.shape21Button);
            this.bevelTabPage.Controls.Add(this.shape15Button);
            this.bevelTabPage.Controls.Add(this.shape27Button);
            this.bevelTabPage.Controls.Add(this.shape25Button);
            this.bevelTabPage.Controls.Add(this.shape26Button);
            this.bevelTabPage.Controls.Add(this.shape20Button);
            this.bevelTabPage.Controls.Add(this.shape24Button);
            this.bevelTabPage.Controls.Add(this.shape4Button);
            this.bevelTabPage.Controls.Add(this.shape23Button);
            this.bevelTabPage.Controls.Add(this.shape19Button);
            this.bevelTabPage.Controls.Add(this.shape14Button);
            this.bevelTabPage.Controls.Add(this.shape18Button);
            this.bevelTabPage.Controls.Add(this.shape9Button);
            this.bevelTabPage.Controls.Add(this.shape13Button);
            this.bevelTabPage.Controls.Add(this.shape5Button);
            this.bevelTabPage.Controls.Add(this.shape12Button);
            this.bevelTabPage.Controls.Add(this.shape22Button);
            this.bevelTabPage.Controls.Add(this.shape6Button);
            this.bevelTabPage.Controls.Add(this.shape11Button);
            this.bevelTabPage.Controls.Add(this.shape17Button);
            this.bevelTabPage.Controls.Add(this.shape8Button);
            this.bevelTabPage.Controls.Add(this.shape7Button);
            this.bevelTabPage.Controls.Add(this.shape10Button);
            this.bevelTabPage.Controls.Add(this.shape16Button);
            this.bevelTabPage.Location = new System.Drawing.Point(4, 22);
            this.bevelTabPage.Name = "bevelTabPage";
            this.bevelTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.bevelTabPage.Size = new System.Drawing.Size(298, 479);
            this.bevelTabPage.TabIndex = 1;
            this.bevelTabPage.Text = "Vát cạnh";
            // 
            // rectangleTabPage
            // 
            this.rectangleTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.rectangleTabPage.Controls.Add(this.shape3Button);
            this.rectangleTabPage.Controls.Add(this.shape1Button);
            this.rectangleTabPage.Controls.Add(this.shape2Button);
            this.rectangleTabPage.Location = new System.Drawing.Point(4, 22);
            this.rectangleTabPage.Name = "rectangleTabPage";
            this.rectangleTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.rectangleTabPage.Size = new System.Drawing.Size(298, 479);
            this.rectangleTabPage.TabIndex = 0;
            this.rectangleTabPage.Text = "Hình chữ nhật";
            // 
            // shapeTabControl
            // 
            this.shapeTabControl.Controls.Add(this.rectangleTabPage);
            this.shapeTabControl.Controls.Add(this.bevelTabPage);
            this.shapeTabControl.Controls.Add(this.arcTabPage);
            this.shapeTabControl.Location = new System.Drawing.Point(7, 12);
            this.shapeTabControl.Name = "shapeTabControl";
            this.shapeTabControl.SelectedIndex = 0;
            this.shapeTabControl.Size = new System.Drawing.Size(306, 505);
            this.shapeTabControl.TabIndex = 4;
            // 
            // DoorShapeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(322, 562);
            this.Controls.Add(this.shapeTabControl);
            this.Controls.Add(this.CloseButton);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DoorShapeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Hình dạng ô cửa";
            this.arcTabPage.ResumeLayout(false);
            this.bevelTabPage.ResumeLayout(false);
            this.rectangleTabPage.ResumeLayout(false);
            this.shapeTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// The only control field that is public, so code outside the form can reach the close
        /// button; every other control here is private.
        /// </summary>
        public System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TabPage arcTabPage;
        /// <summary>
        /// The arc tab holds shapes 61, 63, 64, 81 and 91; 81 and 91 are wider buttons (60 by 40).
        /// </summary>
        private System.Windows.Forms.Button shape61Button;
        private System.Windows.Forms.Button shape64Button;
        private System.Windows.Forms.Button shape63Button;
        /// <summary>
        /// The bevel tab holds shapes 4 to 35. Shapes 26 to 35 have no image and show their number
        /// as text instead.
        /// </summary>
        private System.Windows.Forms.TabPage bevelTabPage;
        private System.Windows.Forms.Button shape21Button;
        private System.Windows.Forms.Button shape15Button;
        private System.Windows.Forms.Button shape27Button;
        private System.Windows.Forms.Button shape25Button;
        private System.Windows.Forms.Button shape26Button;
        private System.Windows.Forms.Button shape20Button;
        private System.Windows.Forms.Button shape24Button;
        private System.Windows.Forms.Button shape4Button;
        private System.Windows.Forms.Button shape23Button;
        private System.Windows.Forms.Button shape19Button;
        private System.Windows.Forms.Button shape14Button;
        private System.Windows.Forms.Button shape18Button;
        private System.Windows.Forms.Button shape9Button;
        private System.Windows.Forms.Button shape13Button;
        private System.Windows.Forms.Button shape5Button;
        private System.Windows.Forms.Button shape12Button;
        private System.Windows.Forms.Button shape22Button;
        private System.Windows.Forms.Button shape6Button;
        private System.Windows.Forms.Button shape11Button;
        private System.Windows.Forms.Button shape17Button;
        private System.Windows.Forms.Button shape8Button;
        private System.Windows.Forms.Button shape7Button;
        private System.Windows.Forms.Button shape10Button;
        private System.Windows.Forms.Button shape16Button;
        /// <summary>
        /// The rectangle tab holds shapes 1 to 3 and is the tab shown first.
        /// </summary>
        private System.Windows.Forms.TabPage rectangleTabPage;
        private System.Windows.Forms.Button shape3Button;
        private System.Windows.Forms.Button shape1Button;
        private System.Windows.Forms.Button shape2Button;
        private System.Windows.Forms.TabControl shapeTabControl;
        private System.Windows.Forms.Button shape34Button;
        private System.Windows.Forms.Button shape33Button;
        private System.Windows.Forms.Button shape32Button;
        private System.Windows.Forms.Button shape31Button;
        private System.Windows.Forms.Button shape30Button;
        private System.Windows.Forms.Button shape29Button;
        private System.Windows.Forms.Button shape28Button;
        private System.Windows.Forms.Button shape35Button;
        private System.Windows.Forms.Button shape91Button;
        private System.Windows.Forms.Button shape81Button;
        #endregion
        /// <summary>
        /// Handles the close button. It records no choice: DialogAccepted is set to false and
        /// SelectedShape is left as it was.
        /// </summary>
        private void btndong_Click(object sender, EventArgs e)
        {
            DialogAccepted = false;
            Close();
        }

        /// <summary>
        /// Every shape handler follows the same pattern: set the code, mark the dialog accepted,
        /// then close. Both fields are set before Close, so they already hold the result by the
        /// time the form closes.
        /// </summary>
        private void shape1Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 1;
            DialogAccepted = true;
            Close();
        }

        private void shape2Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 2;
            DialogAccepted = true;
            Close();
        }

        private void shape3Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 3;
            DialogAccepted = true;
            Close();
        }

        /// <summary>
        /// Shape 4 is the first code on the bevel tab; the rectangle tab uses only codes 1 to 3.
        /// </summary>
        private void shape4Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 4;
            DialogAccepted = true;
            Close();
        }

        private void shape5Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 5;
            DialogAccepted = true;
            Close();
        }

        private void shape6Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 6;
            DialogAccepted = true;
            Close();
        }

        private void shape7Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 7;
            DialogAccepted = true;
            Close();
        }

        private void shape8Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 8;
            DialogAccepted = true;
            Close();
        }

        private void shape9Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 9;
            DialogAccepted = true;
            Close();
        }

        private void shape10Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 10;
            DialogAccepted = true;
            Close();
        }

        private void shape11Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 11;
            DialogAccepted = true;
            Close();
        }

        private void shape12Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 12;
            DialogAccepted = true;
            Close();
        }

        private void shape13Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 13;
            DialogAccepted = true;
            Close();
        }

        private void shape14Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 14;
            DialogAccepted = true;
            Close();
        }

        private void shape15Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 15;
            DialogAccepted = true;
            Close();
        }

        private void shape16Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 16;
            DialogAccepted = true;
            Close();
        }

        private void shape17Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 17;
            DialogAccepted = true;
            Close();
        }

        private void shape18Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 18;
            DialogAccepted = true;
            Close();
        }

        private void shape19Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 19;
            DialogAccepted = true;
            Close();
        }

        private void shape20Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 20;
            DialogAccepted = true;
            Close();
        }

        private void shape21Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 21;
            DialogAccepted = true;
            Close();
        }

        private void shape22Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 22;
            DialogAccepted = true;
            Close();
        }

        private void shape23Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 23;
            DialogAccepted = true;
            Close();
        }

        private void shape24Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 24;
            DialogAccepted = true;
            Close();
        }

        private void shape25Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 25;
            DialogAccepted = true;
            Close();
        }

        /// <summary>
        /// Shapes 26 to 35 are the text-only buttons, but their handlers work the same way as the
        /// image buttons.
        /// </summary>
        private void shape26Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 26;
            DialogAccepted = true;
            Close();
        }

        private void shape27Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 27;
            DialogAccepted = true;
            Close();
        }

        private void shape28Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 28;
            DialogAccepted = true;
            Close();
        }

        private void shape29Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 29;
            DialogAccepted = true;
            Close();
        }

        private void shape30Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 30;
            DialogAccepted = true;
            Close();
        }

        private void shape31Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 31;
            DialogAccepted = true;
            Close();
        }

        private void shape32Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 32;
            DialogAccepted = true;
            Close();
        }

        private void shape33Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 33;
            DialogAccepted = true;
            Close();
        }

        private void shape34Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 34;
            DialogAccepted = true;
            Close();
        }

        /// <summary>
        /// Shape 35 is the highest code on the bevel tab; codes 36 to 60 are not assigned anywhere
        /// in this form.
        /// </summary>
        private void shape35Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 35;
            DialogAccepted = true;
            Close();
        }

        /// <summary>
        /// The arc tab's codes start at 61 and skip 62, so a caller cannot assume the codes are
        /// continuous.
        /// </summary>
        private void shape61Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 61;
            DialogAccepted = true;
            Close();
        }

        private void shape63Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 63;
            DialogAccepted = true;
            Close();
        }

        private void shape64Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 64;
            DialogAccepted = true;
            Close();
        }

        /// <summary>
        /// Codes 81 and 91 belong to the two wide arc buttons.
        /// </summary>
        private void shape81Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 81;
            DialogAccepted = true;
            Close();
        }

        /// <summary>
        /// Last handler; 91 is the largest value SelectedShape can take.
        /// </summary>
        private void shape91Button_Click(object sender, EventArgs e)
        {
            SelectedShape = 91;
            DialogAccepted = true;
            Close();
        }
    }
}
