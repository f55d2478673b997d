/*
 * Passes any value with at least one non-whitespace character. The members are explicit interface
 * implementations, so they can be called only through IValitador.
 */
using System;

namespace QualeRo.Validacao {
    public class Validador_NaoVazio : IValitador{
               
        bool IValitador.validar(string valor) {
            return valor.Trim().Length > 0;
        }

        string IValitador.getMensagemErro() {
            return "O campo não pode ficar em branco";
        }
    }
}
