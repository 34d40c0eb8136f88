/*
 * Drives one row of a test confirmation page, for either a single device or a category of devices.
 * Each constructor builds the row's default script, or an options control with a confirm link when
 * the device's specification offers choices. It then fills the tips panel from the event store's
 * recent fails and non-passes for the row's device guids. During a run, SetTestRunSpec records the
 * running script and registers the shared observer on each spec, and observer events redraw
 * per-test progress on the UI thread. EnableAfterTesting rebuilds the history, detaches the
 * observers and restores the Test link. The expander hosts two panels, options and tips, which
 * TogglePanel swaps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using zalnono;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.models.alerts;
using meldanix.models.datetime;
using meldanix.models.engine;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using meldanix.models.test;
using PelviMex.GAPI;
using PelviMex.Utilities.Ui;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using wpfview.controllers.actions.pagenav;
using wpfview.models.properties;
using wpfview.models.script;
using wpfview.views.pages.performanceandhistory;
using wpfview.views.pages.testing.scriptconfirmation.RENBELIX;
using wpfview.views.pages.testing.scriptresult;
using wpfview.views.windows.main;
using meldanix.interfaces;
using ITestNameHolder = meldanix.models.test.ITestNameHolder;
using Color = System.Windows.Media.Color;
using DateTime = System.DateTime;

namespace wpfview.views.pages.testing.scriptconfirmation.Inception
{
    public partial class IncTestingRow
    {
        /// <summary>
        /// Used only to log that a device link click was suppressed in service mode.
        /// </summary>
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(IncTestingRow));
        /// <summary>
        /// Static, so one store is shared by every row; it supplies the recent fails and non-passes
        /// per device.
        /// </summary>
        private static readonly EventDataStore eventDataStore = new EventDataStore();
        /// <summary>
        /// Device guids this row covers: one for a device row, or the distinct devices of the
        /// category script. DeviceLinkClick only acts when there is exactly one.
        /// </summary>
        private readonly List<string> deviceGuids = new List<string>();
        /// <summary>
        /// Script run by the Test link when there is no options panel; it stays unset when the
        /// device cannot run tests or when its specification offers choices.
        /// </summary>
        private readonly Script defaultScript;
        private readonly TestingRowDeviceModel _testingRowDevice;
        /// <summary>
        /// Shared passes selector; its SelectedValue becomes the pass count unless the script is
        /// interactive, which forces one pass.
        /// </summary>
        private readonly ComboBoxWrapper passesDropdown;
        /// <summary>
        /// One observer shared by all specs registered through SetTestRunSpec; its events reach
        /// TestRunObserverOnOnTestStateChanged.
        /// </summary>
        private readonly TestRunObserverWrapper testRunObserver = new TestRunObserverWrapper();
        /// <summary>
        /// Specs of the current run assigned to this row; while it is empty, progress events are
        /// ignored.
        /// </summary>
        private readonly List<TestRunSpec> testRunSpecList = new List<TestRunSpec>();
        /// <summary>
        /// Aggregate result behind the status image; reset by SetTestRunSpec and raised by
        /// ThreadSafeUpdatePercent as results come in.
        /// </summary>
        private TestResult currentTestResult = TestResult.TESTNOTSTARTED();
        /// <summary>
        /// Unix timestamp taken when a run was assigned; logs older than it are skipped, and while
        /// it is null every log is shown.
        /// </summary>
        private long? _lastScriptRun;
        /// <summary>
        /// Set by SetTestRunSpec and cleared at the end of EnableAfterTesting, so non-null means
        /// the row took part in the current run.
        /// </summary>
        private Script runningScript;
        /// <summary>
        /// Keys of result rows already added, made from their displayed result, name and error code
        /// texts, so the same row is not added twice.
        /// </summary>
        private List<String> visibleTests = new List<String>();
        /// <summary>
        /// True when any test of the default script is interactive, which forces a single pass.
        /// </summary>
        private readonly bool _containsInteractive;
        /// <summary>
        /// Kept in a field so the one-shot CollapseCompleted handler can unsubscribe itself.
        /// </summary>
        private Action<object, EventArgs> _collapsedCompletedEventHandler;

        /// <summary>
        /// Builds a device row; when no factory is given, the Inc factory creates the model that
        /// supplies name, guid, type text and the CanDisplay and CanRunTests flags.
        /// </summary>
        public IncTestingRow(Device device, ComboBoxWrapper passesDropdown, ITestingRowModelFactory testingRowModelFactory = null)
        {
            InitializeComponent();

            if (testingRowModelFactory == null)
            {
                testingRowModelFactory = new IncTestingRowModelFactory();
            }
            _testingRowDevice = testingRowModelFactory.BuildTestingRowDevice(device);
            // Element names and tags come from the device name, so this runs before anything uses
            // them.
            CommonInitialization(_testingRowDevice.Name);
            this.passesDropdown = passesDropdown;
            deviceGuids.Add(_testingRowDevice.Guid);

            // Displayable devices get a hyperlink that opens the details dialog; all other devices
            // show plain text.
            if (_testingRowDevice.CanDisplay)
            {
                AccessibleHyperlink deviceNameLink = new AccessibleHyperlink
                {
                    Name = "Details_" + NameUtility.GetValidName(_testingRowDevice.Name),
                };
                // The tag pairs the link with an action keyed by its name, which
                // ExecuteActionOfTaggedElement runs when it is clicked.
                deviceNameLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(deviceNameLink.Name)), deviceNameLink);

                deviceNameLink.Inlines.Add(_testingRowDevice.Name);
                deviceNameLink.Click += DeviceLinkClick;

                deviceNameLabel.Inlines.Clear();
                deviceNameLabel.Inlines.Add(deviceNameLink);
            }
            else
            {
                deviceNameLabel.Text = _testingRowDevice.Name;
            }

            deviceTypeLabel.Text = _testingRowDevice.TypeDescription;

            // A device that cannot run tests gets a disabled label in place of the Test link, and
            // no script is built for it.
            if (!_testingRowDevice.CanRunTests)
            {
                deviceTestLinkContainer.Inlines.Clear();
                deviceTestLinkContainer.Text = MeldanixLocalization.GetString("label.disabled");
            }
            else
            {
                // The specification decides among three paths: a single ready script, an options
                // control, or a script of all the device's tests.
                ScriptSpecification scriptSpecification = ScriptSpecificationCache.Instance.GetSpecificationByDevice(device);

                if (scriptSpecification != null)
                {
                    var sth = new ScriptSpecificationHelper(scriptSpecification, device);

                    // A specification that resolves to one script is used directly, with no
                    // options panel, so the Test link runs it straight away.
                    if (sth.SingleScriptResult != null)
                    {
                        defaultScript = sth.SingleScriptResult;
                        defaultScript.setDescription(_testingRowDevice.Name);
                        _containsInteractive = ScriptContainsInteractive(defaultScript);
                    }
                    else
                    {
                        // Several options: the control goes into testOptionsPanel, and its
                        // presence makes DeviceTestLinkClick open the panel instead of running
                        // anything.
                        var specificationControl = new ScriptSpecificationControl(sth);
                        testOptionsPanel.Children.Add(specificationControl);

                        AccessibleHyperlink link = new AccessibleHyperlink(new Run(MeldanixLocalization.GetString("inception.confirmOptions")))
                        {
                            Name = "RunTest_" + NameUtility.GetValidName(_testingRowDevice.Name),
                        };
                        link.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(link.Name)), link);

                        // The confirm link runs whatever script the control currently builds.
                        link.Click += (a, b) => { RunScript(device, passesDropdown, link, specificationControl); };

                        // The link is enabled only while the control has a script; setting it once
                        // here covers the state before any change event.
                        specificationControl.ScriptChanged += (a, b) => { link.IsEnabled = specificationControl.HasScript; };
                        link.IsEnabled = specificationControl.HasScript;

                        var panel = new AccessibleTextBlock {HorizontalAlignment = HorizontalAlignment.Right};
                        panel.Inlines.Add(link);

                        testOptionsPanel.Children.Add(panel);
                    }
                }
                else
                {
                    // With no specification, the script is every non-null test of the device,
                    // appended in device order.
                    defaultScript = new Script();

                    foreach (var test in device.tests())
                    {
                        if (test == null) continue;

                        // Once one interactive test is found the flag stays true, and later tests
                        // cannot clear it.
                        if (!_containsInteractive)
                        {
                            _containsInteractive = test.isInteractive();
                        }

                        var testRunSpec = new TestRunSpec(device, test);
                        defaultScript.append(testRunSpec);
                    }

                    defaultScript.setDescription(_testingRowDevice.Name);
                }
            }

            // Shows any past results right away, and dims the status button when there are none.
            PopulateTipResults();
            DimPastRunImage();
        }

        /// <summary>
        /// Handles the options confirm link: focuses the main window, runs the link's tag action,
        /// then navigates to the running page with the control's script.
        /// </summary>
        private static void RunScript(Device device, ComboBoxWrapper passesDropdown, AccessibleHyperlink link, ScriptSpecificationControl specificationControl)
        {
            MainController.Instance.ViewController.SetFocusOnMainWindow();
            ElementTagHelper.ExecuteActionOfTaggedElement(link);

            Script script = specificationControl.ResultingScript;

            // Interactivity is checked over all of the device's tests, not the built script. If
            // any test is interactive, passes is 1 even if the dropdown says 3.
            Test_Vector vector = device.tests();
            bool hasInteractive = false;
            foreach (Test test in vector)
            {
                if (test != null && !hasInteractive)
                {
                    hasInteractive = test.isInteractive();
                }
            }

            script.setPasses(hasInteractive ? 1 : passesDropdown.SelectedValue);
            MainController.Instance.ActionManager.Execute(new ShowScriptRunningPage(script));
        }

        /// <summary>
        /// Builds a category row; the category key names the elements, its name fills the type
        /// label and its description fills the name label.
        /// </summary>
        public IncTestingRow(CategoryNode categoryNode, ComboBoxWrapper passesDropdown)
        {
            InitializeComponent();
            CommonInitialization(categoryNode.key());
            this.passesDropdown = passesDropdown;
            deviceTypeLabel.Text = categoryNode.name();
            deviceNameLabel.Text = categoryNode.description();

            defaultScript = categoryNode.script();
            // A script without a description takes the category description, so the running page
            // has a label to show.
            if (string.IsNullOrEmpty(ScriptUtility.GetDescription(defaultScript)))
            {
                defaultScript.setDescription(categoryNode.description());
            }
            _containsInteractive = ScriptContainsInteractive(defaultScript);

            // Collects distinct device guids across the specs; specs for devices A, B, A give the
            // list A, B.
            for (uint i = 0; i < defaultScript.testRunSpecCount(); ++i)
            {
                if (!deviceGuids.Contains(defaultScript.testRunSpecAtIndex(i).device().guid()))
                {
                    deviceGuids.Add(defaultScript.testRunSpecAtIndex(i).device().guid());
                }
            }

            PopulateTipResults();
            DimPastRunImage();
        }

        /// <summary>
        /// Returns true at the first non-null interactive test; an empty script gives false.
        /// </summary>
        private static bool ScriptContainsInteractive(Script script)
        {
            for (uint i = 0; i < script.testRunSpecCount(); ++i)
            {
                Test test = script.testRunSpecAtIndex(i).test();
                if (test != null && test.isInteractive()) return true;
            }
            return false;
        }

        /// <summary>
        /// Setup shared by both constructors: trimmed-text tooltips, element names and tags, the
        /// observer subscription and the expander handlers.
        /// </summary>
        private void CommonInitialization(string deviceName)
        {
            TextBlockUtility.AddTooltipIfTrimmedOnChanged(deviceTypeLabel);
            TextBlockUtility.AddTooltipIfTrimmedOnChanged(deviceNameLabel);
            TextBlockUtility.AddTooltipIfTrimmedOnChanged(deviceTestLinkContainer);

            // NameUtility makes the device name usable inside an element name, and the tags let
            // the expander and Test link replay their actions.
            expander.Name = "Expander_" + NameUtility.GetValidName(deviceName);
            expander.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(expander.Name)), expander);

            deviceTestLink.Name = "RunTest_" + NameUtility.GetValidName(deviceName);
            deviceTestLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(deviceTestLink.Name)), deviceTestLink);

            deviceTestLink.Inlines.Clear();
            deviceTestLink.Inlines.Add(MeldanixLocalization.GetString("AbstractTestConfirmationPage.test"));

            // Subscribed once per row; SetTestRunSpec later registers this observer on each spec.
            testRunObserver.OnTestStateChanged += TestRunObserverOnOnTestStateChanged;

            // Each expand or collapse fires both an icon handler and the tag action; Expand
            // detaches only the tag action, so the icons still update.
            expander.Expanded += expander_Expanded;
            expander.Collapsed += expander_Collapsed;
            expander.Expanded += OnExpandedChanged;
            expander.Collapsed += OnExpandedChanged;
        }

        /// <summary>
        /// Rebuilds the history panel from the event store. The status button and expand icon are
        /// reset first, and only a displayed log turns them back on.
        /// </summary>
        private void PopulateTipResults()
        {
            deviceStatusButton.IsEnabled = false;
            expandStateImage.Source = null;

            tipsPanel.Children.Clear();
            tipsPanel.RowDefinitions.Clear();
            deviceStatusImage.Source = null;
            deviceStatusImage.ToolTip = "";

            List<TipLog> tips = new List<TipLog>();
            // First pass, over recent fails; guids that no longer resolve to a device are skipped.
            foreach (var device in deviceGuids.Select(s => asapicsharp.deviceByGuid(s)).Where(d => d != null))
            {
                TestRunResultLogList testRunResultLogList = eventDataStore.getRecentFails(device);
                // After a user-aborted run on a device with recent fails, a canceled row with the
                // current time is shown above its results.
                if (testRunResultLogList.testRunLogCount() > 0 && runningScript != null && runningScript.result().operatorEquals(TestResult.USERABORTED()))
                {
                    AccessibleTextBlock canceledText = new AccessibleTextBlock
                    {
                        Text = TestResult.USERABORTED().localizedName(),
                        Foreground = Brushes.Orange,
                        TextWrapping = TextWrapping.Wrap,
                        Margin = new Thickness(5, 0, 5, 4)
                    };
                    AccessibleTextBlock canceledWarning = new AccessibleTextBlock
                    {
                        Text = DateTime.Now + ", " + MeldanixLocalization.GetString("inception.canceledWithFailureWarning"),
                        TextWrapping = TextWrapping.Wrap,
                        Margin = new Thickness(5, 0, 5, 4)
                    };

                    tipsPanel.Children.Add(canceledText);
                    tipsPanel.Children.Add(canceledWarning);
                    Grid.SetColumn(canceledText, 0);
                    // The new row index is the current RowDefinitions count, and the definition
                    // added next makes the following index free; every row here is placed this
                    // way.
                    Grid.SetRow(canceledText, tipsPanel.RowDefinitions.Count);
                    Grid.SetColumn(canceledWarning, 1);
                    Grid.SetRow(canceledWarning, tipsPanel.RowDefinitions.Count);
                    tipsPanel.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                }

                // Fails are dissected before non-passes, so the first kept fail sets the status
                // image.
                DissectTestRunResultLogList(device, testRunResultLogList, tips);
            }

            // If no log set the image after a run, the row's own result is shown; a result still
            // in progress is shown as user aborted. In the shown code runningScript is only
            // non-null here when called from EnableAfterTesting.
            if (deviceStatusImage.Source == null && runningScript != null)
            {
                if (currentTestResult.operatorEquals(TestResult.TESTINGINPROGRESS()))
                {
                    currentTestResult = TestResult.USERABORTED();
                }

                deviceStatusImage.Source = TestResultUtility.GetImage16FromTestResult(currentTestResult);
                deviceStatusImage.ToolTip = currentTestResult.localizedName();
            }

            // Second pass, over recent non-passes; rows and tips already added are filtered out by
            // visibleTests and the shared tips list.
            foreach (var device in deviceGuids.Select(s => asapicsharp.deviceByGuid(s)).Where(d => d != null))
            {
                TestRunResultLogList testRunResultLogList = eventDataStore.getRecentNonPasses(device);
                DissectTestRunResultLogList(device, testRunResultLogList, tips);
            }
        }

        /// <summary>
        /// Turns each kept log into a three-column row and each new tip into a full-width TipRow.
        /// The tips list is shared across calls within one PopulateTipResults pass, so a tip shows
        /// once across all devices.
        /// </summary>
        private void DissectTestRunResultLogList(Device device, TestRunResultLogList testRunResultLogList, List<TipLog> tips)
        {
            for (uint i = 0; i < testRunResultLogList.testRunLogCount(); i++)
            {
                TestRunLog testRunLog = testRunResultLogList.testRunLogAtIndex(i);
                // If there any logs before the user clicked the Test link, they will be considered trash (i.e. don't diplay them)
                if (_lastScriptRun != null && testRunLog.timeStamp().getUnixTimeStamp() < _lastScriptRun)
                {
                    continue;
                }
                // Only the first kept log sets the status image, so later logs cannot override it.
                if (deviceStatusImage.Source == null)
                {
                    deviceStatusImage.Source = TestResultUtility.GetImage16FromTestResult(testRunLog.result());
                    deviceStatusImage.ToolTip = testRunLog.result().localizedName();
                }
                // Any kept log makes the results expandable.
                deviceStatusButton.IsEnabled = true;
                expandStateImage.Source = ImageManager.GetImage("INC\\results_expand");
                AccessibleTextBlock tbResult = new AccessibleTextBlock
                {
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(5, 0, 5, 4)
                };
                AccessibleTextBlock tbName = new AccessibleTextBlock
                {
                    Text = testRunLog.testName() + ", " + testRunLog.timeStamp().ToSystemDateTime().ToLocalTime(),
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(5, 0, 5, 4)
                };
                AccessibleTextBlock tbSubResult = new AccessibleTextBlock
                {
                    Text = testRunLog.errorCode(),
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(5, 0, 5, 4)
                };
                // An in-progress log is labelled as skipped, but both styles still follow its real
                // result.
                tbResult.Text = testRunLog.result().operatorEquals(TestResult.TESTINGINPROGRESS()) ? TestResult.SKIPPED().localizedName() : testRunLog.result().localizedName();
                tbResult.Style = ScanHistoryUtil.GetTestResultStyle(testRunLog.result());
                tbSubResult.Style = ScanHistoryUtil.GetTestResultStyle(testRunLog.result());

                // The key joins the three displayed texts, so two logs with the same result, name,
                // time and error code produce only one row.
                var textKey = tbResult.Text + tbName.Text + tbSubResult.Text;
                if (!visibleTests.Contains(textKey))
                {
                    tipsPanel.Children.Add(tbResult);
                    tipsPanel.Children.Add(tbName);
                    tipsPanel.Children.Add(tbSubResult);
                    visibleTests.Add(textKey);
                    Grid.SetColumn(tbResult, 0);
                    Grid.SetRow(tbResult, tipsPanel.RowDefinitions.Count);
                    Grid.SetColumn(tbName, 1);
                    Grid.SetRow(tbName, tipsPanel.RowDefinitions.Count);
                    Grid.SetColumn(tbSubResult, 2);
                    Grid.SetRow(tbSubResult, tipsPanel.RowDefinitions.Count);
                    tipsPanel.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                }

                for (uint j = 0; j < testRunLog.testRunTipLogCount(); j++)
                {
                    TipLog testRunTipLog = testRunLog.testRunTipLogAtIndex(j);
                    // Tips count as equal when text, extended text and type all match.
                    if (tips.Find(log => log.text() == testRunTipLog.text() && log.extendedText() == testRunTipLog.extendedText() && log.type() == testRunTipLog.type()) == null)
                    {
                        tips.Add(testRunTipLog);
                        // The tip's type string is mapped to a constant and then to a tip type;
                        // the test is looked up by its guid.
                        TipRow tipRow = TipRowFactory.GetTipRow(MeldanixTip.GetTipType(TipType.getConstantByString(testRunTipLog.type())),
                                                                testRunTipLog.text(),
                                                                testRunTipLog.extendedText(),
                                                                device,
                                                                asapicsharp.testByGuid(testRunLog.testGuid()),
                                                                testRunLog.result());
                        tipRow.Margin = new Thickness(6, 0, 0, 0);
                        tipsPanel.Children.Add(tipRow);
                        Grid.SetColumnSpan(tipRow, 3);
                        Grid.SetRow(tipRow, tipsPanel.RowDefinitions.Count);

                        tipsPanel.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
                    }
                }
            }
        }

        /// <summary>
        /// Table loaded, test started, test finished and testing canceled refresh the progress
        /// display; the four other listed events are ignored, and any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void TestRunObserverOnOnTestStateChanged(object source, ITestStateArgs args)
        {
            switch (args.Type)
            {
                case TestRunEventType.TABLE_LOADED:
                    ThreadSafeUpdatePercent();
                    break;
                case TestRunEventType.TEST_STARTED:
                    ThreadSafeUpdatePercent();
                    break;
                case TestRunEventType.TEST_FINISHED:
                    ThreadSafeUpdatePercent();
                    break;
                case TestRunEventType.TESTING_CANCELED:
                    ThreadSafeUpdatePercent();
                    break;
                case TestRunEventType.TESTING_COMPLETED:
                case TestRunEventType.USER_STOPPED:
                case TestRunEventType.RESULT_CHANGED:
                case TestRunEventType.USER_STATE:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void ThreadSafeUpdatePercent()
        {
            // Events can come from another thread, so the call is re-run synchronously on the
            // dispatcher and this invocation returns, keeping the UI work on the UI thread.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(new Action(ThreadSafeUpdatePercent), null);
                return;
            }

            // No specs means the row is not in the current run, or DisableForTesting cleared them.
            if (testRunSpecList.Count == 0)
            {
                return;
            }

            int testsLeft = 0;
            bool testsInProgress = false;

            // The panel is rebuilt from scratch on every event, replacing the history rows.
            tipsPanel.Children.Clear();
            tipsPanel.RowDefinitions.Clear();

            //flush out the multipasstestruns from the script that match our testRunSpecList
            List<MultiPassTestRun> multiPassTestRunList = new List<MultiPassTestRun>();
            // Keeps only the script's multi-pass runs whose test guid and device guid match one of
            // this row's specs.
            for (uint i = 0; i < runningScript.multiPassTestRunCount(); i++)
            {
                MultiPassTestRun multiPassTestRun = runningScript.multiPassTestRunAtIndex(i);
                if (testRunSpecList.Exists(spec => spec.test().guid() == multiPassTestRun.testRunSpec().test().guid()
                                                    && spec.device().guid() == multiPassTestRun.testRunSpec().device().guid()))
                {
                    multiPassTestRunList.Add(multiPassTestRun);
                }
            }

            List<ITestNameHolder> testNameHolders = new List<ITestNameHolder>();
            foreach (MultiPassTestRun multiPassTestRun in multiPassTestRunList)
            {
                // Results are read for the current pass: not started counts as left, and in
                // progress sets the flag.
                TestResult testResult = multiPassTestRun.resultForPass(runningScript.currentPass());
                if (testResult.operatorEquals(TestResult.TESTNOTSTARTED()))
                {
                    ++testsLeft;
                }
                if (testResult.operatorEquals(TestResult.TESTINGINPROGRESS()))
                {
                    testsInProgress = true;
                }

                // Each run becomes a result and name row, bold while in progress and red on
                // failure.
                AccessibleTextBlock tbResult = new AccessibleTextBlock { Text = testResult.localizedName(), FontSize = 14, Foreground = new SolidColorBrush(Color.FromRgb(0x4d, 0x4d, 0x4b)), TextWrapping = TextWrapping.Wrap, Margin = new Thickness(5, 0, 25, 4) };
                AccessibleTextBlock tbName = new AccessibleTextBlock { Text = multiPassTestRun.testRunSpec().test().localizedName(), FontSize = 14, Foreground = new SolidColorBrush(Color.FromRgb(0x4d, 0x4d, 0x4b)), TextWrapping = TextWrapping.Wrap, Margin = new Thickness(10, 0, 5, 4) };

                // The shim lets FixTestNamesWhenDuplicates change the displayed name text when
                // names repeat.
                testNameHolders.Add(new TestNameHolderShim(tbName));

                if (testResult.operatorEquals(TestResult.TESTINGINPROGRESS()))
                {
                    tbResult.FontWeight = tbName.FontWeight = FontWeights.Bold;
                }
                if (testResult.operatorEquals(TestResult.FAIL()))
                {
                    tbResult.Foreground = tbName.Foreground = Brushes.Red;
                }

                tipsPanel.Children.Add(tbResult);
                tipsPanel.Children.Add(tbName);
                Grid.SetColumn(tbResult, 0);
                Grid.SetRow(tbResult, tipsPanel.RowDefinitions.Count);
                Grid.SetColumn(tbName, 1);
                Grid.SetRow(tbName, tipsPanel.RowDefinitions.Count);
                tipsPanel.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            TestUtility.FixTestNamesWhenDuplicates(testNameHolders);

            // When nothing is left or running, the result starts from PASS and is then raised to
            // any overall result with a higher value(). It is never lowered during a run.
            if (testsLeft == 0 && !testsInProgress)
            {
                currentTestResult = TestResult.PASS();
            }
            foreach (var multiPassTestRun in multiPassTestRunList.Where(multiPassTestRun => multiPassTestRun.overallResult().value() > currentTestResult.value()))
            {
                currentTestResult = multiPassTestRun.overallResult();
            }
            deviceStatusImage.Source = TestResultUtility.GetImage16FromTestResult(currentTestResult);
            deviceStatusImage.ToolTip = currentTestResult.localizedName();

            // Link text: with 5 specs, 2 left and one in progress, current is 5 - 2 = 3 of total
            // 5. Queued uses the same numbers, and when complete it shows current pass of total
            // passes.
            deviceTestLink.Inlines.Clear();
            if (testsInProgress)
            {
                deviceTestLink.Inlines.Add(MeldanixLocalization.GetString("TestRunningPage.testing.count", new Params("current", (testRunSpecList.Count - testsLeft).ToString(), "total", testRunSpecList.Count.ToString())));
            }
            else if (testsLeft > 0)
            {
                deviceTestLink.Inlines.Add(MeldanixLocalization.GetString("TestRunningPage.queued.count", new Params("current", (testRunSpecList.Count - testsLeft).ToString(), "total", testRunSpecList.Count.ToString())));
            }
            else
            {
                deviceTestLink.Inlines.Add(MeldanixLocalization.GetString("TestRunningPage.complete.pass.count", new Params("current", runningScript.currentPass().ToString(), "total", runningScript.passes().ToString())));
            }

            // The first progress event enables the button and expands the row. A run that ends
            // without FAIL collapses it again and hides the icon, while a failing run stays open.
            if (!deviceStatusButton.IsEnabled)
            {
                deviceStatusButton.IsEnabled = true;
                Expand(true);
            }
            else if (testsLeft == 0 && !testsInProgress && !currentTestResult.operatorEquals(TestResult.FAIL()))
            {
                deviceStatusButton.IsEnabled = false;
                Expand(false);

                expandStateImage.Source = null;
            }
        }

        /// <summary>
        /// Changes the expansion without running the expander's tag action; the icon handlers still
        /// fire.
        /// </summary>
        private void Expand(bool expand)
        {
            expander.Expanded -= OnExpandedChanged;
            expander.Collapsed -= OnExpandedChanged;
            expander.IsExpanded = expand;
            expander.Expanded += OnExpandedChanged;
            expander.Collapsed += OnExpandedChanged;
        }

        /// <summary>
        /// Runs the tag action of the expander on user-visible expand and collapse.
        /// </summary>
        private static void OnExpandedChanged(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        /// <summary>
        /// Called per spec given to this row; repeated calls add specs to the list. The timestamp
        /// hides logs written before now, and the status resets to queued.
        /// </summary>
        public void SetTestRunSpec(Script script, TestRunSpec testRunSpec)
        {
            _lastScriptRun = PelviMex.Utilities.Numeric.DateTimeUtility.ToUnixTimestamp(DateTime.Now);
            runningScript = script;
            deviceTestLink.IsEnabled = false;
            deviceTestLink.Inlines.Clear();
            deviceTestLink.Inlines.Add(MeldanixLocalization.GetString("TestRunningPage.queued"));
            tipsPanel.Children.Clear();
            tipsPanel.RowDefinitions.Clear();

            deviceStatusButton.IsEnabled = false;
            expandStateImage.Source = null;

            // Stops the expander from scrolling itself into view while progress redraws it.
            expander.AutoBringIntoView = false;
            deviceTestLink.FontWeight = FontWeights.Bold;
            // Undoes any dimming from DimPastRunImage for the run.
            deviceStatusButton.Opacity = 1;

            currentTestResult = TestResult.TESTNOTSTARTED();
            deviceStatusImage.Source = ImageManager.GetImage16("diagnostics_queued");
            deviceStatusImage.ToolTip = "";

            testRunSpecList.Add(testRunSpec);
            // Registration is undone by clearTestRunObservers in EnableAfterTesting.
            testRunSpec.registerTestRunObserver(testRunObserver);
        }

        /// <summary>
        /// Drops specs so progress events are ignored until SetTestRunSpec adds new ones, collapses
        /// the row and shows the tips panel in place of the options.
        /// </summary>
        public void DisableForTesting()
        {
            testRunSpecList.Clear();
            Expand(false);
            testOptionsPanel.Visibility = Visibility.Collapsed;
            tipsPanel.Visibility = Visibility.Visible;
        }

        public void EnableAfterTesting()
        {
            // A row with no running script only needs dimming when it has no history.
            if (runningScript == null)
            {
                DimPastRunImage();
                return;
            }
            // runningScript is cleared only after PopulateTipResults, which reads it to detect an
            // abort.
            Expand(false);
            PopulateTipResults();
            runningScript = null;
            // Reopens the row when the rebuilt history has any rows.
            if (tipsPanel.Children.Count > 0)
            {
                Expand(true);
            }
            expander.AutoBringIntoView = true;
            // Detaches the shared observer from every spec so finished runs stop sending events.
            foreach (var testRunSpec in testRunSpecList)
            {
                testRunSpec.clearTestRunObservers();
            }
            testRunSpecList.Clear();
            deviceTestLink.FontWeight = FontWeights.Normal;
            deviceTestLink.IsEnabled = true;
            deviceTestLink.Inlines.Clear();
            deviceTestLink.Inlines.Add(MeldanixLocalization.GetString("AbstractTestConfirmationPage.test"));
        }

        /// <summary>
        /// Dims the status button to a quarter when no history is shown and it is at full opacity.
        /// </summary>
        private void DimPastRunImage()
        {
            if (tipsPanel.Children.Count == 0 && deviceStatusButton.Opacity == 1)
            {
                deviceStatusButton.Opacity = .25;
            }
        }

        /// <summary>
        /// With an empty options panel, the default script runs at once. Otherwise the link becomes
        /// a cancel link and the options panel opens in place of the tips.
        /// </summary>
        private void DeviceTestLinkClick(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            if (testOptionsPanel.Children.Count == 0)
            {
                defaultScript.setPasses(_containsInteractive ? 1 : passesDropdown.SelectedValue);
                MainController.Instance.ActionManager.Execute(new ShowScriptRunningPage(defaultScript));
            }
            else
            {
                deviceTestLink.Inlines.Clear();
                deviceTestLink.Inlines.Add(MeldanixLocalization.GetString("TestRunningPage.cancelButton"));

                TogglePanel(tipsPanel, testOptionsPanel);
            }
        }

        /// <summary>
        /// Opens the details dialog only for a single-device row and never in service mode. The
        /// dark layer stays on while the modal dialog blocks and is removed after it closes.
        /// </summary>
        private void DeviceLinkClick(object sender, RoutedEventArgs e)
        {
            if (deviceGuids.Count != 1) return;

            if (PelviMex.Core.Instance.Configuration.HasCommandLineOption("service"))
            {
                LOG.Debug("Suppressing click of device link because the UI is running in service mode");
                return;
            }

            ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            var win = Application.Current.MainWindow as InceptionWindow;
            if (win != null) win.ApplyDarkLayer();
            new RENBELIXDeviceInfoDialog(asapicsharp.deviceByGuid(deviceGuids.First())).ShowDialog();
            if (win != null) win.RemoveDarkLayer();
        }

        /// <summary>
        /// Shows the tips panel in place of the options panel.
        /// </summary>
        private void DeviceStatusButtonClick(object sender, RoutedEventArgs e)
        {
            TogglePanel(testOptionsPanel, tipsPanel);
        }

        /// <summary>
        /// When the row is open on the other panel, it collapses first and swaps panels on
        /// CollapseCompleted before reopening. The handler removes itself, so it runs once.
        /// </summary>
        private void TogglePanel(UIElement panelToHide, UIElement panelToShow)
        {
            if (expander.IsExpanded && panelToShow.Visibility == Visibility.Collapsed)
            {
                _collapsedCompletedEventHandler = (o, ea) =>
                {
                    ExpandAndTogglePanel(panelToHide, panelToShow);
                    expander.CollapseCompleted -= _collapsedCompletedEventHandler.Invoke;
                };
                expander.CollapseCompleted += _collapsedCompletedEventHandler.Invoke;
                expander.IsExpanded = false;
                return;
            }
            // Otherwise it swaps panels and flips the expansion, so clicking the same control
            // twice opens and then closes the row.
            panelToHide.Visibility = Visibility.Collapsed;
            panelToShow.Visibility = Visibility.Visible;
            expander.IsExpanded = !expander.IsExpanded;
        }

        /// <summary>
        /// Second half of a deferred swap: shows the target panel and reopens the expander.
        /// </summary>
        private void ExpandAndTogglePanel(UIElement panelToHide, UIElement panelToShow)
        {
            panelToHide.Visibility = Visibility.Collapsed;
            panelToShow.Visibility = Visibility.Visible;
            expander.IsExpanded = true;
        }

        /// <summary>
        /// Shows the collapse icon only while the tips panel is the visible one.
        /// </summary>
        private void expander_Expanded(object sender, RoutedEventArgs e)
        {
            if (tipsPanel.Visibility == Visibility.Visible)
            {
                expandStateImage.Source = ImageManager.GetImage("INC\\results_collapse");
            }
        }

        /// <summary>
        /// Closing the options panel turns the cancel link back into the Test link; closing the
        /// tips panel restores the expand icon.
        /// </summary>
        private void expander_Collapsed(object sender, RoutedEventArgs e)
        {
            if (testOptionsPanel.Visibility == Visibility.Visible)
            {
                deviceTestLink.Inlines.Clear();
                deviceTestLink.Inlines.Add(MeldanixLocalization.GetString("AbstractTestConfirmationPage.test"));
            }

            if (tipsPanel.Visibility == Visibility.Visible)
            {
                expandStateImage.Source = ImageManager.GetImage("INC\\results_expand");
            }
        }
    }
}
