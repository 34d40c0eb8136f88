/*
 * Builds the firewall entry of the security category from a Firewall handler. The handler's status
 * picks the summary and the attention line. The information view lists every detected firewall,
 * plus a Windows Firewall entry that GetFirewalls adds itself when one exists. Launch actions come
 * from matching firewall names against the handler's supported-firewall definitions with regular
 * expressions. If nothing matches and the name contains the localized Windows Firewall label, the
 * Windows Firewall settings action is used instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PelviMex.Actions;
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
    public class FirewallAddOn : SingletonMiniActionItemBase
    {
        public FirewallAddOn()
            : base(new Firewall(true))
        {
            Target = typeof(SecurityAddOn).Get<IProcessUniqueIdentification>();
            Priority = 300;
        }

        /// <summary>
        /// The "as" cast yields null if Handler is not a Firewall, and no member checks for that.
        /// </summary>
        private Firewall LocalHandler
        {
            get { return Handler as Firewall; }
        }

        protected override bool ShouldShowMiniSummaryEvenWhenIgnored
        {
            get { return true; }
        }

        protected override string GetMiniSummary()
        {
            List<InstalledFirewall> firewalls;
            // When not ignored, only Disabled and BasicFirewall return warnings; every other
            // status, and the ignored case, falls through to naming the first firewall.
            if (!IsIgnored)
            {
                switch (LocalHandler.Status)
                {
                    case Firewall.Statuses.Disabled:
                        return GetAllDisabledString();

                    case Firewall.Statuses.BasicFirewall:
                        return GetOnlyBasicFirewallString();
                }
            }
            // Windows Firewall is appended after the handler's list, so it is named only when no
            // other firewall was reported.
            firewalls = GetFirewalls();
            if (firewalls.Count <= 0)
                return "";

            // An empty list or a first entry with no name gives an empty summary.
            if (string.IsNullOrEmpty(firewalls[0].Name))
                return "";

            return GetLocalizedString("alerts.firewall.title") + ": " + firewalls[0].Name;
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            return LocalHandler.GetProposedStatus();
        }

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
            switch (LocalHandler.Status)
            {
                case Firewall.Statuses.BasicFirewall:
                    AddAttentionLine(templateData, proposedStatus, GetOnlyBasicFirewallString());
                    break;

                case Firewall.Statuses.Disabled:
                {
                    // With at least one supported product installed, the launch link opens the
                    // first one through its start-menu and executable patterns; with none, it
                    // opens Windows Firewall.
                    var installedFirewalls = LocalHandler.GetInstalledSupportedFirewalls();
                    var navigation = installedFirewalls.Count > 0
                        ? new Link("LaunchFirewall")
                        {
                            Label = GetLocalizedString("launch"),
                            Action = Core.Instance.ActionFactory.CreateRunStartMenuLink("", installedFirewalls[0].StartMenuLinkRegex, installedFirewalls[0].ExecutableRegex)
                        }
                        : new Link("LaunchFirewall")
                        {
                            Label = GetLocalizedString("launch"),
                            Action = Core.Instance.ActionFactory.CreateWindowsFirewall()
                        };
                    AddAttentionLine(templateData, proposedStatus, GetAllDisabledString(), navigation, true);
                }
                break;

                // Any status not listed here adds no attention line.
                case Firewall.Statuses.MultipleEnabled:
                    AddAttentionLine(templateData, proposedStatus, GetMultipleEnabledString());
                    break;
            }
        }

        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
        {
            // One table is added for each firewall, including the Windows Firewall entry that
            // GetFirewalls adds itself.
            foreach (var firewall in GetFirewalls())
            {
                var action = ActionToLaunchFirewall(firewall.Name);
                var table = new List<IUIElement[]>
                {
                    new IUIElement[]
                    {
                        new SimpleParagraph(GetLocalizedString("alerts.firewall.title"), Text.FontStyle.Bold),
                        new SimpleParagraph(firewall.Name + ": " + GetEnabledDisabledUnknown(firewall.IsEnabled)),
                        action == null ? new SimpleParagraph("") : new SimpleParagraph(GetLocalizedString("launch"), action, "Launch")
                    }
                };
                templateData.AddElement(new UIElementTable { Margin = new Margin(10), Rows = table });
            }
        }

        private IAction ActionToLaunchFirewall(string firewallName)
        {
            // The first definition whose ProductRegex matches anywhere in the name wins. Example:
            // a pattern "Zone" matches the name "ZoneAlarm Pro".
            foreach (var definition in LocalHandler.GetInstalledSupportedFirewalls())
                if (Regex.Matches(firewallName, definition.ProductRegex).Count > 0)
                    return Core.Instance.ActionFactory.CreateRunStartMenuLink("", definition.StartMenuLinkRegex, definition.ExecutableRegex);

            // This recognizes the entry GetFirewalls adds, since that entry is named with the same
            // localized label.
            return firewallName.Contains(GetLocalizedString("Firewall.WindowsFirewall")) ? Core.Instance.ActionFactory.CreateWindowsFirewall() : null;
        }

        private List<InstalledFirewall> GetFirewalls()
        {
            // ToList makes a new list, so adding the Windows Firewall entry leaves the handler's
            // own collection unchanged.
            var firewalls = LocalHandler.GetInstalledFirewalls().ToList();
            if (LocalHandler.WindowsFirewallExists())
                firewalls.Add(new InstalledFirewall(GetLocalizedString("Firewall.WindowsFirewall"), LocalHandler.IsWindowsFirewallEnabled()));
            return firewalls;
        }

        private string GetOnlyBasicFirewallString()
        {
            return GetLocalizedString("Firewall.warn.basic-protection");
        }

        private string GetAllDisabledString()
        {
            return GetLocalizedString("Firewall.warn.disabled");
        }

        private string GetMultipleEnabledString()
        {
            return GetLocalizedString("Firewall.warn.multiple.enabled");
        }
    }
}
