/*
 * Pairs each employee of the security database with a local matrícula and keeps that person's
 * fingerprints, which are enrolled on the time clock named by args[0]. The form load connects to
 * the clock with the ip, porta and chave stored for that code and fills the employee grid. Each
 * change of selection runs mostrarFuncionario, which sets the _idSec, _pis, _idPessoa and
 * _matricula fields that every button reads. Saving writes the matrícula to the local Pessoa table
 * and copies it into the employee's identifier in the security database. Enrolling only starts the
 * read on the clock; the template is stored later, when the clock raises AoCadastrarDigital.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QualeRo.SimpleMessages;
using QualeRo.Util;
using QualeRo.Validacao;
using BioGalneliaFW.Database;
using BioGalneliaFW.SecDatabase;
using BioGalneliaFW.REP;
using BioGalneliaFW.Validacao;

namespace ManutImpDig_EXE
{
    /// <summary>
    /// Keeps each employee's matrícula and fingerprints for the clock args[0]: fingerprints are
    /// enrolled at the clock and stored in the local database.
    /// </summary>
    public partial class FrmManutencao : Form
    {
        private String _codSec;
        private Passfinger2040 _rep;
        private bool _conectado;
        /// <summary>
        /// These describe the row last shown by mostrarFuncionario; _idPessoa and _matricula stay 0
        /// when the employee has no Pessoa row, and the buttons test for that 0.
        /// </summary>
        private int _idSec, _idPessoa, _matricula;
        private String _pis;

        public FrmManutencao(string[] args)
        {
            InitializeComponent();
            // Started with no argument, args[0] throws IndexOutOfRangeException before the form is
            // built.
            _codSec = args[0];
            lblEquipamento.Text = "Equipamento: " + _codSec;
            // Ten fingers, 0 to 9; each item is a boxed int, which btnCadastrar_Click casts back.
            for (int i = 0; i <= 9; i++)
                cmbDedo.Items.Add(i);
            cmbDedo.SelectedIndex = 0;
            _rep = new Passfinger2040();
            // iniciarCadastro only starts the read; the clock reports the outcome through this
            // event, and Rep_AoCadastrarDigital saves the template.
            _rep.AoCadastrarDigital += new Passfinger2040.Passfinger2040_AoCadastrarDigital(this.Rep_AoCadastrarDigital);
        }

        private void FrmManutencao_Load(object sender, EventArgs e)
        {
            DBConnection _conn = new DBConnection();
            SecDBConnection _secConn = new SecDBConnection();
            try
            {
                _conn.Open();
                // With no Equipamento row for this code, Rows[0] throws; the catch reports a
                // database error and the grid is not filled, because the security-database query
                // comes after it.
                DataRow _equip = new TBLEquipamento(_conn).selecionarByCodSec(_codSec).Rows[0];
                // A failed connection only warns: the grid still loads, and _conectado false later
                // blocks enrolling and deleting on the clock.
                _conectado = _rep.conectar(_equip["ip"].ToString(), (int)_equip["porta"], (int)_equip["chave"]);
                if (!_conectado)
                    BioBox.ErrorBox("Não foi possível conectar ao relógio " + _equip["ip"] + ".");

                _secConn.Open();
                dgvFuncionarios.DataSource = new SecTBLFuncionario(_secConn).selecionarTodos();
                DBGridManager.setColumnHeaders(dgvFuncionarios, true, new ColumnNameAndLabel[] {
                    new ColumnNameAndLabel("nome", "Nome"),
                    new ColumnNameAndLabel("n_identificador", "Identificador"),
                    new ColumnNameAndLabel("n_pis", "PIS") });
            }
            catch (Exception ex)
            {
                BioBox.ErrorBox("Erro ao consultar banco de dados: " + ex.Message);
            }
            finally
            {
                _secConn.Close();
                _conn.Close();
            }
        }

        private void FrmManutencao_FormClosed(object sender, FormClosedEventArgs e)
        {
            // desconectar is called only when conectar succeeded in the load.
            if (_conectado)
                _rep.desconectar();
        }

        /// <summary>
        /// The chosen employee's matrícula (empty when none) and stored fingers.
        /// </summary>
        private void mostrarFuncionario()
        {
            // CurrentRow is null when the grid has no rows.
            if (dgvFuncionarios.CurrentRow == null) return;
            DataRowView _func = (DataRowView)dgvFuncionarios.CurrentRow.DataBoundItem;
            _idSec = (int)_func["id"];
            _pis = StringUtils.keepOnlyNumbers(_func["n_pis"].ToString());
            lblFuncionario.Text = _func["nome"].ToString();
            // Reset before the query, so a missing Pessoa row or a failed query leaves matrícula 0
            // and an empty list rather than the previous employee's data.
            _idPessoa = 0;
            _matricula = 0;
            lstDigitais.Items.Clear();

            DBConnection _conn = new DBConnection();
            try
            {
                _conn.Open();
                TBLPessoa _tblPessoa = new TBLPessoa(_conn);
                DataTable _pessoa = _tblPessoa.selecionarByIdSec(_idSec);
                // Only the first Pessoa row with this idSec is used.
                if (_pessoa.Rows.Count > 0)
                {
                    _idPessoa = (int)_pessoa.Rows[0]["idPessoa"];
                    _matricula = (int)_pessoa.Rows[0]["Matricula"];
                    foreach (DataRow _digital in _tblPessoa.selecionaDigitais(_idPessoa).Rows)
                        lstDigitais.Items.Add("Dedo " + _digital["idDedo"]);
                }
            }
            catch (Exception ex)
            {
                BioBox.ErrorBox("Erro ao consultar banco de dados: " + ex.Message);
            }
            finally
            {
                _conn.Close();
            }
            // A matrícula of 0 shows as empty text, which the
            // Validador_NumeroMatriculaValido(false) check in btnSalvar_Click rejects.
            txtMatricula.Text = (_matricula > 0) ? _matricula.ToString() : "";
        }

        private void dgvFuncionarios_SelectionChanged(object sender, EventArgs e)
        {
            mostrarFuncionario();
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            if (dgvFuncionarios.CurrentRow == null) return;
            FormValidator _validador = new FormValidator();
            // Passing the person's own id lets the current matrícula count as free, as the tests
            // show for 7171.
            _validador.Adiciona("Matrícula", txtMatricula.Text, new Validador_NumeroMatriculaValido(false));
            _validador.Adiciona("Matrícula", txtMatricula.Text, (_idPessoa > 0) ? new Validador_MatriculaDisponivel(_idPessoa) : new Validador_MatriculaDisponivel());
            // The matrícula is also written as the employee's security identifier, so it must not
            // belong to another employee there; _idSec itself is excluded.
            _validador.Adiciona("Identificador", txtMatricula.Text, new Validador_IdentificadorSecDisponivel(_idSec));
            if (!_validador.validarItens())
            {
                _validador.showErros();
                return;
            }

            // Parse runs only after validation passed; the tests show 999999999 accepted and
            // 1000000000 rejected, so the number fits an int.
            int _mat = int.Parse(txtMatricula.Text);
            DBConnection _conn = new DBConnection();
            SecDBConnection _secConn = new SecDBConnection();
            try
            {
                _conn.Open();
                TBLPessoa _tblPessoa = new TBLPessoa(_conn);
                if (_idPessoa > 0)
                {
                    // An existing person keeps the stored Privilegio, Pis, senha and cartao; only
                    // idSec and the matrícula change.
                    DataRow _pessoa = _tblPessoa.selecionar(_idPessoa).Rows[0];
                    _tblPessoa.alterar(_idPessoa, _idSec, _mat, (int)_pessoa["Privilegio"], _pessoa["Pis"].ToString(), (int)_pessoa["senha"], (int)_pessoa["cartao"]);
                }
                else
                {
                    // A new person gets privilege 0, the PIS read from the grid, and senha and
                    // cartao 0.
                    _tblPessoa.inserir(_idSec, _mat, 0, _pis, 0, 0);
                }

                _secConn.Open();
                // If this update fails, the Pessoa row is already written; the catch reports the
                // error and returns without refreshing.
                new SecTBLFuncionario(_secConn).atualizaNumIdentificador(_idSec, _mat);
                ((DataRowView)dgvFuncionarios.CurrentRow.DataBoundItem)["n_identificador"] = _mat.ToString();
            }
            catch (Exception ex)
            {
                BioBox.ErrorBox("Erro ao salvar a matrícula: " + ex.Message);
                return;
            }
            finally
            {
                _secConn.Close();
                _conn.Close();
            }
            // The refresh reloads _idPessoa and _matricula, so a person inserted just now gets the
            // id that the enroll and delete buttons need.
            mostrarFuncionario();
            BioBox.OkBox("Matrícula salva.");
        }

        private void btnCadastrar_Click(object sender, EventArgs e)
        {
            // The clock enrolls by matrícula, so a saved Pessoa row with a matrícula is needed
            // first.
            if (_matricula <= 0)
            {
                BioBox.AtentionBox("Salve a matrícula do funcionário antes de cadastrar digitais.");
                return;
            }
            // When not connected, the short-circuit skips iniciarCadastro and shows the same
            // error.
            if (!_conectado || !_rep.iniciarCadastro(_matricula, (int)cmbDedo.SelectedItem))
                BioBox.ErrorBox("O relógio não iniciou o cadastro da digital.");
        }

        /// <summary>
        /// The clock read the finger: its template replaces that finger of the person.
        /// </summary>
        private void Rep_AoCadastrarDigital(int matricula, int dedo, bool sucesso)
        {
            // A failed read writes nothing locally.
            if (!sucesso)
            {
                BioBox.ErrorBox("O cadastro da digital falhou no relógio.");
                return;
            }
            DBConnection _conn = new DBConnection();
            try
            {
                _conn.Open();
                TBLPessoa _tblPessoa = new TBLPessoa(_conn);
                // The person is found by the matrícula the clock reports, not by the fields, so
                // the template goes to the enrolled person even if the selection has since
                // changed.
                int _id = _tblPessoa.selecionarIdBioPelaMat(matricula);
                // Deleting first means a new read replaces that finger's template instead of
                // adding a second row.
                _tblPessoa.excluirDigital(_id, dedo);
                // The stored template is read back from the clock with getDigital.
                _tblPessoa.inserirDigital(_id, dedo, _rep.getDigital(matricula, dedo));
            }
            catch (Exception ex)
            {
                BioBox.ErrorBox("Erro ao gravar a digital: " + ex.Message);
            }
            finally
            {
                _conn.Close();
            }
            // The refresh lists the fingers of whichever employee is now selected.
            mostrarFuncionario();
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            // Without a Pessoa row there are no local fingerprints to delete.
            if (_idPessoa <= 0) return;
            if (!BioBox.ConfirmationBox("Excluir todas as digitais de " + lblFuncionario.Text + "?")) return;
            // The clock is cleared first; if it refuses or is not connected, the local rows are
            // kept. With matrícula 0 the clock is skipped and only local rows go.
            if (_matricula > 0 && !(_conectado && _rep.excluirDigitais(_matricula)))
            {
                BioBox.ErrorBox("O relógio não excluiu as digitais.");
                return;
            }
            DBConnection _conn = new DBConnection();
            try
            {
                _conn.Open();
                new TBLPessoa(_conn).excluirDigitais(_idPessoa);
            }
            catch (Exception ex)
            {
                BioBox.ErrorBox("Erro ao excluir as digitais: " + ex.Message);
            }
            finally
            {
                _conn.Close();
            }
            mostrarFuncionario();
        }
    }
}
