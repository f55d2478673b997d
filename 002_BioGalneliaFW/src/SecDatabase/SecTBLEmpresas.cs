/*
 * Queries the empresas table in the database reached through SecDBConnection. It returns the
 * company linked to a piece of equipment, joining empresas to equipamentos through empresa_id.
 */
using System;
using System.Text;
using System.Data;
using QualeRo.Database;

namespace BioGalneliaFW.SecDatabase
{
    public class SecTBLEmpresas
    {
        private SecDBConnection _conn;

        public SecTBLEmpresas(SecDBConnection conn)
        {
            _conn = conn;
        }

        /// <summary>
        /// Returns one row for each equipamentos row whose codigo matches, and an empty table when
        /// the code is unknown. The caller must open the connection first.
        /// </summary>
        public DataTable selecionaPeloRelogio(String codRep)
        {
            StringBuilder _strb = new StringBuilder();
            _strb.Append(" select ");
            _strb.Append(" empresas.nome, ");
            _strb.Append(" empresas.cnae, ");
            _strb.Append(" empresas.cnpj, ");
            _strb.Append(" empresas.usa_cpf, ");
            _strb.Append(" empresas.endereco, ");
            _strb.Append(" empresas.cidade ");
            _strb.Append(" from empresas inner join equipamentos on empresas.id = equipamentos.empresa_id ");
            _strb.Append(" where equipamentos.codigo = " + MSAccessConenction.DBEncode(codRep));
            
            return _conn.GetDataTable(_strb.ToString());
        }
    }
}
