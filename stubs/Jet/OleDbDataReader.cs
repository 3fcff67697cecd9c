// Stand-in for the OleDb provider with the Jet engine, which Mono does not implement: only the
// members DBOperator calls, compiled into the program in place of System.Data's. The SQL goes on
// to an SQLite file (Mono.Data.Sqlite) named by the Jet connection string's Data Source.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataReader
    {
        SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool Read()
        {
            return reader.Read();
        }

        public string GetString(int ordinal)
        {
            return reader.GetString(ordinal);
        }

        public long GetBytes(int ordinal, long dataIndex, byte[] buffer, int bufferIndex, int length)
        {
            return reader.GetBytes(ordinal, dataIndex, buffer, bufferIndex, length);
        }

        public void Close()
        {
            reader.Close();
        }
    }
}
