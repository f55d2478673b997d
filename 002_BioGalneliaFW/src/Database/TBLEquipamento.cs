/*
 * Reads and writes rows of the local Equipamento table. Each method builds SQL text by
 * concatenating values passed through MSAccessConenction.DBEncode, then runs it on the
 * DBConnection given to the constructor. The caller must open that connection before calling a
 * method and close it afterwards, because nothing here does either. The boolean download flag is
 * stored as the character 'S' for true and 'N' for false.
 */
using System;
using System.Text;
using System.Data;
using QualeRo.Database;

namespace BioGalneliaFW.Database
{
    public class TBLEquipamento
    {
        /// <summary>
        /// Supplied by the caller and kept for the life of the object. This class never opens or
        /// closes it.
        /// </summary>
        private DBConnection _conn;

        public TBLEquipamento(DBConnection conn)
        {
            _conn = conn;
        }

        /// <summary>
        /// idEquipamento is AUTOINCREMENT, so the database assigns it. The values are appended in
        /// the same order as the column list above, so both lists must change together.
        /// </summary>
        public void inserir(String codSec, String ip, int porta, int chave, int ultimoNSR, int totalBaixado, Boolean flagBaixaTudo)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" insert into Equipamento (");
            _strb.Append(" codSec, ");
            _strb.Append(" ip, ");
            _strb.Append(" porta, ");
            _strb.Append(" chave, ");
            _strb.Append(" ultimoNSR, ");
            _strb.Append(" totalBaixado, ");
            _strb.Append(" flagBaixarTudo ");
            _strb.Append(" )VALUES(");
            _strb.Append(MSAccessConenction.DBEncode(codSec) + ",");
            _strb.Append(MSAccessConenction.DBEncode(ip) + ",");
            _strb.Append(MSAccessConenction.DBEncode(porta) + ",");
            _strb.Append(MSAccessConenction.DBEncode(chave) + ",");
            _strb.Append(MSAccessConenction.DBEncode(ultimoNSR) + ",");
            _strb.Append(MSAccessConenction.DBEncode(totalBaixado) + ",");
            _strb.Append((flagBaixaTudo) ? "'S'" : "'N'");
            _strb.Append(" )");
            _conn.Execute(_strb.ToString());
        }

        /// <summary>
        /// Overwrites every column except chave, which changes only when mudaChave is true. For
        /// example, with mudaChave false and chave 5, the stored chave keeps its old value and the
        /// 5 is ignored.
        /// </summary>
        public void alterar(int id, String codSec, String ip, int porta, int chave, int ultimoNSR, int totalBaixado, Boolean mudaChave, Boolean flagBaixaTudo)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" update Equipamento set");
            _strb.Append(" codSec = " + MSAccessConenction.DBEncode(codSec) + ",");
            _strb.Append(" ip = " + MSAccessConenction.DBEncode(ip) + ",");
            _strb.Append(" porta = " + MSAccessConenction.DBEncode(porta) + ",");
            _strb.Append(" ultimoNSR = " + MSAccessConenction.DBEncode(ultimoNSR) + ",");
            _strb.Append(" totalBaixado = " + MSAccessConenction.DBEncode(totalBaixado) + ",");
            _strb.Append(" flagBaixarTudo = " + ((flagBaixaTudo) ? "'S'" : "'N'"));
            if (mudaChave)
                _strb.Append(", chave = " + MSAccessConenction.DBEncode(chave));
            _strb.Append(" where idEquipamento = " + MSAccessConenction.DBEncode(id));
            _conn.Execute(_strb.ToString());
        }

        /// <summary>
        /// Changes only ultimoNSR, so the other columns of the device keep their values.
        /// </summary>
        public void alterarUltimoNSRLido(int id, int ultimoNSR)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" update Equipamento set");
            _strb.Append(" ultimoNSR = " + MSAccessConenction.DBEncode(ultimoNSR));
            _strb.Append(" where idEquipamento = " + MSAccessConenction.DBEncode(id));
            _conn.Execute(_strb.ToString());
        }

        /// <summary>
        /// Changes only totalBaixado for the given device.
        /// </summary>
        public void alterarTotalMarcacoesLidas(int id, int total)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" update Equipamento set");
            _strb.Append(" totalBaixado = " + MSAccessConenction.DBEncode(total));
            _strb.Append(" where idEquipamento = " + MSAccessConenction.DBEncode(id));
            _conn.Execute(_strb.ToString());
        }

        /// <summary>
        /// Writes 'S' or 'N' the same way inserir and alterar do, so all three stay consistent.
        /// </summary>
        public void alterarFlagBaixaTodos(int id, Boolean flagBaixaTudo)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" update Equipamento set");
            _strb.Append(" flagBaixarTudo = " + ((flagBaixaTudo) ? "'S'" : "'N'"));
            _strb.Append(" where idEquipamento = " + MSAccessConenction.DBEncode(id));
            _conn.Execute(_strb.ToString());
        }

        /// <summary>
        /// Deletes the device row by key. No other table in the local schema references
        /// Equipamento.
        /// </summary>
        public void excluir(int id)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" delete from Equipamento ");
            _strb.Append(" where idEquipamento = " + MSAccessConenction.DBEncode(id));
            _conn.Execute(_strb.ToString());
        }

        /// <summary>
        /// Filters on the primary key, so the table has one row or none. idEquipamento is not in
        /// the column list because the caller already supplies it.
        /// </summary>
        public DataTable selecionar(int id)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" codSec, ");
            _strb.Append(" ip, ");
            _strb.Append(" porta, ");
            _strb.Append(" chave, ");
            _strb.Append(" flagBaixarTudo, ");
            _strb.Append(" ultimoNSR, ");
            _strb.Append(" totalBaixado ");
            _strb.Append(" from Equipamento ");
            _strb.Append(" where idEquipamento = " + MSAccessConenction.DBEncode(id));

            return _conn.GetDataTable(_strb.ToString());
        }

        /// <summary>
        /// codSec has no unique constraint, so more than one row can come back. idEquipamento is
        /// included so the caller can pick the row to update. Wizard.jaConfigurado only tests
        /// whether the row count is greater than zero.
        /// </summary>
        public DataTable selecionarByCodSec(String cod)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" idEquipamento, ");
            _strb.Append(" codSec, ");
            _strb.Append(" ip, ");
            _strb.Append(" porta, ");
            _strb.Append(" chave, ");
            _strb.Append(" flagBaixarTudo, ");
            _strb.Append(" ultimoNSR, ");
            _strb.Append(" totalBaixado ");
            _strb.Append(" from Equipamento ");
            _strb.Append(" where codSec = " + MSAccessConenction.DBEncode(cod));

            return _conn.GetDataTable(_strb.ToString());
        }
    }
}
