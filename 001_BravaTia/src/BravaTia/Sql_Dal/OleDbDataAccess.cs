/*
 * Runs SQL through OleDb and returns the results as DataTables. Methods that take a command or
 * connection use what the caller supplies and leave its lifetime to the caller. The exceptions are
 * FillTableAndClose, which opens, closes and disposes the connection it is given, and
 * ExecuteInTransaction, which builds its own connection from a path.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;

namespace BravaTia.Sql_Dal
{
     public class OleDbDataAccess
    {

        public static void ExecuteCommand(string sql, OleDbCommand command)
        {
            command.CommandText = sql;
            command.ExecuteNonQuery();

        }
        /// <summary>
        /// DataAdapter.Fill opens a closed connection for the fill and closes it again afterwards,
        /// so the connection may be passed in open or closed.
        /// </summary>
        public static DataTable FillTable(string sql, OleDbConnection connection)
        {
  
            OleDbDataAdapter myCommand = new OleDbDataAdapter(sql, connection);
            DataTable dt = new DataTable();
            myCommand.Fill(dt);
            myCommand.Dispose();
            return dt;



        }
        /// <summary>
        /// The connection must be closed on entry, because Open throws on one that is already open;
        /// it is disposed before the method returns and cannot be reused.
        /// </summary>
        public static DataTable FillTableAndClose(string sql, OleDbConnection connection)
        {


            connection.Open();
            OleDbDataAdapter myCommand = new OleDbDataAdapter(sql, connection);
            DataTable dt = new DataTable();
            myCommand.Fill(dt);
            myCommand.Dispose();
            connection.Close();
            connection.Dispose();
            return dt;


        }
        public static DataTable FillTableFromCommand(string sql, OleDbCommand command)
        {
            command.CommandText = sql;
            OleDbDataAdapter da = new OleDbDataAdapter(command);
            DataTable dt = new DataTable();
            da.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Commits only if the statement succeeds. On any exception it rolls back and shows the
        /// message in a dialog without rethrowing, so the caller gets no signal that the statement
        /// failed.
        /// </summary>
        public static void ExecuteInTransaction(string sql, string databasePath)
        {
            using (OleDbConnection connect = OleDbConnectionFactory.CreateConnection(databasePath))
            {
                connect.Open();
                OleDbTransaction transaction = connect.BeginTransaction();
                try
                {
                    OleDbCommand myCommand = new OleDbCommand(sql, connect, transaction);

                    myCommand.ExecuteNonQuery();
                    myCommand.Dispose();
                    transaction.Commit();

                }
                catch (Exception e333)
                {
                    transaction.Rollback();
                    BravaTia.MessageDialogs.errorMsgg(e333.Message);
                }
            }

        }


    }
   


}
