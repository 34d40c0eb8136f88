/*
 * Raises a hardware alert when any testable device has a recorded failing diagnostic result,
 * unless the user has chosen to ignore that failure. ValidateContent turns the highest failing
 * result id across all testable devices into a pass or fail status, which drives the proposed
 * status, mini summary and attention line. While querying, it hands the hardware layer a one-shot
 * callback so that a newly observed script run triggers a refresh. Ignoring works by storing the
 * latest failing id, so a newer failure with a higher id brings the alert back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.AddOn;
using PelviMex.SystemInformation;

namespace PelviMex.AddOns.Inc.Categories.Hardware
{
    [Singleton]
    [LogicalCategories(typeof (LogicalCategory<HardwareCategoryType>))]
    public class DiagFailuresAddOn : SingletonMiniActionItemBase
    {
        /// <summary>
        /// NotEnumerated is the default value of status until ValidateContent runs; every switch
        /// here treats it like Pass.
        /// </summary>
        private enum DiagStatus
        {
            NotEnumerated,
            Fail,
            Pass
        }

        private DiagStatus status;
        /// <summary>
        /// Set once a callback has been handed out, so later queries pass null and do not register
        /// again until OnScriptRunObserved clears it.
        /// </summary>
        private bool waitingForScriptRun;
        private const string ignoreKey = "LastIgnoredTestRunId";

        public DiagFailuresAddOn()
        {
            Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof (HardwareAddOn));
            // Lower than the 300 and 301 used by the disabled-device and driver add-ons in this
            // category.
            Priority = 99;
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            if (!IsContentReady)
                return base.GetProposedStatus();
            switch (status)
            {
                case DiagStatus.Fail:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.AlertedAttention, "FailedDiagAlert");
                default:
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "Pass");
            }
        }

        protected override string GetMiniSummary()
        {
            switch (status)
            {
                case DiagStatus.Fail:
                    return GetLocalizedString("alert.diag.recent.fail");
                default:
                    // Empty before ValidateContent as well, because status is still NotEnumerated
                    // then.
                    return "";
            }
        }

        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            // Subscribes to the "Scan" source with an empty property list, keyed by this type's
            // name; Dispose must use the same name to remove it.
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("Scan", new List<string>(), redrawTemplateDelegate, GetType().ToString());
        }

        public override void Dispose()
        {
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("Scan", GetType().ToString());
            base.Dispose();
        }

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
            if (proposedStatus == ActionItemStatus.Pass)
                return;
            switch (status)
            {
                case DiagStatus.Fail:
                    AddAttentionLine(templateData, proposedStatus, GetLocalizedString("alert.diag.recent.fail"), Core.Instance.Localization.GetString("Homebutton.diagntools.title"), Core.Instance.ActionFactory.CreateShowScriptConfirmationPage(), "GoToDiagnostics");
                    break;
            }
        }

        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
        {
        }

        protected override void ValidateContent()
        {
            // Any failing result with id 0 or above means Fail; -1 is the "no failures" marker.
            status = LastFailedTestRunId() > -1 ? DiagStatus.Fail : DiagStatus.Pass;
            IsContentReady = true;
        }

        private void OnScriptRunObserved()
        {
            // Clearing the flag first lets the next LastFailedTestRunId hand out a fresh callback
            // before the refresh runs.
            waitingForScriptRun = false;
            OnUpdates();
        }

        private int LastFailedTestRunId()
        {
            var devices = Core.Instance.SystemInformation.Devices.GetTestableDevices();
            var failed = -1;
            foreach (var device in devices)
            {
                // The callback goes only with the first device's query while no callback is
                // outstanding; setting the flag right after stops every later device from getting
                // one.
                var hist = Core.Instance.SystemInformation.Hardware.LastFailingResultsForDevice(device.Id, waitingForScriptRun ? null : new ExecuteOperationDelegate(OnScriptRunObserved));
                waitingForScriptRun = true;
                foreach (var result in hist)
                    failed = Math.Max(failed, result.Id);
            }
            // Highest failing id across all devices, or -1 when none exist; for example, ids 4 and
            // 9 on two devices give 9.
            return failed;
        }

        private int LastIgnoredTestRunId()
        {
            var key = DatastoreIdForIgnoreKeyStatus(ignoreKey);
            var ignoreValue = AddOnData.GetValue(key);
            if (String.IsNullOrEmpty(ignoreValue))
                return -1;
            int ignored;
            if (Int32.TryParse(ignoreValue, out ignored))
                return ignored;
            // A missing or unparsable stored value both count as "nothing ignored".
            return -1;
        }

        private void IgnoreTestRuns(int id)
        {
            var key = DatastoreIdForIgnoreKeyStatus(ignoreKey);
            AddOnData.WriteValue(key, id.ToString());
        }

        public override bool IsIgnored
        {
            get
            {
                var ignored = LastIgnoredTestRunId();
                // Ignored only while the stored id still equals the newest failing id: with 9
                // stored, a new failure with id 12 makes this false again.
                return ignored != -1 && LastFailedTestRunId() == ignored;
            }

            set
            {
                var wasIgnored = IsIgnored;
                // True stores the current newest failing id and false stores -1; with no failures,
                // true stores -1, so the getter stays false.
                IgnoreTestRuns(value ? LastFailedTestRunId() : -1);
                // The value is written every time, but listeners are told and the template is
                // redrawn only when the ignored state actually flips.
                if (value == wasIgnored)
                    return;
                TriggerIgnoreChanged();
                UpdateTemplateAndCallRedrawDelegates();
            }
        }

        protected override bool ShouldIgnoreStatusKey(string key)
        {
            // The key is not consulted; while the failure is ignored, every status key is
            // suppressed.
            return IsIgnored;
        }
    }
}
