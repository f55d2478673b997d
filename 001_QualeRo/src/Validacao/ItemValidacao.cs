/*
 * Holds one field to check: its display name, its value, the validator that judges it and a flag
 * to skip it when empty. FormValidator reads these internal fields directly. The three-argument
 * constructor sets the flag to false.
 */
using System;

namespace QualeRo.Validacao
{
    public class ItemValidacao
    {
        internal string _valor;
        internal string _nomeCampo;
        internal IValitador _validador;
        internal bool _ignoraSeVazio;

        public ItemValidacao(string nome, string valor, IValitador validador)
        {
            this._nomeCampo = nome;
            this._valor = valor;
            this._validador = validador;
            this._ignoraSeVazio = false;
        }

        public ItemValidacao(string nome, string valor, IValitador validador, Boolean ignoraVazio)
        {
            this._nomeCampo = nome;
            this._valor = valor;
            this._validador = validador;
            this._ignoraSeVazio = ignoraVazio;
        }
    }
}
