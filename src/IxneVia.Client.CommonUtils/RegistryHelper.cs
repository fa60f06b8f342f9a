using Microsoft.Win32;

namespace IxneVia.Client.CommonUtils.SharedFramework
{
    public static class RegistryHelper
    {
        public enum RegHive
        {
            HKEY_LOCAL_MACHINE = RegistryHive.LocalMachine
        }

        public static class RegistryWOW6432
        {
            /// <summary>
            /// Reads a value from the hive's 64-bit view; null when the key or the value is absent.
            /// </summary>
            public static string GetRegKey64(RegHive i_Hive, string i_SubKey, string i_ValueName)
            {
                using (var baseKey = RegistryKey.OpenBaseKey((RegistryHive)i_Hive, RegistryView.Registry64))
                using (var key = baseKey.OpenSubKey(i_SubKey))
                {
                    return key?.GetValue(i_ValueName)?.ToString();
                }
            }
        }
    }
}
