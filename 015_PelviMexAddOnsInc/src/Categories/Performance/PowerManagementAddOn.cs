/*
 * Shows the active power plan and the sleep and display timeouts, read from the "StandbyHibernate"
 * capability of the system-information device store. ValidateContent pulls the four listed
 * properties through Devices.Accumulate, whose callback copies them into private fields; it then
 * sets status to Pass. The information view renders those fields as one table with a link to the
 * power options. RegisterForUpdates ties the redraw delegate to changes in the same properties,
 * keyed by the type name. Dispose removes that subscription with the same key before calling the
 * base.
 */
using System.Collections.Generic;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;

using PelviMex.Utilities.Numeric;

namespace PelviMex.AddOns.Inc.Categories.Performance {
    [Singleton]
    [LogicalCategories(typeof (LogicalCategory<PerformanceCategoryType>))]
    [Dependencies(typeof (SystemInformationGathered))]
    public class PowerManagementAddOn : SingletonMiniActionItemBase {
        /// <summary>
        /// The capability name used for accumulating, registering and unregistering; all three
        /// calls must pass the same value.
        /// </summary>
        private static string Capability = "StandbyHibernate";        
        /// <summary>
        /// The property names requested from the capability; SetPowerStateValues reads each one
        /// back by the same name.
        /// </summary>
        private static readonly string[] Properties = new[]
        {
            "PowerPlan",
            "HIBERNATE_ALLOWED",
            "SYSTEM_SLEEP_TIMEOUT",
            "SYSTEM_DISPLAY_TIMEOUT",
        };
        public PowerManagementAddOn() {
            Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof (PerformanceAddOn));
            Priority = 700;
        }

        /// <summary>
        /// The key GetType().ToString() must match the one Dispose passes, or the subscription is
        /// not removed.
        /// </summary>
        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(Capability, Properties,
                                                                       redrawTemplateDelegate, GetType().ToString());
        }
        public override void Dispose()
        {
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates(Capability, GetType().ToString());
            base.Dispose();
        }

        /// <summary>
        /// The data is gathered through the callback before IsContentReady is set, so the fields
        /// are filled by the time the views read them. As written, status always ends as Pass.
        /// </summary>
        protected override void ValidateContent()
        {
            GatherStuff();
            status = PowerManagementStatus.Pass;
            IsContentReady = true;
        }

        /// <summary>
        /// Every status falls to the default branch, so the mini summary is always empty.
        /// </summary>
        protected override string GetMiniSummary()
        {
            switch (status)
            {
                default:
                    return "";
            }
        }

        /// <summary>
        /// IsContentReady is not checked here. Before validation, status is NotEnumerated, which
        /// falls to the default and gives Pass.
        /// </summary>
        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus() {
            switch (status)
            {
                case PowerManagementStatus.SleepResumeIsSlow:
                    return new KeyValuePair<ActionItemStatus, string>(
                        ActionItemStatus.NeedsAttention, "SleepResumeIsSlow");
                case PowerManagementStatus.HibernateIsSlow:
                    return new KeyValuePair<ActionItemStatus, string>(
                        ActionItemStatus.NeedsAttention, "HibernateIsSlow");
                default:
                    return new KeyValuePair<ActionItemStatus, string>(
                        ActionItemStatus.Pass, "Pass");
            }
        }
        /// <summary>
        /// Nothing is added for Pass or NotEnumerated. Both slow cases link to the same power
        /// options action.
        /// </summary>
        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData) {
            switch (status)
            {
                case PowerManagementStatus.SleepResumeIsSlow:
                    AddAttentionLine(templateData,
                                     proposedStatus,
                                     GetSleepResumeIsSlowString(),
                                     GetLocalizedString("label.change-settings"),
                                     Core.Instance.ActionFactory.CreatePowerOptions(),
                                     "PowerManagement");
                    break;
                case PowerManagementStatus.HibernateIsSlow:
                    AddAttentionLine(templateData,
                                     proposedStatus,
                                     GetHibernateIsSlowString(),
                                     GetLocalizedString("label.change-settings"),
                                     Core.Instance.ActionFactory.CreatePowerOptions(),
                                     "PowerManagement");
                    break;
            }
        }

        /// <summary>
        /// Values are shown as received, including null when the callback has not run or a property
        /// was missing.
        /// </summary>
        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData) {
            InformationTable table=new InformationTable();
            table.Margin = new Margin(10);
            table.AddRow(GetLocalizedString("power.label.power-plan"), powerPlanName, GetLocalizedString("label.change-settings"), Core.Instance.ActionFactory.CreatePowerOptions(), "PowerManagement");
            table.AddRow(GetLocalizedString("power.label.sleep"), sleepTimeOut);
            table.AddRow(GetLocalizedString("power.label.monitor"), monitorTimeOut);
            templateData.AddElement(table);
        }
        private void GatherStuff()
        {
            // Accumulate receives the capability, EmptyProperties, the callback and the wanted
            // property names, and hands the collected properties to SetPowerStateValues.
            DeviceAccumulatorCallback del = SetPowerStateValues;
            Core.Instance.SystemInformation.Devices.Accumulate(Capability, EmptyProperties, del, Properties);
        }
        /// <summary>
        /// Overwrites all four fields on each call, so if the callback runs more than once, the
        /// last set of properties is the one shown.
        /// </summary>
        private void SetPowerStateValues(IProperties properties)
        {
            powerPlanName = properties.GetStringValue("PowerPlan");
            hibernateEnabled = properties.GetBoolValue("HIBERNATE_ALLOWED");
            sleepTimeOut = properties.GetStringValue("SYSTEM_SLEEP_TIMEOUT");
            monitorTimeOut = properties.GetStringValue("SYSTEM_DISPLAY_TIMEOUT");
        }
        private string GetHibernateIsSlowString()
        {
            return GetLocalizedString("power.warning.slow-sleep-enter");
        }
        private string GetSleepResumeIsSlowString()
        {
            return GetLocalizedString("power.warning.slow-sleep-resume");
        }
        private PowerManagementStatus status;
        private string powerPlanName = null;
        private string sleepTimeOut = null;
        private string monitorTimeOut = null;
        /// <summary>
        /// Nullable, so a setting that was not reported stays distinct from false.
        /// </summary>
        private bool? hibernateEnabled = null;

        /// <summary>
        /// NotEnumerated is the enum's default value, so status holds it before the first
        /// validation.
        /// </summary>
        private enum PowerManagementStatus
        {
            NotEnumerated,
            SleepResumeIsSlow,
            HibernateIsSlow,
            Pass
        }
    }
}
