/*
 * Opens the application's Access database, a .mdb file in the executable's folder. On the first
 * Open call in the process, it creates that file and its schema if the file is missing. Open
 * checks a static flag so the file test runs only once per process. When the file is absent, Open
 * calls criaBanco and then criaTabelas. criaTabelas calls Open again, runs the DDL statements and
 * closes. The outer Open then opens the same connection for the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using QualeRo.Database;

namespace BioGalneliaFW.Database
{
	public class DBConnection : MSAccessConenction
	{
        /// <summary>
        /// Caminho da base de dados
        /// </summary>
        private static string path = Application.StartupPath + "\\biosec.mdb";

        /// <summary>
        /// controla verificação de banco pra não checar toda vez q tentar conectar
        /// </summary>
        private static bool _verificouBanco = false;

        /// <summary>
        /// Every instance uses the same static path, so all connections in the process share one
        /// database file.
        /// </summary>
        public DBConnection() : base(path)
        {
        }

        public new void Open()
        {
            //verificacao do banco só uma vez por aplicação
            if (!_verificouBanco)
            {
                // The flag is set before the file test and the creation. The nested Open inside
                // criaTabelas therefore skips this block and goes straight to base.Open. A
                // creation that fails is not attempted again in the same process.
                _verificouBanco = true;
                // The file must exist before criaTabelas can connect to it and add tables, so the
                // two calls stay in this order.
                if (!existeBanco()) //se não existe o banco, o cria
                {
                    criaBanco();
                    criaTabelas();
                }
            }
            //abre a conexão normalmente
            base.Open();
        }

        /// <summary>
        /// Checks only that the file exists. A file that lacks some tables still counts as
        /// existing, so nothing is rebuilt.
        /// </summary>
        public Boolean existeBanco()
        {
            // Testa se o DB existe
            if (!File.Exists(path)) return false;
            return true;
        }

        public void criaBanco()
        {
            base.Create(path);
        }

        /// <summary>
        /// The statements run in array order: the three tables, then the indexes, then the foreign
        /// key. The foreign key can only be added once both Digital and Pessoa exist. Digital's
        /// composite key (idDedo, idPessoa) allows one template per finger number per person.
        /// </summary>
        public void criaTabelas()
        {
            //SQL de criação das tabelas
            String[] _tabela = new string[]{
							"CREATE TABLE [Digital] ("+
							    "[idDedo] LONG DEFAULT 0,"+ 
							    "\t[idPessoa] LONG DEFAULT 0,"+ 
							    "\t[template] MEMO,"+
							    "\tCONSTRAINT [PrimaryKey] PRIMARY KEY ([idDedo], [idPessoa])"+
							")",
							"CREATE TABLE [Equipamento] ("+
							    "  [idEquipamento] AUTOINCREMENT,"+
								"\t[codSec] TEXT(50) NOT NULL,"+
								" [porta] LONG NOT NULL DEFAULT 0,"+
								" [ip] TEXT(50),"+
                                " [chave] LONG DEFAULT 0,"+
                                " [flagBaixarTudo] TEXT(1) NOT NULL DEFAULT 'N',"+
                                " [ultimoNSR] LONG NOT NULL DEFAULT 0,"+
                                " [totalBaixado] LONG NOT NULL DEFAULT 0,"+
							    " CONSTRAINT [PrimaryKey] PRIMARY KEY ([idEquipamento])"+
							")",
							"CREATE TABLE [Pessoa] ("+
							    "\t[idPessoa] AUTOINCREMENT," + 
							    " [idSec] LONG NOT NULL," + 
							    " [Matricula] LONG NOT NULL DEFAULT 0," +
                                " [Privilegio] LONG  NOT NULL DEFAULT 0," +
							    " [Senha] LONG DEFAULT NULL," + 
							    " [Cartao] LONG DEFAULT NULL," + 
							    " [Pis] TEXT(11) NOT NULL," +
							    "  CONSTRAINT [PrimaryKey] PRIMARY KEY ([idPessoa])"+
							")",
							"CREATE INDEX [idDedo]"+
								"\tON [Digital] ([idDedo])",
							"CREATE INDEX [idPessoa]"+
								"\tON [Digital] ([idPessoa])",
							"CREATE INDEX [Chave]"+
								"\tON [Equipamento] ([Chave])",
							"CREATE INDEX [idEquipamento]"+
								"\tON [Equipamento] ([idEquipamento])",
							"CREATE INDEX [idPessoa]"+
								"\tON [Pessoa] ([idPessoa])",
							"CREATE INDEX [matricula]"+
								"\tON [Pessoa] ([Matricula])",
							"CREATE INDEX [pis]"+
								"\tON [Pessoa] ([Pis])",
							"ALTER TABLE [Digital]"+
								"\tADD CONSTRAINT [DigitalPessoa]"+
									"\tFOREIGN KEY ([idPessoa]) REFERENCES"+
											"\t\t[Pessoa] ([idPessoa])"
						};

            //executa o sql de criação
            this.Open();
            // If a statement throws, the remaining ones are skipped and the exception reaches the
            // caller. The file stays in place, so later runs see it as existing.
            try
            {
                foreach (String stmt in _tabela)
                {
                    base.Execute(stmt);
                }
            }
            finally
            {
                // Closing here leaves the connection closed, so the outer Open can reopen it
                // through base.Open.
                base.Close();
            }
        }
	}
}
