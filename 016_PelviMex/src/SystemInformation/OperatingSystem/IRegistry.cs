/*
 * Contract for reading and writing registry values by hive, key and value name, where reads
 * default to HKEY_LOCAL_MACHINE.
 */
using Microsoft.Win32;
using System;

namespace PelviMex.SystemInformation.OperatingSystem
{
    public interface IRegistry
    {
        [Obsolete("Use the generic GetValue variant of this method.")]
        String GetString(String keyName, String valueName, String hive = "HKEY_LOCAL_MACHINE");

        TType GetValue<TType>(String keyName, String valueName, String hive = "HKEY_LOCAL_MACHINE");

        /// <summary>
        /// Hive is the first parameter here, while the getters take it last with a default.
        /// </summary>
        Boolean SetValue<TType>(String hive, String key, String valueName, TType value, RegistryValueKind? kind);
    }
}
