// Stand-in for System.Data.OleDb.OleDbConnection and OleDbTransaction (Access/ACE provider, which
// does not run here). It opens the file named by "Data Source" of the Access connection string with
// SQLite (Mono.Data.Sqlite over libsqlite3); Provider and password are not used. Compiled into the
// program, so it wins over the framework's OleDb types.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection Inner;
        internal OleDbTransaction Pending;

        /// <summary>
        /// The string is only kept here and is not read until Open. The provider instead parses it
        /// when it is set and rejects a string that has no Provider keyword.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        /// <summary>The file named by "Data Source" in the connection string.</summary>
        public string DataSource
        {
            get
            {
                object source;
                return new DbConnectionStringBuilder { ConnectionString = ConnectionString }.TryGetValue("Data Source", out source) ? (string)source : "";
            }
        }

        public void Open()
        {
            if (Inner != null)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            var builder = new SqliteConnectionStringBuilder();
            builder.DataSource = DataSource;
            builder.FailIfMissing = true;
            var inner = new SqliteConnection(builder.ConnectionString);
            inner.Open();
            using (var pragma = inner.CreateCommand())
            {
                pragma.CommandText = "PRAGMA foreign_keys = ON";
                pragma.ExecuteNonQuery();
            }
            Inner = inner;
        }

        public void Close()
        {
            if (Inner == null)
                return;
            if (Pending != null)
                Pending.Rollback();
            Inner.Dispose();
            Inner = null;
        }

        public void Dispose()
        {
            Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            if (Inner == null)
                throw new InvalidOperationException("BeginTransaction requires an open connection.");
            if (Pending != null)
                throw new InvalidOperationException("OleDbConnection does not support parallel transactions.");
            Pending = new OleDbTransaction(this, Inner.BeginTransaction());
            return Pending;
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand("", this);
        }

        public DataTable GetSchema(string collectionName)
        {
            return GetSchema(collectionName, new string[0]);
        }

        /// <summary>
        /// "Tables" lists the user tables (TABLE_NAME, TABLE_TYPE); "Columns" lists TABLE_NAME,
        /// COLUMN_NAME, ORDINAL_POSITION. Restrictions are catalog, schema, table, column.
        /// </summary>
        public DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            if (Inner == null)
                throw new InvalidOperationException("GetSchema requires an open connection.");
            string table = restrictionValues != null && restrictionValues.Length > 2 ? restrictionValues[2] : null;
            string column = restrictionValues != null && restrictionValues.Length > 3 ? restrictionValues[3] : null;
            var result = new DataTable(collectionName);
            var tables = new List<string>();
            using (var cmd = Inner.CreateCommand())
            {
                cmd.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%' ORDER BY name";
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        if (table == null || string.Equals(table, reader.GetString(0), StringComparison.OrdinalIgnoreCase))
                            tables.Add(reader.GetString(0));
            }
            result.Columns.Add("TABLE_NAME", typeof(string));
            // Only SQLite tables are listed, and each one gets TABLE_TYPE "TABLE". The provider's
            // Tables collection also lists views and system tables, and both of its collections
            // have more columns than the ones built here.
            if (collectionName.Equals("Tables", StringComparison.OrdinalIgnoreCase))
            {
                result.Columns.Add("TABLE_TYPE", typeof(string));
                foreach (string name in tables)
                    result.Rows.Add(name, "TABLE");
                return result;
            }
            if (!collectionName.Equals("Columns", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("The requested collection (" + collectionName + ") is not defined.");
            result.Columns.Add("COLUMN_NAME", typeof(string));
            result.Columns.Add("ORDINAL_POSITION", typeof(long));
            foreach (string name in tables)
            {
                using (var cmd = Inner.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA table_info(\"" + name.Replace("\"", "\"\"") + "\")";
                    using (var reader = cmd.ExecuteReader())
                        while (reader.Read())
                            if (column == null || string.Equals(column, Convert.ToString(reader["name"]), StringComparison.OrdinalIgnoreCase))
                                result.Rows.Add(name, Convert.ToString(reader["name"]), Convert.ToInt64(reader["cid"]) + 1);
                }
            }
            return result;
        }
    }

    public sealed class OleDbTransaction : IDisposable
    {
        private SqliteTransaction inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            Connection = connection;
            this.inner = inner;
        }

        public OleDbConnection Connection { get; private set; }

        public void Commit()
        {
            Finish().Commit();
        }

        public void Rollback()
        {
            Finish().Rollback();
        }

        public void Dispose()
        {
            if (inner != null)
                Rollback();
        }

        private SqliteTransaction Finish()
        {
            if (inner == null)
                throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            SqliteTransaction done = inner;
            inner = null;
            Connection.Pending = null;
            return done;
        }
    }
}
