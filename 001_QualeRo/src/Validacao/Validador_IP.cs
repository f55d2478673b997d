using System;
using System.Net;
using System.Net.Sockets;

namespace QualeRo.Validacao
{
    /// <summary>
    /// Accepts only IPv4 addresses; valid IPv6 text is rejected.
    /// </summary>
    public class Validador_IP : IValitador
    {
        private bool _ignoraSeVazio;

        public Validador_IP(bool ignoraVazio)
        {
            _ignoraSeVazio = ignoraVazio;
        }
        public string getMensagemErro() {
            return "Campo deve ser preenchido com um IP válido";
        }

        public bool validar(string valor) {
            if (_ignoraSeVazio && valor.Trim().Length <= 0)
                return true;

            
            IPAddress address;
            if (IPAddress.TryParse(valor, out address))
            {
                switch (address.AddressFamily)
                {
                    case AddressFamily.InterNetwork:
                        // we have IPv4
                        return true;                        
                }
            }

            return false;
        }
    }
}
