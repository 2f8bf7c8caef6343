/*
 * Brings an Access-style database up to the current schema version and supplies helpers for schema
 * edits and existence checks. ApplyVersionUpdates reads currVersionDB, then applies each pending
 * step through one command bound to a single transaction, committing on success. On an error it
 * rolls back, sets ViewFlags.FlagF and shows a message.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace BravaTia.A_formchinh
{
    public class DatabaseUpgrader
    {
        /// <summary>
        /// FlagF is cleared first and set again only in the catch, so callers can test it
        /// afterwards to learn whether the upgrade failed. The version is read on a separate
        /// connection outside the try, so errors while reading it reach the caller without rollback
        /// or flag. The cast expects currVersionDB to hold a boxed int.
        /// </summary>
        public static void ApplyVersionUpdates(string databasePath, FrameLevel frameLevel)
        {
            ViewFlags.FlagF = false;
            var dtcurrVer = Sql_Bll.TableQueries.LoadDatabaseInfo(Visibility.Option0, Sql_Dal.OleDbConnectionFactory.CreateConnection(databasePath));

            var currentVersion = (int)dtcurrVer.Rows[0]["currVersionDB"];
            using (OleDbConnection connection = Sql_Dal.OleDbConnectionFactory.CreateConnection(databasePath))
            {
                connection.Open();
                OleDbTransaction transaction = connection.BeginTransaction();
                try
                {
                    using (OleDbCommand command = connection.CreateCommand())
                    {
                        command.Transaction = transaction;

                        // Each version step is guarded by the stored version, so running the
                        // upgrade again on a database already at 11 issues no statements and still
                        // commits.
                        if (currentVersion < 11)
                        {
                            //update version 10 -> 11
                            Sql_Dal.OleDbDataAccess.ExecuteCommand(@"update 0_ThongtinDatabase set currVersionDB = 11 ", command);
                        }

                    }
                    transaction.Commit();
                    return;
                }
                catch (Exception e)
                {
                    transaction.Rollback();
                    ViewFlags.FlagF = true;
                    MessageDialogs.errorUpdateDatabase(e.Message);
                    return;
                }
            }
        }

        public static void CreateSampleTable(OleDbConnection connection, OleDbCommand command)
        {
            Sql_Dal.OleDbDataAccess.ExecuteCommand(@"CREATE TABLE NewTable (
                                    ID AUTOINCREMENT PRIMARY KEY,
                                    Name TEXT(50),
                                    Age INT,
                                    ByteValue BYTE,
                                    SmallIntValue SMALLINT,
                                    IntegerValue INTEGER,
                                    SingleValue SINGLE,
                                    BooleanValue YESNO
                                  )", command);
        }
        /// <summary>
        /// Table and column names are bracket-quoted, but columnType is appended verbatim, so it
        /// must be a valid type clause for the provider.
        /// </summary>
        public static void AddColumn(string tableName, string columnName, string columnType, OleDbCommand command)
        {
            Sql_Dal.OleDbDataAccess.ExecuteCommand(@"ALTER TABLE " + QuoteIdentifier(tableName) + @"
                                 ADD COLUMN " + QuoteIdentifier(columnName) + @" " + columnType, command);
        }

        /// <summary>
        /// Closing brackets are doubled so the name cannot end the quoted identifier early: "a]b"
        /// becomes "[a]]b]". A null name becomes "[]".
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        #region codeKiemTraStruct


        /// <summary>
        /// GetSchema needs an already open connection. Names are compared ordinal and
        /// case-insensitively, so "frame" matches a table named "Frame".
        /// </summary>
        public static bool TableExists(string tableName, OleDbConnection connection)
        {
            var found = false;
            var schema = connection.GetSchema("Tables");
            foreach (DataRow row in schema.Rows)
            {
                if (row["TABLE_NAME"].ToString().Equals(tableName, StringComparison.OrdinalIgnoreCase))
                {
                    found = true;
                    break;
                }
            }
            return found;
        }
        public static bool ColumnExists(string tableName, string columnName, OleDbConnection connection)

        {
            // The restriction array is catalog, schema, table and column, so the provider returns
            // rows only for that exact column, and any row at all counts as existing.
            var columns = connection.GetSchema("Columns", new[] { null, null, tableName, columnName });
            if (columns.Rows.Count > 0)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
