/*
 * Works out and displays the state of the machine's firewalls as one security action item, all
 * through a single shared `Firewall` object. `GetProposedStatus` and `SetTemplateData` use the
 * same rule. An enabled firewall passes, but it drops to a warning when Windows Firewall is on,
 * other firewalls are installed and no third-party firewall is enabled. Any other case is a minor
 * issue. `SetHost` hides the item unless a configuration setting or `ForceShow` allows it. Buttons
 * come from supported-firewall definitions whose `ProductRegex` matches a reported firewall name.
 */
using System.Collections.Generic;
using System.Linq;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOns.Jaldalix.Goal;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.SystemInformation;
using PelviMex.Utilities.SystemInformation.OperatingSystem;
using PelviMex.View;
using System.Text.RegularExpressions;

namespace PelviMex.AddOns.Jaldalix.Categories.Security
{
    [LogicalCategories(typeof(LogicalCategory<AddOns.Categories.SecurityCategoryType>))]
    [Singleton]
    public class FirewallAddOn : SystemToolsActionItemBase<FirewallAddOn>
    {
        /// <summary>
        /// Every status, view, button and update method below queries this one instance.
        /// </summary>
        private readonly Firewall Firewall = new Firewall(true);

        public FirewallAddOn() : base()
        {
            this.Priority = 6.001090489880398;
            this.Label = GetLocalizedString("Firewall.title");
            this.OmitFromLayout = false;
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            if (Firewall.IsEnabled())
            {
                // Example: Windows Firewall on, one installed firewall, third-party firewall off
                // gives Warning with key "3rdPartyNotEnabled". If any of the three conditions
                // fails, the result is Pass.
                if (Firewall.IsWindowsFirewallEnabled() && Firewall.GetInstalledFirewalls().Length > 0 && !(Firewall.IsThirdPartyFirewallEnabled()))
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Warning, "3rdPartyNotEnabled");

                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "Pass");
            }

            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.MinorIssue, "NotEnabled");
        }

        public override bool SetHost(IHost ihost)
        {
            string enumerateSecurityInfo = Core.Instance.Configuration.GetAlternateSetting("pcdrsysinfosoftware", "EnumerateSecurityInfo.value");
            // The setting is compared after lower-casing, so "True" and "TRUE" also show the item.
            // Any other value hides it by returning false before `base.SetHost` runs, unless
            // `ForceShow` is set.
            if (enumerateSecurityInfo.ToLowerInvariant() != "true" && !Configuration.ForceShow)
                return false;

            return base.SetHost(ihost);
        }

        protected override void SetTemplateData(ViewTemplateData templateData)
        {
            templateData.Background = new ImageBackground(@"scriptlets\backgrounds\FireWall");

            IUIElement describe = new SimpleParagraph(base.GetLocalizedString("Firewall.graph1"));
            templateData.AddElement(describe);

            List<IParagraph2> errors = new List<IParagraph2>();
            // The disabled error and the third-party warning exclude each other through else-if.
            // The unsupported-firewall message is checked separately and can appear alongside
            // either one.
            if (!Firewall.IsEnabled())
            {
                errors.Add(new SimpleParagraph(base.GetLocalizedString("Firewall.error.disabled"), new Color(255, 0, 0)));
            }
            else if (Firewall.IsWindowsFirewallEnabled() && Firewall.GetInstalledFirewalls().Length > 0 && !(Firewall.IsThirdPartyFirewallEnabled()))
            {
                errors.Add(new SimpleParagraph(base.GetLocalizedString("Firewall.warning.disabled")));
            }

            if (HasUnsupportedFirewallEnabled())
            {
                errors.Add(new SimpleParagraph(base.GetLocalizedString("Firewall.error.unsupported")));
            }
            // The list element is added even when `errors` is empty.
            IUIElement errorsTable = new List2() { Items = errors };
            templateData.AddElement(errorsTable);

            List<IUIElement[]> rows = new List<IUIElement[]>();
            List<KeyValuePair<string, bool>> installedFirewallsStatus = Firewall.GetFirewallStatus();
            // Each reported firewall gets a row with its name in bold and its on/off text. A
            // Windows Firewall row is appended only when no third-party firewall is enabled.
            if (installedFirewallsStatus.Count > 0)
            {
                foreach (KeyValuePair<string, bool> firewallStatus in installedFirewallsStatus)
                {
                    rows.Add(new SimpleParagraph[] { new SimpleParagraph(firewallStatus.Key, FontStyle.Bold), new SimpleParagraph(firewallStatus.Value ? GetLocalizedString("Firewall.text.on") : GetLocalizedString("AntiVirus.text.notscanning"))});
                }

                if (!Firewall.IsThirdPartyFirewallEnabled())
                {
                    rows.Add(new SimpleParagraph[] { new SimpleParagraph(GetLocalizedString("Firewall.WindowsFirewall"), FontStyle.Bold), new SimpleParagraph(Firewall.IsWindowsFirewallEnabled() ? GetLocalizedString("Firewall.text.on") : GetLocalizedString("AntiVirus.text.notscanning")) });
                }
            }
            else
            {
                // With nothing reported, the table has exactly one row: a Windows Firewall "on"
                // row, or a single-cell "off" message.
                if (Firewall.IsWindowsFirewallEnabled())
                {
                    rows.Add(new SimpleParagraph[] { new SimpleParagraph(GetLocalizedString("Firewall.WindowsFirewall"), FontStyle.Bold), new SimpleParagraph(GetLocalizedString("Firewall.text.on")) });
                }
                else
                {
                    rows.Add(new SimpleParagraph[] { new SimpleParagraph(GetLocalizedString("Firewall.text.off")) });
                }
            }

            IUIElement table = new UIElementTable { Rows = rows };
            templateData.AddElement(table);
        }

        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawDelegate)
        {
            // The type name is the subscription key, so each add-on type holds its own
            // registration for redraws.
            Firewall.RegisterForUpdates(GetType().ToString(), redrawDelegate);
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            base.AddBodyToContainer(viewContainer);
        }

        public override void Dispose()
        {
            // Unregisters using the same type-name key that `RegisterForUpdates` uses.
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("Firewall", GetType().ToString());
            base.Dispose();
        }

        /// <summary>
        /// Returns true on the first enabled firewall whose name matches no supported definition's
        /// `ProductRegex` and does not contain "Windows". `Contains` is case-sensitive. Example:
        /// enabled names "Windows Firewall" and "X", with no pattern matching "X", gives true. An
        /// empty enabled list gives false.
        /// </summary>
        private bool HasUnsupportedFirewallEnabled()
        {
            var firewallEnabled = Firewall.GetEnabledFirewalls().Select(firewall => firewall.Name);
            foreach (var firewall in firewallEnabled)
            {
                bool found = false;
                foreach (var supporteDefn in Firewall.GetInstalledSupportedFirewalls())
                {
                    // A match anywhere in the name counts, unless the pattern itself is anchored.
                    if (Regex.Matches(firewall, supporteDefn.ProductRegex).Count > 0)
                    {
                        found = true; break;
                    }
                }
                if (!found && !firewall.Contains("Windows"))
                    return true;
            }

            return false;
        }

        protected override IEnumerable<IViewNavigationLink> GetButtons()
        {
            List<IViewNavigationLink> buttons = new List<IViewNavigationLink>();
            var installedFirewallsStatus = Firewall.GetFirewallStatus();

            string label;
            foreach (var firewallStatus in installedFirewallsStatus)
            {
                // Firewalls with no matching supported definition get a null action and no button.
                IAction action = ActionToLaunchFirewall(firewallStatus.Key, out label);
                if (action != null)
                {
                    // The button's identifier is the label with non-alphanumeric characters
                    // stripped, while the visible label keeps them.
                    buttons.Add(new Button(RemoveNonAlphaNumericCharacters(label)) { Label = label, Action = action });
                }
            }

            // The Windows Firewall button is added only when no supported firewall is installed,
            // whatever the loop above produced.
            if (Firewall.GetInstalledSupportedFirewalls().Count < 1)
                buttons.Add(new Button(GetFormatedEnglishString("Firewall.WindowsFirewall")) { Label = GetLocalizedString("Firewall.WindowsFirewall"), Action = Core.Instance.ActionFactory.CreateWindowsFirewall() });

            return buttons;
        }

        /// <summary>
        /// The first definition whose `ProductRegex` matches wins. The label falls back to the
        /// firewall name when the definition's label is null or empty. With no match, `label` is
        /// set to an empty string to satisfy the out parameter, and null is returned.
        /// </summary>
        private IAction ActionToLaunchFirewall(string firewallName, out string label)
        {
            List<IStartMenuLinkDefinition> installedSupportedFirewallDefns = Firewall.GetInstalledSupportedFirewalls();
            foreach (var defn in installedSupportedFirewallDefns)
            {
                if (Regex.Matches(firewallName, defn.ProductRegex).Count > 0)
                {
                    label = !string.IsNullOrEmpty(defn.Label) ? defn.Label : firewallName;
                    return Core.Instance.ActionFactory.CreateRunStartMenuLink("", defn.StartMenuLinkRegex, defn.ExecutableRegex);
                }
            }

            label = "";
            return null;
        }
    }
}
