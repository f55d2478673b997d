/*
 * Reads and updates the funcionarios table in the database reached through SecDBConnection. Each
 * method builds SQL text by concatenation and runs it on the connection supplied at construction.
 * That connection must already be open. Availability is judged by whether a filtered query returns
 * any rows.
 */
using System;
using System.Text;
using System.Data;
using QualeRo.Database;

namespace BioGalneliaFW.SecDatabase
{
    public class SecTBLFuncionario
    {
        private SecDBConnection _conn;

        public SecTBLFuncionario(SecDBConnection conn)
        {
            _conn = conn;
        }

        /// <summary>
        /// Filters on id and returns the same six columns as the other selects.
        /// </summary>
        public DataTable selecionar(int id)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" id, ");
            _strb.Append(" nome, ");
            _strb.Append(" senha_equipamento, ");
            _strb.Append(" n_folha, ");
            _strb.Append(" n_identificador, ");
            _strb.Append(" n_pis ");
            _strb.Append(" from funcionarios ");
            _strb.Append(" where id = " + MSAccessConenction.DBEncode(id));

            return _conn.GetDataTable(_strb.ToString());
        }

        /// <summary>
        /// n_identificador is compared with the encoded text value. If several employees match, all
        /// of them come back, and Validador_IdentificadorSecDisponivel reads only the first name.
        /// </summary>
        public DataTable selecionarByIdentificador(String identificador)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" id, ");
            _strb.Append(" nome, ");
            _strb.Append(" senha_equipamento, ");
            _strb.Append(" n_folha, ");
            _strb.Append(" n_identificador, ");
            _strb.Append(" n_pis ");
            _strb.Append(" from funcionarios ");
            _strb.Append(" where n_identificador = " + MSAccessConenction.DBEncode(identificador));

            return _conn.GetDataTable(_strb.ToString());
        }

        /// <summary>
        /// Returns true when no employee other than id has the identifier num. For example, if
        /// employee 4 holds identifier 55, then (4, "55") gives true and (9, "55") gives false.
        /// </summary>
        public Boolean numIdentificadorDisponivel(int id, String num)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" id ");
            _strb.Append(" from funcionarios ");
            _strb.Append(" where id <> " + MSAccessConenction.DBEncode(id));
            _strb.Append(" and n_identificador = " + MSAccessConenction.DBEncode(num));

            return (_conn.GetDataTable(_strb.ToString()).Rows.Count <= 0);
        }

        /// <summary>
        /// Rows are sorted by nome so lists built from them are alphabetical.
        /// </summary>
        public DataTable selecionarTodos()
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" id, ");
            _strb.Append(" nome, ");
            _strb.Append(" senha_equipamento, ");
            _strb.Append(" n_folha, ");
            _strb.Append(" n_identificador, ");
            _strb.Append(" n_pis ");
            _strb.Append(" from funcionarios ");
            _strb.Append(" order by nome");

            return _conn.GetDataTable(_strb.ToString());
        }

        /// <summary>
        /// A num of 0 writes NULL, which clears the identifier instead of storing zero. Any other
        /// num is appended as plain digits without DBEncode. For example, num 12 produces the text
        /// n_identificador = 12.
        /// </summary>
        public void atualizaNumIdentificador(int id, int num)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" update funcionarios set ");
            if (num != 0)
            {
                _strb.Append(" n_identificador = " + num);
            }
            else
            {
                 _strb.Append(" n_identificador = NULL ");
            }
            _strb.Append(" where id = " + MSAccessConenction.DBEncode(id));
            _conn.Execute(_strb.ToString());
        }
    }
}
