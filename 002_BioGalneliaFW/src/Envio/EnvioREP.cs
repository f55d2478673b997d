using System;
using System.Data;
using BioGalneliaFW.Database;
using BioGalneliaFW.REP;
using BioGalneliaFW.SecDatabase;
using QualeRo.Util;

namespace BioGalneliaFW.Envio
{
    /// <summary>
    /// The loads sent to a connected clock: the device's company, and the employees who have a
    /// matrícula with their fingerprints. The connections are opened by the caller.
    /// </summary>
    public class EnvioREP
    {
        private Passfinger2040 _rep;
        private DBConnection _conn;
        private SecDBConnection _secConn;

        public EnvioREP(Passfinger2040 rep, DBConnection conn, SecDBConnection secConn)
        {
            _rep = rep;
            _conn = conn;
            _secConn = secConn;
        }

        /// <summary>
        /// Sends the company of the device; the document is the CPF when usa_cpf is set, else the
        /// CNPJ.
        /// </summary>
        public String enviarEmpresa(String codSec)
        {
            DataTable _dt = new SecTBLEmpresas(_secConn).selecionaPeloRelogio(codSec);
            if (_dt.Rows.Count <= 0)
                throw new Exception("O equipamento " + codSec + " não tem empresa cadastrada.");

            DataRow _empresa = _dt.Rows[0];
            Boolean _usaCpf = _empresa["usa_cpf"] != DBNull.Value && Convert.ToBoolean(_empresa["usa_cpf"]);
            String _documento = StringUtils.keepOnlyNumbers(_empresa["cnpj"].ToString());
            String _local = _empresa["endereco"] + " - " + _empresa["cidade"];

            if (!_rep.enviarEmpresa(_usaCpf, _documento, _empresa["nome"].ToString(), _local))
                throw new Exception("O relógio recusou a empresa " + _empresa["nome"] + ".");

            return "Empresa " + _empresa["nome"] + " enviada (" + (_usaCpf ? "CPF " : "CNPJ ") + _documento + ").";
        }

        /// <summary>
        /// Sends each employee whose person has a matrícula, then that person's fingerprints;
        /// employees without a matrícula are skipped and counted.
        /// </summary>
        public String enviarFuncionarios()
        {
            TBLPessoa _tblPessoa = new TBLPessoa(_conn);
            int _enviados = 0, _digitais = 0, _semMatricula = 0;

            foreach (DataRow _func in new SecTBLFuncionario(_secConn).selecionarTodos().Rows)
            {
                String _pis = StringUtils.keepOnlyNumbers(_func["n_pis"].ToString());
                DataTable _pessoa = _tblPessoa.selecionarByPIS(_pis);
                int _matricula = (_pessoa.Rows.Count > 0) ? (int)_pessoa.Rows[0]["Matricula"] : 0;
                if (_matricula <= 0)
                {
                    _semMatricula++;
                    continue;
                }

                DataRow _p = _pessoa.Rows[0];
                if (!_rep.enviarFuncionario(_matricula, _func["nome"].ToString(), _pis, _func["senha_equipamento"].ToString(), (int)_p["cartao"], (int)_p["Privilegio"]))
                    throw new Exception("O relógio recusou o funcionário " + _func["nome"] + ".");
                _enviados++;

                foreach (DataRow _digital in _tblPessoa.selecionaDigitaisPeloPis(_pis).Rows)
                {
                    if (!_rep.enviarDigital(_matricula, (int)_digital["idDedo"], _digital["template"].ToString()))
                        throw new Exception("O relógio recusou uma digital do funcionário " + _func["nome"] + ".");
                    _digitais++;
                }
            }

            return _enviados + " funcionário(s) e " + _digitais + " digital(is) enviados; " + _semMatricula + " funcionário(s) sem matrícula não enviados.";
        }
    }
}
