/*
 * Each setting names one value in the registry, under HKEY_CURRENT_USER\Software\MelvaTo by
 * default, or under a subkey of that path in another hive. Every read opens the key anew and every
 * write creates it if needed, so nothing is cached and changes made by other processes show at
 * once. Boolean values are stored as DWORD 1 or 0 and read back through the default when absent.
 * The constructors are protected, so subclasses such as UserSetting add their own settings.
 */
using Microsoft.Win32;

namespace meldanix.models.properties
{
    /// <summary>
    /// A user's choice kept in the registry (HKEY_CURRENT_USER\Software\MelvaTo), read and written by the settings panes.
    /// </summary>
    public class RegistrySetting
    {
        public static readonly RegistrySetting USER_ALLOWS_AUTOMATIC_APPLICATION_UPDATES = new RegistrySetting("UserAllowsAutomaticApplicationUpdates", true);
        public static readonly RegistrySetting DISKSCANNER_CACHING_ALLOW = new RegistrySetting("DiskScannerCachingAllow", true);
        public static readonly RegistrySetting TOOLBAR_VISIBLE = new RegistrySetting("ToolbarVisible", true);
        /// <summary>Set by the tray icon when clicked (HKEY_LOCAL_MACHINE, IMS\Tooltip under the program's key); an open toast watches it.</summary>
        public static readonly RegistrySetting IMS_TRAYICON_CLICK = new RegistrySetting(Registry.LocalMachine, @"IMS\Tooltip", "click");
        /// <summary>The product, serial number and BIOS version the JALDALIX header last read from the engine, shown before enumeration.</summary>
        public static readonly RegistrySetting SYSTEM_SUMMARY_WARRANTY_PRODUCT = new RegistrySetting("SystemSummaryWarrantyProduct", false);
        public static readonly RegistrySetting SYSTEM_SUMMARY_WARRANTY_SERIAL = new RegistrySetting("SystemSummaryWarrantySerial", false);
        public static readonly RegistrySetting SYSTEM_SUMMARY_WARRANTY_BIOS = new RegistrySetting("SystemSummaryWarrantyBios", false);

        private const string KeyPath = @"Software\MelvaTo";
        private readonly string _name;
        private readonly bool _default;
        /// <summary>
        /// These initializers are the defaults for the two-argument constructor. The three-argument
        /// constructor replaces both.
        /// </summary>
        private readonly RegistryKey _hive = Registry.CurrentUser;
        private readonly string _path = KeyPath;

        protected RegistrySetting(string name, bool defaultValue)
        {
            _name = name;
            _default = defaultValue;
        }

        /// <summary>
        /// The default stays false here. For example, hive LocalMachine with subkey "IMS\Tooltip"
        /// gives the path "Software\MelvaTo\IMS\Tooltip".
        /// </summary>
        protected RegistrySetting(RegistryKey hive, string subKey, string name)
        {
            _hive = hive;
            _path = KeyPath + @"\" + subKey;
            _name = name;
        }

        public string StringValue
        {
            get
            {
                // The key is opened read-only and is null when absent, so a missing key or value
                // reads as null rather than throwing.
                using (RegistryKey key = _hive.OpenSubKey(_path))
                {
                    object value = key == null ? null : key.GetValue(_name);
                    return value == null ? null : value.ToString();
                }
            }
            set
            {
                // CreateSubKey makes any missing part of the path before the value is written.
                using (RegistryKey key = _hive.CreateSubKey(_path))
                {
                    key.SetValue(_name, value);
                }
            }
        }

        public bool BoolValue
        {
            get
            {
                using (RegistryKey key = _hive.OpenSubKey(_path))
                {
                    object value = key == null ? null : key.GetValue(_name);
                    // The value must be a DWORD, which arrives as an int: 0 reads false and any
                    // other number true. With no key or no value, the setting's default is
                    // returned.
                    return value == null ? _default : (int)value != 0;
                }
            }
            set
            {
                using (RegistryKey key = _hive.CreateSubKey(_path))
                {
                    // The kind is given as DWord explicitly, so that the int cast in the getter
                    // holds for values written here.
                    key.SetValue(_name, value ? 1 : 0, RegistryValueKind.DWord);
                }
            }
        }
    }
}
