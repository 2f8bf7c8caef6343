using BravaTia.Sql_Dal;
using System.Data;
namespace BravaTia.Sql_Bll
{
    public class DoorData
    {
        public DoorData()
        {
        }
        /// <summary>
        /// Each query creates a new product connection on every call and passes it, with the SQL
        /// text, to OleDbDataAccess.FillTableAndClose, so calls never share a connection.
        /// </summary>
        public static class DoorQueries
        {
            public static DataTable GetDoorTypes()
            {
                return OleDbDataAccess.FillTableAndClose("SELECT L_kieuHecua.* FROM L_kieuHecua", OleDbConnectionFactory.CreateProductConnection());
            }

            public static DataTable GetDoorsByType(int doorTypeId)
            {
                // Returns the A_hecua rows whose thumucHc is 2 and whose makieuhc equals
                // doorTypeId, sorted by maHc; the integer is written straight into the SQL text as
                // a number.
                return OleDbDataAccess.FillTableAndClose($@"SELECT A_hecua.*, A_hecua.maHc, A_hecua.thumucHc, A_hecua.makieuhc
                                     FROM A_hecua
                                     WHERE (((A_hecua.thumucHc)=2) AND ((A_hecua.makieuhc)={doorTypeId})) ORDER BY A_hecua.maHc;", OleDbConnectionFactory.CreateProductConnection());
            }
        }
    }
}
