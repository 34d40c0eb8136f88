using System;
using Microsoft.Win32;

namespace appupdatercommon.utilities
{
    /// <summary>Writes values under one registry key, which <see cref="Open"/> creates if needed.</summary>
    public class RegistryWriter
    {
        private readonly RegistryKey _baseKey;
        private readonly string _path;

        private RegistryWriter(RegistryKey baseKey, string path)
        {
            _baseKey = baseKey;
            _path = path;
        }

        /// <summary>A writer for the key, or null if the key cannot be created.</summary>
        public static RegistryWriter Open(Registry.Hive hive, string path)
        {
            RegistryKey baseKey = hive == Registry.Hive.HKCU ? Microsoft.Win32.Registry.CurrentUser : Microsoft.Win32.Registry.LocalMachine;
            try
            {
                using (RegistryKey key = baseKey.CreateSubKey(path))
                {
                    return key == null ? null : new RegistryWriter(baseKey, path);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public void Write(string name, object value, RegistryValueKind kind = RegistryValueKind.String)
        {
            using (RegistryKey key = _baseKey.CreateSubKey(_path))
            {
                key.SetValue(name, value, kind);
            }
        }
    }
}
