/*
 * Writes the toolbar setup to the registry under the application's base key in HKCU. It stores a
 * badge string and one subkey per menu entry holding its localized Title and LaunchArgument. It
 * also writes a Categories multi-string that lists the entry keys. The Backup entry is added only
 * when showBackup is true.
 */
using System.Collections.Generic;
using System.Linq;

using appupdatercommon.utilities;

using Microsoft.Win32;

using PelviMex;

using Registry = appupdatercommon.utilities.Registry;

namespace PelviMex.Utilities.Ui
{
    public static class ToolbarConfiguration
    {
        public static void ExecuteToolbarConfiguration(string toolbarBadge, bool showBackup)
        {
            var appPath = Core.Instance.Configuration.GetSetting("registry.baseDirectory");
            // For example, a base directory of "Software\App" gives "Software\App\Toolbar".
            var toolbarRegistryPath = appPath + @"\Toolbar";

            var toolbarWriter = RegistryWriter.Open(Registry.Hive.HKCU, toolbarRegistryPath);
           
            // If the toolbar key cannot be opened, nothing at all is written.
            if (toolbarWriter == null)
                return;

            toolbarWriter.Write("Badge", toolbarBadge, RegistryValueKind.String);

            var toolbarMenuEntries = new Dictionary<string, List<string>>();

            AddToolBarMenuEntry(toolbarMenuEntries, "Notifications", Core.Instance.Localization.GetString("tab.notifications"), "notifications");
            AddToolBarMenuEntry(toolbarMenuEntries, "Checkup", Core.Instance.Localization.GetString("tab.checkup"), "pccheckup");
            if (showBackup)
            {
                AddToolBarMenuEntry(toolbarMenuEntries, "Backup", Core.Instance.Localization.GetString("tab.backup"), "backupandrecovery");
            }
            AddToolBarMenuEntry(toolbarMenuEntries, "SystemInfo", Core.Instance.Localization.GetString("tab.sysinfo"), "detailedsysinfo");
            AddToolBarMenuEntry(toolbarMenuEntries, "Support", Core.Instance.Localization.GetString("tab.support"), "support");
            AddToolBarMenuEntry(toolbarMenuEntries, "Settings", Core.Instance.Localization.GetString("settings.alerts.categories.settings"), "settings");
	    
            foreach (var toolbarMenuEntry in toolbarMenuEntries)
            {
                // Each list holds the title and then the launch argument. Every list built here
                // has two items, so none is skipped.
                if (toolbarMenuEntry.Value.Count < 2)
                    continue;

                var toolbarMenuEntryWriter = RegistryWriter.Open(Registry.Hive.HKCU, toolbarRegistryPath + @"\" + toolbarMenuEntry.Key);

                toolbarMenuEntryWriter.Write("Title", toolbarMenuEntry.Value[0]);
                toolbarMenuEntryWriter.Write("LaunchArgument", toolbarMenuEntry.Value[1]);
            }

            // The category list holds every dictionary key.
            toolbarWriter.Write("Categories", toolbarMenuEntries.Keys.ToArray(), RegistryValueKind.MultiString);
        }

        private static void AddToolBarMenuEntry(Dictionary<string, List<string>> toolbarMenuEntries, string key, string title, string arguments)
        {
            // Dictionary.Add throws on a duplicate key, so each entry key must be used only once.
            toolbarMenuEntries.Add(key, new List<string> { title, arguments });
        }
    }
}
