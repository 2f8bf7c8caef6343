using System;
using System.Linq;
using System.Data;

namespace BravaTia.Sql_Bll
{
    public class RowExistenceChecker
    {
        /// <summary>
        /// Duyệt trên bảng datatable với giá trị int
        /// </summary>
        public static bool ContainsIntValue(DataTable ptable, string pDieukien, int pValue)
        {
            foreach (DataRow row in ptable.Rows)
            {
                // DBNull cells are skipped so that Convert.ToInt32 does not throw on empty values.
                if (row[pDieukien] != DBNull.Value && Convert.ToInt32(row[pDieukien]) == pValue)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        ///  Kiểm tra datatable với giá trị
        /// </summary>
        public static bool ContainsIntRow(DataTable ptable, string pDieuKien, int pValue)
        {
            // The column name is placed into the DataTable.Select expression as it is, so names
            // with spaces or special characters need brackets.
            string filter = $"{pDieuKien} = {pValue}";
            DataRow[] rows = ptable.Select(filter);
            if (rows.Length > 0) return true;
            return false;
        }

        /// <summary>
        ///  Kiểm tra datatable với giá trị
        /// </summary>
        public static bool ContainsStringValue(DataTable ptable, string pDieuKien, string pValue)
        {
            // Single quotes are doubled to escape them in the Select filter, and a null value is
            // matched as an empty string.
            string filter = pDieuKien + " = " + "'" + (pValue ?? string.Empty).Replace("'", "''") + "'";
            DataRow[] rows = ptable.Select(filter);
            if (rows.Length > 0) return true;
            return false;
        }

        /// <summary>
        /// Timf kiếm giá trị trên bảng
        /// </summary>
        public static bool ContainsStringValueLoop(DataTable ptable, string pDieuKien, string pValue)
        {
            string filter = pDieuKien + " = " + "'" + (pValue ?? string.Empty).Replace("'", "''") + "'";
            DataRow[] rows = ptable.Select(filter);
            if (rows.Length > 0) return true;
            return false;
        }
    }
}
