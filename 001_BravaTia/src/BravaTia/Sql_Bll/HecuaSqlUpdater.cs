/*
 * Changes a door set's key by rewriting maHc from the old id to the new one in every matching
 * A_hecua row, using the caller's command.
 */
using System.Data.OleDb;
namespace BravaTia.Sql_Bll
{
    public class HecuaSqlUpdater
    {
        public static void UpdateHecuaCode(int oldHecuaId, int newHecuaId, OleDbCommand command)
        {
             string sql = "update A_hecua set maHc = " + newHecuaId.ToString() + " where maHc = " + oldHecuaId.ToString() + " ";
            BravaTia.Sql_Dal.OleDbDataAccess.ExecuteCommand(sql, command);
        }
    }
}
