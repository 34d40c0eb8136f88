/*
 * Presents mobile broadband (WWAN) state as a security action item. `SetHost` hides the item when
 * the configuration variant is "idea" or no WWAN card is reported, unless `ForceShow` is set. The
 * status is Pass when the card is activated and Warning otherwise. The view shows an activation
 * message and, when the "MobileBroadbandInterface" device has an `InterfaceID`, a table of
 * connection and radio state. Card, activation and app-install flags are custom properties read
 * with `UpdateTemplateAndCallRedrawDelegates` as callback. Interface values are device properties
 * whose updates `RegisterForUpdates` subscribes to and `Dispose` unsubscribes, both keyed by type
 * name.
 */
using System.Collections.Generic;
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
using PelviMex.View;

namespace PelviMex.AddOns.Jaldalix.Categories.Security
{
    [LogicalCategories(typeof(LogicalCategory<AddOns.Categories.SecurityCategoryType>))]
    [Singleton, Dependencies(typeof(MobileBroadbandInfoReady))]
    public class MobileBroadbandAddOn : SystemToolsActionItemBase
    {
        public MobileBroadbandAddOn()
            : base()
        {
            this.Priority = 9.99149085454628;
            this.Label = GetLocalizedString("MobileBroadband.title");
            this.OmitFromLayout = false;
        }

        public override bool SetHost(IHost ihost)
        {
            // `ForceShow` overrides both hiding conditions because the nested if is reached only
            // when one of them holds. The variant is lower-cased before comparing.
            if (Core.Instance.Configuration.Variant.ToLowerInvariant() == "idea" || !HasWWANCard())
                if (!Configuration.ForceShow)
                    return false;

            return base.SetHost(ihost);
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            // Both checks reach `IsWWANCardActivated`, so a machine without a reported card always
            // gets Warning.
            if (IsWWANCardActivated())
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "Pass");

            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Warning, "NotActivated");
        }

        protected override void SetTemplateData(ViewTemplateData templateData)
        {
            templateData.Background = new ImageBackground(@"scriptlets\backgrounds\MobileBroadband");
         
            IUIElement title = new SimpleParagraph(GetLocalizedString("MobileBroadband.description"));
            templateData.AddElement(title);

            if (IsWWANCardActivated())
            {
                IUIElement errorTable = new List2 { Items = new SimpleParagraph[]{ new SimpleParagraph(GetLocalizedString("MobileBroadband.activation.activated"))} };
                templateData.AddElement(errorTable);
            }
            else
            {
                IUIElement errorTable = new List2 { Items = new SimpleParagraph[] { new SimpleParagraph(

                    GetLocalizedString("MobileBroadband.activation.notactivated"), new Color(255, 0, 0)) }};
                templateData.AddElement(errorTable);
            }

            // Hardware radio state is checked first. Hardware off shows "hardware disabled"
            // whatever the software state. Hardware on with software off shows "software
            // disabled". Only both on shows "enabled".
            if (HasWin7MobileBroadbandCard())
            {
                string deviceState;
                if (!GetRadioState(false))
                {
                    deviceState = GetLocalizedString("Network.text.radio.hardwareDisabled");
                }
                else if (!GetRadioState(true))
                {
                    deviceState = GetLocalizedString("Network.text.radio.softwareDisabled");
                }
                else
                {
                    deviceState = GetLocalizedString("Network.text.radio.enabled");
                }

                UIElementTable wirelessPanel = new UIElementTable
                {
                    Rows = new[]
                        {
                            new[]
                                {
                                    new SimpleParagraph(GetLocalizedString("MobileBroadband.text.connection"),FontStyle.Bold),
                                    new SimpleParagraph(GetConnectionState())
                                },
                            new[]
                                {
                                    new SimpleParagraph(GetLocalizedString("Network.text.wirelessRadio"),FontStyle.Bold),
                                    new SimpleParagraph(deviceState)
                                }
                        }
                };
                templateData.AddElement(wirelessPanel);
            }
        }

        private bool GetRadioState(bool software)
        {
            // The result is true only when the first property value equals "true" ignoring case.
            // Any other text gives false.
            string deviceState = Core.Instance.SystemInformation.Devices.GetFirstProperty("MobileBroadbandInterface", software ? "InternalSoftwareRadioState" : "InternalHardwareRadioState", false);
            return deviceState.ToLowerInvariant() == "true";
        }

        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawDelegate)
        {
            // All three properties shown in the view are watched, so a change to any of them
            // triggers a redraw. The anonymous delegate ignores whatever arguments the update
            // passes and just calls `redrawDelegate`.
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(
                "MobileBroadbandInterface", new List<string>() { "ConnectionState", "InternalSoftwareRadioState", "InternalHardwareRadioState" },
                delegate { redrawDelegate(); }, GetType().ToString());
        }

        private string GetConnectionState()
        {
            // The property text is shown as-is in the connection row, with no localisation.
            return Core.Instance.SystemInformation.Devices.GetFirstProperty("MobileBroadbandInterface", "ConnectionState", false);
        }

        private bool HasWin7MobileBroadbandCard()
        {
            var propertyValue = Core.Instance.SystemInformation.Devices.GetFirstProperty("MobileBroadbandInterface", "InterfaceID", false);
            // A present but empty `InterfaceID` counts the same as none.
            return !string.IsNullOrEmpty(propertyValue);
        }

        private bool HasWWANCard()
        {
            // Card presence comes from a custom property rather than device enumeration. Any value
            // other than "true" (ignoring case) means no card.
            var value = Core.Instance.SystemInformation.GetCustomProperty("WWANPresent", UpdateTemplateAndCallRedrawDelegates );
            return value.ToLowerInvariant() == "true";
        }

        private bool IsMBCInstalled()
        {
            var value = Core.Instance.SystemInformation.GetCustomProperty("MobileBroadbandConnectInstalled", UpdateTemplateAndCallRedrawDelegates);
            return value.ToLowerInvariant() == "true";
        }

        private bool IsWWANCardActivated()
        {
            // Short-circuits so "WWANActivated" is never read when no card is reported.
            if (!HasWWANCard())
                return false;

            var value = Core.Instance.SystemInformation.GetCustomProperty("WWANActivated", UpdateTemplateAndCallRedrawDelegates);
            return value.ToLowerInvariant() == "true";
        }

        public override void Dispose()
        {
            // Uses the same device class and type-name key as `RegisterForUpdates`.
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("MobileBroadbandInterface", GetType().ToString());
            base.Dispose();
        }

        protected override IEnumerable<IViewNavigationLink> GetButtons()
        {
            // The launch button needs both a reported card and the connect app installed.
            if (HasWWANCard() && IsMBCInstalled())
            {
                var buttons = new Button[] { 
                    new Button(GetFormatedEnglishString("MobileBroadband.button.launchapp")) { 
                        Label = GetLocalizedString("MobileBroadband.button.launchapp"), 
                        Action = Core.Instance.ActionFactory.CreateLaunchMobileBroadbandConnect() 
                    } 
                };
                return buttons;
            }

            // An empty array, not null, is returned when there are no buttons.
            return new IViewNavigationLink[0];
        }
    }
}
