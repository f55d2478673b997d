/*
 * Sends the company and then the employees with fingerprints to the clock whose code is args[0].
 * Enviar opens both databases, looks up the clock's ip, port and key, and connects through
 * Passfinger2040. It then runs each EnvioREP load through carregar, which records its outcome in a
 * ResultadoCarga instead of letting it abort the click. If the connection is refused, neither load
 * is tried and descrever reports both as not sent.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QualeRo.SimpleMessages;
using BioGalneliaFW.Database;
using BioGalneliaFW.SecDatabase;
using BioGalneliaFW.REP;
using BioGalneliaFW.Envio;

namespace Envio_EXE
{
    /// <summary>
    /// Sends the company and the employees with their fingerprints to the clock args[0], and shows
    /// the result of each load.
    /// </summary>
    public partial class FrmEnvio : Form
    {
        private String _codSec;

        public FrmEnvio(string[] args)
        {
            InitializeComponent();
            _codSec = args[0];
            lblEquipamento.Text = "Equipamento: " + _codSec;
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            ResultadoCarga _empresa = new ResultadoCarga();
            ResultadoCarga _funcionarios = new ResultadoCarga();
            DBConnection _conn = new DBConnection();
            SecDBConnection _secConn = new SecDBConnection();
            Passfinger2040 _rep = new Passfinger2040();

            Cursor = Cursors.WaitCursor;
            try
            {
                _conn.Open();
                _secConn.Open();
                // When no equipment has this code, Rows[0] throws. That error is caught below and
                // shown as a database error.
                DataRow _equip = new TBLEquipamento(_conn).selecionarByCodSec(_codSec).Rows[0];
                if (_rep.conectar(_equip["ip"].ToString(), (int)_equip["porta"], (int)_equip["chave"]))
                {
                    EnvioREP _envio = new EnvioREP(_rep, _conn, _secConn);
                    // Each load runs in its own carregar, so a failed company load does not stop
                    // the employee load.
                    carregar(_empresa, delegate { return _envio.enviarEmpresa(_codSec); });
                    carregar(_funcionarios, delegate { return _envio.enviarFuncionarios(); });
                    _rep.desconectar();
                }
            }
            catch (Exception ex)
            {
                BioBox.ErrorBox("Erro ao consultar banco de dados: " + ex.Message);
                // Leaves without showing any load results. The finally block still closes both
                // connections and restores the cursor.
                return;
            }
            finally
            {
                _secConn.Close();
                _conn.Close();
                Cursor = Cursors.Default;
            }

            txtResultado.Text = descrever("Empresa", _empresa) + Environment.NewLine + descrever("Funcionários", _funcionarios);

            // Success is shown only when both loads report success.
            if (_empresa._resultadoCarga && _funcionarios._resultadoCarga)
                BioBox.OkBox("Carga enviada ao relógio.");
            else
                BioBox.ErrorBox("A carga não foi enviada por completo. Veja o resultado.");
        }

        /// <summary>
        /// Marks the load as tried in both cases. It stores either the load's summary or the
        /// exception message. For example, a clock rejecting employee X gives "Funcionários:
        /// falhou. O relógio recusou o funcionário X." in descrever.
        /// </summary>
        private static void carregar(ResultadoCarga resultado, Func<String> carga)
        {
            try
            {
                resultado.set(true, true, carga());
            }
            catch (Exception e)
            {
                resultado.set(true, false, e.Message);
            }
        }

        private static String descrever(String carga, ResultadoCarga resultado)
        {
            // Only loads that carregar never ran reach this, meaning the clock connection failed.
            if (!resultado._tentouCarga)
                return carga + ": não enviada, sem conexão com o relógio.";
            return carga + (resultado._resultadoCarga ? ": " : ": falhou. ") + resultado._mensagem;
        }
    }
}
