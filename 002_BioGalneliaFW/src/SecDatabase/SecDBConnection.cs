/*
 * Connects to a database file through the MSAccessConenction base class, defaulting to psec.dat in
 * the application's startup folder unless another path is passed.
 */
using QualeRo.Database;
using System;
using System.Windows.Forms;

namespace BioGalneliaFW.SecDatabase
{
    public class SecDBConnection : MSAccessConenction
    {
        static String SecDBPath = Application.StartupPath + @"\psec.dat";

        public SecDBConnection() : base(SecDBPath)
        {

        }

        public SecDBConnection(String path) : base(path)
        {

        }
    }
}
