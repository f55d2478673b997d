// Stand-in for System.Data.OleDb.OleDbCommand on the Jet engine: it turns the Jet SQL that the
// suite sends into SQLite's and runs it on the connection's SQLite database.
using System;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        private OleDbConnection _conn;

        public string CommandText { get; set; }

        /// <summary>
        /// Internal here, so a command comes only from CreateCommand; the real OleDbCommand also
        /// has public constructors and a Connection property.
        /// </summary>
        internal OleDbCommand(OleDbConnection conn)
        {
            _conn = conn;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand _cmd = sqlite())
                return _cmd.ExecuteNonQuery();
        }

        internal SqliteCommand sqlite()
        {
            SqliteCommand _cmd = _conn._sqlite.CreateCommand();
            _cmd.CommandText = paraSqlite(CommandText);
            return _cmd;
        }

        /// <summary>
        /// Jet's AUTOINCREMENT and MEMO types, per-table index names, date literals and added
        /// foreign keys, written the way SQLite takes them.
        /// </summary>
        internal static string paraSqlite(string sql)
        {
            Match _fk = Regex.Match(sql, @"^\s*ALTER\s+TABLE\s+\[(\w+)\]\s+ADD\s+CONSTRAINT\s+\[(\w+)\]\s+FOREIGN\s+KEY\s+\(\[(\w+)\]\)\s+REFERENCES\s+\[(\w+)\]\s+\(\[(\w+)\]\)\s*$", RegexOptions.IgnoreCase);
            if (_fk.Success)
            {
                string _filha = _fk.Groups[1].Value, _nome = _fk.Groups[2].Value, _coluna = _fk.Groups[3].Value;
                string _pai = _fk.Groups[4].Value, _chave = _fk.Groups[5].Value;
                return "CREATE TRIGGER [" + _nome + "_ins] BEFORE INSERT ON [" + _filha + "]" +
                    " WHEN NOT EXISTS (SELECT 1 FROM [" + _pai + "] WHERE [" + _chave + "] = NEW.[" + _coluna + "])" +
                    " BEGIN SELECT RAISE(ABORT, 'FOREIGN KEY " + _nome + ": registro relacionado em " + _pai + " não existe'); END;" +
                    "CREATE TRIGGER [" + _nome + "_del] BEFORE DELETE ON [" + _pai + "]" +
                    " WHEN EXISTS (SELECT 1 FROM [" + _filha + "] WHERE [" + _coluna + "] = OLD.[" + _chave + "])" +
                    " BEGIN SELECT RAISE(ABORT, 'FOREIGN KEY " + _nome + ": há registros relacionados em " + _filha + "'); END;";
            }
            sql = Regex.Replace(sql, @"\bAUTOINCREMENT\b", "INTEGER", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bMEMO\b", "TEXT", RegexOptions.IgnoreCase);
            // SQLite index names are shared by the whole database, so the table name is prefixed:
            // CREATE INDEX [ix] ON [T] becomes CREATE INDEX [T_ix] ON [T].
            sql = Regex.Replace(sql, @"(CREATE\s+INDEX\s+)\[(\w+)\](\s+ON\s+)\[(\w+)\]", "$1[$4_$2]$3[$4]", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"#(\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2})#", "'$1'");
        }
    }
}
