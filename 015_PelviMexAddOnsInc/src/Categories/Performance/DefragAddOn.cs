/*
 * Reports whether the Windows scheduled defragmenter is set up sensibly for the machine's mix of
 * hard drives and SSDs, and offers to launch the defragmenter. ValidateContent reads the defrag
 * properties of the OperatingSystem capability and counts the HardDrive and SSD devices. It then
 * picks a DefragStatus from the OS version and those counts. GetProposedStatus, GetMiniSummary and
 * the two template methods all read that stored status and the collected fields, so
 * ValidateContent must run before them for current results. Launch actions go through a
 * confirmation that names the SSD drive letters whenever any SSD was counted.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.Numeric;

#endregion

namespace PelviMex.AddOns.Inc.Categories.Performance
{
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<PerformanceCategoryType>))]
    [Dependencies(typeof(SystemInformationGathered))]
    public class DefragAddOn : SingletonMiniActionItemBase
    {
        #region Constants and Fields

        /// <summary>
        /// Capability and property names are used both to read the defrag values and to subscribe
        /// to their updates, so RegisterForUpdates, Dispose and CollectInformation must use the
        /// same capability string.
        /// </summary>
        private static string Capability = "OperatingSystem";
        private static readonly string[] Properties = { "LastWindowsDefragTime", "NextWindowsDefragTime", "WindowsDefragSchedule", "WindowsDefragEnabled" };
        /// <summary>
        /// These property lists are passed when enumerating HardDrive and SSD devices; only the SSD
        /// list includes DriveLetters, which SetSSDDrives reads.
        /// </summary>
        private static readonly string[] HardDriveProperties = { "{GUID}" };
        private static readonly string[] SSDProperties = { "{GUID}", "DriveLetters" };

        #endregion

        #region Enums

        /// <summary>
        /// Holds the result of the last ValidateContent. NotEnumerated is the value until that
        /// runs, and GetProposedStatus treats it like Pass through its default branch.
        /// </summary>
        private enum DefragStatus
        {
            // ReSharper disable UnusedMember.Local
            NotEnumerated,
            DefragEnabledOnSSD,
            DefragDisabledNonSSD,
            DefragDisabledHasSSD,
            Pass
            // ReSharper restore UnusedMember.Local
        };

        #endregion

        #region Constructors and Destructors

        public DefragAddOn()
        {
            Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof(PerformanceAddOn));
            Priority = 400;
        }

        #endregion

        #region Fields

        private DefragStatus status;

        // These are individual values collected from the system.
        private string LastWindowsDefragTime;
        private string NextWindowsDefragTime;
        private string WindowsDefragSchedule;
        /// <summary>
        /// Nullable because the property may be missing; every check uses GetValueOrDefault(false),
        /// so a missing value counts as disabled.
        /// </summary>
        private bool? WindowsDefragEnabled;

        /// <summary>
        /// Device counts from the HardDrive and SSD enumerations, recomputed on each validation.
        /// Most decisions compare NumberOfHDD against NumberOfSSD rather than testing for zero hard
        /// drives.
        /// </summary>
        private int NumberOfHDD;
        private int NumberOfSSD;
        private bool HasSSD;
        /// <summary>
        /// Comma-separated drive letters of all SSDs, for example "C:, D:", shown in the launch
        /// confirmation warning.
        /// </summary>
        private string DriveLetters;

        #endregion

        #region Override Methods

        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            // The type name is the subscription key; Dispose unregisters with the same key, so
            // both calls must produce the same string.
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(Capability, Properties, redrawTemplateDelegate, GetType().ToString());
        }

        public override void Dispose()
        {
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates(Capability, GetType().ToString());
            base.Dispose();
        }

        protected override void ValidateContent()
        {
            // Both collections must finish before a status is chosen, because the branches below
            // read the defrag flag and the drive counts they fill in.
            CollectInformation();
            CollectHDDInformation();
            // Get the HD information

            if (Core.Instance.SystemInformation.OS.IsWindowsVista)
            {
                // If it's Vista, status depends on Defrag status and whether it has an SSD
                if (WindowsDefragEnabled.GetValueOrDefault(false) && HasSSD && NumberOfHDD == NumberOfSSD)
                {
                    // On Vista, defrag that is enabled while the HardDrive and SSD counts are
                    // equal is flagged as defrag scheduled on SSDs.
                    status = DefragStatus.DefragEnabledOnSSD;
                }
                else if (!WindowsDefragEnabled.GetValueOrDefault(false) && !HasSSD)
                {
                    // Defrag is disabled and no SSD was reported at all.
                    status = DefragStatus.DefragDisabledNonSSD;
                }
                else if (!WindowsDefragEnabled.GetValueOrDefault(false) && HasSSD && NumberOfHDD > NumberOfSSD)
                {
                    // Defrag is disabled and SSDs exist, but hard drives outnumber them, for
                    // example 3 HardDrive and 1 SSD entries. Any other Vista combination, such as
                    // enabled with more hard drives, passes.
                    status = DefragStatus.DefragDisabledHasSSD;
                }
                else
                {
                    status = DefragStatus.Pass;
                }
            }
            else if (Core.Instance.SystemInformation.OS.IsWindowsXP)
            {
                // On XP no schedule check is made, so the status is always Pass; the summary and
                // information table show how to launch the tool instead.
                status = DefragStatus.Pass;
            }
            // For all other versions of Windows (other than Vista and XP)
            else if (!WindowsDefragEnabled.GetValueOrDefault(false) && NumberOfHDD > NumberOfSSD)
            {
                // Other versions ignore HasSSD. Disabled with 2 hard drives and 1 SSD gives
                // DefragDisabledNonSSD, while disabled with 1 and 1 passes.
                status = DefragStatus.DefragDisabledNonSSD;
            }
            else
            {
                status = DefragStatus.Pass;
            }
            // Marks the results as usable by the summary and template methods.
            IsContentReady = true;
        }

        /// <summary>
        /// Keeps the mini summary visible while the item is ignored; GetMiniSummary then skips the
        /// warnings and shows only the facts.
        /// </summary>
        protected override bool ShouldShowMiniSummaryEvenWhenIgnored => true;

        protected override string GetMiniSummary()
        {
            if (!IsIgnored)
            {
                // Warning statuses replace the informational text, while Pass and NotEnumerated
                // fall through to it.
                switch (status)
                {
                    case DefragStatus.DefragEnabledOnSSD:
                        return GetDefragEnabledOnSSDString();

                    case DefragStatus.DefragDisabledNonSSD:
                        return GetDefragDisabledNonSSDString();

                    case DefragStatus.DefragDisabledHasSSD:
                        return GetDefragDisabledHasSSDString();
                }
            }
            // On XP only the launch explanation is shown, and only when hard drives outnumber
            // SSDs.
            if (Core.Instance.SystemInformation.OS.IsWindowsXP)
            {
                if (NumberOfHDD > NumberOfSSD)
                    return GetLocalizedString("defrag.disk-defragmenter") + ": " + GetLocalizedString("defrag.explanation");
                // If every drive is an SSD, no need to defrag
                return "";
            }
            string text = "";

            // No need to show this text when every drive is an SSD
            if (NumberOfHDD <= NumberOfSSD)
                return text;

            // Builds "last run: X; schedule: Y", leaving out each part whose data is missing; the
            // separator is added only when both parts are present. With an empty last-run time and
            // an enabled schedule, the text starts directly with the schedule part.
            if (!string.IsNullOrEmpty(LastWindowsDefragTime))
            {
                text += GetLocalizedString("defrag.last-run") + ": " + StringOrNotAvailable(LastWindowsDefragTime);
            }
            // The schedule part is added only when defrag is enabled and a schedule string exists.
            if (!WindowsDefragEnabled.GetValueOrDefault(false) || string.IsNullOrEmpty(WindowsDefragSchedule))
                return text;
            if (!string.IsNullOrEmpty(text))
            {
                text += "; ";
            }
            text += GetLocalizedString("defrag.schedule") + ": " + GetDefragScheduleString();

            return text;
        }

        /// <summary>
        /// Maps the stored status to a display status and key: enabled-on-SSD is Critical, the two
        /// disabled cases are Attention, and anything else is Pass.
        /// </summary>
        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            switch (status)
            {
                case DefragStatus.DefragEnabledOnSSD:
                    // If status is set that Defrag is enabled when it shouldn't be, set status at Critical.
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Critical, "DefragEnabledOnSSD");
                case DefragStatus.DefragDisabledNonSSD:
                    // If status is set that Defrag is disabled when it should be, set status at Attention (y).
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "DefragDisabledNonSSD");
                case DefragStatus.DefragDisabledHasSSD:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "DefragDisabledHasSSD");
                default:
                    // If status is set Pass, set status at Pass (g)
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "Pass");
            }
        }

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
            string line;
            // Each warning status adds one attention line with the same change-settings launch
            // action; Pass and NotEnumerated add nothing.
            switch (status)
            {
                case DefragStatus.DefragEnabledOnSSD:
                    line = GetDefragEnabledOnSSDString();
                    AddAttentionLine(templateData, proposedStatus, line, GetLocalizedString("label.change-settings"), GetLaunchDefragAction(), "Defrag");
                    break;
                case DefragStatus.DefragDisabledHasSSD:
                    line = GetDefragDisabledHasSSDString();
                    AddAttentionLine(templateData, proposedStatus, line, GetLocalizedString("label.change-settings"), GetLaunchDefragAction(), "Defrag");
                    break;

                case DefragStatus.DefragDisabledNonSSD:
                    line = GetDefragDisabledNonSSDString();
                    AddAttentionLine(templateData, proposedStatus, line, GetLocalizedString("label.change-settings"), GetLaunchDefragAction(), "Defrag");
                    break;
            }
        }

        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
        {
            // One table is built and added at most once, because the non-XP and XP branches below
            // exclude each other.
            InformationTable table = new InformationTable
            {
                Margin = new Margin(10)
            };
            if (!Core.Instance.SystemInformation.OS.IsWindowsXP && NumberOfHDD > NumberOfSSD)
            {
                // These are general facts about the defrag status as determined when the templates are collected.
                table.AddRow(GetLocalizedString("defrag.last-run"), GetDateOrNotAvailable(LastWindowsDefragTime), GetLocalizedString("launch"), GetLaunchDefragAction(), "DefragNow");
                // Schedule and next-run rows appear only on Windows 7 and Vista; other non-XP
                // versions show just the last-run row.
                if (Core.Instance.SystemInformation.OS.IsWindows7 || Core.Instance.SystemInformation.OS.IsWindowsVista)
                {
                    table.AddRow(GetLocalizedString("defrag.schedule"), GetDefragScheduleString(), GetLocalizedString("label.change-settings"), GetLaunchDefragAction(), "DefragNow");
                    table.AddRow(GetLocalizedString("defrag.next-run"), GetNextDefragTimeString(), null, null, "");
                }
                templateData.AddElement(table);
            }
            if (!Core.Instance.SystemInformation.OS.IsWindowsXP)
                return;
            if (NumberOfHDD <= NumberOfSSD)
                return;
            // On XP the table holds a single explanation row with a launch link, under a label
            // read from the shared localization rather than this item's own strings.
            table.AddRow(Core.Instance.Localization.GetString("Diagntools.category.hd.defrag"), GetLocalizedString("defrag.explanation"), GetLocalizedString("launch"), GetLaunchDefragAction(), "DefragNow");
            templateData.AddElement(table);
        }

        #endregion

        #region Command Methods

        private void CollectInformation()
        {
            DeviceAccumulatorCallback setDefragValues = SetDefragValues;
            // SetDefragValues is called back for the OperatingSystem entries reported here and
            // fills the four defrag fields.
            Core.Instance.SystemInformation.Devices.Accumulate(Capability, Properties, setDefragValues, EmptyProperties);
        }

        private void SetDefragValues(IProperties properties)
        {
            // Each call overwrites all four fields, so when several entries are reported the last
            // one wins.
            LastWindowsDefragTime = properties.GetStringValue("LastWindowsDefragTime");
            NextWindowsDefragTime = properties.GetStringValue("NextWindowsDefragTime");
            WindowsDefragSchedule = properties.GetStringValue("WindowsDefragSchedule");
            WindowsDefragEnabled = properties.GetBoolValue("WindowsDefragEnabled");
        }

        private void CollectHDDInformation()
        {
            // The counters are reset first because the callbacks only add to them, and
            // ValidateContent can run again on each update.
            NumberOfHDD = 0;
            NumberOfSSD = 0;
            HasSSD = false;
            DriveLetters = "";
            // This callback ignores the properties and only counts each reported HardDrive device.
            DeviceAccumulatorCallback countHDD = delegate { NumberOfHDD++; };
            Core.Instance.SystemInformation.Devices.Accumulate("HardDrive", HardDriveProperties, countHDD, EmptyProperties);
            DeviceAccumulatorCallback setSSDDrives = SetSSDDrives;
            Core.Instance.SystemInformation.Devices.Accumulate("SSD", SSDProperties, setSSDDrives, EmptyProperties);
        }

        private void SetSSDDrives(IProperties properties)
        {
            // Each reported SSD sets HasSSD and adds one to the count, even when it has no drive
            // letters.
            HasSSD = true;
            NumberOfSSD++;
            var driveLetters = properties.GetStringValue("DriveLetters");
            if (string.IsNullOrEmpty(driveLetters)) return;
            // Letters are joined with ", ": a first "C:" gives "C:", and a second "D:" gives "C:,
            // D:". Empty values are skipped.
            if (!string.IsNullOrEmpty(DriveLetters))
            {
                DriveLetters = DriveLetters + ", ";
            }
            DriveLetters += driveLetters;
        }

        #endregion

        #region Display/Formatting Methods

        private string GetDateOrNotAvailable(string text)
        {
            if (string.IsNullOrEmpty(text)) return GetLocalizedString("label.not-available");
            DateTime updateTime;
            // The stored value is parsed with US culture and reformatted with DateTime.ToString(),
            // which uses the current culture; unparsable text shows as not available.
            if (DateTimeParser.TryParseDateWithUSCulture(text, out updateTime))
            {
                return updateTime.ToString();
            }
            return GetLocalizedString("label.not-available");
        }

        private string StringOrNotAvailable(string text)
        {
            if (string.IsNullOrEmpty(text))
                return GetLocalizedString("label.not-available");
            return text;
        }

        private string GetDefragScheduleString()
        {
            // A disabled or missing enabled flag shows the off label instead of the schedule
            // string.
            if (!WindowsDefragEnabled.GetValueOrDefault(false))
                return GetLocalizedString("defrag.scheduled-off");
            return StringOrNotAvailable(WindowsDefragSchedule);
        }

        private string GetNextDefragTimeString()
        {
            // With defrag off there is no next run, so the not-available label is returned.
            if (!WindowsDefragEnabled.GetValueOrDefault(false))
                return StringOrNotAvailable(null);
            return GetDateOrNotAvailable(NextWindowsDefragTime);
        }

        private string GetDefragEnabledOnSSDString()
        {
            // If Defrag is enabled when it shouldn't be, say that
            return GetLocalizedString("defrag.scheduled-for-ssd");
        }

        private string GetDefragDisabledNonSSDString()
        {
            // If Defrag is disabled when it should be enabled, say that
            return GetLocalizedString("defrag.schedule-disabled-warning");
        }

        private string GetDefragDisabledHasSSDString()
        {
            // Joins the plain disabled warning and the SSD-specific warning with a newline between
            // them.
            return GetDefragDisabledNonSSDString() + '\n' + GetLocalizedString("defrag.schedule-disabled-has-ssd-warning");
        }

        private string GetLaunchString(string product)
        {
            // Fills the {ParentProductName} placeholder; a null product becomes an empty string.
            return GetLocalizedString("label.launch-product").Replace("{ParentProductName}", product ?? "");
        }

        private string GetSSDWarningString()
        {
            // Fills {partitions} with the SSD drive letters gathered in SetSSDDrives.
            return GetLocalizedString("defrag.launch.ssd.warning").Replace("{partitions}", DriveLetters);
        }

        private IAction GetLaunchDefragAction()
        {
            // When any SSD is present, launching the defragmenter first shows a confirmation
            // naming the SSD partitions; otherwise the GUI opens directly.
            if (HasSSD)
                return Core.Instance.ActionFactory.CreateShowConfirmationForAction(GetLaunchString(GetLocalizedString("defrag.disk-defragmenter")),
                    GetSSDWarningString(),
                    Core.Instance.ActionFactory.CreateDiskDefragmentationGui());
            return Core.Instance.ActionFactory.CreateDiskDefragmentationGui();
        }

        #endregion
    }
}
