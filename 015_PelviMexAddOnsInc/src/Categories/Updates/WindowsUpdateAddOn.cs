/*
 * Reports the state of Windows Update and turns it into a severity, summary text, attention lines
 * with actions, and an information view. ValidateContent asks MicrosoftUpdate a series of
 * questions in a fixed priority order and stores the first matching case in _status.
 * GetProposedStatus, GetMiniSummary and SetTemplateDataForAttention all switch on that stored
 * value, so ValidateContent must run before they read it. The information view shows the current
 * configuration and last check time, then lists entries from the past 30 days. Redraw
 * notifications are registered with MicrosoftUpdate under this type's name and removed under the
 * same name on Dispose.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.SystemInformation.OperatingSystem;
using System;
using System.Collections.Generic;

namespace PelviMex.AddOns.Inc.Categories.Updates
{
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<UpdatesCategoryType>))]
    [Dependencies(typeof (SystemInformationGathered))]
    public class WindowsUpdateAddOn : SingletonMiniActionItemBase
    {
        protected static readonly ILog Log = Core.Instance.GetLogger(typeof(WindowsUpdateAddOn));

        /// <summary>
        /// Written only by ValidateContent; until then it holds the enum default, NotYetRun,
        /// because that member is 0.
        /// </summary>
        private WindowsUpdateStatus _status;
        
        public WindowsUpdateAddOn()
        {
            // Attaches this item to the UpdatesAddOn target.
            Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof(UpdatesAddOn));
        }

        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            // The type name is the registration key, so Dispose must pass the identical string to
            // remove this registration.
            MicrosoftUpdate.RegisterForUpdates(redrawTemplateDelegate, GetType().ToString());
        }
		
        public override void Dispose()
        {
            MicrosoftUpdate.UnregisterForUpdates(GetType().ToString());
            base.Dispose();
        }

        protected override void ValidateContent()
        {
            // True when the OS is Windows 10 and the WindowsUpdate device has an empty
            // "AutoUpdateOptionNumeric" property; it only serves to keep such machines out of the
            // NotConfigured branch.
            bool isWindows10WithValidRegistryKey = Core.Instance.SystemInformation.OS.IsWindows10 && string.IsNullOrEmpty(Core.Instance.SystemInformation.Devices.GetFirstProperty("WindowsUpdate", "AutoUpdateOptionNumeric", false));
            // The first matching branch wins, so order sets priority. 75 days since the last
            // update with critical updates pending gives GreaterThan60Days. 45 days with critical
            // updates gives UpdatesToInstall. 45 days with none gives GreaterThan30Days. NotYetRun
            // also needs enumeration to be finished, so a never-run machine that is still
            // enumerating falls through to later checks.
            if (!MicrosoftUpdate.HasBeenRun() && MicrosoftUpdate.HasEnumeratedAvailableUpdates())
            {
                Log.Debug("No updates have been run");
                _status = WindowsUpdateStatus.NotYetRun;
            }
            else if (LastCheckGreaterThan60Days())
            {
                Log.Debug("The last update was run more than 60 days ago");
                _status = WindowsUpdateStatus.GreaterThan60Days;
            }
            else if (MicrosoftUpdate.HasEnumeratedAvailableUpdates() &&
                     MicrosoftUpdate.CriticalUpdatesAvailable())
            {
                Log.Debug("Critical updates are available");
                _status = WindowsUpdateStatus.UpdatesToInstall;
            }
            else if (LastCheckGreaterThan30Days())
            {
                Log.Debug("The last update was run more than 30 days ago");
                _status = WindowsUpdateStatus.GreaterThan30Days;
            }
            else if (!MicrosoftUpdate.IsConfigured() && !isWindows10WithValidRegistryKey)
            {
                Log.Debug("Windows Update has not been configured");
                _status = WindowsUpdateStatus.NotConfigured;
            }
            else if (!MicrosoftUpdate.HasEnumeratedAvailableUpdates())
            {
                Log.Debug("Still gathering Windows Update information");
                _status = WindowsUpdateStatus.GatheringInfo;
            }
            else
            {
                Log.Debug("Windows is up to date");
                _status = WindowsUpdateStatus.Pass; //no attention, just information
            }

            // Set after every branch, so the views can be built whatever status was chosen.
            IsContentReady = true;
        }

        protected override string GetMiniSummary()
        {
            // An ignored item shows the Pass-style summary rather than its problem text; the
            // property below keeps that summary visible while ignored.
            var statusToDetermineMiniSummary = _status;
            if (IsIgnored)
            {
                statusToDetermineMiniSummary = WindowsUpdateStatus.Pass;
            }

            switch (statusToDetermineMiniSummary)
            {
                case WindowsUpdateStatus.NotYetRun:
                    return GetNotYetRunStringMini();
                case WindowsUpdateStatus.GreaterThan60Days:
                    return GetGreaterThanDaysStringMini(60);
                case WindowsUpdateStatus.UpdatesToInstall:
                    return GetUpdatesToInstallString();
                case WindowsUpdateStatus.GreaterThan30Days:
                    return GetGreaterThanDaysStringMini(30);
                case WindowsUpdateStatus.NotConfigured:
                    return GetNotConfiguredStringMini();
                case WindowsUpdateStatus.GatheringInfo:
                    return "";
                case WindowsUpdateStatus.Pass:
                    // Yields two lines, e.g. "Windows Update: <setting>" then "Last check: <time
                    // or never>".
                    return GetLocalizedString("label.windows-update") + ": " + GetLocalizedString(GetSettingsStringKey()) + Environment.NewLine + GetLocalizedString("label.last-check") + ": " + GetLastCheckString();
                default:
                    return "";
            }
        }

        protected override bool ShouldShowMiniSummaryEvenWhenIgnored
        {
            get { return true; }
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            // Every problem state is High except NotYetRun (Low) and GatheringInfo
            // (Informational); Pass is handled by the default branch.
            switch (_status)
            {
                case WindowsUpdateStatus.NotYetRun:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Low, "NotYetRun");
                case WindowsUpdateStatus.GreaterThan60Days:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.High, "GreaterThan60Days");
                case WindowsUpdateStatus.UpdatesToInstall:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.High, "UpdatesToInstall");
                case WindowsUpdateStatus.GreaterThan30Days:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.High, "GreaterThan30Days");
                case WindowsUpdateStatus.NotConfigured:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.High, "NotConfigured");
                case WindowsUpdateStatus.GatheringInfo:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Informational, "GatheringInfo");
                default:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "Pass");
            }
        }

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
            // Pass and GatheringInfo add no attention line. The first two cases pass label text,
            // an action and an id. The age-related cases pass a check-for-updates Link and a flag.
            switch (_status)
            {
                case WindowsUpdateStatus.UpdatesToInstall:
                    AddAttentionLine(templateData, proposedStatus, GetUpdatesToInstallString(), GetLocalizedString("label.launch-windows-update"), Core.Instance.ActionFactory.CreateWindowsUpdate(), "LaunchWindowsUpdate");
                    break;
                case WindowsUpdateStatus.NotConfigured:
                    AddAttentionLine(templateData, proposedStatus, GetNotConfiguredString(), GetLocalizedString("label.change-settings"), Core.Instance.ActionFactory.CreateWindowsUpdateSettings(), "ChangeSettings");
                    break;
                case WindowsUpdateStatus.NotYetRun:
                    AddAttentionLine(templateData, proposedStatus, GetNotYetRunString(), CreateCheckForUpdatesLink(), true);
                    break;
                case WindowsUpdateStatus.GreaterThan60Days:
                    AddAttentionLine(templateData, proposedStatus, GetGreaterThanDaysString(60), CreateCheckForUpdatesLink(), true);
                    break;
                case WindowsUpdateStatus.GreaterThan30Days:
                    AddAttentionLine(templateData, proposedStatus, GetGreaterThanDaysString(30), CreateCheckForUpdatesLink(), true);
                    break;
            }
        }

        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
        {
            // The settings and last-check table is added first and always appears, even when there
            // are no recent updates.
            var wuTable = new InformationTable();
            wuTable.AddRow(GetLocalizedString("label.windows-update"), 
                GetLocalizedString(GetSettingsStringKey()), 
                GetLocalizedString("label.change-settings"),
                Core.Instance.ActionFactory.CreateWindowsUpdateSettings(), "LaunchWindowsUpdate");
            wuTable.AddRow(GetLocalizedString("label.last-check"), GetLastCheckString(), GetLocalizedString("label.check-for-updates"),
                Core.Instance.ActionFactory.CreateWindowsUpdate(), "CheckForWindowsUpdates");
            templateData.AddElement(wuTable);

            var latestUpdatesTable = new InformationTable();

            // Entries from the 30 days before now; with none, the method returns and only the
            // settings table is shown. The header below inserts the literal "30" to match this
            // window.
            var updateEntries = MicrosoftUpdate.GetUpdateEntriesSince(DateTime.Now.AddDays(-30));
            if (updateEntries.Length == 0)
            {
                return;
            }

            latestUpdatesTable.AddRow(
                new SimpleParagraph(GetLocalizedString("label.latest-updates").Replace("{numdays}", "30"),
                    PelviMex.AddOn.Text.FontStyle.Bold, new View.Color(77, 77, 75), PelviMex.AddOn.Text.FontSize.Tiny));
            foreach (var updateEntry in updateEntries)
            {
                // Null dates or titles become empty strings, and these rows carry no action.
                latestUpdatesTable.AddRow(
                    updateEntry.InstallDateString ?? "", updateEntry.Title ?? "", null, null, "");
            }

            templateData.AddElement(latestUpdatesTable);
        }

        private string GetLastCheckString()
        {
            DateTime lastUpdateTime = MicrosoftUpdate.LastUpdateTime();
            // A minimum DateTime is treated as "no update recorded" and shown with the localized
            // "never" text.
            return !lastUpdateTime.IsMinDateTime() ? lastUpdateTime.ToString() : GetLocalizedString("label.never");
        }

        /// <summary>
        /// Maps the configuration state to a localization key; any state not listed, including
        /// unrecognised ones, falls back to the "off" key.
        /// </summary>
        private static string GetSettingsStringKey()
        {
            switch (MicrosoftUpdate.GetConfigurationState())
            {
                case MicrosoftUpdate.ConfigurationState.Auto_Download_and_Install:
                    return "WindowsUpdate.automatic.download.and.install";
                case MicrosoftUpdate.ConfigurationState.Auto_Download_Notify_Install:
                    return "WindowsUpdate.download.no.install";
                case MicrosoftUpdate.ConfigurationState.Auto_Notify_Download:
                    return "WindowsUpdate.notify.before.download";
                default:
                    return "WindowsUpdate.off";
            }
        }

        /// <summary>
        /// DaysSinceLastUpdate is nullable; in C# comparing null with &gt; gives false, so an
        /// unknown age never triggers either age check.
        /// </summary>
        private static bool LastCheckGreaterThan60Days()
        {
            return MicrosoftUpdate.DaysSinceLastUpdate() > 60;
        }
        private static bool LastCheckGreaterThan30Days()
        {
            return MicrosoftUpdate.DaysSinceLastUpdate() > 30;
        }
        private Link CreateCheckForUpdatesLink()
        {
            return new Link("CheckForUpdates")
            {
                Action = Core.Instance.ActionFactory.CreateWindowsUpdate(),
                Label = GetLocalizedString("label.check-for-updates")
            };
        }
        private string GetNotConfiguredStringMini()
        {
            return GetLocalizedString("windowsupdate.automatic-not-configured");
        }
        /// <summary>
        /// The full attention texts append the "click ignore" hint to the short summary text; the
        /// summary view uses only the short form.
        /// </summary>
        private string GetNotConfiguredString()
        {
            return GetNotConfiguredStringMini() + " " + GetLocalizedString("windowsupdate.alternate-solution.click-ignore-link");
        }
        private string GetGreaterThanDaysStringMini(int days)
        {
            // Shows the actual day count when known and otherwise the threshold passed in: 72
            // known days gives "72", while an unknown age with threshold 60 gives "60".
            return
                GetLocalizedString("windowsupdate.no-updates-in-x-days")
                    .Replace("{days}", (MicrosoftUpdate.DaysSinceLastUpdate() ?? days).ToString());
        }
        private string GetGreaterThanDaysString(int days)
        {
            return GetGreaterThanDaysStringMini(days) + " " + GetLocalizedString("windowsupdate.alternate-solution.click-ignore-link");
        }
        private string GetUpdatesToInstallString()
        {
            return GetLocalizedString("WindowsUpdate.available.updates");
        }

        private string GetNotYetRunStringMini()
        {
            return GetLocalizedString("windowsupdate.never-updated");
        }
        private string GetNotYetRunString()
        {
            return GetNotYetRunStringMini() + " " + GetLocalizedString("windowsupdate.alternate-solution.click-ignore-link");
        }

        private enum WindowsUpdateStatus
        {
            NotYetRun = 0,
            GreaterThan60Days = 1,
            UpdatesToInstall = 2,
            GreaterThan30Days = 3,
            NotConfigured = 4,
            Pass = 5,
            GatheringInfo = 6
        }
    }
}
