/*
 * Starts the sending application: it checks that the BIOREP class is registered, requires at least
 * one argument, and tests whether the equipment named by args[0] is configured. An unconfigured
 * one can be sent to the configuration screen instead. Only when every check passes does it open
 * FrmEnvio with the full argument array.
 */
using System;
using System.Windows.Forms;
using QualeRo.Util;
using BioGalneliaFW.Erro;
using static BioGalneliaFW.Util.Wizard;
using static BioGalneliaFW.Util.ClassesNecessarias;
using BioGalneliaFW.REP;
using BioGalneliaFW.Envio;
using static System.Console;

namespace Envio_EXE
{
    /// <summary>
    /// Holds a load attempt flag, its result and a message; set assigns all three together so they
    /// stay consistent.
    /// </summary>
    public class ResultadoCarga
    {
        public bool _tentouCarga, _resultadoCarga;
        public string _mensagem;

        public ResultadoCarga()
        {
            _tentouCarga = false;
            _resultadoCarga = false;
            _mensagem = null;
        }

        public void set(bool tentou, bool resultado, string mensagem)
        {
            _tentouCarga = tentou;
            _resultadoCarga = resultado;
            _mensagem = mensagem;
        }
    }
    
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>

        [STAThread]
        static void Main(string[] args)
        {
            // The registry check runs before the arguments are validated, so a missing class is
            // reported even when no arguments were given.
            var hasBIOREP = RegistryOperator.ClasseRegistrada(CLASSE_BIOREP);

            if (hasBIOREP)
                WriteLine("BIOREP - Presente");
            else
                WriteLine("BIOREP - Ausente");

            if (!hasBIOREP)
            {
                BioSecErro.MostraErro(BioSecErro.CLASSE_BIOREP_NAO_ENCONTRADA);
                return;
            }

            // Only args[0] is read here; the whole array is passed on to FrmEnvio.
            if (args.Length <= 0)
            {
                BioSecErro.MostraErro(BioSecErro.PARAMETROS_ESPERADOS_NAO_INFORMADOS);
                return;
            }

            //Verifica se o REP está configurado.
            if (!jaConfigurado(args[0]))
            {
                //Caso não esteja, pergunta se deve configurar.
                bool result = QualeRo.SimpleMessages.BioBox.ConfirmationBox("Este equipamento ainda não foi configurado.\nPara configurá-lo, execute a função \"Configurações\" no cadastro do equipamento." + "\n" + "Deseja configurar este REP agora?");

                // Declining ends the program without opening the sending form.
                if (!result)
                    return;

                //Caso queira, chama a tela de configuração.
                chamaConfig(args[0], Application.ExecutablePath.Substring(Application.ExecutablePath.LastIndexOf("\\") + 1));
                // Returns after configuring, so the sending form never opens in the same run.
                return;
            }

            // Visual style settings must come before Application.Run creates the first window.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmEnvio(args));
        }
    }
}
