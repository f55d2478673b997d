// Stand-in for the Jet OLE DB provider (System.Data.OleDb.OleDbConnection), which Mono lacks:
// it opens the Access file of the connection string's Data Source as a SQLite database.
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection _sqlite;
        private string _arquivo;

        public OleDbConnection(string connectionString)
        {
            _arquivo = arquivo(connectionString);
        }

        /// <summary>
        /// The file named by Data Source, with the backslashes of Windows paths made slashes.
        /// </summary>
        internal static string arquivo(string connectionString)
        {
            return Regex.Match(connectionString, "Data Source=([^;]*)").Groups[1].Value.Replace('\\', '/');
        }

        public void Open()
        {
            if (!File.Exists(_arquivo))
                throw new FileNotFoundException("Arquivo de banco de dados não encontrado: " + _arquivo, _arquivo);
            _sqlite = new SqliteConnection("Data Source=" + _arquivo + ";Version=3");
            _sqlite.Open();
        }

        public void Close()
        {
            if (_sqlite != null)
                _sqlite.Close();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(this);
        }

        public DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            return _sqlite.GetSchema(collectionName, restrictionValues);
        }
    }
}
