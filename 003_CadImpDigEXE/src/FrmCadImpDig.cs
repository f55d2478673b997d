/*
 * Enrols up to ten fingers of one employee with a desktop reader and saves them to that employee's
 * person record. The constructor reads the employee id from args[0], builds ten Dedo slots and
 * wires the Passfinger3030 events. Load then reads the name and PIS and starts the reader. Each
 * Cadastrar remembers the selected finger, and the AoCadastrar callback stores the reader's last
 * template in that slot. Salvar writes only the collected slots. Closing the form stops the
 * reader.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AxZKFPEngXControl;
using QualeRo.SimpleMessages;
using QualeRo.Util;
using BioGalneliaFW.Database;
using BioGalneliaFW.SecDatabase;

namespace CadImpDig_EXE
{
    /// <summary>
    /// Enrols the fingerprints of the employee args[0] with the desktop reader and saves them for
    /// that employee's person.
    /// </summary>
    public partial class FrmCadImpDig : Form
    {
        private const int VERSAO_ENGINE = 10;

        private int _idSec;
        private String _pis;
        private Passfinger3030 _terminal;
        /// <summary>
        /// Slot i is built as Dedo(i) and listed as row i, so a list row index, an array index and
        /// a finger index are the same number.
        /// </summary>
        private Dedo[] _dedos = new Dedo[10];
        /// <summary>
        /// Set when an enrolment starts and read when its result arrives. A second Cadastrar before
        /// the result moves it to the newly selected finger.
        /// </summary>
        private int _dedoEmCadastro;

        public FrmCadImpDig(string[] args)
        {
            InitializeComponent();
            // Throws if args[0] is not an integer. Program only checks that an argument exists.
            _idSec = int.Parse(args[0]);
            for (int i = 0; i < _dedos.Length; i++)
                _dedos[i] = new Dedo(i);
            // At this point nothing is selected, so mostrarDedos restores index -1. The next line
            // then picks the first finger.
            mostrarDedos();
            lstDedos.SelectedIndex = 0;

            _terminal = new Passfinger3030(axSensor, VERSAO_ENGINE);
            _terminal.AoCadastrar += new Passfinger3030.TerminalManager_AoCadastrar(this.Terminal_AoCadastrar);
            _terminal.AoReceberImagem += new Passfinger3030.TerminalManager_AoReceberImagem(this.Terminal_AoReceberImagem);
            _terminal.AoReceberInformacaoDedo += new Passfinger3030.TerminalManager_AoReceberInformacaoDedo(this.Terminal_AoReceberInformacaoDedo);
        }

        private void FrmCadImpDig_Load(object sender, EventArgs e)
        {
            SecDBConnection _secConn = new SecDBConnection();
            try
            {
                _secConn.Open();
                DataTable _func = new SecTBLFuncionario(_secConn).selecionar(_idSec);
                // Not-found shows an error and closes. The return skips starting the reader, and
                // finally still closes the connection.
                if (_func.Rows.Count <= 0)
                {
                    BioBox.ErrorBox("Funcionário " + _idSec + " não encontrado.");
                    Close();
                    return;
                }
                lblFuncionario.Text = _func.Rows[0]["nome"].ToString();
                // Kept as digits only, for creating the person in btnSalvar_Click.
                _pis = StringUtils.keepOnlyNumbers(_func.Rows[0]["n_pis"].ToString());
            }
            catch (Exception ex)
            {
                BioBox.ErrorBox("Erro ao consultar banco de dados: " + ex.Message);
            }
            finally
            {
                _secConn.Close();
            }
            // Also reached after a database error, which is only reported. The form stays open
            // with the reader running.
            _terminal.iniciar();
        }

        private void FrmCadImpDig_FormClosed(object sender, FormClosedEventArgs e)
        {
            _terminal.parar();
        }

        private void mostrarDedos()
        {
            // Items.Clear drops the selection, so it is saved first and put back after the rows
            // are rebuilt.
            int _escolhido = lstDedos.SelectedIndex;
            lstDedos.Items.Clear();
            foreach (Dedo _dedo in _dedos)
                lstDedos.Items.Add("Dedo " + _dedo.indice + (_dedo.coletado ? " - coletado" : ""));
            lstDedos.SelectedIndex = _escolhido;
        }

        private void btnCadastrar_Click(object sender, EventArgs e)
        {
            // Captured now, so changing the list selection during enrolment does not change which
            // slot receives the template.
            _dedoEmCadastro = lstDedos.SelectedIndex;
            lblQualidade.Text = "Coloque o dedo no leitor.";
            _terminal.iniciarCadastro();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            _terminal.pararCadastro();
            lblQualidade.Text = "Cadastro cancelado.";
        }

        private void Terminal_AoReceberImagem(AxZKFPEngX sender, Image img)
        {
            // The old image is disposed only after the PictureBox points at the new one, so the
            // box never holds a disposed image.
            Image _anterior = picDigital.Image;
            picDigital.Image = img;
            if (_anterior != null) _anterior.Dispose();
        }

        private void Terminal_AoReceberInformacaoDedo(AxZKFPEngX sender, bool valido)
        {
            lblQualidade.Text = valido ? "Qualidade: boa" : "Qualidade: ruim, coloque o dedo de novo.";
        }

        private void Terminal_AoCadastrar(AxZKFPEngX sender, bool sucesso)
        {
            if (!sucesso)
            {
                BioBox.ErrorBox("O cadastro da digital falhou.");
                return;
            }
            // The template is read right after the success event. Setting coletado marks the slot
            // for btnSalvar_Click.
            _dedos[_dedoEmCadastro].template = _terminal.getLastTemplate();
            _dedos[_dedoEmCadastro].coletado = true;
            lblQualidade.Text = "Dedo " + _dedoEmCadastro + " coletado.";
            mostrarDedos();
        }

        /// <summary>
        /// Each collected finger replaces that finger of the employee's person; the person is
        /// created when there is none.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e)
        {
            DBConnection _conn = new DBConnection();
            try
            {
                _conn.Open();
                TBLPessoa _tblPessoa = new TBLPessoa(_conn);
                DataTable _pessoa = _tblPessoa.selecionarByIdSec(_idSec);
                if (_pessoa.Rows.Count <= 0)
                {
                    // No person row exists for this employee yet. One is inserted with the PIS and
                    // zeros for the other values, then read back to get its idPessoa.
                    _tblPessoa.inserir(_idSec, 0, 0, _pis, 0, 0);
                    _pessoa = _tblPessoa.selecionarByIdSec(_idSec);
                }
                int _idPessoa = (int)_pessoa.Rows[0]["idPessoa"];
                foreach (Dedo _dedo in _dedos)
                {
                    if (!_dedo.coletado) continue;
                    // Deleting that finger first means saving it again replaces the stored
                    // template. Fingers not collected in this session are left as they are.
                    _tblPessoa.excluirDigital(_idPessoa, _dedo.indice);
                    _tblPessoa.inserirDigital(_idPessoa, _dedo.indice, _dedo.template);
                }
            }
            catch (Exception ex)
            {
                BioBox.ErrorBox("Erro ao salvar as digitais: " + ex.Message);
                // Skips the success message. The finally block still closes the connection.
                return;
            }
            finally
            {
                _conn.Close();
            }
            BioBox.OkBox("Digitais salvas.");
        }
    }
}
