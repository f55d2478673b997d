using System;
using System.Net;
using System.Net.Sockets;

namespace QualeRo.Validacao
{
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
            // With the flag on, blank or whitespace-only text passes; a null value throws at Trim.
            if (_ignoraSeVazio && valor.Trim().Length <= 0)
                return true;

            
            IPAddress address;
            // TryParse also takes "1" or "10.0.1" as IPv4; only four dotted parts are a full address.
            if (IPAddress.TryParse(valor, out address) && valor.Split('.').Length == 4)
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
