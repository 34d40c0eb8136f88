/*
 * Runs the progress page through IScriptRunningPage. Callers first fill testPanel in call order
 * with description headings, device headers and one TestRunRow per test, then call
 * AddTestDataComplete. While the script runs, they push progress, the current pass and the elapsed
 * time into the labels. GotoResultsPage then hands this page's script container to the result
 * page. Test rows collect in _testNameHolders until AddTestDataComplete sorts out duplicate names.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using meldanix.controllers;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.test;
using meldanix.views.pages.testing.scriptrunning;
using PelviMex.Utilities.Ui.Presentation;
using wpfview.controllers.actions;
using zalnono;

namespace wpfview.views.pages.testing.scriptrunning
{
    /// <summary>
    /// The script running page of the skins without their own: the script's description, the test under way, the
    /// pass, the time taken and the progress over a row for each test, grouped by device; Cancel stops the script.
    /// </summary>
    public partial class ScriptRunningPage : UserControl, IScriptRunningPage
    {
        private readonly UIScriptContainer _uiScriptContainer;
        /// <summary>
        /// Holds the rows added since the last AddTestDataComplete; clearing it there means each
        /// batch of names is fixed only once.
        /// </summary>
        private readonly List<ITestNameHolder> _testNameHolders = new List<ITestNameHolder>();

        public ScriptRunningPage(UIScriptContainer container)
        {
            InitializeComponent();
            Name = "ScriptRunningPage";
            _uiScriptContainer = container;
            // Shows a zero time in the same format as later updates before the first tick arrives.
            SetElapsedTime(TimeSpan.Zero);
        }

        public Button CancelButton
        {
            get { return cancelButton; }
        }

        public void AddScriptDescription(string description)
        {
            descriptionLabel.Text = description;
        }

        public void AddDescriptionToPanel(string description)
        {
            // Headings and rows are appended in call order, so a heading must be added before the
            // rows meant to sit under it.
            testPanel.Children.Add(new AccessibleTextBlock { Text = description, FontWeight = FontWeights.Bold, Margin = new Thickness(0, 12, 0, 2) });
        }

        public void AddDeviceToPanel(Device device)
        {
            testPanel.Children.Add(new AccessibleTextBlock
            {
                Text = device.deviceType().localizedDescription() + " - " + device.name(),
                Margin = new Thickness(0, 8, 0, 2)
            });
        }

        public void AddTestRunSpecToPanel(TestRunSpec trs, bool alt, uint passes, TestRunSummaryDialog testRunSummaryDialog, uint testIndexInScript)
        {
            // The row keeps the summary dialog and is also recorded as a name holder for the
            // duplicate-name pass.
            var row = new TestRunRow(trs, alt, passes) { TestRunSummaryDialog = testRunSummaryDialog };
            testPanel.Children.Add(row);
            _testNameHolders.Add(row);
        }

        public void AddTestDataComplete()
        {
            // The fix sees the whole batch at once, so every row of the script must be added
            // before this call.
            TestUtility.FixTestNamesWhenDuplicates(_testNameHolders);
            _testNameHolders.Clear();
        }

        public void PassScriptRef(Script script)
        {
            // the rows follow their own tests
        }

        public void SetPercentComplete(uint percentComplete)
        {
            percentProgress.Value = percentComplete;
        }

        public uint GetPercentComplete()
        {
            // The bar's double value is cast to uint, dropping any fraction: 42.7 reads back as
            // 42.
            return (uint)percentProgress.Value;
        }

        public void SetElapsedTime(TimeSpan elapsed)
        {
            // The TimeSpan uses its default format, so 65 seconds shows as 00:01:05.
            elapsedLabel.Text = string.Format("{0}: {1}", MeldanixLocalization.GetString("TestRunningPage.elapsedTime"), elapsed);
        }

        public void ProgressMessage(string progressMessage, Device deviceTested, Test testRunning)
        {
            // For example, a device "Disk0" running test "Read" with message "50%" shows as "Disk0
            // - Read: 50%".
            progressLabel.Text = string.Format("{0} - {1}: {2}", deviceTested.name(), testRunning.localizedName(), progressMessage);
        }

        public void GotoResultsPage(Dictionary<string, object> arguments)
        {
            // Dictionary.Add throws ArgumentException when the key already exists, so callers must
            // not put "container" in arguments themselves.
            arguments.Add("container", _uiScriptContainer);
            MainController.Instance.ActionManager.ExecuteWithoutTracking(WpfActionFactory.Get.CreateShowScriptResultPage(arguments));
        }

        public void SetCurrentPass(uint currentPass, uint totalPasses)
        {
            // The localized format string takes currentPass as {0} and totalPasses as {1}, such as
            // pass 2 of 5.
            passLabel.Text = string.Format(MeldanixLocalization.GetString("TestRunningPage.loopCount"), currentPass, totalPasses);
        }

        public void InteractiveTestsRunning(bool interactiveRunning)
        {
            // interactive tests show their own windows
        }
    }
}
