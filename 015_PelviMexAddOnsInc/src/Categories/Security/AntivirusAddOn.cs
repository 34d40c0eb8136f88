/*
 * Builds the antivirus entry of the security category from an AntiVirusStatus handler. It also
 * reconciles that handler's status with the alternative solution the user picked from a dropdown.
 * OnStatusUpdated runs both on the handler's StatusUpdated event and from ValidateContent, so the
 * status switches between Missing and Alternative depending on whether the selected key is "None".
 * The summary, attention and information builders all switch on that same LocalHandler.Status. For
 * Missing or Alternative, the information view shows the AlternativeSolutions dropdown; for any
 * other status it shows a table for each installed product.
 */
using System.Collections.Generic;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.SystemInformation.OperatingSystem;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.View;
using PelviMex.Utilities.Extensions;
using Text = PelviMex.AddOn.Text;

namespace PelviMex.AddOns.Inc.Categories.Security
{
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<SecurityCategoryType>))]
    [Dependencies(typeof(SystemInformationGathered))]
    public class AntivirusAddOn : AlternativeSolutionMiniActionItemBase
    {
        /// <summary>
        /// Filled lazily by AlternativeSolutions and reused for the life of this instance.
        /// </summary>
        private Dictionary<string, string> _antivirusSolutions;


        public AntivirusAddOn()
            : base(new AntiVirusStatus(true))
        {
            // Subscribing here means every later status change from the handler passes through the
            // Missing/Alternative reconciliation.
            LocalHandler.StatusUpdated += OnStatusUpdated;
            Target = typeof(SecurityAddOn).Get<IProcessUniqueIdentification>();
            // The firewall item sets 300 on the same target.
            Priority = 100;
        }

        /// <summary>
        /// The "as" cast yields null if Handler is another type, and no member here checks for that
        /// before reading Status.
        /// </summary>
        private AntiVirusStatus LocalHandler
        {
            get { return Handler as AntiVirusStatus; }
        }

        protected override void ValidateContent()
        {
            // Reconciles first, so the status is already corrected for the user's choice when the
            // content is marked ready.
            OnStatusUpdated();
            IsContentReady = true;
        }

        private void OnStatusUpdated()
        {
            // Only Missing and Alternative are swapped. Example: the handler reports Missing and
            // CurrentIndex is "Kaspersky", so the status becomes Alternative; if the user then
            // selects "None", it goes back to Missing. Disabled, OutOfDate and OK are never
            // changed by the user's choice.
            if (LocalHandler.Status == Antivirus.Statuses.Missing && CurrentIndex != "None")
                LocalHandler.Status = Antivirus.Statuses.Alternative;
            else if (LocalHandler.Status == Antivirus.Statuses.Alternative && CurrentIndex == "None")
                LocalHandler.Status = Antivirus.Statuses.Missing;
        }

        /// <summary>
        /// Because this is true, GetMiniSummary is used while ignored, which is why it has a
        /// separate branch for that case.
        /// </summary>
        protected override bool ShouldShowMiniSummaryEvenWhenIgnored
        {
            get { return true; }
        }

        protected override string GetMiniSummary()
        {
            // Not ignored: each problem status gets its own warning text. Ignored: Alternative
            // still names the chosen solution, Missing gives an empty string, and any other status
            // shows the product name from Antivirus.ProductName().
            if (!IsIgnored)
            {
                switch (LocalHandler.Status)
                {
                    case Antivirus.Statuses.Missing:
                        return GetMissingAntivirusStringMini();
                    case Antivirus.Statuses.Disabled:
                        return GetNotEnabledString();
                    case Antivirus.Statuses.OutOfDate:
                        return GetNotUpToDateString();
                    case Antivirus.Statuses.Alternative:
                        // Alternative uses the full notice with the chosen solution's display name
                        // rather than a short warning.
                        return GetMissingAntivirusString();
                    case Antivirus.Statuses.OK:
                        var installedAv = LocalHandler.GetInstalledAV();
                        // Only the first installed product is named; an empty array gives an empty
                        // summary.
                        return installedAv.Length < 1 ? "" : GetLocalizedString("AntiVirus.title") + ": " + installedAv[0].Name;
                    default:
                        return "";
                }
            }

            if (LocalHandler.Status == Antivirus.Statuses.Alternative)
                return GetMissingAntivirusString();

            return LocalHandler.Status != Antivirus.Statuses.Missing
                ? GetLocalizedString("AntiVirus.title") + ": " + Antivirus.ProductName()
                : "";
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            return LocalHandler.GetProposedStatus();
        }

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
            // OK and any other unlisted status add no attention line.
            switch (LocalHandler.Status)
            {
                case Antivirus.Statuses.Missing:
                    // Missing uses longer text than the summary, adding a prompt to pick an
                    // alternative solution below.
                    AddAttentionLine(templateData, proposedStatus, GetNotInstalledString());
                    break;
                case Antivirus.Statuses.Disabled:
                    AddAttentionLine(templateData, proposedStatus, GetNotEnabledString());
                    break;
                case Antivirus.Statuses.OutOfDate:
                    AddAttentionLine(templateData, proposedStatus, GetNotUpToDateString());
                    break;
                case Antivirus.Statuses.Alternative:
                    AddAttentionLine(templateData, proposedStatus, GetMissingAntivirusString());
                    break;
            }
        }

        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
        {
            var linkWebsite = "";
            // Left empty for Missing, so the third cell of the dropdown row shows no text in that
            // case.
            if (LocalHandler.Status != Antivirus.Statuses.Missing)
                linkWebsite = GetLocalizedString("Antivirus.launch.other");

            List<IUIElement[]> list;

            // Missing and Alternative get a single row (title, dropdown of AlternativeSolutions
            // preselected with CurrentIndex, link text), and the method returns without listing
            // products.
            if (LocalHandler.Status == Antivirus.Statuses.Missing || LocalHandler.Status == Antivirus.Statuses.Alternative)
            {
                list = new List<IUIElement[]>
                {
                    new IUIElement[]
                    {
                        new SimpleParagraph(GetLocalizedString("AntiVirus.title"), Text.FontStyle.Bold),
                        new AlternativeSolutionsDropdown(this, AlternativeSolutions, CurrentIndex),
                        new SimpleParagraph(linkWebsite)
                    }
                };

                templateData.AddElement(new UIElementTable { Margin = new Margin(10), Rows = list });
                return;
            }

            // One table is added for each installed product; an empty array adds nothing at all.
            var device = LocalHandler.GetInstalledAV();

            for (var index = 0; index < device.Length; index++)
            {
                var installedAv = device[index];

                IUIElement linkActual;
                string linkText;
                // A launch link is shown only when Antivirus can build an action for this product
                // name; otherwise the cell falls back to the localized link text.
                var action = Antivirus.CreateActionToLaunch(installedAv.Name, out linkText);
                if (action != null)
                    linkActual = new SimpleParagraph(GetLocalizedString("launch"), action, "Launch");
                else
                    linkActual = new SimpleParagraph(linkWebsite);

                list = new List<IUIElement[]>
                {
                    new IUIElement[]
                    {
                        new SimpleParagraph(GetLocalizedString("AntiVirus.title"), Text.FontStyle.Bold),
                        new SimpleParagraph(installedAv.Name + ": " + GetEnabledDisabledUnknown(installedAv.IsEnabled)),
                        linkActual
                    },
                    new IUIElement[]
                    {
                        new SimpleParagraph(GetLocalizedString("AntiVirus.label.updates"), Text.FontStyle.Bold),
                        new SimpleParagraph(GetYesNoUnknown(installedAv.IsUpToDate))
                    }
                };

                templateData.AddElement(new UIElementTable { Margin = new Margin(10), Rows = list });
            }
        }

        protected override Dictionary<string, string> AlternativeSolutions
        {
            get
            {
                // Built on first access, so the localized "None" and "Other" labels stay fixed for
                // this instance. The keys are the values CurrentIndex holds; "None" is the key
                // OnStatusUpdated compares against.
                return _antivirusSolutions ??
                      (_antivirusSolutions = new Dictionary<string, string>
                      {
                          {"None", GetLocalizedString("label.none")},
                          {"AVG", "AVG"},
                          {"AVast", "Avast"},
                          {"Avira", "Avira"},
                          {"ComputerAssociates", "Computer Associates"},
                          {"FSecure", "F-Secure"},
                          {"Kaspersky", "Kaspersky"},
                          {"McAfee", "McAfee"},
                          {"Microsoft", "Microsoft Antivirus"},
                          {"Panda", "Panda"},
                          {"PCTools", "PC-Tools"},
                          {"Symantec", "Symantec AntiVirus"},
                          {"TrendMicro", "TrendMicro"},
                          {"ZoneAlarm", "ZoneAlarm"},
                          {"Other", GetLocalizedString("Antivirus.other")}
                      });
            }
        }

        private string GetMissingAntivirusStringMini()
        {
            return GetLocalizedString("AntiVirus.warn.missing");
        }

        private string GetMissingAntivirusString()
        {
            // The indexer throws KeyNotFoundException if CurrentIndex is not a key. Example:
            // CurrentIndex "FSecure" puts "F-Secure" in place of "{Solution}".
            return GetLocalizedString("AntiVirus.notice.alternate").Replace("{Solution}", AlternativeSolutions[CurrentIndex]);
        }

        private string GetNotUpToDateString()
        {
            return GetLocalizedString("AntiVirus.warn.out-of-date");
        }

        private string GetNotEnabledString()
        {
            return GetLocalizedString("AntiVirus.error.disabled");
        }

        private string GetNotInstalledString()
        {
            // The short missing warning plus the prompt to select an alternative below.
            return GetMissingAntivirusStringMini() + " " + GetLocalizedString("label.select-alternate-solution-below");
        }
    }
}
