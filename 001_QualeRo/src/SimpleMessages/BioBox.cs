/*
 * Static shortcuts around MessageBox.Show, each with a fixed caption, button set and icon, so
 * callers pass only the text. Each call blocks until the user closes the dialog. The Confirmation
 * variants show Yes and No buttons and return true only when Yes is chosen.
 */
using System.Windows.Forms;

namespace QualeRo.SimpleMessages
{
    public class BioBox
    {
        public static void HelpBox(string message)
        {
            MessageBox.Show(
                message,
                "Ajuda",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk
            );
        }

        /// <summary>
        /// OkBox and InfoBox use the same caption, buttons and icon, so the user sees the same
        /// dialog from either.
        /// </summary>
        public static void OkBox(string message)
        {
            MessageBox.Show(
                message,
                "Confirmação",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk
            );
        }

        public static void InfoBox(string message)
        {
            MessageBox.Show(
                message,
                "Confirmação",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk
            );
        }

        public static void ErrorBox(string message)
        {
            MessageBox.Show(
                message,
                "ERRO",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error
            );
        }

        public static void AtentionBox(string message)
        {
            MessageBox.Show(
                message,
                "Atenção",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning
            );
        }

        public static bool ConfirmationBox(string message)
        {
            DialogResult answer = MessageBox.Show(
                message,
                "Pergunta",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question
                );
            // Any answer other than Yes gives false.
            return (answer == DialogResult.Yes);
        }

        public static bool ConfirmationErrorBox(string message)
        {
            DialogResult answer = MessageBox.Show(
                message,
                "Erro",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Error
                );
            return (answer == DialogResult.Yes);
        }

        public static bool ConfirmationAttentionBox(string message)
        {
            DialogResult answer = MessageBox.Show(
                message,
                "Atenção",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning
                );
            return (answer == DialogResult.Yes);
        }

    }
}
