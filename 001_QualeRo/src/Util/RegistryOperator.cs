/*
 * Reports whether HKEY_CLASSES_ROOT\CLSID has a subkey named by the given class ID, meaning that
 * COM class is registered.
 */
using Microsoft.Win32;

namespace QualeRo.Util
{
    public class RegistryOperator
    {

        public static bool ClasseRegistrada(string ClsID) {
            
            using (RegistryKey basereg = Registry.ClassesRoot.OpenSubKey("CLSID"))
            using (RegistryKey subreg = basereg.OpenSubKey(ClsID))
                return (subreg != null);
        }
    }
}
