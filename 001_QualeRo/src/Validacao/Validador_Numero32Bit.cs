/*
 * Passes text that int.TryParse accepts, such as an optional sign and digits within the int range.
 * With the flag on, blank text passes too. For example, "-42" passes and "2147483648" fails.
 */
using System;

namespace QualeRo.Validacao
{
    public class Validador_Numero32Bit : IValitador
    {

        private bool _ignoraSeVazio;

        public Validador_Numero32Bit(bool ignoraVazio)
        {
            _ignoraSeVazio = ignoraVazio;
        }
        public string getMensagemErro() {
            return "Campo deve ser valor numérico";
        }

        public bool validar(string valor) {
            if (_ignoraSeVazio && valor.Trim().Length <= 0)
                return true;

            int numero;
            return int.TryParse(valor, out numero);
        }
    }
}
