// Stand-in for JRO.JetEngine (Microsoft Jet and Replication Objects, COM), which compacts an Access
// database into a new file. Here the databases are SQLite files (see stubs/OleDb): CompactDatabase
// writes a compacted copy of the source file (VACUUM INTO) to the destination. Only the
// "Data Source" of each connection string is used.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace JRO
{
    public class JetEngine
    {
        /// <summary>
        /// Compacts the database named by SourceConnection into the new file named by
        /// Destconnection (SQLite refuses a destination that already holds data).
        /// </summary>
        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            var source = new SqliteConnectionStringBuilder();
            source.DataSource = DataSource(SourceConnection);
            source.FailIfMissing = true;
            string destination = DataSource(Destconnection);
            using (var connection = new SqliteConnection(source.ConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "VACUUM INTO @destination";
                    command.Parameters.Add(new SqliteParameter("@destination", destination));
                    command.ExecuteNonQuery();
                }
            }
        }

        // Throws ArgumentException when the connection string names no Data Source.
        private static string DataSource(string connectionString)
        {
            return (string)new DbConnectionStringBuilder { ConnectionString = connectionString }["Data Source"];
        }
    }
}
