// Stand-in for the OleDb provider with the Jet engine, which Mono does not implement: only the
// members DBOperator calls, compiled into the program in place of System.Data's. The SQL goes on
// to an SQLite file (Mono.Data.Sqlite) named by the Jet connection string's Data Source.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection Sqlite;
        internal OleDbDataReader Reader;

        /// <summary>
        /// Like Jet, opening fails when the database file does not exist.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            Sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = DataSource(connectionString), FailIfMissing = true }.ToString());
        }

        /// <summary>
        /// The Data Source of a Jet connection string: the database file as the user named it.
        /// </summary>
        internal static string DataSource(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                if (part.Trim().StartsWith("Data Source=", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(part.IndexOf('=') + 1).Trim();
            }
            return null;
        }

        public void Open()
        {
            Sqlite.Open();
        }

        /// <summary>
        /// A reader left open is closed with the connection.
        /// </summary>
        public void Close()
        {
            if (Reader != null)
                Reader.Close();
            Sqlite.Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(Sqlite.BeginTransaction());
        }
    }
}
