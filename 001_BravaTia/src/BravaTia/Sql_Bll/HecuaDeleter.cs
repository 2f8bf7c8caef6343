/*
 * Deletes rows from A_hecua through OleDbDataAccess.ExecuteInTransaction, one statement per call:
 * every row, the rows whose maHc equals the given id, or the rows whose thumucHc is 1.
 */
using BravaTia.Sql_Dal;

namespace BravaTia.Sql_Bll
{
    public class HecuaDeleter
    {
        public static void DeleteAllHecua(string connectionString)
        {
            OleDbDataAccess.ExecuteInTransaction("delete from A_hecua", connectionString);
        }
        public static void DeleteHecuaById(int hecuaId, string connectionString)
        {
            OleDbDataAccess.ExecuteInTransaction("delete from A_hecua where maHc = " + hecuaId + " ", connectionString);
        }
        public static void DeleteHecuaFolderOne(string connectionString)
        {
            OleDbDataAccess.ExecuteInTransaction("delete from A_hecua where thumucHc = 1", connectionString);
        }
    }

}
