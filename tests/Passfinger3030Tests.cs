/*
 * Drives the sensor-backed terminal through one full enrolment and one enrolment that is
 * cancelled. The ActiveX sensor must have its control created before the terminal wraps it. While
 * the test waits for the status to return to DISPONIVEL, it pumps Windows messages with
 * Application.DoEvents.
 */
using System.Threading;
using System.Windows.Forms;
using AxZKFPEngXControl;
using CadImpDig_EXE;
using Xunit;

namespace BioSec.Tests
{
    public class Passfinger3030Tests
    {
        [Fact]
        public void iniciarCadastro_esperaODedoEAoCadastrarFicaDisponivelComOModelo()
        {
            AxZKFPEngX _sensor = new AxZKFPEngX();
            _sensor.CreateControl();
            Passfinger3030 _terminal = new Passfinger3030(_sensor, 10);
            _terminal.iniciar();

            _terminal.iniciarCadastro();
            // Right after iniciarCadastro the terminal reports that it is waiting for the user's
            // finger.
            Assert.Equal(Passfinger3030.StatusTerminal.AGUARDANDO_CADASTRO_USUARIO, _terminal.getStatus());
            // Polls at most 200 times with 10 ms sleeps, so it waits about two seconds before the
            // assertion below fails.
            for (int i = 0; i < 200 && _terminal.getStatus() != Passfinger3030.StatusTerminal.DISPONIVEL; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.Equal(Passfinger3030.StatusTerminal.DISPONIVEL, _terminal.getStatus());
            Assert.Equal(Passfinger3030.ResultadoCadastro.SUCESSO, _terminal.getResultadoUltimoCadastro());
            Assert.False(string.IsNullOrEmpty(_terminal.getLastTemplate()));

            // Starting an enrolment and stopping it immediately must put the terminal straight
            // back to DISPONIVEL.
            _terminal.iniciarCadastro();
            _terminal.pararCadastro();
            Assert.Equal(Passfinger3030.StatusTerminal.DISPONIVEL, _terminal.getStatus());
            _terminal.parar();
        }
    }
}
