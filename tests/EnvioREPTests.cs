/*
 * Integration tests for sending a company and its employees to a clock. The constructor starts the
 * databases, opens the main and secondary connections, and connects a Passfinger2040 to port 3000
 * on the local machine. It then builds the EnvioREP over those three objects. Dispose undoes this
 * after each test. One test seeds people and fingerprints, then checks both summary messages and
 * the fingerprints that reach the clock. The other checks the error for equipment that has no
 * company.
 */
using System;
using BioGalneliaFW.Database;
using BioGalneliaFW.Envio;
using BioGalneliaFW.REP;
using BioGalneliaFW.SecDatabase;
using Xunit;

namespace BioSec.Tests
{
    public class EnvioREPTests : IDisposable
    {
        private DBConnection _conn = new DBConnection();
        private SecDBConnection _secConn = new SecDBConnection(Bancos.psec(Bancos.pastaNova()));
        private Passfinger2040 _rep = new Passfinger2040();
        private EnvioREP _envio;

        public EnvioREPTests()
        {
            Bancos.iniciar();
            _conn.Open();
            _secConn.Open();
            _rep.conectar("127.0.0.1", 3000, 0);
            _envio = new EnvioREP(_rep, _conn, _secConn);
        }

        public void Dispose()
        {
            // Teardown runs in the reverse order of the constructor: clock first, then the
            // secondary connection, then the main one.
            _rep.desconectar();
            _secConn.Close();
            _conn.Close();
        }

        [Fact]
        public void enviar_mandaAEmpresaEOsFuncionariosComMatriculaEDigitais()
        {
            TBLPessoa _pessoa = new TBLPessoa(_conn);
            _pessoa.inserir(1, 301, 0, "12054321987", 0, 0);
            // Fingerprints are attached to the internal id that is looked up by registration, not
            // to the registration itself.
            int _id = _pessoa.selecionarIdBioPelaMat(301);
            _pessoa.inserirDigital(_id, 1, "digital-ana-1");
            _pessoa.inserirDigital(_id, 6, "digital-ana-6");
            // The second person gets registration 0 and no fingerprints.
            _pessoa.inserir(2, 0, 0, "13065432098", 0, 0);

            Assert.Equal("Empresa Padaria Pão Quente Ltda enviada (CNPJ 12345678000190).", _envio.enviarEmpresa("1"));
            // Only the person with registration 301 counts as sent, together with the two
            // fingerprints inserted above.
            Assert.Equal("1 funcionário(s) e 2 digital(is) enviados; 2 funcionário(s) sem matrícula não enviados.", _envio.enviarFuncionarios());
            // The clock stores fingerprints by registration and finger number, so they are read
            // back with 301 rather than with the database id.
            Assert.Equal("digital-ana-1", _rep.getDigital(301, 1));
            Assert.Equal("digital-ana-6", _rep.getDigital(301, 6));
        }

        [Fact]
        public void enviarEmpresa_falhaParaEquipamentoSemEmpresa()
        {
            // Equipment "9" has no company. Any exception type is accepted, and only its message
            // text is checked.
            Exception _erro = Assert.ThrowsAny<Exception>(() => _envio.enviarEmpresa("9"));
            Assert.Contains("não tem empresa", _erro.Message);
        }
    }
}
