/*
 * Defines numbered error descriptors, with static instances for three known failures. Each
 * descriptor is shown in an error box. The text combines the message, the code padded with zeros
 * and a support line.
 */
using System;
using System.Text;
using System.Windows.Forms;
using QualeRo.SimpleMessages;

namespace BioGalneliaFW.Erro
{
    public class BioSecErro
    {
        public static BioSecErro CLASSE_BIOREP_NAO_ENCONTRADA = new BioSecErro(1, "O componente de comunicação com o relógio de ponto não está registrado no sistema.");
        public static BioSecErro PARAMETROS_ESPERADOS_NAO_INFORMADOS = new BioSecErro(2, "Um ou mais parâmetros de linha de comando esperados não foram fornecidos.");
        public static BioSecErro CLASSE_BIOKEY_NAO_ENCONTRADA = new BioSecErro(3, "O componente de comunicação com coletor de mesa não está registrado no sistema.");

        private int _codigo;
        private String _message;

        public BioSecErro(int codigo, String message)
        {
            _codigo = codigo;
            _message = message;
        }

        /// <summary>
        /// This hides object.ToString with new instead of overriding it, so only calls made on a
        /// BioSecErro reference get this text. The code is padded to five digits, so code 3 prints
        /// as 00003.
        /// </summary>
        public new String ToString()
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(_message);
            _strb.Append("\nCódigo do Erro: ");
            _strb.Append(_codigo.ToString().PadLeft(5, '0'));
            _strb.Append("\n\nPara suporte técnico, contacte suporte@fornecedor.example.");
            return _strb.ToString();
        }

        public static void MostraErro(BioSecErro erro)
        {
            // erro is typed as BioSecErro here, so the hiding ToString above is the one that runs.
            BioBox.ErrorBox(erro.ToString());
        }
    }
}
