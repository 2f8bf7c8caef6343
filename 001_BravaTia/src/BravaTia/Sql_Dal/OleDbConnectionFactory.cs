/*
 * Builds unopened OleDb connections to Access database files through the ACE 12.0 provider, with
 * one method per database. Each method reads its file path from a static field at call time, and
 * callers open and dispose the connections.
 */
using System.Data.OleDb;
namespace BravaTia.Sql_Dal
{
    public class OleDbConnectionFactory
    {
        private const string DatabasePassword = "<database-password>";

        public static OleDbConnection CreateProductConnection()
        {
            return CreateConnection(DataTables.TordaToDbPath);
        }
        public static OleDbConnection CreateCustomerConnection()
        {
            return CreateConnection(DataTables.ColorDataDbPath);
        }
        public static OleDbConnection CreateMainConnection()
        {
            // The path is read from the main window's static field on every call, so the
            // connection follows whatever path was last stored there.
            return CreateConnection(BravaTia.A_formchinh.MainWindow.pendingDatabasePath);
        }
        public static OleDbConnection CreateDataSourceConnection()
        {
            string pfile = DataTables.ThongsoDbPath;

            // This is the only connection string built without the database password, so no
            // password is supplied when this file is opened.
            string id = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source = " + pfile;
            OleDbConnection YourConnection = new OleDbConnection(id);

            return YourConnection;
        }
        public static OleDbConnection CreateLogConnection()
        {
            return OleDbConnectionFactory.CreateConnection(DataTables.CommonDataDbPath);
        }
        public static OleDbConnection CreateConnection(string databasePath)
        {
            string id = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source = " + databasePath + ";Jet OLEDB:Database Password=" + DatabasePassword + "";
            OleDbConnection YourConnection = new OleDbConnection(id);
            return YourConnection;

        }
    }

}
