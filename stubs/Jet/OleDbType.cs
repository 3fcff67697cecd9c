// Stand-in for the OleDb provider with the Jet engine, which Mono does not implement: only the
// members DBOperator calls, compiled into the program in place of System.Data's. The SQL goes on
// to an SQLite file (Mono.Data.Sqlite) named by the Jet connection string's Data Source.
// SQLite takes each value's type from the value itself, so the type is not passed on.
namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer, DBTimeStamp, LongVarBinary, LongVarWChar
    }
}
