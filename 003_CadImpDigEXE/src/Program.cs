using System;
using System.Windows.Forms;
using QualeRo.Util;
using BioGalneliaFW.Util;
using BioGalneliaFW.Erro;

namespace CadImpDig_EXE
{
    /// <summary>
    /// Entry point; args[0] is the employee's id in the timekeeping database.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (!RegistryOperator.ClasseRegistrada(ClassesNecessarias.CLASSE_BIOKEY_2_3_0))
            {
                BioSecErro.MostraErro(BioSecErro.CLASSE_BIOKEY_NAO_ENCONTRADA);
                return;
            }
            if (args.Length <= 0)
            {
                BioSecErro.MostraErro(BioSecErro.PARAMETROS_ESPERADOS_NAO_INFORMADOS);
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmCadImpDig(args));
        }
    }
}
