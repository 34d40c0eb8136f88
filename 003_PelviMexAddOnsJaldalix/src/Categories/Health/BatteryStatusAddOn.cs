/*
 * Builds a battery health page for the host's system-tools view, reading up to two batteries
 * (primary and secondary) through BatteryInfo. GetProposedStatus, SetTemplateData and GetButtons
 * each re-run the same checks (red or yellow health, internal errors, removal, required-app
 * registry lookup) on every call, so the status, message list, detail table and buttons are
 * derived independently but from the same data. RegisterForUpdates subscribes the host's redraw
 * delegate to System and Battery property changes, and Dispose removes both subscriptions under
 * the same type-name key. SetHost can refuse hosting before any of this runs.
 */
using System;
using System.Collections.Generic;
using PelviMex;
using PelviMex.Actions;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.SystemInformation;
using BatteryInfo=PelviMex.Utilities.SystemInformation.BatteryInfo;
using Microsoft.Win32;

namespace PelviMex.AddOns.Jaldalix.Categories.Health
{
    [LogicalCategories(typeof(LogicalCategory<HealthCategoryType>))]
    [Dependencies(typeof(GUIDisplayed))]
    [Singleton]
    public class BatteryStatusAddOn : SystemToolsActionItemBase
    {
        /// <summary>
        /// Priority orders this item among its siblings; the label comes from the localized title
        /// string.
        /// </summary>
        public BatteryStatusAddOn()
        {
            Priority = 9.00594830638213;
            Label = GetLocalizedString("BatteryStatus.title");
            OmitFromLayout = false;
        }

