/*
 * Collects field values paired with validators and checks them all together. Each Adiciona call
 * stores an ItemValidacao, and validarItens runs every item's validator on its value. validarItens
 * adds one "name: message" line for each failure and records the overall result, which ValidouTudo
 * then returns. The gathered text can be read with getMensagemErro or shown in a warning box with
 * showErros. Nothing clears the messages, so repeated runs add to the same text.
 */
using System.Text;

namespace QualeRo.Validacao
{
    public class FormValidator
    {
        public FormValidator() {
            _items = new System.Collections.ArrayList();
            _erros = new StringBuilder();
            _valido = true;
        }

        public void Adiciona(string nome, string valor, IValitador validador, bool ignoraVazio) {
            _items.Add( new ItemValidacao(nome, valor, validador, ignoraVazio) );
        }

        public void Adiciona(string nome, string valor, IValitador validador) {
            _items.Add(new ItemValidacao(nome, valor, validador));
        }

        public void Adiciona(string valor, IValitador validador)
        {
            _items.Add(new ItemValidacao("", valor, validador));
        }

        public void Adiciona(IValitador validador)
        {
            _items.Add(new ItemValidacao("", "", validador));
        }

        /// <summary>
        /// Every item is checked even after a failure, so all error lines are gathered in one pass.
        /// </summary>
        public bool validarItens() {
            bool val = true;
            for (int i = 0; i < _items.Count; i++) {
                ItemValidacao item = (ItemValidacao)_items[i];
                IValitador validador = item._validador;
                bool checkValidade = validador.validar(item._valor);
                val &= checkValidade;
                // A named field gives "Porta: message"; an empty name gives just the message.
                if(!checkValidade)
                    _erros.Append( item._nomeCampo + (item._nomeCampo.Length > 0 ? ": " : "") + validador.getMensagemErro() + "\n" ); //erro
            }
            _valido = val;
            return val;
        }

        /// <summary>
        /// This is true before validarItens has run, and afterwards it holds that run's result.
        /// </summary>
        public bool ValidouTudo() {
            return _valido;
        }

        public string getMensagemErro() {
            return _erros.ToString();
        }


        public void showErros() {
            QualeRo.SimpleMessages.BioBox.AtentionBox(_erros.ToString());
        }

        private System.Collections.ArrayList _items;
        private bool _valido;
        private StringBuilder _erros;

    }
}
