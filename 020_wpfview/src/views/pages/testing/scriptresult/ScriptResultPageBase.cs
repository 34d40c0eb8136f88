/*
 * Fills an IScriptResultsPage from a finished script. Init optionally builds a shared summary
 * dialog, optionally adds a software-scan section first on RENBELIX pages, and then walks the
 * multi-pass test runs in order. It emits a device header whenever the device changes, passes an
 * alternating flag to each run, and ends with AddTestDataComplete. Along the way it focuses the
 * main window when an interactive test has a pass that did not PASS.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using zalnono;
using meldanix.controllers;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.views.custom.utilities;
using wpfview.views.pages.testing.scriptresult.RENBELIX;
using meldanix.views.pages.testing.scriptrunning;
using PelviMex.Utilities.AddOn.SoftwareDiagnostics;
using PelviMex.Utilities.Linq;

namespace wpfview.views.pages.testing.scriptresult
{
    class ScriptResultPageBase
    {
        private readonly Script script;
        private TestRunSummaryDialog testRunSummaryDialog;
        private readonly IScriptResultsPage scriptResultsPage;
        /// <summary>
        /// Set only by the dictionary constructor. With the container constructor it stays false,
        /// so Init adds no software scan section.
        /// </summary>
        private readonly bool _softwareScansRan;

        public ScriptResultPageBase(UIScriptContainer container, IScriptResultsPage scriptResultsPage)
        {
            this.script = container.Script;
            this.scriptResultsPage = scriptResultsPage;
        }

        public ScriptResultPageBase(Dictionary<string, object> arguments)
        {
            // Reads the "container", "scriptResultsPage" and "softwareScansRan" entries; a missing
            // "softwareScansRan" counts as false.
            this.script = arguments.GetValue("container", (UIScriptContainer)null).Script;
            this.scriptResultsPage = arguments.GetValue("scriptResultsPage", (IScriptResultsPage)null);

            _softwareScansRan = arguments.GetValue("softwareScansRan", false);
        }

        public void Init()
        {
            // Only scripts with more than one pass get a summary dialog; otherwise the field stays
            // null and null is handed to every row.
            if (script.passes() > 1)
                testRunSummaryDialog = new TestRunSummaryDialog(script);

            // Keeps only diagnostics whose TargetsThisSystem has a value that is true; a null
            // value counts as not targeting this system.
            List<PelviMex.AddOn.ISoftwareDiag> softwareDiagnostics = SoftwareDiagnosticManager.Get.SoftwareDiagnostics.Where(x => x.TargetsThisSystem.HasValue && x.TargetsThisSystem.Value).ToList();

            //  Software scans go first
            if (scriptResultsPage is RENBELIXScriptResultPage && softwareDiagnostics.Any() && _softwareScansRan)
            {
                var renbelixController = scriptResultsPage as RENBELIXScriptResultPage;

                var stackPanel = new StackPanel();
                foreach (var softwareDiagnostic in softwareDiagnostics)
                    stackPanel.Children.Add(new RENBELIXTestResultSoftwareScanGroup(softwareDiagnostic));

                renbelixController.AddSoftwareScansSection(MeldanixLocalization.GetString("softwarescans.title"), stackPanel);
            }

            Device device = null;
            bool alt = false;

            if (script.multiPassTestRunCount() > 0)
                scriptResultsPage.AddDescriptionToPanel(MeldanixLocalization.GetString("hardwarescans.title"));

            for (uint i = 0; i < script.multiPassTestRunCount(); i++)
            {
                var mptr = script.multiPassTestRunAtIndex(i);
                var test = mptr.testRunSpec().test();
                for (uint j = 0; j < mptr.passes(); j++)
                {
                    // Any pass of an interactive test whose result is not PASS brings the main
                    // window forward; several such passes call it several times.
                    if (test.isInteractive() && mptr.resultForPass(j).operatorNotEquals(TestResult.PASS()))
                        MainController.Instance.ViewController.SetFocusOnMainWindow();
                }
                // A header appears whenever the device GUID differs from the previous run's, and
                // alt restarts at false. For example, runs on devices A, A, B get flags false,
                // true, false under two headers. Runs on the same device that are not adjacent get
                // a second header.
                if (device == null || device.guid() != mptr.testRunSpec().device().guid())
                {
                    device = mptr.testRunSpec().device();
                    scriptResultsPage.AddDeviceToPanel(device);
                    alt = false;
                }
                scriptResultsPage.AddMultiPassTestRunToPanel(mptr, alt, testRunSummaryDialog);
                alt = !alt;
            }

            // Closes the last device group so its duplicate test names are fixed too.
            scriptResultsPage.AddTestDataComplete();
        }
    }
}
