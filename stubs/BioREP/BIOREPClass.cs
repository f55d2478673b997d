// Stand-in for the REP time clock and its COM component (BioREP.BIOREPClass): it keeps in memory
// what it receives, writes one line a call to the console, and reads a finger on StartEnroll.
using System;
using System.Collections.Generic;
using System.Threading;

namespace BioREP
{
    public class BIOREPClass
    {
        private bool _conectado;
        private HashSet<int> _usuarios = new HashSet<int>();
        private Dictionary<int, Dictionary<int, string>> _digitais = new Dictionary<int, Dictionary<int, string>>();
        private List<_IBIOREPEvents_SinkHelper> _sinks = new List<_IBIOREPEvents_SinkHelper>();
        private int _proximoCookie = 1;
        private Random _sorteio = new Random();

        /// <summary>
        /// As a COM connection point: each handler gets a sink of its own, with a cookie.
        /// </summary>
        public event _IBIOREPEvents_OnEnrollFingerEventHandler OnEnrollFinger
        {
            add
            {
                _IBIOREPEvents_SinkHelper _sink = new _IBIOREPEvents_SinkHelper();
                _sink.m_OnEnrollFingerDelegate = value;
                _sink.m_dwCookie = _proximoCookie++;
                _sinks.Add(_sink);
            }
            remove
            {
                _sinks.RemoveAll(s => s.m_OnEnrollFingerDelegate == value);
            }
        }

        /// <summary>
        /// The templates the clock keeps for one user, by finger.
        /// </summary>
        private Dictionary<int, string> digitais(int enrollNumber)
        {
            if (!_digitais.ContainsKey(enrollNumber)) _digitais[enrollNumber] = new Dictionary<int, string>();
            return _digitais[enrollNumber];
        }

        private bool registra(string chamada, bool resultado)
        {
            Console.WriteLine("REP: " + chamada + " -> " + (resultado ? "ok" : "recusado"));
            return resultado;
        }

        public bool Connect(string ip, int port, int key)
        {
            _conectado = true;
            return registra("Connect " + ip + ":" + port, true);
        }

        public void Disconnect()
        {
            _conectado = false;
            registra("Disconnect", true);
        }

        public bool SetEmployer(bool cpf, string document, string name, string place)
        {
            return registra("SetEmployer " + (cpf ? "CPF " : "CNPJ ") + document + " " + name + " " + place, _conectado);
        }

        public bool SetUser(int enrollNumber, string name, string pis, string password, int card, int privilege)
        {
            if (_conectado) _usuarios.Add(enrollNumber);
            return registra("SetUser " + enrollNumber + " " + name + " PIS " + pis, _conectado);
        }

        public bool SetUserTemplate(int enrollNumber, int finger, string template)
        {
            bool _ok = _conectado && _usuarios.Contains(enrollNumber);
            if (_ok) digitais(enrollNumber)[finger] = template;
            return registra("SetUserTemplate " + enrollNumber + " dedo " + finger, _ok);
        }

        public string GetUserTemplate(int enrollNumber, int finger)
        {
            string _template;
            digitais(enrollNumber).TryGetValue(finger, out _template);
            registra("GetUserTemplate " + enrollNumber + " dedo " + finger, _conectado && _template != null);
            return _conectado ? _template : null;
        }

        public bool DeleteUserTemplates(int enrollNumber)
        {
            if (_conectado) _digitais.Remove(enrollNumber);
            return registra("DeleteUserTemplates " + enrollNumber, _conectado);
        }

        /// <summary>
        /// The finger laid on the clock: a template of its own, then OnEnrollFinger, on the
        /// caller's window thread where there is one.
        /// </summary>
        public bool StartEnroll(int enrollNumber, int finger)
        {
            if (!registra("StartEnroll " + enrollNumber + " dedo " + finger, _conectado)) return false;
            byte[] _leitura = new byte[48];
            _sorteio.NextBytes(_leitura);
            string _template = Convert.ToBase64String(_leitura);
            digitais(enrollNumber)[finger] = _template;
            SendOrPostCallback _evento = delegate
            {
                foreach (_IBIOREPEvents_SinkHelper _sink in _sinks.ToArray())
                    _sink.OnEnrollFinger(enrollNumber, finger, 0, _template.Length);
            };
            if (SynchronizationContext.Current != null)
                SynchronizationContext.Current.Post(_evento, null);
            else
                _evento(null);
            return true;
        }
    }
}
