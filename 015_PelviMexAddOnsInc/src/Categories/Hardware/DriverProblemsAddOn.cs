/*
 * Shows an attention item for devices with driver problems, with a per-device link to install a
 * driver. It reads the same device alert list as DisabledDevicesAddOn but counts every alert whose
 * key is not "DisabledDevice". With keys DisabledDevice, A and B, that add-on counts 1 and this
 * one counts 2. The count chooses the status, a short summary, a longer attention message and an
 * information table.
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
    public class DriverProblemsAddOn : SingletonMiniActionItemBase
    {
        private static readonly ILog Log = Core.Instance.GetLogger(typeof (DriverProblemsAddOn));
        /// <summary>
        /// Used here as an exclusion: any other key, whatever it is, is treated as a driver
        /// problem.
        /// </summary>
        private const string DISABLED_DEVICE_KEY = "DisabledDevice";
        /// <summary>
        /// Assigned only in ValidateContent, so every count-based method needs that call to have
        /// happened first.
        /// </summary>
        private List<IAlert> DeviceAlerts;

        public DriverProblemsAddOn()
        {
            Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof (HardwareAddOn));
            // One above DisabledDevicesAddOn, which reads the same alert list.
            Priority = 301;
        }

        protected override void ValidateContent()
        {
            DeviceAlerts = Utilities.SystemInformation.OperatingSystem.DisabledDevices.Get();
            IsContentReady = true;
            // The key dump is logged only when debug logging is on and at least one driver problem
            // exists.
            if (!Log.IsDebugEnabled || GetDriverNotInstalledDeviceCount() <= 0)
                return;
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
            if (GetDriverNotInstalledDeviceCount() > 0)
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "DriverProblems");
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "Pass");
        }

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
            // Checked here as well as through the empty-message test below, so no line is added
            // when there are no problems.
            if (GetDriverNotInstalledDeviceCount() <= 0)
                return;
            var message = CreateProblemsString(false);
            if (string.IsNullOrEmpty(message))
                return;
            AddAttentionLine(templateData, proposedStatus, message);
        }

        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
        {
            if (GetDriverNotInstalledDeviceCount() <= 0)
                return;
            var focusParagraphs = new InformationTable();
            focusParagraphs.AddRow(new SimpleParagraph(GetLocalizedString("DriverIssues.title"), FontStyle.Bold));
            foreach (var alert in DeviceAlerts)
            {
                // Same literal as the constant; this must stay the exact inverse of the filter in
                // GetDriverNotInstalledDeviceCount so the rows match the count.
                if (alert.Key == "DisabledDevice")
                    continue;
                var itip = alert.Tips.FirstOrDefault(t => t.Type == TipType.InformationTitle);
                // A null label becomes an empty string; without an InformationTitle tip, the
                // install link opens the general device manager.
                focusParagraphs.AddRow((alert.Label ?? ""), new SimpleParagraph(GetLocalizedString("alerts.devmgr.button.install"), (itip == null ? Core.Instance.ActionFactory.CreateDeviceManager() : GetAction(itip)), "InstallLink"), null);
            }
            templateData.AddElement(focusParagraphs);
        }

        private static IAction GetAction(ITip tip)
        {
            // Opens one device's properties page, passing the tip's ActionText in double quotes
            // ((char)34) as the device ID.
            return Core.Instance.ActionFactory.CreateRunExternalToolAction(@"rundll32.exe", @"devmgr.dll,DeviceProperties_RunDLL /DeviceID " + (char) 34 + tip.ActionText + (char) 34);
        }

        private int GetDriverNotInstalledDeviceCount()
        {
            // Counts alerts of every key except the disabled-device key.
            return DeviceAlerts.Count(a => a.Key != DISABLED_DEVICE_KEY);
        }

        private string GetDriverProblemsString(int count)
        {
            // Long form for the attention line: the summary, a space, then the driver info text.
            return GetDriverProblemsStringSummary(count) + " " + GetLocalizedString("alerts.devmgr.error.driver.info");
        }

        private string GetDriverProblemsStringSummary(int count)
        {
            if (count == 1)
                return GetLocalizedString("alerts.devmgr.error.driver.singular.summary");
            // "{Number}" in the plural text becomes the count, so 2 problems give "2"; a count of
            // 1 uses the singular text.
            return GetLocalizedString("alerts.devmgr.error.driver.plural.summary").Replace("{Number}", count.ToString());
        }

        private string CreateProblemsString(bool summary)
        {
            var message = "";
            var driverNotInstalledDeviceCount = GetDriverNotInstalledDeviceCount();
            // With no problems the empty string is returned, which leaves the mini summary blank.
            if (driverNotInstalledDeviceCount > 0)
            {
                message = summary ? GetDriverProblemsStringSummary(driverNotInstalledDeviceCount) : GetDriverProblemsString(driverNotInstalledDeviceCount);
            }
            return message;
        }

        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            // Keyed by this type's name; Dispose unregisters with the same key, so the two must
            // stay in step.
            Core.Instance.SystemInformation.Alerts.RegisterForUpdates(GetType().ToString(), redrawTemplateDelegate);
        }

        public override void Dispose()
        {
            Core.Instance.SystemInformation.Alerts.UnregisterForUpdates(GetType().ToString());
            base.Dispose();
        }
    }
}
