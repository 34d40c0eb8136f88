/*
 * Builds a network status panel for the security category. SetTemplateData gets wired and wireless
 * adapter snapshots from GetNetworkCards and reduces them to connected adapter names, wireless
 * network, security and radio state. It lays these out as label/value rows together with the
 * internet status and the default browser and mail client. RegisterForUpdates ties the redraw
 * delegate to network card property changes and to the SettingsCountry property, and Dispose
 * releases the card registration under the same type-name key. GetButtons picks one action button
 * from the configuration variant, registry probes and the operating system, while SetHost decides
 * whether the panel is hosted at all.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.IO;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.Internet;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOns.Categories;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.SystemInformation.OperatingSystem;
using OperatingSystem = PelviMex.Utilities.SystemInformation.OperatingSystem.OperatingSystem;

namespace PelviMex.AddOns.Jaldalix.Categories.Security
{
    /// <summary>
    /// Registered as a singleton in the security logical category and declared dependent on
    /// SystemInformationGathered, because its content reads device and custom properties from
    /// system information.
    /// </summary>
    [Singleton]
    [LogicalCategories(new Type[] { typeof(LogicalCategory<SecurityCategoryType>) })]
    [Dependencies(new[] {typeof (SystemInformationGathered)})]
    public class NetworkAddOn : SystemToolsActionItemBase
    {
        #region Constructor
        public NetworkAddOn()
            : base()
        {
            this.Priority = 6.0078512356080775;
            this.Label = base.GetLocalizedString("Network.title");
            OmitFromLayout = false;
        }
        #endregion

        #region SetHost
        // Declines hosting only when all three hold: the variant is not "idea", the device is a
        // desktop and ForceShow is off. The variant is lower-cased first, so an "IDEA" variant on
        // a desktop still reaches base.SetHost.
        public override bool SetHost(IHost ihost)
        {
            if (Core.Instance.Configuration.Variant.ToLowerInvariant() != "idea" &&
                PelviMex.Utilities.SystemInformation.DeviceDetails.IsDesktop &&
                !Configuration.ForceShow)
                return false;
                
            return base.SetHost(ihost);
        }
        #endregion

        #region overridden methods
        // The proposed status is fixed at Info with the text "Info", whatever the network state
        // is.
        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Info, "Info");
        }

        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            // Registers an observer so that a change in whether internet access is allowed
            // rebuilds the template and redraws. This works alongside the connection-checking
            // subscription that OnViewableChanged manages.
            Core.Instance.Internet.Access.RegisterIsAllowedObserver(new ExecuteOperationDelegate(UpdateTemplateAndCallRedrawDelegates));
            base.AddBodyToContainer(viewContainer);
        }

        protected override void SetTemplateData(ViewTemplateData templateData)
        {
            templateData.Background = new Utilities.AddOn.ImageBackground(@"scriptlets\backgrounds\Network");
            String countryCode = Core.Instance.SystemInformation.GetCustomProperty("SettingsCountry", null);
            // Every variant other than "idea" always shows the default text. For "idea" it appears
            // only when SettingsCountry is exactly "United States" or "Canada", so a null or
            // differently cased value hides it.
            if (Core.Instance.Configuration.Variant.ToLowerInvariant() != "idea" ||
                countryCode == "United States" ||
                countryCode == "Canada")
            {
                // Any {TM} placeholder in the localized text becomes the trademark sign before the
                // paragraph is built with its ContactExpert link.
                templateData.AddElement(new InlineLinkParagraph(base.GetLocalizedString("Network.defaultText").Replace("{TM}", "™"),
                                                                Core.Instance.ActionFactory.CreateLaunchWebPage(
                                                                    "proxy://e9d176fa-9be6-43c9-9f24-471b4d4d94e8"),
                                                                "ContactExpert"));
            }
            #region network status
            // Devices are enumerated once per GetNetworkCards call, so twice here. Wired cards are
            // added first, which fixes the order of names in the adapter list, e.g. "Ethernet,
            // Wi-Fi".
            List<NetworkCard> wirelessCards = GetNetworkCards(true);
            List<NetworkCard> networkCards = GetNetworkCards(false);
            List<NetworkCard> cards = new List<NetworkCard>();
            cards.AddRange(networkCards);
            cards.AddRange(wirelessCards);

            string internetStatusString = base.GetLocalizedString(Core.Instance.Internet.Access.IsConnected ? "Network.text.connected" : "Network.text.notConnected");
            String networkAdaptersString = String.Empty;

            // Both flags start true. Any wireless card whose radio is reported on, or not reported
            // at all (null), clears them, so a flag stays true only when every wireless card
            // explicitly reports false. With no wireless cards the flags stay true but go unused,
            // because the radio row needs wirelessCards.Count > 0.
            bool wirelessHwRadioAllOff = true;
            bool wirelessSwRadioAllOff =  true;
            string wirelessNetworkName = null;
            string wirelessSecurity = null;
            foreach (NetworkCard card in cards)
            {
                // An adapter is listed when Connected is true and Enabled is true or null. A card
                // with Enabled false, or with Connected null, is left out.
                if (card.Connected == true && (card.Enabled == true || card.Enabled == null))
                {
                    if (networkAdaptersString.Length > 0)
                    {
                        networkAdaptersString += ", ";
                    }
                    networkAdaptersString += card.Name;
                }

                if (card.Wireless == true)
                {
                    // When several connected wireless cards report an SSID or a security value,
                    // the last card in the loop wins. SSID and security are picked independently,
                    // so they can come from different cards.
                    if (card.Connected == true && card.SSID != null)
                    {
                        wirelessNetworkName = card.SSID;
                    }
                    if (card.Connected == true && card.Security != null)
                    {
                        wirelessSecurity = card.Security;
                    }
                    // Null counts as on, so a card that does not report its radio state cannot
                    // make the panel claim the radio is off.
                    if (card.RadioHardwareEnabled == true || card.RadioHardwareEnabled == null)
                    {
                        //bug # 15456 - Some NIC devices erroneously reported Wi-Fi Radio disabled
                        //bug # 15623 - Some NIC devices Hardware radio button enabled but DevState = 0x7001c. 

                        wirelessHwRadioAllOff = false;
                    }
                    if (card.RadioSoftwareEnabled == true || card.RadioSoftwareEnabled == null)
                    {
                        //bug # 15456 - Some NIC devices erroneously reported Wi-Fi Radio disabled
                        //bug # 15623 - Some NIC devices Hardware radio button enabled but DevState = 0x7001c. 

                        wirelessSwRadioAllOff = false;
                    }
                }
            }

            // Each entry is a label/value pair of UI elements, and the table built at the end
            // shows the rows in the order they are added.
            List<IUIElement[]> rows = new List<IUIElement[]>();
            // With a Custom download level, the plain connected/not-connected text is replaced. If
            // GlobalDisplayTonopahContent is "true" in any case, the row gets an
            // ActivateOnlineSupport link; otherwise it gets a requires-access message and an Allow
            // link. Both links open the privacy dialog.
            if (Core.Instance.Internet.Access.DownloadLevelAllowed == InternetAccessDownloadLevel.Custom)
            {
                string viewOffline = Core.Instance.SystemInformation.GetCustomProperty("GlobalDisplayTonopahContent", null);
                if (viewOffline != null && viewOffline.ToLowerInvariant() == "true")
                    rows.Add(new IUIElement[] { new SimpleParagraph(base.GetLocalizedString("Network.text.internetStatus"), FontStyle.Bold), new InlineLinkParagraph(base.GetLocalizedString("InternetConnectivity.activate.online.support"), Core.Instance.ActionFactory.CreateShowPrivacyDialog(true), "ActivateOnlineSupport")});
                else
                    rows.Add(new[] { new SimpleParagraph(base.GetLocalizedString("Network.text.internetStatus"), FontStyle.Bold),  
                         new SimpleParagraph(base.GetLocalizedString("InternetConnectivity.featureRequires")),
                         new SimpleParagraph(base.GetLocalizedString("InternetConnectivity.allow"), Core.Instance.ActionFactory.CreateShowPrivacyDialog(true), "Allow") });
            }
            else
            {
                rows.Add(new[] { new SimpleParagraph(base.GetLocalizedString("Network.text.internetStatus"), FontStyle.Bold), new SimpleParagraph(internetStatusString) });
            }
            // The adapter, wireless network and security rows appear only when a value was found.
            // A machine with nothing connected therefore shows the internet status row plus any
            // radio, browser or mail rows.
            if (!String.IsNullOrEmpty(networkAdaptersString))
            {
                rows.Add(new[] { new SimpleParagraph(base.GetLocalizedString("Network.text.networkAdapters"), FontStyle.Bold), new SimpleParagraph(networkAdaptersString) });
            }
            if (!String.IsNullOrEmpty(wirelessNetworkName))
            {
                rows.Add(new[] {new SimpleParagraph(base.GetLocalizedString("Network.text.wirelessNetwork"), FontStyle.Bold), 
                                new SimpleParagraph(wirelessNetworkName)});
            }
            if (!String.IsNullOrEmpty(wirelessSecurity))
            {
                rows.Add(new[] {new SimpleParagraph(base.GetLocalizedString("Network.text.wirelessSecurity"), FontStyle.Bold), 
                                new SimpleParagraph(wirelessSecurity)});
            }

            if (wirelessCards.Count > 0)
            {
                String wirelessRadioString;
                // Hardware state is checked before software state. Cards (hw false, sw false) and
                // (hw false, sw null) give hardware-disabled. A single card (hw null, sw false)
                // gives software-disabled, because only the software flag stayed true.
                if (wirelessHwRadioAllOff)
                {
                    wirelessRadioString = base.GetLocalizedString("Network.text.radio.hardwareDisabled");
                }
                else if (wirelessSwRadioAllOff)
                {
                    wirelessRadioString = base.GetLocalizedString("Network.text.radio.softwareDisabled");
                }
                else
                {
                    wirelessRadioString = base.GetLocalizedString("Network.text.radio.enabled");
                }
                rows.Add(new[] {new SimpleParagraph(base.GetLocalizedString("Network.text.wirelessRadio"), FontStyle.Bold), 
                                new SimpleParagraph(wirelessRadioString)});
            }
            // The default browser and mail client rows appear only when the OperatingSystem
            // helpers return a non-empty name.
            string defaultBrowser = OperatingSystem.GetDefaultBrowser();
            if (!string.IsNullOrEmpty(defaultBrowser))
                rows.Add(new[] { new SimpleParagraph(base.GetLocalizedString("Network.text.defaultBrowser"), FontStyle.Bold), new SimpleParagraph(defaultBrowser) });
            string defaultMail = OperatingSystem.GetDefaultMailClient();
            if (!string.IsNullOrEmpty(defaultMail))
                rows.Add(new[] { new SimpleParagraph(base.GetLocalizedString("Network.text.defaultEmail"), FontStyle.Bold), new SimpleParagraph(defaultMail) });

                // The table is always added and always holds at least the internet status row.
                templateData.AddElement(new UIElementTable()
                                            {
                                                Rows = rows
                                            });
            #endregion
        }

        /// <summary>
        /// Checks to see if the Access Connections installer is present on the hard disk drive
        /// </summary>
        /// <returns>True if present</returns>
        private static bool IsAccessConnectionsInstallerPresent()
        {
            // File existence is checked on the composed path, so registry entries that point at a
            // file no longer on disk count as absent.
            string installerPath = GetAccessConnectionsInstallerPath();

            if (installerPath != null && File.Exists(installerPath))
                return true;

            return false;
        }

        /// <summary>
        /// Gets the path to the Access Connections installer they would need to use the button.
        /// </summary>
        /// <returns>Returns the path to the Access Connections installer or null if not present.</returns>
        private static string GetAccessConnectionsInstallerPath()
        {
            // Registry.GetValue returns null for a missing key and the given "" default for a
            // missing value, and both fail the IsNullOrEmpty test below. Both values must come
            // from the same registry view: if either is empty, the Wow6432Node view is tried, and
            // if that also lacks one the method returns null.
            string accessConnectionsExe = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\ac_install.exe", "W7_CmdInst", "");
            string accessConnectionsPath = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\ac_install.exe", "Path", "");
            if (string.IsNullOrEmpty(accessConnectionsPath) || string.IsNullOrEmpty(accessConnectionsExe))
            {
                // Checks Wow6432Node for the 32 bit Access Connections registry entries.
                accessConnectionsExe = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\App Paths\ac_install.exe", "W7_CmdInst", "");
                accessConnectionsPath = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\App Paths\ac_install.exe", "Path", "");

                if (string.IsNullOrEmpty(accessConnectionsPath) || string.IsNullOrEmpty(accessConnectionsExe))
                {
                    return null;
                }
            }

            // The folder and file name are joined with a backslash, e.g. Path "C:\Tools" and
            // W7_CmdInst "setup.exe" give "C:\Tools\setup.exe".
            return accessConnectionsPath + @"\" + accessConnectionsExe;
        }

        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawDelegate)
        {
            // The ten names below are exactly the properties the NetworkCard constructor reads, so
            // a change to any value shown on the panel triggers a redraw.
            IDevices sysInfo = Core.Instance.SystemInformation.Devices;
            string deviceClass = "NetworkCard";

            List<String> o = new List<string>();
            o.Add("DeviceEnabled");
            o.Add("Description");
            o.Add("AdapterConnectionStatus");
            o.Add("WirelessLAN");
            o.Add("Gateway");
            o.Add("RadioHardwareEnabled");
            o.Add("RadioSoftwareEnabled");
            o.Add("SSID");
            o.Add("WirelessSecurity");
            o.Add("WirelessEncryption");
            
            // The registration is keyed by the runtime type name, which Dispose passes back to
            // UnregisterForUpdates. SettingsCountry is watched too, because SetTemplateData uses
            // it to decide whether the default text is shown.
            sysInfo.RegisterForUpdatesToProperties(deviceClass, o, delegate
                                                                       {
                                                                           redrawDelegate();
                                                                       }, GetType().ToString());
            Core.Instance.SystemInformation.RegisterForUpdatesToCustomProperties(new List<string>() { "SettingsCountry" }, redrawDelegate);
        }

        public override void Dispose()
        {
            // Removes the NetworkCard registration made in RegisterForUpdates, using the same
            // type-name key, before the base class disposes.
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("NetworkCard", GetType().ToString());
            base.Dispose();
        }

        #endregion

        #region private definitions

        // Holds one network device's values, read once in the constructor; the private setters
        // keep them fixed afterwards. The nullable flags keep the case where GetBoolValue gives no
        // value, which SetTemplateData treats as enabled for Enabled and for both radio flags.
        private class NetworkCard
        {
            #region public properties

            internal string Name { get; private set; }
            internal bool? Connected { get; private set; }
            internal bool? Wireless { get; private set; }
            internal string Gateway { get; private set; }
            internal bool? RadioHardwareEnabled { get; private set; }
            internal bool? RadioSoftwareEnabled { get; private set; }
            internal string SSID { get; private set; }
            internal bool? Enabled { get; private set; }
            internal string Security { get; private set; }
            internal string Encryption { get; private set; }
            #endregion

            #region constructor

            /// <summary>
            /// Reads each value once by property name; Name comes from the Description property.
            /// </summary>
            internal NetworkCard(IProperties properties)
            {
                this.Name = properties.GetStringValue("Description");
                this.Gateway = properties.GetStringValue("Gateway");
                this.SSID = properties.GetStringValue("SSID");
                this.Security = properties.GetStringValue("WirelessSecurity");
                this.Encryption = properties.GetStringValue("WirelessEncryption");
                this.Connected = properties.GetBoolValue("AdapterConnectionStatus");
                this.Wireless = properties.GetBoolValue("WirelessLAN");
                this.RadioHardwareEnabled = properties.GetBoolValue("RadioHardwareEnabled");
               this.RadioSoftwareEnabled =  properties.GetBoolValue("RadioSoftwareEnabled");
                this.Enabled = properties.GetBoolValue("DeviceEnabled");
            }

            #endregion
        }

        /// <summary>
        /// Get all Network entities of given type (wireless or non-wireless).
        /// </summary>
        /// <param name="wireless">Search for wireless or non-wireless Network entities.</param>
        /// <returns>A List of network cards</returns>
        private List<NetworkCard> GetNetworkCards(bool wireless)
        {
            // Only the callback below adds to this list, one NetworkCard per matching device that
            // Accumulate passes in.
            List<NetworkCard> cards = new List<NetworkCard>();

            DeviceAccumulatorCallback doToEachDevice = delegate(IProperties properties)
                                                           {
                                                               bool? wirelessFlag = properties.GetBoolValue("WirelessLAN");
                                                               // A null WirelessLAN value puts the device in the
                                                               // non-wireless result. With wireless = false, a null
                                                               // flag passes through the second clause; with
                                                               // wireless = true, neither clause holds. Each device
                                                               // therefore matches exactly one of the two calls.
                                                               if ((wirelessFlag == wireless && wirelessFlag != null) || (wirelessFlag == null && !wireless))
                                                               {
                                                                   cards.Add(new NetworkCard(properties));
                                                               }
                                                           };

            List<string> subSet = new List<string>();
            subSet.Add("DeviceEnabled");

            // DeviceEnabled is passed in its own list and the other nine names in the last
            // argument. Together they cover every property the NetworkCard constructor reads.
            Core.Instance.SystemInformation.Devices.Accumulate("NetworkCard", subSet, doToEachDevice, new List<string>() { "Description", "AdapterConnectionStatus", "WirelessLAN", "Gateway", "RadioHardwareEnabled", "RadioSoftwareEnabled", "SSID", "WirelessSecurity", "WirelessEncryption"});
            return cards;
        }
        #endregion

        #region private methods

        // Probes four registry locations in order: the machine-wide install Path, a per-user
        // LPDLLName value, then the same two under Wow6432Node. Returns true at the first
        // non-empty value, which is used only as a presence marker and is not checked on disk.
        private bool IsAccessConnectionsInstalled()
        {
            // Checks the registry for the Access Connections install path.
            string accessConnectionsInstallPath = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Evritra\Access Connections\Install", "Path", "");
            if (!String.IsNullOrEmpty(accessConnectionsInstallPath))
            {
                return true;
            }

            accessConnectionsInstallPath = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\Evritra\PRDCTR\Client\AcCon", "LPDLLName", "");
            if (!String.IsNullOrEmpty(accessConnectionsInstallPath))
            {
                return true;
            }

            // Checks Wow6432Node for the 32 bit Access Connections registry entries.
            accessConnectionsInstallPath = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Evritra\Access Connections\Install", "Path", "");
            if (!String.IsNullOrEmpty(accessConnectionsInstallPath))
            {
                return true;
            }

            accessConnectionsInstallPath = (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\Wow6432Node\Evritra\PRDCTR\Client\AcCon", "LPDLLName", "");
            if (!String.IsNullOrEmpty(accessConnectionsInstallPath))
            {
                return true;
            }

            return false;
        }
        #endregion

        // Connection checking is tied to visibility: it subscribes when the panel is shown and
        // unsubscribes when it is hidden, both with a delegate for
        // UpdateTemplateAndCallRedrawDelegates. Containers that fail IsValidViewContainer are
        // ignored.
        public override void OnViewableChanged(IViewContainer viewContainer, bool isViewable)
        {
            if (IsValidViewContainer(viewContainer))
            {
                if (isViewable)
                    Core.Instance.Internet.Access.SubscribeConnectionChecking(new ExecuteOperationDelegate(UpdateTemplateAndCallRedrawDelegates));
                else
                    Core.Instance.Internet.Access.UnsubscribeConnectionChecking(new ExecuteOperationDelegate(UpdateTemplateAndCallRedrawDelegates));
            }
        }
        // Returns exactly one button on every path. For variants other than "idea" it chooses, in
        // order: launch the installed tool, run the installer found on disk, or open a download
        // web page. The "idea" variant gets Network Connections on Windows XP and the Network and
        // Sharing Center otherwise.
        protected override IEnumerable<IViewNavigationLink> GetButtons()
        {
            List<IViewNavigationLink> list = new List<IViewNavigationLink>();
            if (Core.Instance.Configuration.Variant.ToLowerInvariant() != "idea")
            {
                if (IsAccessConnectionsInstalled())
                {
                    list.Add(new Button(
                                 GetFormatedEnglishString("Network.button.accessconnections"))
                                 {
                                     Label = base.GetLocalizedString("Network.button.accessconnections"),
                                     Action = Core.Instance.ActionFactory.CreateLaunchAccessConnections()
                                 });
                }
                else if (IsAccessConnectionsInstallerPresent())
                {
                    // The installer path is read from the registry again here.
                    // IsAccessConnectionsInstallerPresent has just confirmed the file exists, so
                    // the path is non-null unless the registry changed between the two reads.
                    list.Add(new Button(
                                 GetFormatedEnglishString("Network.button.install.accessconnections"))
                                 {
                                     Label = base.GetLocalizedString("Network.button.install.accessconnections"),
                                     Action =
                                         Core.Instance.ActionFactory.CreateRunExternalToolAction(
                                         GetAccessConnectionsInstallerPath(), "")
                                 });
                }
                else
                {
                    list.Add(new Button(
                                 GetFormatedEnglishString("Network.button.downloadaccessconnections"))
                                 {
                                     Label = base.GetLocalizedString("Network.button.downloadaccessconnections"),
                                     Action =
                                         Core.Instance.ActionFactory.CreateLaunchWebPage(
                                         "proxy://390c0080-2a3d-012d-b978-12313d01e201")
                                 });
                }
            }
            else if (Core.Instance.SystemInformation.OS.IsWindowsXP)
            {
                list.Add(new Button(
                             GetFormatedEnglishString("Network.button.networkconnections"))
                             {
                                 Label = base.GetLocalizedString("Network.button.networkconnections"),
                                 Action =
                                     Core.Instance.ActionFactory.CreateNetworkConnections()
                             });
            }
            else
            {
                list.Add(new Button(
                             GetFormatedEnglishString("Network.button.networkcenter"))
                             {
                                 Label = base.GetLocalizedString("Network.button.networkcenter"),
                                 Action =
                                     Core.Instance.ActionFactory.CreateNetworkSharingCenter()
                             });
            }
            return list;
        }

    }
}
