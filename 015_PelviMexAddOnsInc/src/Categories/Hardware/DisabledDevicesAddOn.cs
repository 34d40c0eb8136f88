/*
 * Shows an attention item for each device the system reports as disabled, with a per-device link
 * to re-enable it. ValidateContent fetches the device alert list, and every other member filters
 * that list to alerts whose key is "DisabledDevice" and counts or lists them. The count picks the
 * status, a short summary, a longer attention message and an information table.
 * DriverProblemsAddOn reads the same list with the opposite filter.
 */
using System.Collections.Generic;
using System.Linq;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.Actions;
using PelviMex.SystemInformation;

namespace PelviMex.AddOns.Inc.Categories.Hardware
{
    [Singleton]
    [DependenciesAttribute(typeof (SystemInformationGathered))]
    [LogicalCategories(typeof (LogicalCategory<HardwareCategoryType>))]
    public class DisabledDevicesAddOn : SingletonMiniActionItemBase
    {
        private static readonly ILog Log = Core.Instance.GetLogger(typeof (DisabledDevicesAddOn));
        private const string DISABLED_DEVICE_KEY = "DisabledDevice";
        /// <summary>
        /// Assigned only in ValidateContent, so the count and template methods rely on it having
        /// run first.
        /// </summary>
        private List<IAlert> DeviceAlerts;

        public DisabledDevicesAddOn()
        {
            Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof (HardwareAddOn));
            Priority = 300;
        }

        protected override void ValidateContent()
        {
            DeviceAlerts = Utilities.SystemInformation.OperatingSystem.DisabledDevices.Get();
            IsContentReady = true;
            // The key dump is built only when debug logging is on and at least one device is
            // disabled.
            if (!Log.IsDebugEnabled || GetDisabledDeviceCount() <= 0)
                return;
            // Produces text like "Alert Keys: DisabledDevice,X," with a trailing comma, listing
            // every alert key, not just disabled ones.
            var alertKeys = DeviceAlerts.Aggregate("Alert Keys: ", (current, alert) => current + alert.Key + ",");
            Log.Debug(alertKeys);
        }

        protected override string GetMiniSummary()
        {
            return CreateProblemsString(true);
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            if (!IsContentReady)
                return base.GetProposedStatus();
            return GetDisabledDeviceCount() > 0 ? new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "DisabledDevices") : new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "Pass");
        }

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
            var message = CreateProblemsString(false);
            // The message is built before the check but is empty when the count is 0, so nothing
            // is added then.
            if (GetDisabledDeviceCount() > 0)
                AddAttentionLine(templateData, proposedStatus, message);
        }

        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
        {
            if (GetDisabledDeviceCount() <= 0)
                return;

            var focusParagraphs = new InformationTable();
            // Bold title row, followed by one row per disabled device.
            focusParagraphs.AddRow(new SimpleParagraph(GetLocalizedString("DisabledDevices.title"), FontStyle.Bold));
            foreach (var alert in DeviceAlerts)
            {
                // Same literal as DISABLED_DEVICE_KEY; changing one without the other would make
                // the table and the count disagree.
                if (alert.Key != "DisabledDevice")
                    continue;
                var itip = alert.Tips.FirstOrDefault(t => t.Type == TipType.InformationTitle);
                // A missing label becomes an empty string; without an InformationTitle tip, the
                // link falls back to the general device manager.
                focusParagraphs.AddRow((alert.Label ?? ""), new SimpleParagraph(GetLocalizedString("alerts.devmgr.button.enable"), (itip == null ? Core.Instance.ActionFactory.CreateDeviceManager(): GetAction(itip)), "EnableLink"), null);
            }
            templateData.AddElement(focusParagraphs);
        }

        private static IAction GetAction(ITip tip)
        {
            // Opens the properties page for one device, using the tip's ActionText as the device
            // ID wrapped in double quotes ((char)34).
            return Core.Instance.ActionFactory.CreateRunExternalToolAction(@"rundll32.exe", @"devmgr.dll,DeviceProperties_RunDLL /DeviceID " + (char)34 + tip.ActionText + (char)34);
        }

        private int GetDisabledDeviceCount()
        {
            return DeviceAlerts.Count(a => a.Key == DISABLED_DEVICE_KEY);
        }

        private string GetDisabledDevicesString(int count)
        {
            // Long form used on the attention line: summary, a space, then the explanatory text.
            return GetDisabledDevicesStringSummary(count) + " " + GetLocalizedString("alerts.devmgr.error.disabled.info");
        }

        private string GetDisabledDevicesStringSummary(int count)
        {
            if (count == 1)
                return GetLocalizedString("alerts.devmgr.error.disabled.singular.summary");
            // Plural text has "{Number}" replaced by the count, so 3 disabled devices put "3" in
            // its place; 0 never gets here because CreateProblemsString returns first.
            return GetLocalizedString("alerts.devmgr.error.disabled.plural.summary").Replace("{Number}", count.ToString());
        }

        private string CreateProblemsString(bool summary)
        {
            var message = "";
            var disabledDeviceCount = GetDisabledDeviceCount();
            // No disabled devices gives an empty string, which leaves the mini summary blank.
            if (disabledDeviceCount <= 0)
                return message;
            if (message != "")
                message += "\n";
            // Summary mode gives only the short count text; otherwise the longer text is used.
            message += summary ? GetDisabledDevicesStringSummary(disabledDeviceCount) : GetDisabledDevicesString(disabledDeviceCount);
            return message;
        }

        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            // Keyed by this type's name so it does not clash with other add-ons on the same alert
            // source; Dispose removes it by the same key.
            Core.Instance.SystemInformation.Alerts.RegisterForUpdates(GetType().ToString(), redrawTemplateDelegate);
        }

        public override void Dispose()
        {
            Core.Instance.SystemInformation.Alerts.UnregisterForUpdates(GetType().ToString());
            base.Dispose();
        }
    }
}
