// Stand-in for System.Data.OleDb.OleDbCommand, OleDbParameter(Collection) and OleDbDataAdapter
// (Access/ACE provider). Commands run on SQLite through Mono.Data.Sqlite: the Access SQL is rewritten
// by AccessDialect, parameters are bound by position as OLE DB does (names are ignored), and results
// come back as DataTables typed from the declared column types.
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand(string cmdText, OleDbConnection connection) : this(cmdText, connection, null) { }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
        {
            CommandText = cmdText;
            Connection = connection;
            Transaction = transaction;
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbTransaction Transaction { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Prepare())
                return cmd.ExecuteNonQuery();
        }

        /// <summary>Column 0 of the first row, typed like a filled table's cell; null without rows.</summary>
        public object ExecuteScalar()
        {
            // Unlike the provider, which stops after the first row, this loads the whole result
            // into a DataTable before taking its first cell.
            DataTable table = Fill(new DataTable());
            return table.Rows.Count == 0 || table.Columns.Count == 0 ? null : table.Rows[0][0];
        }

        /// <summary>
        /// Empty, unlike the provider's Dispose, because every execution creates and disposes its
        /// own SQLite command and the command holds nothing to release.
        /// </summary>
        public void Dispose() { }

        internal DataTable Fill(DataTable table)
        {
            using (SqliteCommand cmd = Prepare())
            using (SqliteDataReader reader = cmd.ExecuteReader())
                AccessDialect.Load(reader, table);
            return table;
        }

        private SqliteCommand Prepare()
        {
            if (Connection == null || Connection.Inner == null)
                throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection. The connection's current state is closed.");
            if (Connection.Pending != null && Transaction != Connection.Pending)
                throw new InvalidOperationException("Execute requires the command to have a transaction when the connection assigned to the command is in a pending local transaction.  The Transaction property of the command has not been initialized.");
            var placeholders = new List<string>();
            SqliteCommand cmd = Connection.Inner.CreateCommand();
            cmd.CommandText = AccessDialect.Translate(CommandText, placeholders);
            if (placeholders.Count > Parameters.Count)
                throw new InvalidOperationException("No value given for one or more required parameters.");
            for (int i = 0; i < placeholders.Count; i++)
                cmd.Parameters.Add(new SqliteParameter("@p" + i, Parameters[i].BoundValue()));
            return cmd;
        }
    }

    public sealed class OleDbParameter
    {
        private bool typed;
        private OleDbType type;

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dbType)
        {
            ParameterName = name;
            OleDbType = dbType;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }

        public OleDbType OleDbType
        {
            get { return type; }
            set { type = value; typed = true; }
        }

        /// <summary>The value converted to the parameter's OleDbType, as the provider would send it.</summary>
        internal object BoundValue()
        {
            if (Value == null)
                throw new InvalidOperationException("Parameter " + ParameterName + " has no default value.");
            if (Value is DBNull || !typed)
                return Value is Enum ? Convert.ToInt64(Value) : Value;
            switch (type)
            {
                case OleDbType.Boolean:
                    // True is stored as 1 here, whereas an Access Yes/No field stores true as -1,
                    // so the raw stored values differ from those in an Access file.
                    return Convert.ToBoolean(Value) ? 1L : 0L;
                case OleDbType.TinyInt:
                case OleDbType.UnsignedTinyInt:
                case OleDbType.SmallInt:
                case OleDbType.Integer:
                case OleDbType.BigInt:
                    return Convert.ToInt64(Value);
                case OleDbType.Single:
                    return (double)Convert.ToSingle(Value);
                case OleDbType.Double:
                case OleDbType.Currency:
                case OleDbType.Decimal:
                case OleDbType.Numeric:
                    return Convert.ToDouble(Value);
                case OleDbType.Char:
                case OleDbType.VarChar:
                case OleDbType.LongVarChar:
                case OleDbType.WChar:
                case OleDbType.VarWChar:
                case OleDbType.LongVarWChar:
                case OleDbType.BSTR:
                    return Convert.ToString(Value, CultureInfo.CurrentCulture);
                default:
                    return Value;
            }
        }
    }

    public sealed class OleDbParameterCollection
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public int Count
        {
            get { return items.Count; }
        }

        public OleDbParameter this[int index]
        {
            get { return items[index]; }
        }

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            var parameter = new OleDbParameter(parameterName, oleDbType);
            items.Add(parameter);
            return parameter;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            var parameter = new OleDbParameter(parameterName, value);
            items.Add(parameter);
            return parameter;
        }

        public void Clear()
        {
            items.Clear();
        }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; set; }

        /// <summary>
        /// Adds the result rows to the table (columns typed as declared). A closed connection is
        /// opened for the fill and closed again; an open one stays open.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool opened = connection != null && connection.State == ConnectionState.Closed;
            if (opened)
                connection.Open();
            try
            {
                int before = dataTable.Rows.Count;
                SelectCommand.Fill(dataTable);
                return dataTable.Rows.Count - before;
            }
            finally
            {
                if (opened)
                    connection.Close();
            }
        }

        public void Dispose() { }
    }
}
