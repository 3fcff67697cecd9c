// Stand-in for the OleDb provider with the Jet engine, which Mono does not implement: only the
// members DBOperator calls, compiled into the program in place of System.Data's. The SQL goes on
// to an SQLite file (Mono.Data.Sqlite) named by the Jet connection string's Data Source.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        string selectCommandText;
        OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            this.selectCommandText = selectCommandText;
            connection = selectConnection;
        }

        /// <summary>
        /// Opens and closes the connection itself when it is closed, as the framework's adapter does.
        /// </summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            return new SqliteDataAdapter(OleDbCommand.Translate(selectCommandText), connection.Sqlite).Fill(dataSet, srcTable);
        }
    }
}
