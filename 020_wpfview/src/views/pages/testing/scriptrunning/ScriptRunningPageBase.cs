/*
 * Drives the page shown while a script runs. It fills an IScriptRunningPage with the script
 * description, device headers and test rows, and can queue software diagnostics. It then keeps
 * progress, pass count, elapsed time, labels and the window title current as script and test-run
 * events arrive. After construction, Init must be called: it wires the cancel button, sets up
 * scans and rows, registers observers on the script and starts a one-second timer. Events and
 * timer ticks may arrive on other threads, so each UI helper re-dispatches itself onto the page's
 * Dispatcher. OnScriptFinishedRunning closes the run, and Dispose releases the dialog, observer
 * wrappers and timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using zalnono;
using PelviMex;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.Utilities.AddOn.SoftwareDiagnostics;
using PelviMex.Utilities.Linq;
using PelviMex.View;
using meldanix.controllers;
using meldanix.controllers.actions.testing;
using meldanix.controllers.actions.utility;
using meldanix.helpers.Utilities;
using meldanix.interfaces;
using meldanix.models.engine;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.version;
using meldanix.views.pages.testing.scriptrunning;
using wpfview.views.pages.testing.scriptrunning.RENBELIX;
using DateTime = System.DateTime;

namespace wpfview.views.pages.testing.scriptrunning {

    /// <summary>
    /// Bridges the script engine and a concrete running page. It holds no UI of its own and reaches
    /// every control through _runningPageImplementation.
    /// </summary>
    class ScriptRunningPageBase : IRunScriptActionObserver, IDisposable {

        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ScriptRunningPageBase));

        /// <summary>
        /// Takes the script from the container. With this constructor, _runSoftwareScans stays
        /// false and _scriptSourcePage stays null.
        /// </summary>
        public ScriptRunningPageBase(UIScriptContainer container, IScriptRunningPage runningPageImplementation) {
            LOG.Debug("Entering: ScriptRunningPageBase");
            _script = container.Script;
            _runningPageImplementation = runningPageImplementation;
        }

        /// <summary>
        /// Reads its inputs by key ("container", "runningPageImp", "runSoftwareScans",
        /// "scriptSourcePage"). The container entry must resolve to a non-null container, because
        /// its Script is read at once.
        /// </summary>
        public ScriptRunningPageBase(Dictionary<string, object> arguments) {
            _script = arguments.GetValue("container", (UIScriptContainer)null).Script;
            _runningPageImplementation = arguments.GetValue("runningPageImp", (IScriptRunningPage)null);
            _runSoftwareScans = arguments.GetValue("runSoftwareScans", false);
            _scriptSourcePage = arguments.GetValue("scriptSourcePage", "");
        }

        /// <summary>
        /// Static, so it is shared by every instance in the process. Only the first instance whose
        /// Init runs reads the backgroundmon option; every later instance keeps _progressInTitle
        /// false.
        /// </summary>
        private static bool _firstRun = true;
        private bool _progressInTitle;

        private readonly IScriptRunningPage _runningPageImplementation;
        private readonly Script _script;

        /// <summary>
        /// A System.Timers.Timer, whose Elapsed handler runs on a thread-pool thread rather than
        /// the UI thread.
        /// </summary>
        private Timer _elapsedTime;
        private DateTime _scriptStartTime;

        private readonly bool _runSoftwareScans;
        private readonly string _scriptSourcePage;
        private ScriptObserverWrapper _scriptObserverWrapper;
        /// <summary>
        /// Static so that NotifyListeners can unsubscribe the exact delegate instance that
        /// SaveScriptLog attached; a freshly built lambda would not match and would stay
        /// subscribed.
        /// </summary>
        private static ExecuteOperationDelegate notifyListenerAction;
        private TestRunObserverWrapper _testRunObserverWrapper;
        private TestRunSummaryDialog _testRunSummaryDialog;
        /// <summary>
        /// Assigned only in SetUpSoftwareScans, and only when the page is a
        /// RENBELIXScriptRunningPage and scans were requested; otherwise it stays null.
        /// </summary>
        private List<ISoftwareDiag> _diagsToRun;

        /// <summary>
        /// Must run once, before any script events arrive, because it creates the rows, observers
        /// and timer that every later callback relies on.
        /// </summary>
        public void Init() {
            Core.Instance.StateManager.ScriptRunningStateMachine.State = true; 
            if (ScriptRunningPageBase._firstRun) {
                ScriptRunningPageBase._firstRun = false;
                // When set, ThreadSafeUpdateLabels and ThreadSafeShowScriptResultsPage rewrite the
                // main window title with progress.
                _progressInTitle = MainController.Instance.CommandLineManager.HasGivenOption("backgroundmon");
            }

            _runningPageImplementation.CancelButton.Content = MeldanixLocalization.GetString("TestRunningPage.cancelButton");
            // The tag carries an AbortScriptAction for this script; Button_Click runs it through
            // ExecuteActionOfTaggedElement.
            _runningPageImplementation.CancelButton.Tag =
                ElementTagHelper.CreateFromElement(new ElementTagWithAction(new meldanix.controllers.actions.testing.AbortScriptAction(_script)), _runningPageImplementation.CancelButton);
            _runningPageImplementation.CancelButton.Click += Button_Click;
            // The button starts disabled and is only enabled when some caller invokes
            // EnableCancelButton(true).
            _runningPageImplementation.CancelButton.IsEnabled = false;

            SetUpSoftwareScans();
            SetUpTestRows();

            // The start time is taken after row setup, so the elapsed time shown counts from the
            // end of Init rather than from construction.
            _scriptStartTime = DateTime.Now;
            _elapsedTime = new Timer(1000);
            _elapsedTime.AutoReset = true;
            // Elapsed fires on a pool thread, so the handler goes through the
            // dispatcher-marshalling method instead of touching the page directly.
            _elapsedTime.Elapsed += delegate { ThreadSafeUpdateTimeElapsed(); };
            _elapsedTime.Start();
            LOG.Debug("Exiting: ScriptRunningPageBase");
        }

        private void SetUpSoftwareScans() {
            // Scans are set up only for RENBELIX pages and only when the caller asked for them.
            if (!(_runningPageImplementation is RENBELIXScriptRunningPage) || !_runSoftwareScans) {
                return;
            }

            _diagsToRun = SoftwareDiagnosticManager.Get.SoftwareDiagnostics.Where(ShouldEnumerateDiag).ToList();

            if (!_diagsToRun.Any()) {
                return;
            }

            // In an ODE run, only diagnostics named on the softwarediags command-line option are
            // queued. Otherwise every diagnostic that passed ShouldEnumerateDiag is queued.
            if (Core.Instance.Configuration.IsODERun()) {
                EnqueueSoftwareDiagnosticsForOde(_diagsToRun);
            } else {
                SoftwareDiagnosticEnumerator.Instance.Enqueue(_diagsToRun, null);
            }

            // Builds the visible scan list from the same ODE filtering, so the page shows exactly
            // what was queued.
            SetVisibleSoftwareDiagnostics();
        }

        private static void EnqueueSoftwareDiagnosticsForOde(List<ISoftwareDiag> diagsToRun) {
            var odeDiags = GetSpecifiedOdeSoftwareDiagnostics(diagsToRun);

            if (!odeDiags.Any()) {
                return;
            }

            SoftwareDiagnosticEnumerator.Instance.Enqueue(odeDiags, null);
        }

        /// <summary>
        /// Outside an ODE run, returns the input list itself, unfiltered. In an ODE run without
        /// softwarediags, returns an empty list. Otherwise it splits the option on commas, trims
        /// and lower-cases each name, and drops blanks. For example, " Alpha, ,beta" becomes
        /// ["alpha","beta"], and a diagnostic named "ALPHA" matches because its name is lower-cased
        /// before comparison.
        /// </summary>
        private static List<ISoftwareDiag> GetSpecifiedOdeSoftwareDiagnostics(List<ISoftwareDiag> diagsToRun) {
            if (!Core.Instance.Configuration.IsODERun()) {
                return diagsToRun;
            }

            if (!Core.Instance.Configuration.HasCommandLineOption("softwarediags")) {
                return new List<ISoftwareDiag>();
            }

            var diags = Core.Instance.Configuration.GetCommandLineOptionArgument("softwarediags")
                            .Split(new[] { ',' })
                            .Select(x => x.Trim().ToLowerInvariant())
                            .Where(x => !string.IsNullOrEmpty(x))
                            .ToList();

            return diagsToRun.Where(x => diags.Contains(x.Name.ToLowerInvariant())).ToList();
        }

        /// <summary>
        /// Adds one RENBELIXTestRunningSoftwareScanGroup per selected diagnostic to a stack panel,
        /// under the localized softwarescans.title heading. Nothing is added when the selection is
        /// empty.
        /// </summary>
        private void SetVisibleSoftwareDiagnostics() {
            var renbelixScriptRunningPage = _runningPageImplementation as RENBELIXScriptRunningPage;
            if (renbelixScriptRunningPage == null) {
                return;
            }

            var odeDiags = GetSpecifiedOdeSoftwareDiagnostics(_diagsToRun);
            if (!odeDiags.Any()) {
                return;
            }

            var softwareScansStackPanel = new StackPanel();
            odeDiags.ForEach(x => softwareScansStackPanel.Children.Add(new RENBELIXTestRunningSoftwareScanGroup(x)));

            renbelixScriptRunningPage.AddSoftwareScansSection(MeldanixLocalization.GetString("softwarescans.title"),
                                                         softwareScansStackPanel);
        }

        /// <summary>
        /// A diagnostic qualifies only when TargetsThisSystem is known and true. A null value
        /// counts as not targeting this system. BSODTroubleshooting is additionally limited to ODE
        /// runs.
        /// </summary>
        private static bool ShouldEnumerateDiag(ISoftwareDiag diag) {
            if (!diag.TargetsThisSystem.HasValue) {
                return false;
            }

            if (!diag.TargetsThisSystem.Value) {
                return false;
            }

            if (diag.Name == "BSODTroubleshooting" && !Core.Instance.Configuration.IsODERun()) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Groups rows by device: a device header is added whenever a row's device guid differs
        /// from the previous row's. A device that reappears after another device therefore gets a
        /// second header. The summary dialog is created only for scripts with more than one pass,
        /// and stays null otherwise.
        /// </summary>
        private void SetUpTestRows() {
            // With no script, no rows, summary dialog or observers are created, and both wrapper
            // fields stay null.
            if (_script == null) {
                return;
            }

            if (_script.passes() > 1) {
                _testRunSummaryDialog = new TestRunSummaryDialog(_script);
            }

            Device deviceOfLastTest = null;
            // Alternates for each row and resets to false at each new device header. For example,
            // three tests on device A get false, true, false, and the first test on device B gets
            // false again.
            bool lastAddressWasFrontAddress = false;
            _runningPageImplementation.AddScriptDescription(ScriptUtility.GetDescription(_script));
            if (_script.testRunSpecCount() > 0) {
                _runningPageImplementation.AddDescriptionToPanel(Core.Instance.Localization.GetString("hardwarescans.title"));
            }
            _runningPageImplementation.PassScriptRef(_script);
            for (uint i = 0; i < _script.testRunSpecCount(); i++) {
                var testRunSpec = _script.testRunSpecAtIndex(i);
                if (deviceOfLastTest == null || deviceOfLastTest.guid() != testRunSpec.device().guid()) {
                    LOG.Debug("ScriptRunningPageBase - Adding device: " + testRunSpec.device().name() + "(" + testRunSpec.device().guid() + ")");
                    deviceOfLastTest = testRunSpec.device();
                    _runningPageImplementation.AddDeviceToPanel(deviceOfLastTest);
                    lastAddressWasFrontAddress = false;
                }
                LOG.Debug("ScriptRunningPageBase - Adding test #"+ i + "/"+ _script.testRunSpecCount()+": " + testRunSpec.test().guid());

                _runningPageImplementation.AddTestRunSpecToPanel(testRunSpec, lastAddressWasFrontAddress,
                                                                 _script.passes(), _testRunSummaryDialog, i);
                lastAddressWasFrontAddress = !lastAddressWasFrontAddress;
            }

            // Observers are registered only after every row exists, so no event can refer to a row
            // that has not been built yet.
            _scriptObserverWrapper = new ScriptObserverWrapper();
            _scriptObserverWrapper.OnScriptStateChange += OnScriptStateChange;
            _script.registerScriptObserver(_scriptObserverWrapper);
            _testRunObserverWrapper = new TestRunObserverWrapper();
            _script.registerTestRunObserver(_testRunObserverWrapper);
            LOG.Debug("ScriptRunningPageBase - Registering Observers");
            // The wrapper's event now has two handlers: the static OnScriptStateChange added
            // earlier, and this instance handler.
            _scriptObserverWrapper.OnScriptStateChange += scriptObserverWrapper_OnScriptStateChange;
            _testRunObserverWrapper.OnTestStateChanged += testRunObserverWrapper_OnTestStateChanged;
            _runningPageImplementation.AddTestDataComplete();
        }

        /// <summary>
        /// On any of the four terminal events, unregisters the sending wrapper from ScriptRunner's
        /// current script, not from _script.
        /// </summary>
        private static void OnScriptStateChange(object source, IScriptStateChangeEvent args) {
            var eventType = args.Type;
            if (eventType == ScriptEventType.SCRIPT_COMPLETE ||
                eventType == ScriptEventType.SCRIPT_ABORTED ||
                eventType == ScriptEventType.SCRIPT_CANCELED ||
                eventType == ScriptEventType.SCRIPT_TIMEOUT) {
                ScriptRunner.instance().currentScript().unregisterScriptObserver(source as ScriptObserverWrapper);
            }
        }

        /// <summary>
        /// Public and callable from any thread. From a non-UI thread it re-enters itself
        /// synchronously through Dispatcher.Invoke, so the caller waits until the button state is
        /// set.
        /// </summary>
        public void EnableCancelButton(bool enable) {
            LOG.Debug("Entering: EnableCancelButton");
            if (!_runningPageImplementation.Dispatcher.CheckAccess()) {
                _runningPageImplementation.Dispatcher.Invoke(new Action<bool>(EnableCancelButton), enable);
                return;
            }
            _runningPageImplementation.CancelButton.IsEnabled = enable;
            LOG.Debug("CancelButton IsEnabled property is set to " + enable);
            LOG.Debug("Exiting: EnableCancelButton");
        }

        /// <summary>
        /// Both TEST_RUN_COMPLETE and TEST_RUN_START_STAGED refresh the percentage, but only
        /// completion advances the pass display. Terminal events save the run log, or, with no
        /// script, only re-notify the failure notifier. The remaining listed events are ignored.
        /// </summary>
        private void scriptObserverWrapper_OnScriptStateChange(object source, IScriptStateChangeEvent args) {
            LOG.Debug("Entering: scriptObserverWrapper_OnScriptStateChange");
            switch (args.Type) {
                case ScriptEventType.TEST_RUN_COMPLETE:
                case ScriptEventType.TEST_RUN_START_STAGED:
                    ThreadSafeUpdatePercentage();
                    if (args.Type == ScriptEventType.TEST_RUN_COMPLETE) {
                        ThreadSafeUpdatePass();
                    }
                    break;
                case ScriptEventType.SCRIPT_COMPLETE:
                case ScriptEventType.SCRIPT_ABORTED:
                case ScriptEventType.SCRIPT_CANCELED:
                case ScriptEventType.SCRIPT_TIMEOUT:
                    if (_script != null) {
                        SaveScriptLog(_script);
                    } else {
                        Core.Instance.TestFailureNotifier.ReNotifyDataChanged();
                    }
                    break;
                case ScriptEventType.TEST_START:
                    break;
                case ScriptEventType.TEST_COMPLETE:
                    break;
                case ScriptEventType.SCRIPT_START:
                    break;
            }
            LOG.Debug("Exiting: scriptObserverWrapper_OnScriptStateChange");
        }

        /// <summary>
        /// The log path comes from file.script.lastrunlog, combined with the application data
        /// directory. If that setting is empty, neither the unfiltered nor the filtered log is
        /// saved and no listeners are notified.
        /// </summary>
        private static void SaveScriptLog(Script script) {
            string storeIniFileName = MainController.Instance.Core.Configuration.GetSetting("file.script.lastrunlog");
            if (string.IsNullOrEmpty(storeIniFileName)) {
                LOG.Info("Script log will not be saved; file.script.lastrunlog is not set");
                return;
            }

            var helper = new SaveScriptHelper(Path.Combine(Core.Instance.Application.DataDirectory, storeIniFileName), script,
                                              MainController.Instance.ScriptLogAppender.UnfilteredScriptLogAppender);

            // Only the unfiltered save has a completion handler; the filtered save below runs
            // without one.
            notifyListenerAction = () => NotifyListeners(helper);
            helper.OnComplete += notifyListenerAction;

            helper.Execute();

            // The filtered log is written only when a filtered appender exists, to the file named
            // by file.script.filteredlastrunlog.
            if (MainController.Instance.ScriptLogAppender.FilteredScriptLogAppender != null) {
                string filteredLogFileName = MainController.Instance.Core.Configuration.GetSetting("file.script.filteredlastrunlog");
                new SaveScriptHelper(Path.Combine(Core.Instance.Application.DataDirectory, filteredLogFileName), script,
                                     MainController.Instance.ScriptLogAppender.FilteredScriptLogAppender).Execute();
            }
        }

        /// <summary>
        /// Unsubscribes first, so it runs once per save. It then stores the unfiltered log content
        /// under script.lasttestrun, copies the staged sysinfo.lasttestrun.staged value into
        /// sysinfo.lasttestrun, and re-notifies the failure notifier.
        /// </summary>
        private static void NotifyListeners(SaveScriptHelper helper) {
            helper.OnComplete -= notifyListenerAction;
            string lastRunLog = MainController.Instance.ScriptLogAppender.GetContent(ScriptLogAppender.Unfiltered);
            Core.Instance.DataStore.WriteValue("script.lasttestrun", lastRunLog);
            string lastTestRun = Core.Instance.DataStore.GetValue("sysinfo.lasttestrun.staged");
            Core.Instance.DataStore.WriteValue("sysinfo.lasttestrun", lastTestRun);
            Core.Instance.TestFailureNotifier.ReNotifyDataChanged();
        }

        /// <summary>
        /// Pushes the script's percentage to the page, then to the taskbar. The taskbar prefers the
        /// page's own figure unless that is 0. For example, if the page reports 0 while the script
        /// reports 40, the taskbar shows 40; if the page reports 55, it shows 55.
        /// </summary>
        private void ThreadSafeUpdatePercentage() {
            if (_script == null) {
                return;
            }
            LOG.Debug("Entering: ThreadSafeUpdatePercentage");
            if (!_runningPageImplementation.Dispatcher.CheckAccess()) {
                _runningPageImplementation.Dispatcher.Invoke(new Action(ThreadSafeUpdatePercentage));
                return;
            }
            _runningPageImplementation.SetPercentComplete(_script.percentComplete());
            uint percentCompleteInUIPage = _runningPageImplementation.GetPercentComplete();
            Taskbar.SetProgressPercent(percentCompleteInUIPage != 0
                                           ? percentCompleteInUIPage
                                           : _script.percentComplete());
            LOG.Debug("Exiting: ThreadSafeUpdatePercentage");
        }

        /// <summary>
        /// Same marshalling and taskbar rule as ThreadSafeUpdatePercentage, but it updates the
        /// current-pass display from currentPass and passes.
        /// </summary>
        private void ThreadSafeUpdatePass() {
            if (_script == null) {
                return;
            }
            LOG.Debug("Entering: ThreadSafeUpdatePass");
            if (!_runningPageImplementation.Dispatcher.CheckAccess()) {
                _runningPageImplementation.Dispatcher.Invoke(new Action(ThreadSafeUpdatePass));
                return;
            }
            _runningPageImplementation.SetCurrentPass(_script.currentPass(), _script.passes());
            uint percentCompleteInUIPage = _runningPageImplementation.GetPercentComplete();
            Taskbar.SetProgressPercent(percentCompleteInUIPage != 0
                                           ? percentCompleteInUIPage
                                           : _script.percentComplete());
            LOG.Debug("Exiting: ThreadSafeUpdatePass");
        }

        /// <summary>
        /// Invoke is synchronous, so the timer's pool thread blocks until the UI has drawn the new
        /// time.
        /// </summary>
        private void ThreadSafeUpdateTimeElapsed() {
            LOG.Debug("Entering: ThreadSafeUpdateTimeElapsed");
            if (!_runningPageImplementation.Dispatcher.CheckAccess()) {
                _runningPageImplementation.Dispatcher.Invoke(new Action(ThreadSafeUpdateTimeElapsed));
                return;
            }
            var duration = DateTime.Now.Subtract(_scriptStartTime);
            // Rebuilds the span from its Hours, Minutes and Seconds, which drops whole days and
            // fractions of a second. For example, 1 day 2 h 3 min 4.7 s is shown as 02:03:04.
            _runningPageImplementation.SetElapsedTime(new TimeSpan(duration.Hours, duration.Minutes,
                                                                                       duration.Seconds));
            LOG.Debug("Exiting: ThreadSafeUpdateTimeElapsed");
        }

        /// <summary>
        /// Handles per-test events: start and progress update the progress labels, and interactive
        /// tests switch the page's interactive mode on at start and off at START_STAGED or
        /// COMPLETE.
        /// </summary>
        private void testRunObserverWrapper_OnTestStateChanged(object source, ITestStateArgs args) {
            LOG.Debug("Entering: ThreadSafeUpdatePercentage");
            switch (args.Type) {
                case TestRunEventType.TEST_RUN_START:
                    // On start, the label shows the localized running text; progress events
                    // replace it with the test's own progress information.
                    ThreadSafeUpdateLabels(MeldanixLocalization.GetString("TestRunningPage.testRunning"), args.TestRunInfo.device(),
                                           args.TestRunInfo.test());
                    if (args.TestRunInfo.test().isInteractive()) {
                        ThreadSafeUpdateInteractiveTestRunning(true);
                    }
                    break;
                case TestRunEventType.TEST_RUN_PROGRESS:
                    ThreadSafeUpdateLabels(args.TestRunInfo.progressInformation(), args.TestRunInfo.device(), args.TestRunInfo.test());
                    break;
                case TestRunEventType.TEST_RUN_START_STAGED:
                case TestRunEventType.TEST_RUN_COMPLETE:
                    if (args.TestRunInfo.test().isInteractive()) {
                        ThreadSafeUpdateInteractiveTestRunning(false);
                    }
                    break;
            }
            LOG.Debug("Exiting: ThreadSafeUpdatePercentage");
        }

        private void ThreadSafeUpdateInteractiveTestRunning(bool p) {
            LOG.Debug("Entering: ThreadSafeUpdateInteractiveTestRunning");
            if (!_runningPageImplementation.Dispatcher.CheckAccess()) {
                _runningPageImplementation.Dispatcher.Invoke(new Action<bool>(ThreadSafeUpdateInteractiveTestRunning),
                                                             p);
                return;
            }
            _runningPageImplementation.InteractiveTestsRunning(p);
            LOG.Debug("Exiting: ThreadSafeUpdateInteractiveTestRunning");
        }

        /// <summary>
        /// Updates the page's progress message. When _progressInTitle is set and the main window is
        /// minimized, it also puts the percentage in the title, e.g. "42% complete - title" in
        /// localized words. Otherwise it restores the plain title, with the version appended if
        /// SHOW_VERSION_IN_TITLE is on.
        /// </summary>
        private void ThreadSafeUpdateLabels(string progressMessage, Device device, Test test) {
            LOG.Debug("Entering: ThreadSafeUpdateLabels");
            if (!_runningPageImplementation.Dispatcher.CheckAccess()) {
                _runningPageImplementation.Dispatcher.Invoke(new Action<string, Device, Test>(ThreadSafeUpdateLabels),
                                                             progressMessage, device, test);
                return;
            }
            _runningPageImplementation.ProgressMessage(progressMessage, device, test);
            if (_progressInTitle) {
                Window mainwindow = Application.Current.MainWindow;
                if (mainwindow != null) {
                    if (mainwindow.WindowState == WindowState.Minimized && _script != null) {
                        mainwindow.Title = string.Format("{0}% {1} - {2}", _script.percentComplete(),
                                                         MeldanixLocalization.GetString("AbstractTestRunningPage.complete"),
                                                         MeldanixLocalization.GetString("title"));
                    } else {
                        mainwindow.Title = MeldanixLocalization.GetString("title");
                        if (AppSetting.SHOW_VERSION_IN_TITLE.BoolValue) {
                            mainwindow.Title += "  " + VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly();
                        }
                    }
                }
            }
            LOG.Debug("Exiting: ThreadSafeUpdateLabels");
        }

        /// <summary>
        /// Unlike the other helpers, it uses BeginInvoke, so a background caller returns before
        /// navigation happens. The assertion then confirms the rest runs on the main UI thread.
        /// </summary>
        private void ThreadSafeShowScriptResultsPage() {
            LOG.Debug("Entering: ThreadSafeShowScriptResultsPage");
            if (!_runningPageImplementation.Dispatcher.CheckAccess()) {
                _runningPageImplementation.Dispatcher.BeginInvoke(new Action(ThreadSafeShowScriptResultsPage));
                return;
            }
            MainController.Instance.AssertIsMainUIThread();
            if (_script != null && AppSetting.OPTICAL_EJECT_AFTER_SCRIPT_FINISHES.BoolValue) {
                ScriptUtility.EjectCDIfOpticalTested(_script);
            }
            if (_progressInTitle) {
                Window mainWindow = Application.Current.MainWindow;
                if (mainWindow != null) {
                    mainWindow.Title = MeldanixLocalization.GetString("title");
                    if (AppSetting.SHOW_VERSION_IN_TITLE.BoolValue) {
                        mainWindow.Title += "  " + VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly();
                    }
                }
            }
            // The summary dialog exists only for multi-pass scripts, so it may be null here.
            if (_testRunSummaryDialog != null) {
                _testRunSummaryDialog.Dispose();
            }
            // The results page receives whether scans were requested and which page started the
            // script.
            var data = new Dictionary<string, object> { {"softwareScansRan", _runSoftwareScans}, { "scriptSourcePage", _scriptSourcePage}};
            _runningPageImplementation.GotoResultsPage(data);
            // Clears the taskbar progress that the percentage helpers had been setting.
            Taskbar.SetProgressState(Taskbar.ProgressState.NoProgress);
            LOG.Debug("Exiting: ThreadSafeShowScriptResultsPage");
        }

        /// <summary>
        /// Order matters. Requested scans are started first, then the timer is stopped and both
        /// observers are detached from the script. Finally, the application either exits or the
        /// results page is shown.
        /// </summary>
        public void OnScriptFinishedRunning() {
            LOG.Debug("Entering: OnScriptFinishedRunning");
            if (_runSoftwareScans) {
                RunSoftwareScans();
            }

            _elapsedTime.Stop();
            if (_script != null) {
                _script.unregisterScriptObserver(_scriptObserverWrapper);
                _script.unregisterTestRunObserver(_testRunObserverWrapper);
            }
            // The application exits only when exitoncomplete was given and this is a KOALA run;
            // every other case navigates to the results page.
            if (MainController.Instance.CommandLineManager.HasGivenOption("exitoncomplete") &&
                MainController.Instance.Core.Configuration.IsKOALARun()) {
                // Any test key skipped by the last run changes the exit code from SUCCESS to
                // SOME_OPTIONAL_TESTS_WERE_SKIPPED.
                MeldanixExitCode code = RunScriptAction.TestKeysSkippedByLastScriptRun.Any()
                                       ? MeldanixExitCode.SOME_OPTIONAL_TESTS_WERE_SKIPPED
                                       : MeldanixExitCode.SUCCESS;
                LOG.Debug("Koala run, so exiting after script run with " + code);
                MainController.Instance.ActionManager.ExecuteAsBackgroundWork(new ExitAction(false, code));
            } else {
                ThreadSafeShowScriptResultsPage();
            }
            LOG.Debug("Exiting: OnScriptFinishedRunning");
        }

        /// <summary>
        /// Subscribes to state changes before enumeration starts, so early state changes are not
        /// missed. The filter limits enumeration to the diagnostics chosen during setup, and the
        /// script name, or null when there is no script, is passed along.
        /// </summary>
        private void RunSoftwareScans() {
            SoftwareDiagnosticEnumerator.Instance.OnStateChanged += SdEnumeratorOnOnStateChanged;
            SoftwareDiagnosticEnumerator.Instance.Enumerate(_script == null ? null : _script.name(), true, x => _diagsToRun.Contains(x));
            UtilSaveSoftwareDiagSession.SaveSoftwareDiagSession(_diagsToRun);
        }

        /// <summary>
        /// Every state change refreshes the percentage. The handler detaches itself on Done, so
        /// later enumerations do not call back into this page.
        /// </summary>
        private void SdEnumeratorOnOnStateChanged(SoftwareDiagnosticEnumerationState state) {
            if (state == SoftwareDiagnosticEnumerationState.Done) {
                SoftwareDiagnosticEnumerator.Instance.OnStateChanged -= SdEnumeratorOnOnStateChanged;
            }

            ThreadSafeUpdatePercentage();
        }

        /// <summary>
        /// Disables the button first so a second click cannot fire the abort twice. Requested scans
        /// are aborted before the tagged AbortScriptAction runs.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e) {
            _runningPageImplementation.CancelButton.IsEnabled = false;

            if (_runSoftwareScans) {
                SoftwareDiagnosticEnumerator.Instance.Abort();
            }

            ElementTagHelper.ExecuteActionOfTaggedElement(_runningPageImplementation.CancelButton);
        }

        /// <summary>
        /// Each field is null-checked, because Init may not have run and a null script leaves the
        /// wrappers and dialog unset.
        /// </summary>
        public void Dispose() {
            if (_testRunSummaryDialog != null) {
                _testRunSummaryDialog.Dispose();
            }
            if (_testRunObserverWrapper != null) {
                _testRunObserverWrapper.Dispose();
            }
            if (_scriptObserverWrapper != null) {
                _scriptObserverWrapper.Dispose();
            }
            if (_elapsedTime != null) {
                _elapsedTime.Stop();
                _elapsedTime.Dispose();
            }
        }
    }
}
