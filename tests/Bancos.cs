using System;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BioSec.Tests
{
    /// <summary>
    /// The databases that the tests start from: a clean biosec.mdb and psec.dat in the program's
    /// folder, once a run, and psec.dat files of their own in other folders.
    /// </summary>
    static class Bancos
    {
        static Bancos()
        {
            File.Delete(Path.Combine(Application.StartupPath, "biosec.mdb"));
            psec(Application.StartupPath);
        }

        /// <summary>Makes sure that the run's clean files are in place.</summary>
        public static void iniciar() { }

        public static string pastaNova()
        {
            string _pasta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_pasta);
            return _pasta;
        }

        /// <summary>psec.dat from stubs/psec.sql in the folder; returns its path.</summary>
        public static string psec(string pasta)
        {
            string _arquivo = Path.Combine(pasta, "psec.dat");
            File.Delete(_arquivo);
            executar(_arquivo, File.ReadAllText(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Bancos).Assembly.CodeBase).LocalPath), "psec.sql")));
            return _arquivo;
        }

        public static void executar(string arquivo, string sql, params object[] valores)
        {
            using (SqliteConnection _conn = new SqliteConnection("Data Source=" + arquivo + ";Version=3"))
            {
                _conn.Open();
                SqliteCommand _cmd = _conn.CreateCommand();
                _cmd.CommandText = sql;
                for (int i = 0; i < valores.Length; i++)
                    _cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                _cmd.ExecuteNonQuery();
            }
        }
    }
}
