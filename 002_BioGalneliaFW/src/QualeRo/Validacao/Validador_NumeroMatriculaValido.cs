/*
 * Checks that a text is a whole number from 1 to 999,999,999, and optionally accepts blank input.
 */
using System;
using QualeRo.Validacao;

namespace QualeRo.Validacao
{
    public class Validador_NumeroMatriculaValido : IValitador
    {
        private Boolean _ignoraSeVazio;
        
        public Validador_NumeroMatriculaValido(Boolean ignoraVazio)
        {
            _ignoraSeVazio = ignoraVazio;
        }
        
        public String getMensagemErro()
        {
            return "Campo deve ser valor numérico entre 1 e 999.999.999 e inteiro";
        }

        public Boolean validar(String valor)
        {
            // Blank or whitespace-only input passes only when the validator was built with true.
            // Otherwise TryParse fails on it and the result is false.
            if (_ignoraSeVazio && valor.Trim().Length <= 0) return true;
            
            long _num;
            if (!long.TryParse(valor, out _num)) return false;

            // Both bounds are inclusive: "1" passes, while "0" and "1000000000" fail.
            return (_num >= 1 && _num <= 999999999);
        }
    }
}
