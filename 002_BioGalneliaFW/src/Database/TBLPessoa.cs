/*
 * Reads and writes the local Pessoa and Digital tables, the people and their fingerprint
 * templates. Every method builds SQL text by concatenating values encoded with
 * MSAccessConenction.DBEncode, then runs it on the DBConnection passed in. The caller must open
 * that connection beforehand and close it afterwards. Single-value lookups return 0 or false when
 * no row matches. The check methods decide availability from whether a filtered query returns any
 * rows.
 */
using System;
using System.Text;
using System.Data;
using QualeRo.Database;

namespace BioGalneliaFW.Database
{
    public class TBLPessoa
    {
        /// <summary>
        /// Owned by the caller and never opened or closed here.
        /// </summary>
        private DBConnection _conn;

        public TBLPessoa(DBConnection conn)
        {
            _conn = conn;
        }

        /// <summary>
        /// idPessoa is AUTOINCREMENT and is not supplied. Senha and Cartao are always written from
        /// the int arguments, so their column NULL defaults never apply to rows added here.
        /// </summary>
        public void inserir(int idSec, int matricula, int privilegio, String pis, int senha, int cartao)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" insert into Pessoa (");
            _strb.Append(" idSec, ");
            _strb.Append(" Matricula, ");
            _strb.Append(" Privilegio, ");
            _strb.Append(" Pis, ");
            _strb.Append(" Senha, ");
            _strb.Append(" Cartao ");
            _strb.Append(" )VALUES(");
            _strb.Append(MSAccessConenction.DBEncode(idSec) + ",");
            _strb.Append(MSAccessConenction.DBEncode(matricula) + ",");
            _strb.Append(MSAccessConenction.DBEncode(privilegio) + ",");
            _strb.Append(MSAccessConenction.DBEncode(pis) + ",");
            _strb.Append(MSAccessConenction.DBEncode(senha) + ",");
            _strb.Append(MSAccessConenction.DBEncode(cartao));
            _strb.Append(" )");
            _conn.Execute(_strb.ToString());
        }

        /// <summary>
        /// Overwrites all six data columns of the row with key id. Fields the caller does not want
        /// to change must be passed with their current values.
        /// </summary>
        public void alterar(int id, int idSec, int matricula, int privilegio, String pis, int senha, int cartao)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" update Pessoa set ");
            _strb.Append(" idSec = " + MSAccessConenction.DBEncode(idSec) + ","); 
            _strb.Append(" Matricula = " + MSAccessConenction.DBEncode(matricula) + ",");
            _strb.Append(" Privilegio = " + MSAccessConenction.DBEncode(privilegio) + ",");
            _strb.Append(" Pis = " + MSAccessConenction.DBEncode(pis) + ",");
            _strb.Append(" senha = " + MSAccessConenction.DBEncode(senha) + ",");
            _strb.Append(" cartao = " + MSAccessConenction.DBEncode(cartao));
            _strb.Append(" where idPessoa = " + MSAccessConenction.DBEncode(id));

            _conn.Execute(_strb.ToString());
        }

        /// <summary>
        /// Pis has an index but no unique constraint, so every row with that PIS receives the new
        /// matricula.
        /// </summary>
        public void alterarMatriculaPeloPIS(String pis, int matricula)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" update Pessoa set");
            _strb.Append(" Matricula = " + MSAccessConenction.DBEncode(matricula));
            _strb.Append(" where Pis = " + MSAccessConenction.DBEncode(pis));
            _conn.Execute(_strb.ToString());
        }

        /// <summary>
        /// Changes only the senha column of one person.
        /// </summary>
        public void alterarSenha(int id, int senha)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" update Pessoa set");
            _strb.Append(" senha = " + MSAccessConenction.DBEncode(senha));
            _strb.Append(" where idPessoa = " + MSAccessConenction.DBEncode(id));
            _conn.Execute(_strb.ToString());
        }

        /// <summary>
        /// Changes only the cartao column of one person.
        /// </summary>
        public void alterarCartao(int id, int cartao)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" update Pessoa set");
            _strb.Append(" cartao = " + MSAccessConenction.DBEncode(cartao));
            _strb.Append(" where idPessoa = " + MSAccessConenction.DBEncode(id));
            _conn.Execute(_strb.ToString());
        }

        /// <summary>
        /// Digital has a foreign key to Pessoa. That person's rows in Digital must be deleted
        /// first, for example with excluirDigitais, or the database rejects this delete.
        /// </summary>
        public void excluir(int id)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" delete from Pessoa ");
            _strb.Append(" where idPessoa = " + MSAccessConenction.DBEncode(id));
            _conn.Execute(_strb.ToString());
        }

        /// <summary>
        /// Filters on the primary key, so the table has one row or none.
        /// </summary>
        public DataTable selecionar(int id)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" idPessoa, ");
            _strb.Append(" idSec, ");
            _strb.Append(" Matricula, ");
            _strb.Append(" Privilegio, ");
            _strb.Append(" Pis, ");
            _strb.Append(" senha, ");
            _strb.Append(" cartao ");
            _strb.Append(" from Pessoa ");
            _strb.Append(" where idPessoa = " + MSAccessConenction.DBEncode(id));

            return _conn.GetDataTable(_strb.ToString());
        }

        /// <summary>
        /// Returns every person with no ordering, so row order is whatever the database returns.
        /// </summary>
        public DataTable selecionarTodos()
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" idPessoa, ");
            _strb.Append(" idSec, ");
            _strb.Append(" Matricula, ");
            _strb.Append(" Privilegio, ");
            _strb.Append(" Pis, ");
            _strb.Append(" senha, ");
            _strb.Append(" cartao ");
            _strb.Append(" from Pessoa ");

            return _conn.GetDataTable(_strb.ToString());
        }

        /// <summary>
        /// idSec has no unique constraint, so several rows can match.
        /// </summary>
        public DataTable selecionarByIdSec(int id)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" idPessoa, ");
            _strb.Append(" idSec, ");
            _strb.Append(" Matricula, ");
            _strb.Append(" Privilegio, ");
            _strb.Append(" Pis, ");
            _strb.Append(" senha, ");
            _strb.Append(" cartao ");
            _strb.Append(" from Pessoa ");
            _strb.Append(" where idSec = " + MSAccessConenction.DBEncode(id));

            return _conn.GetDataTable(_strb.ToString());
        }

        /// <summary>
        /// Pis is not unique, so the table can hold several people.
        /// </summary>
        public DataTable selecionarByPIS(String pis)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" idPessoa, ");
            _strb.Append(" idSec, ");
            _strb.Append(" Matricula, ");
            _strb.Append(" Privilegio, ");
            _strb.Append(" Pis, ");
            _strb.Append(" senha, ");
            _strb.Append(" cartao ");
            _strb.Append(" from Pessoa ");
            _strb.Append(" where Pis = " + MSAccessConenction.DBEncode(pis));

            return _conn.GetDataTable(_strb.ToString());
        }

        /// <summary>
        /// Matricula is not unique in the schema, so more than one row can come back.
        /// </summary>
        public DataTable selecionarByMatricula(int mat)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" idPessoa, ");
            _strb.Append(" idSec, ");
            _strb.Append(" Matricula, ");
            _strb.Append(" Privilegio, ");
            _strb.Append(" Pis, ");
            _strb.Append(" senha, ");
            _strb.Append(" cartao ");
            _strb.Append(" from Pessoa ");
            _strb.Append(" where Matricula = " + MSAccessConenction.DBEncode(mat));

            return _conn.GetDataTable(_strb.ToString());
        }

        /// <summary>
        /// Returns 0 when no row matches. When several people share the matricula, it returns the
        /// idPessoa of the first row. The cast to int relies on the LONG column being read as a
        /// 32-bit integer.
        /// </summary>
        public int selecionarIdBioPelaMat(int mat)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" idPessoa ");
            _strb.Append(" from Pessoa ");
            _strb.Append(" where Matricula = " + MSAccessConenction.DBEncode(mat));

            DataTable _dtb = _conn.GetDataTable(_strb.ToString());

            if (_dtb.Rows.Count <= 0) return 0;
            return (int)_dtb.Rows[0]["idPessoa"];
        }

        /// <summary>
        /// Returns 0 both when the person is missing and when the stored Matricula is the column
        /// default of 0.
        /// </summary>
        public int selecionarMatriculaById(int id)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" Matricula ");
            _strb.Append(" from Pessoa ");
            _strb.Append(" where idPessoa = " + MSAccessConenction.DBEncode(id));

            DataTable _dtb = _conn.GetDataTable(_strb.ToString());

            if (_dtb.Rows.Count <= 0) return 0;
            return (int)_dtb.Rows[0]["Matricula"];
        }

        /// <summary>
        /// Returns true when no person other than id holds mat. For example, if person 7 has
        /// matricula 123, then (7, 123) gives true because that row is excluded. (0, 123) gives
        /// false, because id 0 excludes no row.
        /// </summary>
        public Boolean matriculaDisponivel(int id, int mat)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" idPessoa, ");
            _strb.Append(" idSec, ");
            _strb.Append(" Matricula, ");
            _strb.Append(" Privilegio, ");
            _strb.Append(" Pis, ");
            _strb.Append(" senha, ");
            _strb.Append(" cartao ");
            _strb.Append(" from Pessoa ");
            _strb.Append(" where Matricula = " + MSAccessConenction.DBEncode(mat));
            _strb.Append(" and idPessoa <> " + MSAccessConenction.DBEncode(id));

            return (_conn.GetDataTable(_strb.ToString()).Rows.Count <= 0);
        }

        /// <summary>
        /// Returns false when the person is missing or the stored Matricula is 0 or negative.
        /// </summary>
        public Boolean temMatricula(int id)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" Matricula ");
            _strb.Append(" from Pessoa ");
            _strb.Append(" where idPessoa = " + MSAccessConenction.DBEncode(id));

            DataTable _dtb = _conn.GetDataTable(_strb.ToString());

            if (_dtb.Rows.Count <= 0) return false;
            return ((int)_dtb.Rows[0]["Matricula"] > 0);
        }

        //------------------- DIGITAIS BIO ---------------------------------------

        public void inserirDigital(int idPessoa, int dedo, String template)
        {
            // The primary key on (idDedo, idPessoa) rejects a second template for the same person
            // and finger. Re-enrolling a finger therefore needs excluirDigital first.
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" insert into Digital (");
            _strb.Append(" idPessoa, ");
            _strb.Append(" idDedo, ");
            _strb.Append(" template ");
            _strb.Append(" )VALUES(");
            _strb.Append(MSAccessConenction.DBEncode(idPessoa) + ",");
            _strb.Append(MSAccessConenction.DBEncode(dedo) + ",");
            _strb.Append(MSAccessConenction.DBEncode(template));
            _strb.Append(" )");
            _conn.Execute(_strb.ToString());
        }

        /// <summary>
        /// Removes at most one row, since the pair of values is the table's primary key.
        /// </summary>
        public void excluirDigital(int id, int dedo)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" delete from Digital ");
            _strb.Append(" where idPessoa = " + MSAccessConenction.DBEncode(id));
            _strb.Append(" and idDedo = " + MSAccessConenction.DBEncode(dedo));
            _conn.Execute(_strb.ToString());
        }

        /// <summary>
        /// Removes every template of the person. Run it before excluir so the foreign key does not
        /// block that delete.
        /// </summary>
        public void excluirDigitais(int id)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" delete from Digital ");
            _strb.Append(" where idPessoa = " + MSAccessConenction.DBEncode(id));
            _conn.Execute(_strb.ToString());
        }

        /// <summary>
        /// Filters on the full primary key, so the table has one row or none.
        /// </summary>
        public DataTable selecionaDigital(int idPessoa, int idDedo)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" idPessoa, ");
            _strb.Append(" idDedo, ");
            _strb.Append(" template ");
            _strb.Append(" from Digital ");
            _strb.Append(" where idPessoa = " + MSAccessConenction.DBEncode(idPessoa));
            _strb.Append(" and idDedo = " + MSAccessConenction.DBEncode(idDedo));
            return _conn.GetDataTable(_strb.ToString());
        }

        /// <summary>
        /// Returns one row per enrolled finger, or none.
        /// </summary>
        public DataTable selecionaDigitais(int idPessoa)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" idPessoa, ");
            _strb.Append(" idDedo, ");
            _strb.Append(" template ");
            _strb.Append(" from Digital ");
            _strb.Append(" where idPessoa = " + MSAccessConenction.DBEncode(idPessoa));
            return _conn.GetDataTable(_strb.ToString());
        }

        /// <summary>
        /// The join matches on Pessoa.Pis, so if several people share a PIS, all of their templates
        /// come back together.
        /// </summary>
        public DataTable selecionaDigitaisPeloPis(String pis)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" Digital.idPessoa, ");
            _strb.Append(" Digital.idDedo, ");
            _strb.Append(" Digital.template ");
            _strb.Append(" from Digital inner join Pessoa on Digital.idPessoa = Pessoa.idPessoa");
            _strb.Append(" where Pessoa.Pis = " + MSAccessConenction.DBEncode(pis));
            return _conn.GetDataTable(_strb.ToString());
        }
    }
}
