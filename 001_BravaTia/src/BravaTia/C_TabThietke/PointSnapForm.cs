/*
 * Shows eight settings held in static DrawingFlags fields as check boxes and saves them back. Load
 * fills each box from its flag. The two bulk boxes set or clear the seven point boxes and uncheck
 * each other. Ok copies every box to its flag and closes, while Thoat closes without saving.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
namespace BravaTia.C_TabThietke
{
    public partial class PointSnapForm : Form
    {
        public PointSnapForm()
        {
            InitializeComponent();
            // StartPosition is Manual in the designer, so this position is kept; a mouse point of
            // (400, 200) opens the form at (400, 230).
            Point location = ModelState.LastMousePoint;
            this.Location = new Point(location.X, location.Y + 30);

        }

        private void PointSnapForm_Load(object sender, EventArgs e)
        {
            // The eight boxes filled here have no CheckedChanged handlers, so loading them sets
            // nothing else.
            cbox_Diemdaudo.Checked = DrawingFlags.FlagA;
            cbox_Diemcuoido.Checked = DrawingFlags.FlagB;
            cbox_Diemgiuado.Checked = DrawingFlags.FlagC;
            cbox_TamKinh.Checked = DrawingFlags.FlagD;
            cbox_DiemgiaogocKinh.Checked = DrawingFlags.FlagE;
            cbox_DiemgiuacanhKinh.Checked = DrawingFlags.FlagF;
            cbox_DiemvuonggocvoiDo.Checked = DrawingFlags.FlagG;

            cbox_TaogocchoDocheo.Checked = DrawingFlags.FlagH;
        }

        /// <summary>
        /// Only checking acts here; unchecking leaves the point boxes as they are. Clearing
        /// cbox_Huytatca_Batdiem fires its handler, which does nothing because that box is then
        /// unchecked.
        /// </summary>
        private void cbox_ChontatcaBatdiem_CheckedChanged(object sender, EventArgs e)
        {
            if (cbox_ChontatcaBatdiem.Checked == true)
            {
                cbox_Diemdaudo.Checked = true;
                cbox_Diemcuoido.Checked = true;
                cbox_Diemgiuado.Checked = true;
                cbox_TamKinh.Checked = true;
                cbox_DiemgiaogocKinh.Checked = true;
                cbox_DiemgiuacanhKinh.Checked = true;
                cbox_DiemvuonggocvoiDo.Checked = true;
                cbox_Huytatca_Batdiem.Checked = false;
            }
        }

        /// <summary>
        /// Mirrors the select-all handler, and ends the same way without a loop.
        /// </summary>
        private void cbox_Huytatca_Batdiem_CheckedChanged(object sender, EventArgs e)
        {
            if (cbox_Huytatca_Batdiem.Checked == true)
            {
                cbox_Diemdaudo.Checked = false;
                cbox_Diemcuoido.Checked = false;
                cbox_Diemgiuado.Checked = false;
                cbox_TamKinh.Checked = false;
                cbox_DiemgiaogocKinh.Checked = false;
                cbox_DiemgiuacanhKinh.Checked = false;
                cbox_DiemvuonggocvoiDo.Checked = false;
                cbox_ChontatcaBatdiem.Checked = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Each line amounts to flag = box.Checked. The two bulk boxes have no flag and are not
            // saved.
            if (cbox_Diemdaudo.Checked) DrawingFlags.FlagA = true; else DrawingFlags.FlagA = false;
            if (cbox_Diemcuoido.Checked) DrawingFlags.FlagB = true;else DrawingFlags.FlagB = false;
            if (cbox_Diemgiuado.Checked) DrawingFlags.FlagC = true;else DrawingFlags.FlagC = false;
            if (cbox_TamKinh.Checked) DrawingFlags.FlagD = true;else DrawingFlags.FlagD = false;
            if (cbox_DiemgiaogocKinh.Checked) DrawingFlags.FlagE = true;else DrawingFlags.FlagE = false;
            if (cbox_DiemgiuacanhKinh.Checked) DrawingFlags.FlagF = true;else DrawingFlags.FlagF = false;
            if (cbox_DiemvuonggocvoiDo.Checked) DrawingFlags.FlagG = true;else DrawingFlags.FlagG = false;

            if(cbox_TaogocchoDocheo.Checked) DrawingFlags.FlagH = true;else DrawingFlags.FlagH = false;

            this.Close();
        }

        private void btnThoat_Click(object sender, EventArgs e)
        {
            // Closes without writing, so edits to the boxes are dropped and the flags keep their
            // values.
            this.Close();
        }
    }
}
