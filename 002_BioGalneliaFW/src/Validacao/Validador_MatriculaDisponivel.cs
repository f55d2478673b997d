/*
 * Validates that a text is an integer matricula that no other person in the local Pessoa table
 * already uses.
 */
using System;
using BioGalneliaFW.Database;
using QualeRo.Validacao;

namespace BioGalneliaFW.Validacao
{
    public class Validador_MatriculaDisponivel : IValitador
    {
        private int _id;

        public Validador_MatriculaDisponivel(int idPessoa)
        {
            _id = idPessoa;
        }

        public Validador_MatriculaDisponivel()
        {
            _id = 0;
        }

        public String getMensagemErro()
        {
            return "A matrícula informada não está disponível";
        }

        public Boolean validar(String valor)
        {
            int _num = 0;
            // Text that is not an int fails here without opening the database.
            if (!int.TryParse(valor, out _num)) return false;

            // Opening can create the local database on the first call in the process, through
            // DBConnection.Open.
            DBConnection _conn = new DBConnection();
            _conn.Open();
            try
            {
                BioGalneliaFW.Database.TBLPessoa _tblPessoa = new BioGalneliaFW.Database.TBLPessoa(_conn); 
                // The person's own id is excluded from the search, so keeping the same matricula
                // while editing passes. The parameterless constructor sets id 0, which checks the
                // matricula against everyone.
                return _tblPessoa.matriculaDisponivel(_id, _num);
            }
            finally
            {
                _conn.Close();
            }
        }
    }
}
