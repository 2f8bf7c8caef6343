using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BravaTia.ThanhphanHecua;

namespace BravaTia.C_TabThietke
{
    /// <summary>
    /// Leaf-accessory picker: the accessories of the catalogue (DataTables.Table33, N_dsphukien)
    /// with a quantity to type in, and the price level 1-4. OK gives the accessories with a
    /// quantity above 0 as a SealType.Option1 cell, the same form DoorSqlLoader builds from
    /// I_PhukienCc rows (accessory id, quantity, accessory id, price level).
    /// </summary>
    public class MullionPickerDialog : CatalogueDialog
    {
        public AnchoredGridCell stringReturn;
        public bool isClickOk { get { return accepted; } }
        private NumericUpDown priceLevel;
        private DataTable accessories;

        public MullionPickerDialog()
        {
            priceLevel = AddField("Mức giá", 1, 1, 4, 0);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = "Chọn phụ kiện cánh cửa";
            accessories = new DataView(DataTables.Table33, "", "madspk ASC", DataViewRowState.CurrentRows).ToTable(false, "madspk", "Kihieu", "tengoi", "donvi");
            accessories.Columns.Add("Soluong", typeof(int)).DefaultValue = 0;
            foreach (DataRow row in accessories.Rows) row["Soluong"] = 0;
            rowGrid.DataSource = accessories;
            SetHeaders("Mã phụ kiện", "Kí hiệu", "Tên gọi", "Đơn vị", "Số lượng");
            rowGrid.ReadOnly = false;
            for (int i = 0; i < 4; i++) rowGrid.Columns[i].ReadOnly = true;
        }

        protected override bool Accept()
        {
            rowGrid.EndEdit();
            int level = (int)priceLevel.Value;
            List<FrameBounds> items = new List<FrameBounds>();
            foreach (DataRow row in accessories.Rows)
            {
                int quantity = (int)row["Soluong"];
                if (quantity > 0)
                {
                    int id = Convert.ToInt32(row["madspk"]);
                    items.Add(new FrameBounds(id, quantity, id, level));
                }
            }
            if (items.Count == 0) return false;
            stringReturn = new AnchoredGridCell(SealType.Option1, 0, level, items);
            return true;
        }
    }
}
