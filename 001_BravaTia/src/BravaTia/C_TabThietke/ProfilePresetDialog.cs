using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using BravaTia.DuongHinhhoc;

namespace BravaTia.C_TabThietke
{
    /// <summary>
    /// The dialog behind the check and polyline buttons of the property grid. ModelState.CurrentStyle
    /// picks the layout: Option1 takes the points of a polyline mullion (X, Y rows) and gives them
    /// as a Figure of straight segments; the other layouts list the sizes of the part picked last
    /// (SizeMessages, written by DrawingMessages.SetMessages).
    /// </summary>
    public class ProfilePresetDialog : CatalogueDialog
    {
        public static List<string> SizeMessages = new List<string>();
        public Figure resultFigure;
        public bool isClickOk { get { return accepted; } }
        private DataTable points;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            points = new DataTable();
            if (ModelState.CurrentStyle == global::Layout.Option1)
            {
                Text = "Tạo đố Polyline";
                rowGrid.ReadOnly = false;
                rowGrid.AllowUserToAddRows = true;
                // Unbound: under Mono a grid bound to a table edits only its first new row.
                rowGrid.Columns.Add("X", "X");
                rowGrid.Columns.Add("Y", "Y");
                return;
            }
            else
            {
                Text = "Kiểm tra kích thước";
                points.Columns.Add("Nội dung", typeof(string));
                foreach (string message in SizeMessages) points.Rows.Add(message);
            }
            rowGrid.DataSource = points;
        }

        protected override bool Accept()
        {
            if (ModelState.CurrentStyle != global::Layout.Option1) return true;
            rowGrid.EndEdit();
            List<PointF> vertices = new List<PointF>();
            foreach (System.Windows.Forms.DataGridViewRow row in rowGrid.Rows)
            {
                if (row.Cells[0].Value != null && row.Cells[1].Value != null)
                    vertices.Add(new PointF(Convert.ToSingle(row.Cells[0].Value), Convert.ToSingle(row.Cells[1].Value)));
            }
            if (vertices.Count < 2) return false;
            List<Arc> segments = new List<Arc>();
            for (int i = 0; i + 1 < vertices.Count; i++)
            {
                segments.Add(new Arc(vertices[i], vertices[i + 1]));
            }
            // Points on one line make one bar.
            resultFigure = new Figure(Sulythietke.PolylineTool.MergeSegments(segments));
            return true;
        }
    }
}
