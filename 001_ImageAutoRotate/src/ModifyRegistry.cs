using System;
using System.Linq;
using Microsoft.Win32;

namespace ImageAutoRotate
{
    /// <summary>
    /// Reads and writes the registration values of this program under its own key in
    /// HKEY_CURRENT_USER.
    /// </summary>
    class ModifyRegistry
    {
        const string SubKey = @"SOFTWARE\ImageAutoRotator";

        /// <summary>
        /// Returns the stored string, or null when the key or the value is missing. The name is
        /// matched without regard to case, as Windows does, because Mono's registry keeps the case
        /// it was written with.
        /// </summary>
        public string Read(string KeyName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SubKey))
            {
                if (key == null)
                {
                    return null;
                }
                string storedName = key.GetValueNames().FirstOrDefault(n => string.Equals(n, KeyName, StringComparison.OrdinalIgnoreCase));
                return storedName == null ? null : key.GetValue(storedName) as string;
            }
        }

        public void Write(string KeyName, string Value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SubKey))
            {
                key.SetValue(KeyName, Value);
            }
        }
    }
}
