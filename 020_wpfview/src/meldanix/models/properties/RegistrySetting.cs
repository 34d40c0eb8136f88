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

        private const string KeyPath = @"Software\MelvaTo";
        private readonly string _name;
        private readonly bool _default;

        protected RegistrySetting(string name, bool defaultValue)
        {
            _name = name;
            _default = defaultValue;
        }

        public bool BoolValue
        {
            get
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
                {
                    object value = key == null ? null : key.GetValue(_name);
                    return value == null ? _default : (int)value != 0;
                }
            }
            set
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
                {
                    key.SetValue(_name, value ? 1 : 0, RegistryValueKind.DWord);
                }
            }
        }
    }
}
