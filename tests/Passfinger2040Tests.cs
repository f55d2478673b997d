/*
 * Enrolment on the clock finishes asynchronously. iniciarCadastro returns at once, and the outcome
 * arrives later through AoCadastrarDigital. The test therefore blocks on a ManualResetEvent for up
 * to five seconds before it checks the reported registration, finger and success flag, and the
 * stored fingerprint.
 */
using System.Threading;
using BioGalneliaFW.REP;
using Xunit;

namespace BioSec.Tests
{
    public class Passfinger2040Tests
    {
        [Fact]
        public void iniciarCadastro_avisaADigitalCadastradaPeloEventoDoRelogio()
        {
            Passfinger2040 _rep = new Passfinger2040();
            ManualResetEvent _avisou = new ManualResetEvent(false);
            int[] _recebido = null;
            _rep.AoCadastrarDigital += (matricula, dedo, sucesso) =>
            {
                _recebido = new[] { matricula, dedo, sucesso ? 1 : 0 };
                _avisou.Set();
            };

            Assert.True(_rep.conectar("127.0.0.1", 3000, 0));
            Assert.True(_rep.iniciarCadastro(42, 3));
            Assert.True(_avisou.WaitOne(5000));
            Assert.Equal(new[] { 42, 3, 1 }, _recebido);
            Assert.False(string.IsNullOrEmpty(_rep.getDigital(42, 3)));
            _rep.desconectar();
        }
    }
}
