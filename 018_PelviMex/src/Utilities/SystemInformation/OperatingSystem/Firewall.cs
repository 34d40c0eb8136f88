/*
 * Tracks which firewalls the system reports and reduces them to one status for an action item.
 * Each property update rebuilds the third-party list under a lock from named Firewall devices,
 * then reads the Windows Firewall state from the unnamed entry. It then picks a status in priority
 * order: nothing enabled; only Windows on while installed third-party firewalls are off; an
 * enabled firewall missing from the supported definitions when configured to check; more than one
 * enabled; otherwise Pass. Readers use InstalledPrograms, which copies the list under the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using appupdatercommon.CoreLanguage.TypeExtensions;
using PelviMex.AddOn;
using PelviMex.SystemInformation;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
    public sealed class Firewall : AddOn.ActionItemHandlerBase
    {
        internal const string FirewallDevice = "Firewall";
        private readonly List<InstalledFirewall> _installedPrograms = new List<InstalledFirewall>();

        /// <summary>
        /// Stays at Enumerating, the enum's zero value, until the first update, and
        /// GetProposedStatus maps that to the default None entry.
        /// </summary>
        private Statuses _status;

        public List<InstalledFirewall> InstalledPrograms
        {
            get
            {
                lock (_installedPrograms)
                {
                    // Builds a new list on each call, so every query below works on a snapshot and
                    // holds the lock only for the copy.
                    return new List<InstalledFirewall>(_installedPrograms);
                }
            }
        }
        public Statuses Status
        {
            get { return _status; }
            private set { _status = value; }
        }
        public bool WindowsFirewallInstalled { get; private set; }
        public bool? WindowsFirewallEnabled { get; private set; }

        public Firewall(bool performUpdateUponRegister)
            : base(performUpdateUponRegister, FirewallDevice, new[] { "DisplayName", "ProgramEnabled", "WindowsFirewallEnabled" }) {}
        protected override void OnPropertyUpdates()
        {
            lock (_installedPrograms)
            {
                _installedPrograms.Clear();
                Core.Instance.SystemInformation.Devices.Accumulate(
                    FirewallDevice,
                    new[] { "ProgramEnabled", "DisplayName" },
                    AddToInstalledPrograms,
                    new string[0]);
            }
            // Runs outside the lock because it only sets the two Windows Firewall properties.
            Core.Instance.SystemInformation.Devices.Accumulate(
                FirewallDevice,
                new[] { "WindowsFirewallEnabled" },
                UpdateWindowsFirewallStatus,
                new string[0]);

            // For example, Windows Firewall and one supported third-party firewall both on, with
            // the unsupported check off, count as 2 and give MultipleEnabled.
            if (!IsEnabled())
                Status = Statuses.NotEnabled;
            else if (IsWindowsFirewallEnabled() && IsThirdPartyFirewallInstalled() && !IsThirdPartyFirewallEnabled())
                Status = Statuses.AdvancedNotEnabled;
            else if (CheckForUnsupportedFirewall() && HasUnsupportedFirewallEnabled())
                Status = Statuses.UnsupportedFirewall;
            else if (MultipleFirewallsEnabled())
                Status = Statuses.MultipleEnabled;
            else
                Status = Statuses.Pass;

        }
        private void UpdateWindowsFirewallStatus(PelviMex.SystemInformation.IProperties properties)
        {
            // Named entries are third-party products; only an entry without DisplayName carries
            // the Windows Firewall flag. The two properties are not reset before the accumulate,
            // so if no such entry is reported they keep their previous values, and with several
            // such entries the last one wins.
            if (!string.IsNullOrEmpty(properties.GetStringValue("DisplayName"))) return;
            bool? windowsEnabled = properties.GetBoolValue("WindowsFirewallEnabled");
            WindowsFirewallInstalled = windowsEnabled != null;
            WindowsFirewallEnabled = windowsEnabled;
        }

        private void AddToInstalledPrograms(PelviMex.SystemInformation.IProperties properties)
        {
            string programName = properties.GetStringValue("DisplayName");
           
            bool programEnabled = properties.GetBoolValue("ProgramEnabled") ?? false;
            // Unnamed entries are skipped here, which keeps the Windows Firewall entry out of the
            // third-party list.
            if (string.IsNullOrEmpty(programName)) return;
            _installedPrograms.Add(new InstalledFirewall(programName, programEnabled));
        }

        public List<IStartMenuLinkDefinition> GetInstalledSupportedFirewalls()
        {

            ITypeProvider addOn = Core.Instance.AddOnLoader.GetLoadedAddOnById(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Data.FirewallDefinitionsAddOn"));
            // Without the definitions add-on loaded the list is empty, so
            // HasUnsupportedFirewallEnabled treats every enabled third-party firewall as
            // unsupported.
            if (addOn == null) return new List<IStartMenuLinkDefinition>();

            var firewallDefinitions = addOn.ProvideType<IStartMenuLinkDefinitions>();
            // Only definitions with an existing start menu link are returned.
            return Core.Instance.SystemInformation.OS.StartMenu.GetExistingLinks(firewallDefinitions.StartMenuLinkDefinitions()).ToList();
        }
        public KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            switch (Status)
            {
                case Statuses.NotEnabled:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.ImmediateActionRequired,"AllDisabled");
                case Statuses.AdvancedNotEnabled:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.ActionRecommended,"OnlyBasicFirewall");
                case Statuses.UnsupportedFirewall:
                    // Unsupported and multiple firewalls still map to Pass, each with its own text
                    // key.
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass,"UnsupportedFirewallEnabled");
                case Statuses.MultipleEnabled:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "MultipleEnabled");
                default:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "None");
            }
        }
        private static bool CheckForUnsupportedFirewall()
        {
            // A null result from Parse gives false, turning the check off.
            return Core.Instance.Configuration.GetSetting("check.for.unsupported.firewall").Parse() ?? false;
        }
        private bool HasUnsupportedFirewallEnabled()
        {
            foreach (InstalledFirewall firewallName in GetEnabledFirewalls())
            {
                // A firewall is unsupported when its name matches no supported definition's
                // ProductRegex; the definitions are fetched again for each enabled firewall.
                if (!GetInstalledSupportedFirewalls().Any(firewall => Regex.Matches(firewallName.Name, firewall.ProductRegex).Count > 0))
                    return true;
            }
            return false;
        }
        public bool WindowsFirewallExists()
        {
            return WindowsFirewallInstalled;
        }
        public bool IsWindowsFirewallEnabled()
        {
            return WindowsFirewallEnabled ?? false;
        }
        public InstalledFirewall[] GetInstalledFirewalls()
        {
            return InstalledPrograms.ToArray();
        }
        /// <summary>Each installed third-party firewall's name and whether it is on.</summary>
        public List<KeyValuePair<string, bool>> GetFirewallStatus()
        {
            return InstalledPrograms.Select(firewall => new KeyValuePair<string, bool>(firewall.Name, firewall.IsEnabled)).ToList();
        }
        public List<InstalledFirewall> GetEnabledFirewalls()
        {
            return InstalledPrograms.Where(firewall => firewall.IsEnabled).ToList();
        }
        public bool IsEnabled()
        {
            return (IsWindowsFirewallEnabled() || IsThirdPartyFirewallEnabled());
        }
        public bool IsThirdPartyFirewallEnabled()
        {
            return InstalledPrograms.Any(firewall => firewall.IsEnabled);
        }
        private int NumberEnabledFirewalls()
        {
            // Windows Firewall counts once when enabled, plus each enabled third-party entry.
            return (IsWindowsFirewallEnabled() ? 1 : 0 ) + GetEnabledFirewalls().Count;

        }
        private bool MultipleFirewallsEnabled()
        {
            return NumberEnabledFirewalls() > 1;
        }
        public bool IsThirdPartyFirewallInstalled()
        {
            return (InstalledPrograms.Count > 0);
        }


        public enum Statuses
        {
            Enumerating,
            NotEnabled,
            AdvancedNotEnabled,
            MultipleEnabled,
            UnsupportedFirewall,
            Pass,
            /// <summary>
            /// These aliases share the values of NotEnabled and AdvancedNotEnabled, so they hit the
            /// same switch cases.
            /// </summary>
            Disabled = NotEnabled,
            BasicFirewall = AdvancedNotEnabled
        }
    }
    /// <summary>
    /// Name and state are fixed at construction; a refresh builds new instances rather than
    /// changing these.
    /// </summary>
    public class InstalledFirewall
    {
        public string Name { get; private set; }
        public bool IsEnabled { get; private set; }
        public InstalledFirewall(string name, bool enabled)
        {
            Name = name;
            IsEnabled = enabled;
        }
    }
}
