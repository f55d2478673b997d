/*
 * Static helpers used during setup. They read and insert an equipment model in the psec.dat
 * database of a given folder, and check that the folder holds psec.dat and pontos.exe. They also
 * test whether a device code is already in the local Equipamento table and start config.exe. Each
 * database helper opens its own connection and closes it in finally. Exceptions become a false
 * result, and jaConfigurado also shows the error in a box.
 */
using System;
using BioGalneliaFW.SecDatabase;
using BioGalneliaFW.Database;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using QualeRo.SimpleMessages;

namespace BioGalneliaFW.Util
{
    public class Wizard
    {
        /// <summary>
        /// Any failure, such as a missing or unreadable psec.dat, gives false instead of an
        /// exception.
        /// </summary>
        public static bool TemModeloDalvovia(String path)
        {
            SecDBConnection _conn = new SecDBConnection( path + "\\psec.dat");
            SecTBLEquipModelo _tblEquip = new SecTBLEquipModelo(_conn);

            try
            {
                _conn.Open();
                return _tblEquip.temBiometrus();
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                _conn.Close();
            }
        }

        /// <summary>
        /// If the model already exists, nothing is inserted and the result is still true. With no
        /// models, the new id is 101. With models but without the own one and a highest id of 140,
        /// the new id is 141. Any exception gives false.
        /// </summary>
        public static bool InsereModeloDalvovia(String path)
        {
            SecDBConnection _conn = new SecDBConnection(path + "\\psec.dat");
            SecTBLEquipModelo _tblEquip = new SecTBLEquipModelo(_conn);

            try
            {
                _conn.Open();

                Boolean _result = _tblEquip.temBiometrus();
                int _qtdModelos = _tblEquip.contarModelos();
                int _id = 101;

                //insere só se ainda não houver modelos ou se o modelo próprio não existir
                if (_qtdModelos <= 0 || !_result)
                {
                    // With existing models the id is the next one after the highest.
                    if (_qtdModelos > 0) _id = _tblEquip.getMaxId() + 1;
                    _tblEquip.inserir(_id);
                }
                
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                _conn.Close();
            }
        }

        /// <summary>
        /// Both files must be present. A folder holding only one of them gives false.
        /// </summary>
        public static bool checkPastaGalnelia(String path)
        {
            if (File.Exists(path + "\\psec.dat") && File.Exists(path + "\\pontos.exe"))
                return true;
            return false;
        }

        /// <summary>
        /// Runs DBConnection.Open, which on the first call in the process can create the local
        /// database. Errors are shown to the user and reported as false, meaning not configured.
        /// </summary>
        public static bool jaConfigurado(String _codSec) {
            DBConnection _conn = new DBConnection();
            try
            {
                _conn.Open();
                TBLEquipamento _tblEquip = new TBLEquipamento(_conn);
                DataTable _dt = _tblEquip.selecionarByCodSec(_codSec);
                return _dt.Rows.Count > 0;
            }
            catch (Exception e)
            {
                BioBox.ErrorBox("Erro ao consultar banco de dados: " + e.Message);
                return false;
            }
            finally
            {
                _conn.Close();
            }
        }

        /// <summary>
        /// Starts config.exe from the executable's folder and does not wait for it to finish. Any
        /// exception is shown in an error box and not rethrown.
        /// </summary>
        public static void chamaConfig(String codSec, String callbackApp)
        {
            //pega o path atual da aplicação
            String _path = Path.GetDirectoryName(Application.ExecutablePath);
            try
            {
                //ativa o config passando o código
                ProcessStartInfo _psi = new ProcessStartInfo();
                _psi.FileName = "config.exe";
                // The two values are joined by one space without quotes, so a value that contains
                // a space reaches config.exe as two arguments.
                _psi.Arguments = codSec + " " + callbackApp;
                _psi.WorkingDirectory = _path;
                Process.Start(_psi);
            }
            catch (Exception e)
            {
                BioBox.ErrorBox("Erro ao tentar chamar o programa de configuração.\nErro: "+e.Message);
            }
        }
    }
}
