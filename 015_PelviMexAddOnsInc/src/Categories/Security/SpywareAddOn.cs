/*
 * Rates the machine's anti-spyware protection from the list SpywareScanner returns, and shows one
 * table per detected program. ValidateContent reduces the list to one status and takes the first
 * check that matches: no programs, none enabled, Defender enabled while the others are all
 * disabled, or an enabled program out of date. GetProposedStatus maps missing or fully disabled
 * protection to Critical and the two weaker cases to NeedsAttention; Pass becomes Idle. On Windows
 * XP the summary, proposed status and attention lines are suppressed, but the information tables
 * are still built. Scanner update notifications drive the redraw delegate and are removed in
 * Dispose, keyed by the type name.
 */
using System.Collections.Generic;
using System.Linq;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.SystemInformation.OperatingSystem;

namespace PelviMex.AddOns.Inc.Categories.Security {
    [Singleton]
    [LogicalCategories(typeof (LogicalCategory<SecurityCategoryType>))]
    [Dependencies(typeof (SystemInformationGathered))]
    public class SpywareAddOn : SingletonMiniActionItemBase {
        public SpywareAddOn() {
            Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof (SecurityAddOn));
            Priority = 200;
        }

        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            SpywareScanner.RegisterForUpdates(GetType().ToString(), redrawTemplateDelegate);
        }

        public override void Dispose()
        {
            SpywareScanner.UnregisterForUpdates(GetType().ToString());
            base.Dispose();
        }
        /// <summary>
        /// The order of the checks sets precedence. For example, when every program is disabled,
        /// AllScannersDisabled is chosen and the out-of-date test never runs.
        /// </summary>
        protected override void ValidateContent()
        {
            SpywareScanner.SpywareProgram[] programs = SpywareScanner.GetSpywarePrograms();
            if (programs.Length == 0)
            {
                status = SpywareStatus.NoScannerDetected;
            }
            else if (!SpywareScanner.AreAnyEnabled(programs))
            {
                status = SpywareStatus.AllScannersDisabled;
            }
            else if (SpywareScanner.IsDefenderEnabledAndHasOthersWhichAreAllDisabled(programs))
            {
                status = SpywareStatus.DefenderEnabledButOtherDisabled;
            }
            else if (SpywareScanner.AreAnyEnabledScannersOutOfDate(programs))
            {
                status = SpywareStatus.NotUptoDate;
            }
            else
            {
                status = SpywareStatus.Pass;
            }
            IsContentReady = true;
        }

        /// <summary>
        /// Set to true. GetMiniSummary has its own IsIgnored branch, which shows only the
        /// protection name and no warnings.
        /// </summary>
        protected override bool ShouldShowMiniSummaryEvenWhenIgnored {
            get { return true; }
        }

        protected override string GetMiniSummary()
        {
            // On XP this returns null rather than an empty string.
            if(Core.Instance.SystemInformation.OS.IsWindowsXP)
            {
                return null;
            }
            if (!IsIgnored)
            {
                switch (status)
                {
                    case SpywareStatus.NoScannerDetected:
                        return GetNoScannerDetectedString();
                    case SpywareStatus.AllScannersDisabled:
                        return GetAllScannersDisabledString();
                    case SpywareStatus.DefenderEnabledButOtherDisabled:
                        return GetOtherDisabledString();
                    case SpywareStatus.NotUptoDate:
                        return GetNotUptoDateString();
                    case SpywareStatus.Pass:
                        // The Pass summary names the first program in the scanner's list. It calls
                        // GetSpywarePrograms again rather than reusing the array that
                        // ValidateContent checked.
                        return GetLocalizedString("Spyware.label.protection") + ": " + GetProgramDisplayName(SpywareScanner.GetSpywarePrograms().FirstOrDefault());
                    default:
                        return "";
                }
            }
            else
            {
                // When the item is ignored, warnings are dropped. The first program's name is
                // shown if any program exists; otherwise the summary is empty.
                if (!SpywareScanner.GetSpywarePrograms().Any())
                {
                    return "";
                }
                return GetLocalizedString("Spyware.label.protection") + ": "
                       + GetProgramDisplayName(SpywareScanner.GetSpywarePrograms().FirstOrDefault());
            }
        }

        /// <summary>
        /// Pass maps to Idle, so the item reaches attention states only for the four problem
        /// statuses.
        /// </summary>
        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus() {
            if (Core.Instance.SystemInformation.OS.IsWindowsXP)
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Idle, "None");
            }
            switch(status) {
                case SpywareStatus.NoScannerDetected:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Critical,
                                                                      "NoScannerDetected");
                case SpywareStatus.AllScannersDisabled:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Critical,
                                                                      "AllScannersDisabled");
                case SpywareStatus.DefenderEnabledButOtherDisabled:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.NeedsAttention,
                                                                      "DefenderEnabledButOtherDisabled");
                case SpywareStatus.NotUptoDate:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.NeedsAttention,
                                                                      "NotUptoDate");
                default:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Idle, "None");
            }
        }

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus,
                                                            ViewTemplateData templateData) {
            if (Core.Instance.SystemInformation.OS.IsWindowsXP)
            {
                return;
            }
            // Pass adds nothing; only the four problem states produce an attention line.
            switch(status) {
                case SpywareStatus.NoScannerDetected:
                    AddAttentionLine(templateData, proposedStatus, GetNoScannerDetectedString());
                    break;
                case SpywareStatus.AllScannersDisabled:
                    AddAttentionLine(templateData, proposedStatus, GetAllScannersDisabledString());
                    break;
                case SpywareStatus.DefenderEnabledButOtherDisabled:
                    AddAttentionLine(templateData, proposedStatus, GetOtherDisabledString());
                    break;
                case SpywareStatus.NotUptoDate:
                    AddAttentionLine(templateData, proposedStatus, GetNotUptoDateString());
                    break;
            }
        }

        /// <summary>
        /// Adds one table per program, each with two rows. The first row holds the name, the
        /// enabled state and a launch link or fixed text; the second row holds the up-to-date
        /// state. Nothing is added when the list is empty.
        /// </summary>
        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData) {
            SpywareScanner.SpywareProgram[] programs = SpywareScanner.GetSpywarePrograms();
            if(!programs.Any()) {
                return;
            }
            string defaultText = GetLocalizedString("Antivirus.launch.other");
            foreach(SpywareScanner.SpywareProgram program in programs) {
                InformationTable table = new InformationTable();
                table.Margin = new Margin(10);
                IAction launcher = SpywareScanner.CreateActionToLaunch(program);
                table.AddRow(
                    GetLocalizedString("Spyware.label.protection"),
                    GetProgramDisplayName(program) + ": " + GetEnabledDisabledUnknown(program.Enabled),
                    launcher == null
                        ? new SimpleParagraph(defaultText)
                        : new SimpleParagraph(GetLocalizedString("launch"), launcher, "LaunchSpywareProgram"));
                // The empty paragraph fills the third cell, so both rows have the same three-cell
                // shape.
                table.AddRow(GetLocalizedString("Spyware.label.up-to-date"), GetYesNoUnknown(program.UpToDate), new SimpleParagraph(""));
                templateData.AddElement(table);
            }
        }
        /// <summary>
        /// Falls back from DisplayName to DeviceName, then to the localized "not available". A null
        /// program, as FirstOrDefault gives for an empty list, also yields "not available".
        /// </summary>
        private string GetProgramDisplayName(SpywareScanner.SpywareProgram program) {
            if(program == null) {
                return GetLocalizedString("label.not-available");
            }
            return program.DisplayName ?? program.DeviceName ?? GetLocalizedString("label.not-available");
        }

        private string GetOtherDisabledString() {
            return GetLocalizedString("Spyware.warn.advanced-disabled");
        }

        private string GetNotUptoDateString() {
            return GetLocalizedString("Spyware.warn.out-of-date");
        }

        private string GetAllScannersDisabledString() {
            return GetLocalizedString("Spyware.warn.disabled");
        }

        private string GetNoScannerDetectedString() {
            return GetLocalizedString("Spyware.warn.missing");
        }

        /// <summary>
        /// Holds NoScannerDetected, the enum's first value, until ValidateContent runs.
        /// </summary>
        private SpywareStatus status;
        private enum SpywareStatus {
            NoScannerDetected,
            AllScannersDisabled,
            DefenderEnabledButOtherDisabled,
            NotUptoDate,
            Pass,
        }
    }
}
