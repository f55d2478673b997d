/*
 * Holds two COM class identifier strings as public static fields for use elsewhere in the program.
 */
using System;

namespace BioGalneliaFW.Util
{
    public class ClassesNecessarias
    {
        public static String CLASSE_BIOREP = "{39E71C85-DDB1-436a-95E9-FCB96B48D166}";
        public static String CLASSE_BIOKEY_2_3_0 = "{CA69969C-2F27-41D3-954D-A48B941C3BA7}";
    }
}
