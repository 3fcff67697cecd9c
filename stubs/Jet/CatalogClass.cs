// Stand-in for the ADOX COM library (ADO Ext. for DDL and Security), which does not exist under
// Mono. Only the member DBOperator calls is here: Create makes the empty database file named by
// the Jet connection string's Data Source, as an SQLite file.
namespace ADOX
{
    public class CatalogClass
    {
        public object Create(string ConnectString)
        {
            Mono.Data.Sqlite.SqliteConnection.CreateFile(System.Data.OleDb.OleDbConnection.DataSource(ConnectString));
            return null;
        }
    }
}
