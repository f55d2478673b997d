/*
 * Entry point that exits with an error unless a required class is registered and an argument is
 * given. With the first argument it either starts configuration for an unconfigured device or
 * opens the maintenance form.
 */
using System;
using QualeRo.Util;
using QualeRo.SimpleMessages;
using System.Windows.Forms;
using BioGalneliaFW.Util;
using BioGalneliaFW.Erro;

namespace ManutImpDig_EXE
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // This check runs before any argument handling, so a missing registration stops the
            // program even when arguments are present.
            bool classeRegistrada = RegistryOperator.ClasseRegistrada(ClassesNecessarias.CLASSE_BIOREP);
            if (!classeRegistrada)
            {
                BioSecErro.MostraErro(BioSecErro.CLASSE_BIOREP_NAO_ENCONTRADA);
                return;
            }
            if (args.Length > 0)
            {
                // Only args[0] is checked here, but the whole array is passed to the form.
                if (!Wizard.jaConfigurado(args[0]))
                {
                    // Não foi configurado
                    bool config = BioBox.ConfirmationBox("Este equipamento ainda não foi configurado.\nPara configurá-lo, execute a função \"Configurações\" no cadastro do equipamento.\nDeseja configurar este REP agora?");
                    if (!config)
                    {
                        return;
                    }
                    // Passes the executable's file name only, e.g. "C:\x\App.exe" gives "App.exe";
                    // the form is not opened afterwards.
                    Wizard.chamaConfig(args[0], Application.ExecutablePath.Substring(Application.ExecutablePath.LastIndexOf("\\") + 1));
                }
                else
                {
                    // Visual style settings must come before Application.Run.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new FrmManutencao(args));
                }
            }
            else
            {
                BioSecErro.MostraErro(BioSecErro.PARAMETROS_ESPERADOS_NAO_INFORMADOS);
            }
        }
    }
}
