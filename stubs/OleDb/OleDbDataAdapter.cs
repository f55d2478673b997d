// Stand-in for System.Data.OleDb.OleDbDataAdapter: fills a DataTable from the SQLite database
// behind the command, giving whole numbers as Int32 as Jet does for its LONG columns.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand _cmd = SelectCommand.sqlite())
            using (SqliteDataReader _reader = _cmd.ExecuteReader())
            {
                for (int i = 0; i < _reader.FieldCount; i++)
                {
                    Type _tipo = _reader.GetFieldType(i);
                    // Columns are always added, so filling a table that already has them throws
                    // here, where the real adapter matches existing columns by name.
                    dataTable.Columns.Add(_reader.GetName(i), _tipo == typeof(long) ? typeof(int) : _tipo);
                }
                int _linhas = 0;
                while (_reader.Read())
                {
                    object[] _valores = new object[_reader.FieldCount];
                    for (int i = 0; i < _valores.Length; i++)
                    {
                        object _valor = _reader.GetValue(i);
                        _valores[i] = (_valor is long) ? (object)Convert.ToInt32(_valor) : _valor;
                    }
                    dataTable.Rows.Add(_valores);
                    _linhas++;
                }
                return _linhas;
            }
        }
    }
}
