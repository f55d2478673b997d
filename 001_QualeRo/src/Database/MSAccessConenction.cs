/*
 * Wraps one OLE DB connection to a Jet database file and runs SQL through it. The constructor
 * builds the connection string; Open must come before Execute, whose command needs an open
 * connection. Execute runs statements that return no rows, and GetDataTable loads a query's rows
 * into a DataTable. Errors in Open, Close, Execute and GetDataTable are written to the console and
 * then passed on to the caller. Create makes a new file separately through ADOX, and the static
 * DBEncode overloads turn values into SQL literal text for building command strings.
 */
using System;
using System.Data;
using System.Data.OleDb;
using ADOX;

namespace QualeRo.Database
{
    public class MSAccessConenction
    {

        /// <summary>
        /// The connection is created once in the constructor and shared by every instance method;
        /// cmd and ad are replaced on each call.
        /// </summary>
        OleDbConnection conn;
        OleDbCommand cmd;
        OleDbDataAdapter ad;

        public MSAccessConenction(string path)
        {
            // Create builds the same string, so a file it makes can then be opened with these
            // settings.
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                       "Data Source=" + path + ";" +
                                       "Jet OLEDB:Engine Type=5";
            this.conn = new OleDbConnection(connectionString);
        }


        public void Open()
        {
            try
            {
                // After a failure is logged below, the exception still reaches the caller.
                this.conn.Open();
                Console.WriteLine("Conexão com o banco aberta");
            }
            catch (Exception e)
            {
                Console.WriteLine("Erro so tentar abrir conexão com o banco: " + e.Message);
                throw (e);
            }
        }

        public void Close()
        {
            try
            {
                this.conn.Close();
                Console.WriteLine("Conexão com o banco fechada");
            }
            catch (Exception e)
            {
                Console.WriteLine("Erro ao tentar fechar conexão com o banco: " + e.Message);
                throw (e);
            }
        }


        /// <summary>
        /// Builds a new empty database file at the given path through ADOX and closes the catalog's
        /// connection; it does not use or open this instance's connection.
        /// </summary>
        public void Create(string path)
        {
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                       "Data Source=" + path + ";" +
                                       "Jet OLEDB:Engine Type=5";

            ADOX.CatalogClass cat = new ADOX.CatalogClass();
            cat.Create(connectionString);                  
            // Create leaves the catalog's connection open, which keeps the new file locked.
            ((dynamic)cat.ActiveConnection).Close();
        }

        public void Execute(string cmdSql)
        {
            try
            {
                // A new command is made on each call and overwrites the one from the previous
                // call.
                this.cmd = this.conn.CreateCommand();
                this.cmd.CommandText = cmdSql;
                // ExecuteNonQuery needs the connection to be open already.
                this.cmd.ExecuteNonQuery();
                Console.WriteLine("Comando SQL executado");
            }
            catch (Exception e)
            {
                Console.WriteLine("Erro ao tentar executar SQL: " + e.Message);
                Console.WriteLine("SQL: " + cmdSql);
                throw (e);
            }
        }


        public DataTable GetDataTable(string cmdSql)
        {
            try
            {
                cmd = this.conn.CreateCommand();
                cmd.CommandText = cmdSql;
                ad = new OleDbDataAdapter();
                ad.SelectCommand = cmd;
                DataTable dt = new DataTable();
                // Fill opens the connection itself if it is closed, and leaves it in the state it
                // was in before.
                ad.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                Console.WriteLine("Erro ao tentar executar SQL: " + e.Message);
                Console.WriteLine("SQL: " + cmdSql);
                throw (e);
            }
        }

        public DataTable GetSchema(string target, string[] restrictions)
        {
            return conn.GetSchema(target, restrictions);
        }

        //string
        public static String DBEncode(String value)
        {
            // Empty text becomes NULL and there is no LIKE pattern: "" gives NULL, and O'Neil
            // gives 'O''Neil'.
            return DBEncode(value, true, 0);
        }

        //string
        public static String DBEncode(String value, Int32 like)
        {
            // Empty text is not turned into NULL here, so "" with like 2 gives '%%'.
            return DBEncode(value, false, like);
        }

        //string
        public static String DBEncode(String value, bool empty2Null, Int32 like)
        {
            // Null always gives NULL, whatever the flags say.
            if (value == null)
                return "NULL";

            if (value.Equals(""))
            {
                if (empty2Null)
                    return "NULL";
            }

            // like 1 gives a prefix pattern ('ab%'), 2 a contains pattern ('%ab%') and 3 a suffix
            // pattern ('%ab'). Any other value gives plain quoting. In every case each single
            // quote is doubled, so it's with like 1 gives 'it''s%'.
            switch (like)
            {
                case 1: value = "'" + value.Replace("'", "''") + "%'"; break;
                case 2: value = "'%" + value.Replace("'", "''") + "%'"; break;
                case 3: value = "'%" + value.Replace("'", "''") + "'"; break;
                default: value = "'" + value.Replace("'", "''") + "'"; break;
            }

            return (value);
        }

        //uint
        public static String DBEncode(uint value)
        {
            return value.ToString();
        }

        //int
        public static String DBEncode(int value, Boolean convertZeroToNull)
        {
            // Zero becomes NULL only when the flag is set, so DBEncode(0) gives 0.
            if (convertZeroToNull && value == 0)
                return "NULL";

            return value.ToString();
        }

        //int
        public static String DBEncode(int value)
        {
            return DBEncode(value, false);
        }

        //bool
        public static String DBEncode(bool value)
        {
            // Booleans are written as quoted text, '1' or '0', not as bare numbers.
            int intTrue = 1;
            int intFalse = 0;

            if (!value)
                return "'" + intFalse + "'";

            return "'" + intTrue + "'";
        }

        //date
        public static String DBEncode(DateTime value)
        {
            if (value.GetType() != typeof(DateTime))
                return "NULL";

            // Jet date literals go between # marks, with a 24-hour time in the pattern yyyy-MM-dd
            // HH:mm:ss.
            return "#" + value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
        }

    }
}
