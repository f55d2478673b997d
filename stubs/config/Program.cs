// Stand-in for the device set-up program config.exe, which Wizard.chamaConfig starts as
// "config.exe <device> <calling program>": it records the device in the local database with
// this machine's address, port 3000 and key 0.
using System;
using BioGalneliaFW.Database;

namespace Config_EXE
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("uso: config.exe <equipamento> <programa que chamou>");
                return 1;
            }
            DBConnection _conn = new DBConnection();
            _conn.Open();
            try
            {
                new TBLEquipamento(_conn).inserir(args[0], "127.0.0.1", 3000, 0, 0, 0, false);
            }
            finally
            {
                _conn.Close();
            }
            Console.WriteLine("config: equipamento " + args[0] + " configurado em 127.0.0.1:3000, chave 0; chamado por " + args[1]);
            return 0;
        }
    }
}
