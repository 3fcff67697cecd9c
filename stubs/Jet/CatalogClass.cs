// Stand-in for the ADOX COM library (ADO Ext. for DDL and Security), which does not exist under
// Mono. Only the member DBOperator calls is here: Create makes the empty database file named by
// the Jet connection string's Data Source, as an SQLite file.
using System;

namespace ADOX
{
    public class CatalogClass
    {
        public object Create(string ConnectString)
        {
            foreach (string part in ConnectString.Split(';'))
            {
                if (part.Trim().StartsWith("Data Source=", StringComparison.OrdinalIgnoreCase))
                    Mono.Data.Sqlite.SqliteConnection.CreateFile(part.Substring(part.IndexOf('=') + 1).Trim());
            }
            return null;
        }
    }
}
