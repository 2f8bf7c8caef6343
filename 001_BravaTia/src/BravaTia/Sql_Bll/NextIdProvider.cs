using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace BravaTia.Sql_Bll
{
    public class NextIdProvider
    {
        /// <summary>
        /// Lấy mã tự động còn trống từ table bất kì
        /// </summary>
         public static int NextIdByQuery(Visibility sourceKind, OleDbConnection connection)
        {
            // This takes the last row's first column as the highest ID, so the query must sort by
            // that column in ascending order. An empty table gives 1.
            DataTable table = TableQueries.LoadHecuaList(sourceKind, connection);
            int lastId = 0;
            if (table.Rows.Count > 0)
            {
                int rowCount = table.Rows.Count;
                // The cast fails unless the column holds a boxed int. A DBNull or a different
                // numeric type throws an exception.
                lastId = (int)(table.Rows[rowCount - 1][0]);
            }
            return lastId + 1;
        }

        /// <summary>
        /// Lấy mã tự động còn trống từ bất kì bảng nào có điều kiện, điều kiện trong câu lệnh trên OledbCommand
        /// sqlcmm.CommandText = "select Sothucake_hcn from tb_Hecua_hcn where  Mahecuahcn=@Mahecuahcn order by Sothucake_hcn";
        /// </summary>
         public static int NextIdFromCommand(OleDbCommand command)
        {
            DataTable table = TableQueries.LoadHecuaList(command);
            int lastId = 0;
            if (table.Rows.Count > 0)
            {
                int rowCount = table.Rows.Count;
                lastId = (int)(table.Rows[rowCount - 1][0]);
            }
            return lastId + 1;
        }

         public static int NextIdFromTable(DataTable table)
        {
            int lastId = 0;
            if (table.Rows.Count > 0)
            {
                int rowCount = table.Rows.Count;
                lastId = (int)(table.Rows[rowCount - 1][0]);
            }
            return lastId + 1;
        }

        /// <summary>
        /// Tính mã tự động int cho danh sách
        /// </summary>
         public static int NextIdFromList(List<ThanhphanHecua.DoorAssembly> assemblies)
        {
            int lastId = 0;
            if (assemblies.Count > 0)
            {
                int count = assemblies.Count;
                // This assumes the list is ordered by Number, so the next ID is the last Number
                // plus one. An empty list gives 1.
                lastId = assemblies[count - 1].Number;
            }
            return lastId + 1;
        }
    }
}
