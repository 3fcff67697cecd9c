// Stand-in for the OleDb provider with the Jet engine, which Mono does not implement: only the
// members DBOperator calls, compiled into the program in place of System.Data's. The SQL goes on
// to an SQLite file (Mono.Data.Sqlite) named by the Jet connection string's Data Source.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public class OleDbParameterCollection
    {
        internal List<OleDbParameter> List = new List<OleDbParameter>();

        public OleDbParameter Add(string name, OleDbType type)
        {
            OleDbParameter p = new OleDbParameter(name);
            List.Add(p);
            return p;
        }

        public OleDbParameter this[string name]
        {
            get { return List.Find(p => p.ParameterName == name); }
        }
    }
}
