/*
 * Maps scan, test and fix results to display visibility and named WPF styles, gives alert titles
 * and a label key for old ODE runs, and builds the action that reruns a logged script.
 * OverriddenAccessibleLabel lets a label give UI automation its own name and report itself as a
 * button. The style helpers build a name with a switch, may add a prefix or swap a word, and look
 * the name up as a resource through GetStyle. GetRunScriptAction tries several ways in turn to
 * rebuild a script from a log: its stored test specs, a script file, a category node, then its
 * test run logs. If all of these fail, it returns the confirmation page.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using zalnono;
using meldanix.models.properties;
using wpfview.controllers.actions;
using PelviMex.Actions;
using meldanix.models.script;
using wpfview.controllers.actions.pagenav;
using meldanix.interfaces;
using PelviMex.CustomControls;
using PelviMex.Utilities;
using PelviMex.AddOn;

namespace wpfview.views.pages.performanceandhistory
{
    /// <summary>
    /// Label whose automation name can be replaced by OverriddenContent; while that is null it
    /// behaves like a normal label for automation.
    /// </summary>
    internal class OverriddenAccessibleLabel : Label
    {
        /// <summary>
        /// Only code outside can set this; only the peer reads it. Leaving it null keeps the
        /// default label peer.
        /// </summary>
        public string OverriddenContent { private get; set; }
        
        /// <summary>
        /// The choice between the custom peer and the default peer is made when WPF asks for the
        /// peer, based on OverriddenContent at that moment.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            if (OverriddenContent != null)
                return new OverriddenAccessibleLabelAutomationPeer(this);
            else
                return base.OnCreateAutomationPeer();
        }

        private class OverriddenAccessibleLabelAutomationPeer : UIElementAutomationPeer
        {
            private readonly OverriddenAccessibleLabel OverriddenAccessibleLabel;

            public OverriddenAccessibleLabelAutomationPeer(OverriddenAccessibleLabel overriddenAccessibleLabel) : base(overriddenAccessibleLabel)
            {
                OverriddenAccessibleLabel = overriddenAccessibleLabel;
            }

            /// <summary>
            /// Reads OverriddenContent each time a name is requested, so later text changes show up
            /// in the reported name.
            /// </summary>
            protected override string GetNameCore()
            {
                return OverriddenAccessibleLabel.OverriddenContent;
            }

            protected override AutomationControlType GetAutomationControlTypeCore()
            {
                // Assistive tools announce the label as a button rather than as text.
                return AutomationControlType.Button;
            }
        }
    }

    public class ScanHistoryUtil
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ScanHistoryUtil));

        /// <summary>
        /// Collapsed for passing, running, no-support and special-condition results. Every other
        /// value, including FAILED and plain ABORTED, stays visible.
        /// ABORTED_DUE_TO_SPECIAL_CONDITION is collapsed.
        /// </summary>
        public static Visibility GetVisibilityOfStatus(zalnono.TestResult.TestResult_ENUM result)
        {
            switch (result)
            {
                case zalnono.TestResult.TestResult_ENUM.PASSED:
                case zalnono.TestResult.TestResult_ENUM.PASSED_WITH_INTERVENTION:
                case zalnono.TestResult.TestResult_ENUM.RUNNING:
                case zalnono.TestResult.TestResult_ENUM.DEVICE_SCAN_COMPLETE_NO_SUPPORT:
                case zalnono.TestResult.TestResult_ENUM.DEVICE_PRESENT_NO_SUPPORT:
                case zalnono.TestResult.TestResult_ENUM.DEVICE_SCAN_COMPLETE_SPECIAL_CONDITION_SUPPORT:
                case zalnono.TestResult.TestResult_ENUM.FAILED_DEVICE_SCAN_COMPLETE_SPECIAL_CONDITION_SUPPORT:
                case zalnono.TestResult.TestResult_ENUM.ABORTED_DUE_TO_SPECIAL_CONDITION:
                case zalnono.TestResult.TestResult_ENUM.FAILED_DEVICE_PRESENT_SPECIAL_CONDITION_SUPPORT:
                    return Visibility.Collapsed;
                default:
                    return Visibility.Visible;
            }
        }
        /// <summary>
        /// Returns a name without its prefix; callers add "Test" or "Device". For example FAILED
        /// gives "ResultRed", which GetTestResultStyle turns into "TestResultRed".
        /// </summary>
        public static string GetStyleName(zalnono.TestResult.TestResult_ENUM result)
        {
            string resultStyleName = "";

            switch (result)
            {
                case zalnono.TestResult.TestResult_ENUM.PASSED:
                case zalnono.TestResult.TestResult_ENUM.PASSED_WITH_INTERVENTION:
                    resultStyleName = "ResultGreen";
                    break;
                case zalnono.TestResult.TestResult_ENUM.FAILED:
                    resultStyleName = "ResultRed";
                    break;
                case zalnono.TestResult.TestResult_ENUM.ABORTED:
                case zalnono.TestResult.TestResult_ENUM.ABORTED_DUE_TO_SPECIAL_CONDITION:
                    resultStyleName = "ResultAborted";
                    break;
                case zalnono.TestResult.TestResult_ENUM.RUNNING:
                    resultStyleName = "ResultRunning";
                    break;
                // The special-condition and no-support results land here, as does any value not
                // listed.
                default:
                    resultStyleName = "ResultNA";
                    break;
            }
            return resultStyleName;
        }

        /// <summary>
        /// These names already start with "Test", so callers use them directly or swap the prefix.
        /// </summary>
        public static string GetStyleName(SoftwareDiagResult result)
        {
            string resultStyleName = "";

            switch (result)
            {
                case SoftwareDiagResult.Passed:
                    resultStyleName = "TestResultGreen";
                    break;
                case SoftwareDiagResult.Failed:
                    resultStyleName = "TestResultRed";
                    break;
                case SoftwareDiagResult.Aborted:
                    resultStyleName = "TestResultAborted";
                    break;
                case SoftwareDiagResult.Running:
                    resultStyleName = "TestResultRunning";
                    break;
                default:
                    resultStyleName = "TestResultNA";
                    break;
            }
            return resultStyleName;
        }

        /// <summary>
        /// Every status other than Failed and NotFixed is shown green.
        /// </summary>
        public static string GetStyleName(FixActionStatus result)
        {
            string resultStyleName = "";

            switch (result)
            {
                case FixActionStatus.Failed:
                    resultStyleName = "TestResultRed";
                    break;
                case FixActionStatus.NotFixed:
                    resultStyleName = "TestResultGrey";
                    break;
                default:
                    resultStyleName = "TestResultGreen";
                    break;
            }
            return resultStyleName;
        }

        /// <summary>
        /// NotFixed reuses the plain grey style, so it has no link look, unlike Failed and the
        /// green default.
        /// </summary>
        public static string GetLinkStyleName(FixActionStatus result)
        {
            string resultStyleName = "";

            switch (result)
            {
                case FixActionStatus.Failed:
                    resultStyleName = "TestResultLinkRed";
                    break;
                case FixActionStatus.NotFixed:
                    resultStyleName = "TestResultGrey";
                    break;
                default:
                    resultStyleName = "TestResultLinkGreen";
                    break;
            }
            return resultStyleName;
        }

        /// <summary>
        /// The as cast yields null when the resource is not a Style; callers pass that null on
        /// unchanged.
        /// </summary>
        private static Style GetStyle(string styleName)
        {
            return PelviMex.Utilities.Ui.Presentation.Helpers.UIElementHelper.FindResource(styleName) as Style;
        }

        /// <summary>
        /// PASSED_WITH_INTERVENTION gives "ResultGreen", which becomes "TestResultGreen" here.
        /// </summary>
        public static Style GetTestResultStyle(zalnono.TestResult testResult)
        {
            return GetStyle("Test" + GetStyleName(testResult.enumValue()));
        }

        public static Style GetDeviceResultStyle(zalnono.TestResult testResult)
        {
            return GetStyle("Device" + GetStyleName(testResult.enumValue()));
        }

        public static Style GetTestResultStyle(SoftwareDiagResult testResult)
        {
            return GetStyle(GetStyleName(testResult));
        }

        public static Style GetSoftwareScanCategoryStyle(SoftwareDiagResult softwareDiagResult)
        {
            // Replace changes every "Test" in the name, for example "TestResultAborted" becomes
            // "DeviceResultAborted".
            return GetStyle(GetStyleName(softwareDiagResult).Replace("Test","Device"));
        }

        public static Style GetTestResultStyle(FixActionStatus testResult)
        {
            return GetStyle(GetStyleName(testResult));
        }

        public static Style GetTestResultLinkStyle(FixActionStatus testResult)
        {
            return GetStyle(GetLinkStyleName(testResult));
        }

        /// <summary>
        /// Only the three crash types get localized titles. Any other type shows its toString text
        /// as is.
        /// </summary>
        public static string GetAlertTitle(zalnono.AlertType type)
        {
            if (type.operatorEquals(zalnono.AlertType.APPLICATION_CRASH()))
                return MeldanixLocalization.GetString("alertlog.apperror");
            else if (type.operatorEquals(zalnono.AlertType.OS_CRASH()))
                return MeldanixLocalization.GetString("alertlog.oscrash");
            else if (type.operatorEquals(zalnono.AlertType.OS_UNEXPECTED_SHUTDOWN()))
                return MeldanixLocalization.GetString("alertlog.osunexpectedshutdown");
            else
                return type.toString();
        }
        
        /// <summary>
        /// False when this is not an ODE run. A missing or non-numeric odeversion argument parses
        /// to 0, which counts as below 4.
        /// </summary>
        private static bool IsOdeRunBelowVersion4()
        {
            if (!PelviMex.Core.Instance.Configuration.IsODERun())
                return false;

            var odeVersion = int.TryParse(PelviMex.Core.Instance.Configuration.GetCommandLineOptionArgument("odeversion"), out int version) ? version : 0;

            return (odeVersion < 4);
        }
        
        /// <summary>
        /// Returns a localization key, not display text.
        /// </summary>
        public static string GetOdeRunBelowVersion4WarningString()
        {
            return (IsOdeRunBelowVersion4() ? "scanlabel.completed" : "scanlabel.warning");
        }

        /// <summary>
        /// Tries the log's own test specs first. For a log with none, it matches by name against
        /// script files, then category nodes, then rebuilds the script from the test run logs. An
        /// unnamed log goes straight to the rebuild.
        /// </summary>
        public static PelviMex.Actions.IAction GetRunScriptAction(zalnono.ScriptLog log)
        {
            var script = log.script();
            var sameDevice = true;
            zalnono.Device device = null; 

            // Keeps the first spec's device and stops at the first spec whose device guid differs.
            // With zero or one spec, sameDevice stays true.
            for (uint i = 0; i < script.testRunSpecCount(); i++)
            {
                var testRunSpec = script.testRunSpecAtIndex(i);
                var d = testRunSpec.device();

                if (device == null)
                {
                    device = d;
                }
                else if (device.guid() != d.guid())
                {
                    sameDevice = false;
                    break;
                }
            }

            if (script.testRunSpecCount() > 0)
            {
                // A container bound to one device is used only when every spec shares that device.
                if (sameDevice)
                    return WpfActionFactory.Get.CreateShowScriptRunningPage(new UIScriptContainer(script, device));
                else
                    return WpfActionFactory.Get.CreateShowScriptRunningPage(new UIScriptContainer(script));
            }
            else
            {
                // A log with no specs keeps only its name and run logs, so the script is rebuilt
                // from those.
                if (!String.IsNullOrEmpty(log.name()))
                {
                    // The relative "scripts" path resolves against the current working directory.
                    if (System.IO.File.Exists("scripts\\"+log.name()+".xml"))
                    {
                        return new ShowScriptRunningPage("scripts\\" + log.name() + ".xml");
                    }
                    else
                    {
                        // Loads each script file and compares its localized description with the
                        // log name. When the description is empty, the script name is compared
                        // instead. The first match wins.
                        foreach (string fileName in System.IO.Directory.GetFiles("scripts", "*.xml"))
                        {
                            script = new zalnono.Script();
                            try
                            {
                                script.loadFromFile(fileName);
                                var description = String.IsNullOrEmpty(script.description()) ? script.name() : MeldanixLocalization.GetString(script.description());
                                if (description == log.name())
                                {
                                    return new ShowScriptRunningPage(script);
                                }
                            }
                            catch (NotADiagnosticScript ex)
                            {
                                // Files that are not diagnostic scripts are logged and skipped.
                                // Other exceptions from loading pass on to the caller.
                                LOG.Info("Swallowed exception: " + ex);
                            }
                        }

                        // Pairs each top-level category node with the category nodes under it and
                        // keeps only those children whose explicit script has the log's name.
                        // Top-level nodes are not matched themselves.
                        var categoryNodes = meldanix.models.categorizer.CategorizerUtility.GetListOfTopLevelNodes().OfType<zalnono.CategoryNode>()
                            .SelectMany(categoryNode => meldanix.models.categorizer.CategorizerUtility.GetListOfTopLevelNodes(categoryNode).OfType<zalnono.CategoryNode>(), (categoryNode, node) => new { categoryNode, node })
                            .Where(a => a.node.hasExplicitScript() && a.node.script().name() == log.name()).Select(a => a.node);

                        // Only the first matching node is used. Its script's description is set to
                        // its name before display.
                        foreach (var categoryNode in categoryNodes)
                        {
                            script = categoryNode.script();
                            script.setDescription(script.name());
                            return new ShowScriptRunningPage(new UIScriptContainer(script));
                        }

                        // Last attempt for a named log: rebuild the script from its test run logs.
                        var createScript = CreateScriptFromScriptLog(log);
                        if (createScript != null)
                            return new ShowScriptRunningPage(new UIScriptContainer(createScript));
                    }
                }
                else if (log.testRunLogCount() > 0 && !String.IsNullOrEmpty(log.testRunLogAtIndex(0).deviceGuid()))
                {
                    // An unnamed log is rebuilt only when its first run log names a device.
                    var createScript = CreateScriptFromScriptLog(log);

                    if (createScript != null)
                        return new ShowScriptRunningPage(new UIScriptContainer(createScript));
                }
            }

            // Reached when no script could be found or rebuilt.
            return new ShowScriptConfirmationPage();
        }

        /// <summary>
        /// Walks the run logs from last to first and appends each one at the next index, so the
        /// rebuilt order is the reverse of the log. For example, logs A, B, C give C at 0, B at 1,
        /// A at 2. Entries whose device or test guid does not resolve are skipped.
        /// </summary>
        private static zalnono.Script CreateScriptFromScriptLog(zalnono.ScriptLog log)
        {
            uint count = 0;
            zalnono.Script createScript = new zalnono.Script();
            // A signed index lets the loop stop below zero; an empty log gives -1 as the start, so
            // the loop body never runs.
            for (int i = (int)log.testRunLogCount() - 1; i >= 0; i--)
            {
                var device = zalnono.asapicsharp.deviceByGuid(log.testRunLogAtIndex((uint)i).deviceGuid());
                var test = zalnono.asapicsharp.testByGuid(log.testRunLogAtIndex((uint)i).testGuid());

                if (device != null && test != null)
                    createScript.insert(count++, new zalnono.TestRunSpec(device, test));
            }
            if (!String.IsNullOrEmpty(log.name()))
            {
                createScript.setDescription(log.name());
            }
            
            // Null when no entry resolved, which sends the caller to its fallback.
            if (count > 0)
                return createScript;

            return null;
        }
    }
}
