/*
 * Validates that an employee identifier number is not used by another employee in the database
 * reached through SecDBConnection. When the number is taken, it records that employee's name for
 * the error message.
 */
using System;
using QualeRo.Validacao;
using BioGalneliaFW.SecDatabase;
using System.Data;

namespace BioGalneliaFW.Validacao
{
    public class Validador_IdentificadorSecDisponivel : IValitador
    {
        private int _id;
        /// <summary>
        /// Set only by validar when the number is taken, and read by getMensagemErro. validar must
        /// therefore run before the message is read, or the name is missing.
        /// </summary>
        private String _nome;

        public Validador_IdentificadorSecDisponivel(int idPessoa)
        {
            _id = idPessoa;
        }

        /// <summary>
        /// With id 0, the availability check excludes no real employee, so any existing use of the
        /// number makes it unavailable.
        /// </summary>
        public Validador_IdentificadorSecDisponivel()
        {
            _id = 0;
        }

        public String getMensagemErro()
        {
            return "O número de identificador informado pertence ao funcionário "+_nome;
        }

        public Boolean validar(String valor)
        {
            // Each call opens and closes its own connection, so the validator holds no connection
            // between calls.
            SecDBConnection _conn = new SecDBConnection();
            _conn.Open();
            try
            {
                SecTBLFuncionario _tblFunc = new SecTBLFuncionario(_conn);

                Boolean _result = _tblFunc.numIdentificadorDisponivel(_id, valor);

                //se não for, pega a primeira pessoa que achou na consulta
                if (!_result)
                {
                    // A second query finds who holds the number. Only the first row's name is
                    // kept.
                    DataTable _dt = _tblFunc.selecionarByIdentificador(valor);
                    if (_dt.Rows.Count > 0)
                    {
                        _nome = _dt.Rows[0]["nome"].ToString();
                    }
                }

                return _result;
            }
            finally
            {
                _conn.Close();
            }
        }
    }
}
