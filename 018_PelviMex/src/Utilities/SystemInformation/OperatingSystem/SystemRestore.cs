/*
 * Reads System Restore state from the engine's device properties and lets an add-on follow its
 * changes. IsEnabled and RestorePointsScanned both read the Enabled property of the first
 * restore-points device. LastDate folds the creation times of all restore-point devices into their
 * maximum, and LastDateString turns that maximum into display text. RegisterForUpdates and
 * UnregisterForUpdates form a pair keyed by the add-on name and cover both device kinds.
 */
using System;
using System.Linq;
using PelviMex.Utilities.Numeric;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
    /// <summary>
    /// System Restore as the engine reports it: the "SystemRestorePoints" device (enabled, present once scanned)
    /// and one "SystemRestorePoint" device per restore point with its creation time.
    /// </summary>
    public static class SystemRestore
    {
        private const string RestoreCaps = "SystemRestorePoints";
        private const string PointCaps = "SystemRestorePoint";
        private const string EnabledProp = "Enabled";
        private const string CreationTimeProp = "CreationTime";

        public static bool IsEnabled()
        {
            // The comparison is case-sensitive, so only the exact text "true" counts as enabled;
            // "True", an empty value or a missing property all read as disabled.
            return Core.Instance.SystemInformation.Devices.GetFirstProperty(RestoreCaps, EnabledProp) == "true";
        }

        public static bool RestorePointsScanned()
        {
            // Any non-empty Enabled value, "false" included, counts as scanned, so a machine can
            // be both scanned and disabled.
            return !string.IsNullOrEmpty(Core.Instance.SystemInformation.Devices.GetFirstProperty(RestoreCaps, EnabledProp));
        }

        /// <summary>The creation time of the newest restore point, the minimum date if there is none.</summary>
        public static DateTime LastDate()
        {
            DateTime last = DateTimeUtility.GetMinUtcDateTime();
            Core.Instance.SystemInformation.Devices.Accumulate(PointCaps, new[] { CreationTimeProp }, properties =>
            {
                DateTime created;
                // Times that don't parse with US culture are skipped, and only a later time
                // replaces last; with points at 9:00 and 11:00 the result is 11:00.
                if (DateTimeParser.TryParseDateWithUSCulture(properties.GetStringValue(CreationTimeProp), out created) && created > last)
                {
                    last = created;
                }
            }, new string[0]);
            return last;
        }

        public static string LastDateString()
        {
            DateTime last = LastDate();
            // With no restore point this returns an empty string instead of the text of the
            // minimum date; otherwise the date is formatted in the current culture.
            return DateTimeUtility.IsMinDateTime(last) ? "" : last.ToString();
        }

        public static void RegisterForUpdates(string addOn, ExecuteOperationDelegate redrawTemplateDelegate)
        {
            // Both device kinds are registered, so the redraw delegate runs when the enabled flag
            // changes or when any creation time changes.
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(RestoreCaps, new[] { EnabledProp },
                redrawTemplateDelegate, addOn);
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(PointCaps, new[] { CreationTimeProp },
                redrawTemplateDelegate, addOn);
        }

        public static void UnregisterForUpdates(string addOn)
        {
            // Both registrations made by RegisterForUpdates are removed under the same add-on key.
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates(RestoreCaps, addOn);
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates(PointCaps, addOn);
        }
    }
}
