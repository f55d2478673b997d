/*
 * Runs tests of the local database tables, the security-database tables, the Wizard helpers, the
 * error text and the validators. Each test instance opens the shared biosec.mdb and closes it in
 * Dispose. Rows written by one test stay for the rest of the run, so each test uses its own codes,
 * matrículas and idSec values (77, 88, 5151, 6161, 7171, 901 to 903). Tests that change the
 * security database get a fresh psec.dat in a new folder, except the validator test, which edits
 * the shared one.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BioGalneliaFW.Database;
using BioGalneliaFW.Erro;
using BioGalneliaFW.SecDatabase;
using BioGalneliaFW.Util;
using BioGalneliaFW.Validacao;
using QualeRo.Validacao;
using Xunit;

namespace BioSec.Tests
{
    public class BioGalneliaTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own open connection.
        /// </summary>
        private DBConnection _conn;

        public BioGalneliaTests()
        {
            // The empty call runs the static constructor of Bancos, once a run, which deletes
            // biosec.mdb and rebuilds psec.dat.
            Bancos.iniciar();
            _conn = new DBConnection();
            _conn.Open();
        }

        public void Dispose()
        {
            _conn.Close();
        }

        [Fact]
        public void DBConnection_criaOBancoComAsTabelasNaPrimeiraAbertura()
        {
            // The first Open creates the file with its tables, as these assertions check.
            Assert.True(_conn.existeBanco());
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "biosec.mdb")));
            string[] _tabelas = _conn.GetSchema("Tables", null).Rows.Cast<DataRow>().Select(r => (string)r["TABLE_NAME"]).ToArray();
            // Subset lets the database hold other tables besides these three.
            Assert.Subset(_tabelas.ToHashSet(), new[] { "Digital", "Equipamento", "Pessoa" }.ToHashSet());
        }

        [Fact]
        public void TBLEquipamento_guardaAlteraEExcluiEquipamentos()
        {
            TBLEquipamento _tbl = new TBLEquipamento(_conn);
            _tbl.inserir("77", "127.0.0.1", 3000, 5, 0, 0, false);
            DataRow _linha = _tbl.selecionarByCodSec("77").Rows[0];
            int _id = (int)_linha["idEquipamento"];
            // inserir's last argument, false, is stored as "N".
            Assert.Equal("N", _linha["flagBaixarTudo"]);

            _tbl.alterar(_id, "77", "127.0.0.2", 4370, 9, 10, 20, false, true);
            _linha = _tbl.selecionar(_id).Rows[0];
            Assert.Equal(new object[] { "127.0.0.2", 4370, 5, 10, 20, "S" },
                new[] { _linha["ip"], _linha["porta"], _linha["chave"], _linha["ultimoNSR"], _linha["totalBaixado"], _linha["flagBaixarTudo"] });

            _tbl.alterar(_id, "77", "127.0.0.2", 4370, 9, 10, 20, true, true);
            _tbl.alterarUltimoNSRLido(_id, 11);
            _tbl.alterarTotalMarcacoesLidas(_id, 21);
            // The single-column setters overwrite 10 with 11, 20 with 21, and "S" with "N".
            _tbl.alterarFlagBaixaTodos(_id, false);
            _linha = _tbl.selecionar(_id).Rows[0];
            Assert.Equal(new object[] { 9, 11, 21, "N" },
                new[] { _linha["chave"], _linha["ultimoNSR"], _linha["totalBaixado"], _linha["flagBaixarTudo"] });

            _tbl.excluir(_id);
            // selecionar returns an empty table for a deleted id; it does not throw.
            Assert.Equal(0, _tbl.selecionar(_id).Rows.Count);
        }

        [Fact]
        public void TBLPessoa_guardaPessoasESuasDigitais()
        {
            TBLPessoa _tbl = new TBLPessoa(_conn);
            _tbl.inserir(901, 5151, 0, "99900011122", 0, 0);
            int _id = _tbl.selecionarIdBioPelaMat(5151);
            Assert.Equal(901, (int)_tbl.selecionarByPIS("99900011122").Rows[0]["idSec"]);
            Assert.False(_tbl.matriculaDisponivel(0, 5151));
            // An id of 0 means a new person, so 5151 is taken; passing the owner's id counts the
            // owner's own matrícula as free.
            Assert.True(_tbl.matriculaDisponivel(_id, 5151));

            _tbl.alterar(_id, 901, 5252, 1, "99900011122", 12, 34);
            Assert.Equal(5252, _tbl.selecionarMatriculaById(_id));
            Assert.True(_tbl.temMatricula(_id));

            _tbl.inserirDigital(_id, 1, "modelo-1");
            _tbl.inserirDigital(_id, 6, "modelo-6");
            Assert.Equal(2, _tbl.selecionaDigitais(_id).Rows.Count);
            Assert.Equal("modelo-6", _tbl.selecionaDigital(_id, 6).Rows[0]["template"]);
            _tbl.excluirDigital(_id, 1);
            // After finger 1 is deleted, only finger 6 remains, found here through the PIS.
            Assert.Equal(1, _tbl.selecionaDigitaisPeloPis("99900011122").Rows.Count);

            // The fingerprints go before the person; the foreign key checked in the next test
            // refuses the opposite order.
            _tbl.excluirDigitais(_id);
            _tbl.excluir(_id);
            Assert.Equal(0, _tbl.selecionar(_id).Rows.Count);
        }

        [Fact]
        public void TBLPessoa_chaveEstrangeiraRecusaDigitalSemPessoaEPessoaComDigitais()
        {
            TBLPessoa _tbl = new TBLPessoa(_conn);
            _tbl.inserir(902, 6161, 0, "99900011133", 0, 0);
            int _id = _tbl.selecionarIdBioPelaMat(6161);
            _tbl.inserirDigital(_id, 2, "modelo-2");

            Assert.ThrowsAny<Exception>(() => _tbl.excluir(_id));
            // _id + 1000 is taken to be an id with no Pessoa row.
            Assert.ThrowsAny<Exception>(() => _tbl.inserirDigital(_id + 1000, 2, "sem-pessoa"));
            // The refused delete left the person in place.
            Assert.Equal(1, _tbl.selecionarByIdSec(902).Rows.Count);
        }

        [Fact]
        public void SecTBLFuncionario_eSecTBLEmpresas_lemEAtualizamOPsec()
        {
            // A psec.dat of its own, so the identifier changes here don't reach the shared file
            // that the validator test reads.
            SecDBConnection _sec = new SecDBConnection(Bancos.psec(Bancos.pastaNova()));
            _sec.Open();
            try
            {
                SecTBLFuncionario _func = new SecTBLFuncionario(_sec);
                Assert.Equal(new[] { "Ana Souza", "Bruno Lima", "Carla Dias" },
                    _func.selecionarTodos().Rows.Cast<DataRow>().Select(r => (string)r["nome"]).ToArray());
                // n_pis comes back as stored, with punctuation.
                Assert.Equal("130.65432.09-8", _func.selecionar(2).Rows[0]["n_pis"]);

                _func.atualizaNumIdentificador(2, 55);
                Assert.Equal("Bruno Lima", _func.selecionarByIdentificador("55").Rows[0]["nome"]);
                Assert.True(_func.numIdentificadorDisponivel(2, "55"));
                // Id 2 owns identifier 55, so it counts as free for id 2; for id 0 it is taken.
                Assert.False(_func.numIdentificadorDisponivel(0, "55"));
                _func.atualizaNumIdentificador(2, 0);
                // An identifier of 0 is stored as NULL, not as 0.
                Assert.Equal(DBNull.Value, _func.selecionar(2).Rows[0]["n_identificador"]);

                SecTBLEmpresas _emp = new SecTBLEmpresas(_sec);
                Assert.Equal("12.345.678/0001-90", _emp.selecionaPeloRelogio("1").Rows[0]["cnpj"]);
                // A clock with no company gives an empty table.
                Assert.Equal(0, _emp.selecionaPeloRelogio("9").Rows.Count);
            }
            finally
            {
                _sec.Close();
            }
        }

        [Fact]
        public void Wizard_insereOModeloUmaVezNoProximoId()
        {
            string _vazia = Bancos.pastaNova();
            Bancos.psec(_vazia);
            Assert.False(Wizard.TemModeloDalvovia(_vazia));
            Assert.True(Wizard.InsereModeloDalvovia(_vazia));
            Assert.True(Wizard.InsereModeloDalvovia(_vazia));
            Assert.True(Wizard.TemModeloDalvovia(_vazia));
            // The second insert adds no row but still returns true; with no models in the table,
            // the new Id is 101.
            Assert.Equal(new[] { 101 }, ids(_vazia));

            string _comModelos = Bancos.pastaNova();
            Bancos.executar(Bancos.psec(_comModelos), "insert into equipamentos_modelos (Id, marca, modelo) values (@p0, @p1, @p2)", 7, "OUTRA", "MODELO X");
            Assert.True(Wizard.InsereModeloDalvovia(_comModelos));
            // With model Id 7 already present, the new model gets the next Id, 8.
            Assert.Equal(new[] { 7, 8 }, ids(_comModelos));

            // A folder with no psec.dat has no model.
            Assert.False(Wizard.TemModeloDalvovia(Bancos.pastaNova()));
        }

        private static int[] ids(string pasta)
        {
            SecDBConnection _sec = new SecDBConnection(Path.Combine(pasta, "psec.dat"));
            _sec.Open();
            try
            {
                return _sec.GetDataTable("select Id from equipamentos_modelos order by Id").Rows.Cast<DataRow>().Select(r => (int)r["Id"]).ToArray();
            }
            finally
            {
                _sec.Close();
            }
        }

        [Fact]
        public void Wizard_confereInstalacaoConfiguracaoEChamaOConfig()
        {
            string _pasta = Bancos.pastaNova();
            Bancos.psec(_pasta);
            // The folder counts as an installation once pontos.exe exists there; an empty file is
            // enough.
            Assert.False(Wizard.checkPastaGalnelia(_pasta));
            File.WriteAllText(Path.Combine(_pasta, "pontos.exe"), "");
            Assert.True(Wizard.checkPastaGalnelia(_pasta));

            Assert.False(Wizard.jaConfigurado("88"));
            new TBLEquipamento(_conn).inserir("88", "127.0.0.1", 3000, 0, 0, 0, false);
            // jaConfigurado is true once the local Equipamento table has the code.
            Assert.True(Wizard.jaConfigurado("88"));

            string _config = Path.Combine(Application.StartupPath, "config.exe");
            string _saida = Path.Combine(_pasta, "config.txt");
            // Replaces config.exe with a shell script that writes its arguments to config.txt, so
            // the test needs a Unix shell and chmod.
            File.WriteAllText(_config, "#!/bin/sh\necho \"$@\" > " + _saida + "\n");
            Process.Start("chmod", "+x " + _config).WaitForExit();
            string _atual = Environment.CurrentDirectory;
            // chamaConfig is started with the working directory set to the program folder, where
            // the script is.
            Environment.CurrentDirectory = Application.StartupPath;
            try
            {
                Wizard.chamaConfig("88", "envio.exe");
                // chamaConfig does not wait for the process: this polls up to 100 times 100 ms, 10
                // s in all, and then waits 100 ms more so the echo can finish writing.
                for (int i = 0; i < 100 && !File.Exists(_saida); i++) Thread.Sleep(100);
                Thread.Sleep(100);
                Assert.Equal("88 envio.exe", File.ReadAllText(_saida).Trim());
            }
            finally
            {
                // Restored and deleted even when an assertion fails, so later tests see the
                // original directory and no script.
                Environment.CurrentDirectory = _atual;
                File.Delete(_config);
            }
        }

        [Fact]
        public void BioSecErro_mostraAMensagemComOCodigoEmCincoDigitos()
        {
            string _texto = BioSecErro.CLASSE_BIOKEY_NAO_ENCONTRADA.ToString();
            // Error code 3 appears zero-padded to five digits, 00003.
            Assert.StartsWith("O componente de comunicação com coletor de mesa não está registrado no sistema.\nCódigo do Erro: 00003\n", _texto);
        }

        [Fact]
        public void Validadores_conferemMatriculaEIdentificador()
        {
            IValitador _valido = new Validador_NumeroMatriculaValido(true);
            // With true, a blank " " passes; numbers must be 1 to 999999999.
            Assert.True(_valido.validar(" "));
            Assert.True(_valido.validar("999999999"));
            Assert.False(_valido.validar("0"));
            Assert.False(_valido.validar("1000000000"));
            // With false, empty text fails.
            Assert.False(new Validador_NumeroMatriculaValido(false).validar(""));

            TBLPessoa _pessoa = new TBLPessoa(_conn);
            _pessoa.inserir(903, 7171, 0, "99900011144", 0, 0);
            int _id = _pessoa.selecionarIdBioPelaMat(7171);
            Assert.False(new Validador_MatriculaDisponivel().validar("7171"));
            Assert.True(new Validador_MatriculaDisponivel(_id).validar("7171"));
            // A non-number fails even when an id is given.
            Assert.False(new Validador_MatriculaDisponivel(_id).validar("setenta"));

            // The default connection opens the shared psec.dat, so employee 3 keeps identifier
            // 7171 for the rest of the run.
            SecDBConnection _sec = new SecDBConnection();
            _sec.Open();
            new SecTBLFuncionario(_sec).atualizaNumIdentificador(3, 7171);
            _sec.Close();
            Validador_IdentificadorSecDisponivel _ident = new Validador_IdentificadorSecDisponivel(1);
            Assert.False(_ident.validar("7171"));
            // For employee 1, 7171 is taken, and the message names its owner, Carla Dias; for
            // employee 3, the owner, it is free.
            Assert.Equal("O número de identificador informado pertence ao funcionário Carla Dias", _ident.getMensagemErro());
            Assert.True(new Validador_IdentificadorSecDisponivel(3).validar("7171"));
        }
    }
}
