/*
 * Reads Windows Update state from the engine's system-information devices by property name and
 * turns the raw strings into typed answers. These cover the automatic-update option, the last
 * update time and the days since it, whether available updates were enumerated or include critical
 * ones, and the installed-update history. Missing or unparseable values fall back to defaults
 * (Not_Configured, the minimum UTC date, false) instead of throwing. RegisterForUpdates and
 * UnregisterForUpdates both key on the add-on name, so the same name must be passed to stop the
 * redraws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelviMex.SystemInformation;
using PelviMex.Utilities.Numeric;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
    /// <summary>
    /// Windows Update as the engine reports it: the "WindowsUpdate" device (its automatic-update option and last
    /// update), the installed updates ("WindowsUpdateHistory") and the ones waiting ("AvailableWindowsUpdate").
    /// </summary>
    public static class MicrosoftUpdate
    {
        private const string UpdateCaps = "WindowsUpdate";
        private const string HistoryCaps = "WindowsUpdateHistory";
        private const string AvailableCaps = "AvailableWindowsUpdate";
        private const string OptionProp = "AutoUpdateOptionNumeric";
        private const string LastUpdateProp = "LastUpdateTime";
        private const string EnumeratedProp = "AvailableUpdatesEnumerated";

        /// <summary>The values of Windows' automatic-update option.</summary>
        public enum ConfigurationState
        {
            Not_Configured = 0,
            Disabled = 1,
            Auto_Notify_Download = 2,
            Auto_Download_Notify_Install = 3,
            Auto_Download_and_Install = 4
        }

        public class UpdateEntry
        {
            public string Title { get; set; }
            public DateTime InstallDate { get; set; }
            public string InstallDateString { get; set; }
        }

        public static ConfigurationState GetConfigurationState()
        {
            int option;
            // A missing property, or a number outside the enum such as "7", fails TryParse or
            // IsDefined and yields Not_Configured, the same as an explicit 0.
            return int.TryParse(Core.Instance.SystemInformation.Devices.GetFirstProperty(UpdateCaps, OptionProp), out option)
                   && Enum.IsDefined(typeof(ConfigurationState), option)
                ? (ConfigurationState)option
                : ConfigurationState.Not_Configured;
        }

        /// <summary>Windows installs or offers updates by itself.</summary>
        public static bool IsConfigured()
        {
            // Relies on the enum's numeric order: values 2, 3 and 4 count as configured, while 0
            // and 1 do not.
            return GetConfigurationState() >= ConfigurationState.Auto_Notify_Download;
        }

        public static DateTime LastUpdateTime()
        {
            DateTime result;
            // An absent or unparseable time becomes the minimum UTC date, which HasBeenRun reads
            // as "never updated".
            return DateTimeParser.TryParseDateWithUSCulture(
                Core.Instance.SystemInformation.Devices.GetFirstProperty(UpdateCaps, LastUpdateProp), out result)
                ? result
                : DateTimeUtility.GetMinUtcDateTime();
        }

        public static bool HasBeenRun()
        {
            return !DateTimeUtility.IsMinDateTime(LastUpdateTime());
        }

        public static int? DaysSinceLastUpdate()
        {
            // Counts whole days only, against local now; for example, an update 36 hours ago gives
            // 1. LastUpdateTime is read from the device again here, separately from the read
            // inside HasBeenRun.
            return HasBeenRun() ? DateTime.Now.Subtract(LastUpdateTime()).Days : (int?)null;
        }

        public static bool HasEnumeratedAvailableUpdates()
        {
            // Only the exact lowercase string "true" counts; "True" or a missing value gives
            // false.
            return Core.Instance.SystemInformation.Devices.GetFirstProperty(UpdateCaps, EnumeratedProp) == "true";
        }

        public static bool CriticalUpdatesAvailable()
        {
            bool critical = false;
            // ORs together every available update's Critical flag, with a missing flag counting as
            // false, so a single critical update makes the result true.
            Core.Instance.SystemInformation.Devices.Accumulate(AvailableCaps, new[] { "Critical" },
                properties => critical |= properties.GetBoolValue("Critical") ?? false, new string[0]);
            return critical;
        }

        /// <summary>The updates installed since <paramref name="since"/>, newest first.</summary>
        public static UpdateEntry[] GetUpdateEntriesSince(DateTime since)
        {
            var entries = new List<UpdateEntry>();
            Core.Instance.SystemInformation.Devices.Accumulate(HistoryCaps, new[] { "Title", "InstallDate" }, properties =>
            {
                DateTime installDate;
                // Entries whose install date does not parse are dropped, and the since bound is
                // inclusive.
                if (DateTimeParser.TryParseDateWithUSCulture(properties.GetStringValue("InstallDate"), out installDate) && installDate >= since)
                {
                    entries.Add(new UpdateEntry { Title = properties.GetStringValue("Title"), InstallDate = installDate,
                        InstallDateString = installDate.ToShortDateString() });
                }
            }, new string[0]);
            // Sorting happens after collection, so the order in which the engine enumerates the
            // history does not matter.
            return entries.OrderByDescending(entry => entry.InstallDate).ToArray();
        }

        public static void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate, string addOn)
        {
            // Redraws follow changes to these three WindowsUpdate properties only; the history and
            // available-update devices are not part of this registration.
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(UpdateCaps,
                new[] { OptionProp, LastUpdateProp, EnumeratedProp }, redrawTemplateDelegate, addOn);
        }

        public static void UnregisterForUpdates(string addOn)
        {
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates(UpdateCaps, addOn);
        }
    }
}
