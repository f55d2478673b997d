/*
 * Reads and seeds the equipamentos_modelos table through a shared SecDBConnection, sending each
 * statement as a hand-built SQL string to GetDataTable. Three queries inspect the table: a row
 * count, a check for the BIOMETRUS / PASSFINGER 2040 row, and the highest Id. A fourth method
 * inserts that BIOMETRUS row with fixed settings under a caller-chosen id. The methods share no
 * state apart from the connection, and none calls another, so the caller decides the order of
 * checks and the insert.
 */
using System.Data;
using System.Linq;
using System.Text;

namespace BioGalneliaFW.SecDatabase
{
    public class SecTBLEquipModelo
    {
        /// <summary>
        /// Supplied by the constructor and used by every query; this class neither opens nor
        /// disposes it.
        /// </summary>
        private SecDBConnection _conn;

        public SecTBLEquipModelo(SecDBConnection conn)
        {
            _conn = conn;
        }

        /// <summary>
        /// Writes the id exactly as given, with no check for an existing row that has the same id
        /// or the same brand and model.
        /// </summary>
        public DataTable inserir(int id)
        {
            StringBuilder sb = new StringBuilder();
            // The column list and the value list below pair up by position, 37 entries each, so
            // adding, removing or reordering a column means making the same change in both lists.
            sb.Append(" insert into equipamentos_modelos ( ");
            sb.Append("id,");
            sb.Append("marca,");
            sb.Append("modelo,");
            sb.Append("prg_configuracao,");
            sb.Append("prg_man_digitais,");
            sb.Append("prg_env_dados,");
            sb.Append("prg_rec_dados,");
            sb.Append("prg_nome_janela_rec_dados,");
            sb.Append("buscar_diretorio_sistema,");
            sb.Append("rec_nome_arquivo,");
            sb.Append("rec_cracha_ini,");
            sb.Append("rec_cracha_tam,");
            sb.Append("rec_data_ini,");
            sb.Append("rec_data_tam,");
            sb.Append("rec_hora_ini,");
            sb.Append("rec_hora_tam,");
            sb.Append("rec_equip_ini,");
            sb.Append("rec_equip_tam,");
            sb.Append("rec_sentido_ini,");
            sb.Append("rec_sentido_tam,");
            sb.Append("rec_sentido_palavra_sai,");
            sb.Append("rec_funcao_ini,");
            sb.Append("rec_funcao_tam,");
            sb.Append("formato_data,");
            sb.Append("usa_digitais,");
            sb.Append("prg_online,");
            sb.Append("tipo_numero,");
            sb.Append("rec_nsr_ini,");
            sb.Append("rec_nsr_tam,");
            sb.Append("prg_nome_janela_env_dados,");
            sb.Append("usa_senha,");
            sb.Append("usa_periferico_pessoa,");
            sb.Append("tamanho_senha,");
            sb.Append("enviar_lista_completa,");
            sb.Append("prg_cad_digitais,");
            sb.Append("prg_bobina,");
            sb.Append("prg_nome_janela_bobina");
            // Each value sits in the position of its column, for example 1 and 12 go to
            // rec_cracha_ini and rec_cracha_tam, and "aaaammdd" goes to formato_data.
            sb.Append(" )values( ");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(id) + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode("BIOMETRUS") + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode("PASSFINGER 2040") + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode("config.exe /N") + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode("manutimpdig.exe /N") + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode("envio.exe /N") + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode("coleta.exe /N") + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode("Coleta Biometrus") + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(true) + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode("marcacoes.txt") + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(1) + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(12) + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(13) + ",");  
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(8) + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(21) + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(5) + ",");  
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(26) + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(5) + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(0) + ",");  
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(0) + ",");
            // NULL is appended as raw SQL text, not passed through DBEncode, so the column is left
            // without a value.
            sb.Append("NULL" + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(0) + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(0) + ",");      
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode("aaaammdd") + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(true) + ",");
            sb.Append("NULL" + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(2) + ",");  
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(31) + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(10) + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode("Envio Biometrus") + ","); 
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(true) + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(false) + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(5) + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode(false) + ",");
            sb.Append(QualeRo.Database.MSAccessConenction.DBEncode("cadimpdig.exe /F") + ",");
            sb.Append("NULL" + ",");
            sb.Append("NULL");
            
            sb.Append(")");

            // The insert is sent through the same GetDataTable call as the selects.
            return _conn.GetDataTable(sb.ToString());
        }

        /// <summary>
        /// Counts rows by fetching every Id and counting them on the client, so an empty table
        /// gives 0.
        /// </summary>
        public int contarModelos()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" select ");
            sb.Append(" Id ");
            sb.Append(" from equipamentos_modelos ");

            DataTable dt = _conn.GetDataTable(sb.ToString());

            return dt.Rows.Count;
        }

        /// <summary>
        /// True when at least one row has the brand and model strings that inserir writes, so a
        /// successful inserir makes later calls return true.
        /// </summary>
        public bool temBiometrus()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" select ");
            sb.Append(" Id ");
            sb.Append(" from equipamentos_modelos ");
            // The match is on exact literal strings, so a row stored with different spelling or
            // spacing is not found.
            sb.Append(" where marca = 'BIOMETRUS' and modelo = 'PASSFINGER 2040' ");

            DataTable dt = _conn.GetDataTable(sb.ToString());

            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// Reads the single row that the max aggregate returns and takes its value from the "cont"
        /// alias.
        /// </summary>
        public int getMaxId()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(" select ");
            sb.Append(" max(Id) cont");
            sb.Append(" from equipamentos_modelos ");

            DataTable dt = _conn.GetDataTable(sb.ToString());
            // On an empty table max(Id) is NULL, the cell holds DBNull, and this cast to int
            // throws instead of returning a number.
            return (int)dt.Rows[0]["cont"];
        }
    }
}
