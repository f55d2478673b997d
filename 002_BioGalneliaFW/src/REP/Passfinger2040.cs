/*
 * Wraps the BIOREP clock component so that each public method forwards to one component call and
 * returns its result unchanged. A false result is passed on, not thrown. The constructor creates
 * the component and subscribes to its OnEnrollFinger event. Because of this, an enrolment started
 * by iniciarCadastro reports back later through AoCadastrarDigital, as a plain success flag.
 * FrmEnvio calls conectar first, sends data through EnvioREP and then calls desconectar.
 */
using System;
using BioREP;

namespace BioGalneliaFW.REP
{
    /// <summary>
    /// The PASSFINGER 2040 time clock, through its BIOREP component: company, employees and
    /// fingerprints sent to it, and fingerprints enrolled at it.
    /// </summary>
    public class Passfinger2040
    {
        /// <summary>
        /// Every method and the enrolment event go through this one component instance, created in
        /// the constructor.
        /// </summary>
        private BIOREPClass _rep;

        /// <summary>
        /// Subscribers get the matricula and finger that the component reported, and sucesso is
        /// true only when the component's result code was 0.
        /// </summary>
        public delegate void Passfinger2040_AoCadastrarDigital(int matricula, int dedo, bool sucesso);
        public event Passfinger2040_AoCadastrarDigital AoCadastrarDigital;

        public Passfinger2040()
        {
            _rep = new BIOREPClass();
            _rep.OnEnrollFinger += new _IBIOREPEvents_OnEnrollFingerEventHandler(this.Rep_AoCadastrarDigital);
        }

        public bool conectar(String ip, int porta, int chave)
        {
            return _rep.Connect(ip, porta, chave);
        }

        public void desconectar()
        {
            _rep.Disconnect();
        }

        public bool enviarEmpresa(Boolean usaCpf, String documento, String nome, String local)
        {
            return _rep.SetEmployer(usaCpf, documento, nome, local);
        }

        public bool enviarFuncionario(int matricula, String nome, String pis, String senha, int cartao, int privilegio)
        {
            return _rep.SetUser(matricula, nome, pis, senha, cartao, privilegio);
        }

        public bool enviarDigital(int matricula, int dedo, String template)
        {
            return _rep.SetUserTemplate(matricula, dedo, template);
        }

        public bool excluirDigitais(int matricula)
        {
            return _rep.DeleteUserTemplates(matricula);
        }

        /// <summary>
        /// The clock waits for the finger; AoCadastrarDigital tells the result.
        /// </summary>
        public bool iniciarCadastro(int matricula, int dedo)
        {
            return _rep.StartEnroll(matricula, dedo);
        }

        public String getDigital(int matricula, int dedo)
        {
            return _rep.GetUserTemplate(matricula, dedo);
        }

        /// <summary>
        /// Matches the component's four-int event signature. It keeps matricula and dedo, turns
        /// resultado into a bool and drops tamanho. With no subscriber, the event is ignored.
        /// </summary>
        private void Rep_AoCadastrarDigital(int matricula, int dedo, int resultado, int tamanho)
        {
            // Result 0 is success.
            if (AoCadastrarDigital != null)
            {
                AoCadastrarDigital(matricula, dedo, resultado == 0);
            }
        }
    }
}
