/*
 * Passes integers between _min and _max, both ends included; with 1 and 10, "10" passes and "11"
 * fails. The members are explicit interface implementations, reached only through IValitador. The
 * error message names both limits.
 */
using System;

namespace QualeRo.Validacao {
    public class Validador_RangeNumerico : IValitador {

        private int _min;
        private int _max = int.MaxValue;
        private bool _ignoraVazio;

        public Validador_RangeNumerico(int min, int max, bool ignoraVazio) {
            _min = min;
            _max = max;
            _ignoraVazio = ignoraVazio;
        }

        bool IValitador.validar(string valor) {
            // Only exactly empty text counts as empty here; whitespace reaches TryParse and fails.
            if (valor.Equals(string.Empty)) return _ignoraVazio;
            int valorNum;
            // TryParse rejects values outside the int range.
            if (!int.TryParse(valor, out valorNum)) return false; 
            return (_min <= valorNum && valorNum <= _max);            
        }

        string IValitador.getMensagemErro() {
            return "O campo deve ter valor numérico entre " + _min + " e " + _max;
        }
    }
}