        /// <summary>
        /// Checks run in a fixed precedence and the first match wins. For example, a red primary
        /// with a yellow secondary yields Fail "BadBattery", and an internal error outranks a
        /// yellow battery. Pass is returned only when no battery is red or yellow, none reports an
        /// internal error, none is flagged removed, and the required app is present or not
        /// configured.
        /// </summary>
        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            if (FailCondition())
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Fail, "BadBattery");
            }

            if (CommunicationsError())
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Fail, "CommunicationsError");
            }

            if (WarningCondition())
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Info, "MediumBattery");
            }

            if (!HasRequiredAppInstalled())
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Info, "AppNotInstalled");
            }

            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "Pass");
        }

        /// <summary>
        /// Both subscriptions use the runtime type name as their key, which Dispose passes back to
        /// unregister them.
        /// </summary>
        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("System", new List<string> { "WarrantyStartDate" }, redrawTemplateDelegate, GetType().ToString());

            // Any change to these battery properties triggers the redraw delegate, so the page is
            // rebuilt from fresh BatteryInfo reads.
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("Battery", new List<string> { "BatteryName", "BatteryManufacturerName", "BatteryBarCodingNumber", "BatteryCurrentChargePercentage", "BatteryDesignedCapacityPercentage", "BatteryTemperature", "BatteryConditionInternal", "BatteryHealthInternal", "BatteryAPILocation", "BatteryAPIType", "BatteryWarrantyPeriod", "BatteryManufactureDate", "BatteryFirstUsedDate" }, redrawTemplateDelegate, GetType().ToString());
        }

        /// <summary>
        /// Returning false keeps the item out of the host. This happens on the "idea" variant
        /// (compared case-insensitively) or when no battery is detected, unless the ForceShow
        /// setting is on.
        /// </summary>
        public override bool SetHost(PelviMex.AddOn.IHost ihost)
        {
            if (Core.Instance.Configuration.Variant.ToLowerInvariant() == "idea" || BatteryInfo.GetBatteryCount() == 0)
            {
                if (PelviMex.Utilities.Configuration.ForceShow == false)
                {
                    return false;
                }
            }

            return base.SetHost(ihost);
        }

        /// <summary>
        /// Unregisters both update keys before base disposal, so no redraw callbacks target a
        /// disposed item.
        /// </summary>
        public override void Dispose()
        {
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("System", GetType().ToString());
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("Battery", GetType().ToString());
            base.Dispose();
        }

        /// <summary>
        /// Fails when either battery reports red health, or when BatteryRemoved holds (required app
        /// installed and a battery count of zero).
        /// </summary>
        private bool FailCondition()
        {
            var info = GetBatteryInfoWithStatus(BatteryInfo.Color.Red);
            if (info != null)
            {
                return true;
            }

            return BatteryRemoved();
        }

        /// <summary>
        /// Queries the primary and then the secondary battery; a null result for either slot is
        /// treated as no error.
        /// </summary>
        private static bool CommunicationsError()
        {
            var primary = BatteryInfo.Get(true);
            if (primary != null && primary.InternalError)
            {
                return true;
            }
            var secondary = BatteryInfo.Get(false);
            if (secondary != null && secondary.InternalError)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when either battery's health is yellow. The primary is checked first, but only the
        /// null test matters here.
        /// </summary>
        private bool WarningCondition()
        {
            var info = GetBatteryInfoWithStatus(BatteryInfo.Color.Yellow);
            return info != null;
        }

        /// <summary>
        /// Reports a red battery only while a battery is still counted. integrated tells the caller
        /// which message to show and stays false whenever the method returns false.
        /// </summary>
        private bool BadBatteryNotRemoved(out bool integrated)
        {
            integrated = false;
            var info = GetBatteryInfoWithStatus(BatteryInfo.Color.Red);
            if (info != null && !BatteryRemoved())
            {
                integrated = info.IntegratedBattery;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Offered only when at least one non-integrated battery exists and the country setting
        /// exactly matches one of three English country names; a null country fails all three
        /// comparisons.
        /// </summary>
        private static bool HasBatteryOffer()
        {
            if (BatteryInfo.CountOfNonIntegratedBatteries <= 0)
            {
                return false;
            }

            var country = Core.Instance.SystemInformation.GetCustomProperty("SettingsCountry", null, false);

            return (country == "United States" || country == "Canada" || country == "United Kingdom");
        }

        /// <summary>
        /// Returns the first battery whose health equals status, preferring the primary over the
        /// secondary, or null when neither matches or neither exists.
        /// </summary>
        private static BatteryInfo GetBatteryInfoWithStatus(BatteryInfo.Color status)
        {
            var primary = BatteryInfo.Get(true);
            if (primary != null && primary.Health == status)
            {
                return primary;
            }

            var secondary = BatteryInfo.Get(false);
            if (secondary != null && secondary.Health == status)
            {
                return secondary;
            }

            return null;
        }

        /// <summary>
        /// Finds the device GUID of the given battery and wraps it in an RMA action; a null battery
        /// or an unresolved GUID produces an error action instead.
        /// </summary>
        private static IAction CreateRunRMADialog(BatteryInfo battery)
        {
            if (battery == null)
            {
                return Core.Instance.ActionFactory.CreateErrorAction("CreateRunRMADialog");
            }

            var primary = battery.Primary;
            string guid = null;
            // The callback sees each Battery device. It keeps the GUID when BatteryAPILocation is
            // "1" for a primary battery, "2" for a secondary one, or missing. Since && binds
            // tighter than ||, a missing location matches either kind. A later matching device
            // overwrites an earlier one.
            var rmaGuidAccumulator = new PelviMex.SystemInformation.DeviceAccumulatorCallback(delegate(PelviMex.SystemInformation.IProperties properties)
            {
                var apiLocation = properties.GetStringValue("BatteryAPILocation");
                if (primary && apiLocation == "1" || !primary && apiLocation == "2" || apiLocation == null)
                {
                    var g = properties.GetStringValue("{GUID}");
                    if (g != null)
                    {
                        guid = g;
                    }
                }
            });
            var selectedProperties = new List<string> { "{GUID}" };
            var constraints = new List<string>{ "BatteryAPILocation" };
            // guid is read right after Accumulate returns, so the result relies on the callback
            // having run for the devices by then.
            Core.Instance.SystemInformation.Devices.Accumulate("Battery", selectedProperties, rmaGuidAccumulator, constraints);

            if (guid == null)
            {
                return Core.Instance.ActionFactory.CreateErrorAction("CreateRunRMADialog");
            }

            return Core.Instance.ActionFactory.CreateShowRMAAction(guid, "BatteryStatus");
        }

        /// <summary>
        /// When no required app is configured, HasRequiredAppInstalled returns true, so removal
        /// then depends only on a zero battery count.
        /// </summary>
        private static bool BatteryRemoved()
        {
            return HasRequiredAppInstalled() && BatteryInfo.GetBatteryCount() == 0;
        }

        /// <summary>
        /// Only tests whether the localized setting is non-empty; it does not check the registry.
        /// </summary>
        private bool HasRequiredApp()
        {
            return GetLocalizedString("BatteryStatus.setting.requiredApp").Length > 0;
        }

        /// <summary>
        /// The setting is a '|'-separated list of registry path and value-name pairs, and any one
        /// non-empty value counts as installed. For example, "P1|V1|P2|V2" checks (P1,V1) and then
        /// (P2,V2). An empty or missing setting means no requirement, so the method returns true.
        /// </summary>
        private static bool HasRequiredAppInstalled()
        {
            var requiredApplications = Core.Instance.Localization.GetAlternateString("scriptlets", "BatteryStatus.setting.requiredApp");
            if (string.IsNullOrEmpty((requiredApplications)))
            {
                return true;
            }

            var list = requiredApplications.Split(new[] { '|' });
            for (int index = 0; index < list.Length; index += 2)
            {
                var registryPath = list[index];
                var registryKey = list[index + 1];
                // Registry.GetValue returns the "" default when the value is absent and null when
                // the key is absent; IsNullOrEmpty treats both as not installed.
                var installationPath = (string)Registry.GetValue(registryPath, registryKey, "");
                if (!string.IsNullOrEmpty(installationPath))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Shows WearPercent followed by a percent sign, or the localized not-available text when
        /// the battery or its value is missing.
        /// </summary>
        private string BatteryOriginalCapacity(bool isPrimary)
        {
            var info = BatteryInfo.Get(isPrimary);
            if ((info != null))
            {
                if (info.WearPercent != null)
                {
                    return info.WearPercent + "%";
                }
            }
            return GetLocalizedString("BatteryStatus.text.condition.notavailable");
        }

        /// <summary>
        /// An internal error takes priority over any reported condition text.
        /// </summary>
        private string BatteryCondition(bool isPrimary)
        {
            var info = BatteryInfo.Get(isPrimary);
            if ((info != null))
            {
                if (info.InternalError)
                {
                    return GetLocalizedString("BatteryStatus.text.condition.error");
                }
                if (info.Condition != null)
                {
                    return info.Condition;
                }
            }

            return GetLocalizedString("BatteryStatus.text.condition.notavailable");
        }

        /// <summary>
        /// The warranty is unknown when the required app is not configured or not installed, or
        /// when the dates are inconsistent: a manufacture or first-use date after today, or a first
        /// use before manufacture. For example, a battery first used in February but manufactured
        /// in March is unknown.
        /// </summary>
        private bool IsBatteryWarrantyUnknown(BatteryInfo info)
        {
            var warrantyIsUnknown = !HasRequiredApp() || !HasRequiredAppInstalled();
            warrantyIsUnknown = (warrantyIsUnknown || DateTime.Today < info.ManufactureDate || DateTime.Today < info.FirstUseDate || info.FirstUseDate < info.ManufactureDate);
            return (warrantyIsUnknown);
        }

        private string BatteryExpirationDate(bool isPrimary)
        {
            var info = BatteryInfo.Get(isPrimary);
            if ((info == null) || IsBatteryWarrantyUnknown(info))
            {
                return GetLocalizedString("BatteryStatus.text.condition.unknown");
            }
            // The en-US culture is used only for the debug log line; the user-facing date below
            // uses the current culture's long date format.
            var culture = new System.Globalization.CultureInfo("en-US");
            switch (info.WarrantyStatus)
            {
                case WarrantyState.OutOfWarranty:
                {
                    Core.Instance.GetLogger(typeof(BatteryStatusAddOn)).Debug("Expiration Date " + info.WarrantyExpirationDate.ToString("D", culture));
                    return GetLocalizedString("WarrantyStatus.text.outwarranty");
                }
                case WarrantyState.UnderWarranty:
                {
                    Core.Instance.GetLogger(typeof(BatteryStatusAddOn)).Debug("Battery was covered");
                    // Replaces the {expirationDate} placeholder in the localized template with the
                    // expiry date.
                    return GetLocalizedString("BatteryStatus.text.expirationDate").Replace("{expirationDate}", info.WarrantyExpirationDate.ToLongDateString());
                }
                default:
                {
                    return GetLocalizedString("BatteryStatus.text.condition.unknown");
                }
            }
        }

        /// <summary>
        /// Builds the page in order: background, opening paragraph, a list of status messages, then
        /// a detail table.
        /// </summary>
        protected override void SetTemplateData(PelviMex.Utilities.AddOn.ViewTemplateData templateData)
        {
            templateData.Background = new ImageBackground(@"scriptlets\backgrounds\BatteryStatus");
            templateData.AddElement(new SimpleParagraph(GetLocalizedString("BatteryStatus.opening.paragraph")));

            // Each check below adds its message on its own, so several messages can appear
            // together, for example a red-battery message alongside a communications-error
            // message.
            var paragraphs = new List<PelviMex.AddOn.Text.IParagraph2>();

            if (WarningCondition())
            {
                paragraphs.Add(new SimpleParagraph(GetLocalizedString("BatteryStatus.yellow.message"), new PelviMex.View.Color(255, 0, 0)));
            }

            // A red battery that is no longer counted gets only the removal message below, not a
            // red message.
            bool integrated;
            if (BadBatteryNotRemoved(out integrated))
            {
                if (integrated)
                {
                    paragraphs.Add(
                        new SimpleParagraph(
                            GetLocalizedString("BatteryStatus.integrated.red.message"),
                            Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://266d1d72-bac2-41ea-bb59-54a708356adb"), "IntegratedBatteryRma"));
                }
                else
                {
                    paragraphs.Add(new SimpleParagraph(GetLocalizedString("BatteryStatus.red.message")));
                }
            }

            // This message appears only when the required app is installed and no battery is
            // counted.
            if (BatteryRemoved())
            {
                paragraphs.Add(new SimpleParagraph(GetLocalizedString("BatteryStatus.removed.message"), new PelviMex.View.Color(255, 0, 0)));
            }

            if (!HasRequiredAppInstalled())
            {
                paragraphs.Add(new SimpleParagraph(GetLocalizedString("BatteryStatus.error.requiredAppMissing"), new PelviMex.View.Color(255, 0, 0)));
            }

            if (CommunicationsError())
            {
                paragraphs.Add(new SimpleParagraph(GetLocalizedString("BatteryStatus.error.internalError.msg"), new PelviMex.View.Color(255, 0, 0)));
            }

            // The list is added even when empty.
            templateData.AddElement(new List2 { Items = paragraphs });

            // detail section
            var rows = new List<IUIElement[]>();

            // When the battery is flagged removed the rows stay empty, but the table element is
            // still added below.
            if (!BatteryRemoved())
            {
                // Header row: the blank first cell sits above the primary and secondary row
                // labels.
                rows.Add(
                    new[]{
                        new SimpleParagraph(""), 
                        new SimpleParagraph(GetLocalizedString("BatteryStatus.table.header.percentoriginal"), PelviMex.AddOn.Text.FontStyle.Bold), 
                        new SimpleParagraph(GetLocalizedString("BatteryStatus.table.header.condition"), PelviMex.AddOn.Text.FontStyle.Bold), 
                        new SimpleParagraph(GetLocalizedString("BatteryStatus.table.header.warranty"), PelviMex.AddOn.Text.FontStyle.Bold)});
                if (BatteryInfo.Get(true) != null)
                {
                    rows.Add(
                        new[]{
                            new SimpleParagraph(GetLocalizedString("BatteryStatus.table.header.primary"), PelviMex.AddOn.Text.FontStyle.Bold), 
                            new SimpleParagraph(BatteryOriginalCapacity(true)), 
                            new SimpleParagraph(BatteryCondition(true)), 
                            new SimpleParagraph(BatteryExpirationDate(true))});
                }
                if (BatteryInfo.Get(false) != null)
                {
                    rows.Add(
                        new[]{
                            new SimpleParagraph(GetLocalizedString("BatteryStatus.table.header.secondary"), PelviMex.AddOn.Text.FontStyle.Bold), 
                            new SimpleParagraph(BatteryOriginalCapacity(false)), 
                            new SimpleParagraph(BatteryCondition(false)), 
                            new SimpleParagraph(BatteryExpirationDate(false))});
                }
            }
            // The table has one header row plus one row for each battery slot that BatteryInfo
            // returns.
            templateData.AddElement(new UIElementTable { Rows = rows });
        }

        /// <summary>
        /// Buttons are added in a fixed order, and each condition is evaluated on its own, so
        /// several can appear at once.
        /// </summary>
        protected override IEnumerable<IViewNavigationLink> GetButtons()
        {
            var buttons = new List<IViewNavigationLink>();

            // Both checks are needed: the app must be configured and also found in the registry.
            if (HasRequiredApp() && HasRequiredAppInstalled())
            {
                buttons.Add(
                    new Button(GetFormatedEnglishString("BatteryStatus.button.requiredapp"))
                    {
                        Label = GetLocalizedString("BatteryStatus.button.requiredapp"),
                        Action = Core.Instance.ActionFactory.CreateShowEvritraPowerManager()
                    });
            }

            // Only the first red battery (primary preferred) can offer a return, and only when it
            // is flagged IsRMAable.
            var info = GetBatteryInfoWithStatus(BatteryInfo.Color.Red);
            if (info != null && info.IsRMAable)
            {
                buttons.Add(
                    new Button(GetFormatedEnglishString("BatteryStatus.button.rma"))
                    {
                        Label = GetLocalizedString("BatteryStatus.button.rma"),
                        Action = CreateRunRMADialog(info)
                    });
            }

            // When the test.rma.button setting is on and a battery is counted, an extra RMA button
            // targets the primary, or the secondary if no primary exists. It can appear next to
            // the regular RMA button.
            if (PelviMex.Utilities.Configuration.GetSettingAsBoolean("test.rma.button") && (BatteryInfo.GetBatteryCount() > 0))
            {
                var primary = BatteryInfo.Get(true) ?? BatteryInfo.Get(false);
                buttons.Add(
                    new Button(GetFormatedEnglishString("BatteryStatus.button.rma"))
                    {
                        Label = GetLocalizedString("BatteryStatus.button.rma"),
                        Action = CreateRunRMADialog(primary)
                    });

            }

            // The install button is added only when the app is configured and none of its registry
            // entries are found.
            if (!HasRequiredAppInstalled())
            {
                buttons.Add(
                    new Button(GetFormatedEnglishString("BatteryStatus.button.installRequiredApp"))
                    {
                        Label = GetLocalizedString("BatteryStatus.button.installRequiredApp"),
                        Action = Core.Instance.ActionFactory.CreateLaunchWebPage(GetLocalizedString("BatteryStatus.url.installRequiredApp"))
                    });
            }

            if (HasBatteryOffer())
            {
                buttons.Add(
                    new Button(GetFormatedEnglishString("BatteryStatus.button.purchase"))
                    {
                        Label = GetLocalizedString("BatteryStatus.button.purchase"),
                        Action = Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://a2a04060-2a3d-012d-b978-12313d01e201")
                    });
            }

            return buttons;
        }
    }
}
