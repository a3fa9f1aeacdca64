/*
 * Thin helpers that read, compare and write string values under a given registry root.
 * Registry_Check and Registry_Get open the subkey read-only and need both the subkey and the value
 * to exist.
 */
using Microsoft.Win32;

namespace PopUpApp_Acc
{
    public class Uts_Registry
    {
        public bool Registry_Check(RegistryKey KeyR, string Subkey, string Key, string Valore)
        {
            RegistryKey KeyS = KeyR.OpenSubKey(Subkey);
            object Tipo = KeyS.GetValue(Key);
            KeyS.Close();
            string Tp = Tipo.ToString();
            if (Tp == Valore) return true;
            else return false;
        }

        public string Registry_Get(RegistryKey KeyR, string Subkey, string Key, string Valore)
        {
            RegistryKey KeyS = KeyR.OpenSubKey(Subkey);
            object ValI = KeyS.GetValue(Key);
            KeyS.Close();
            string Tp = ValI.ToString();

            return Tp;
        }

        public void Registry_Set(RegistryKey KeyR, string Subkey, string Key, string Valore)
        {
            // CreateSubKey opens the subkey for writing and creates it if it is absent, and the
            // value is stored as a string.
            RegistryKey KeyS = KeyR.CreateSubKey(Subkey);
            KeyS.SetValue(Key, Valore);
            KeyS.Close();
        }
    }
}
