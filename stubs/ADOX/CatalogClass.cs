// Stand-in for ADOX.CatalogClass, the COM catalogue that creates Access files: Create makes a new
// empty SQLite database at the connection string's Data Source, for the OLE DB stand-in to open,
// and leaves a connection to it open in ActiveConnection, as the catalog does.
using System;
using System.Data.OleDb;
using System.IO;
using Mono.Data.Sqlite;

namespace ADOX
{
    public class CatalogClass
    {
        public object ActiveConnection;

        public object Create(string ConnectString)
        {
            string _arquivo = OleDbConnection.arquivo(ConnectString);
            if (File.Exists(_arquivo))
                throw new IOException("O banco de dados já existe: " + _arquivo);
            SqliteConnection.CreateFile(_arquivo);
            SqliteConnection _conexao = new SqliteConnection("Data Source=" + _arquivo + ";Version=3");
            _conexao.Open();
            ActiveConnection = _conexao;
            return _conexao;
        }
    }
}
