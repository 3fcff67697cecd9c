// Stand-in for the OleDb provider with the Jet engine, which Mono does not implement: only the
// members DBOperator calls, compiled into the program in place of System.Data's. The SQL goes on
// to an SQLite file (Mono.Data.Sqlite) named by the Jet connection string's Data Source.
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        OleDbConnection connection;
        public string CommandText { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();
        public OleDbTransaction Transaction { get; set; }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            this.connection = connection;
        }

        public int ExecuteNonQuery()
        {
            return Sqlite().ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return Sqlite().ExecuteScalar();
        }

        public OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return connection.Reader = new OleDbDataReader(Sqlite().ExecuteReader(behavior));
        }

        /// <summary>
        /// The statement for SQLite. The '?' markers take the parameters in the order they were
        /// added; as with Jet, parameters past the last marker are left out, and a parameter
        /// without a value (null, not DBNull) is an error.
        /// </summary>
        SqliteCommand Sqlite()
        {
            SqliteCommand cmd = new SqliteCommand(Translate(CommandText), connection.Sqlite);
            if (Transaction != null)
                cmd.Transaction = Transaction.Sqlite;
            foreach (OleDbParameter p in Parameters.List)
            {
                if (p.Value == null)
                    throw new InvalidOperationException("Parameter " + p.ParameterName + " has no default value.");
                cmd.Parameters.Add(new SqliteParameter { Value = p.Value });
            }
            return cmd;
        }

        /// <summary>
        /// Rewrites the Jet-only forms the program's SQL uses: an identity(1,1) column becomes
        /// SQLite's autoincrement key in place of the table's primary key clause (numbers are not
        /// reused, as with Jet), and "select top N ..." becomes "select ... limit N".
        /// </summary>
        internal static string Translate(string sql)
        {
            const RegexOptions ic = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            if (Regex.IsMatch(sql, @"\bidentity\(1,1\)", ic))
                sql = Regex.Replace(Regex.Replace(sql, @"\bidentity\(1,1\)", "primary key autoincrement", ic), @",\s*primary key\s*\(\w+\)", "", ic);
            Match top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+(.*?)\s*;?\s*$", ic);
            if (top.Success)
                sql = "select " + top.Groups[2].Value + " limit " + top.Groups[1].Value;
            return sql;
        }
    }
}
