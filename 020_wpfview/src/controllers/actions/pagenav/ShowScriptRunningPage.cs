/*
 * Starts a diagnostic script run and shows its progress page. The constructors accept a script
 * container, a Script, a script file name with description and passes, or an argument dictionary;
 * a file name is loaded into a Script only when Execute runs. Execute picks a running page by the
 * main page style, wraps it in a ScriptRunningPageBase, wires a RunScriptAction's start and finish
 * events to it and sets a multi-instance script-run lock. It then runs the action through the
 * action manager or, when the user declines a consent prompt, releases the lock and reports the
 * run finished.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelviMex;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.Utilities.Ui.Presentation;
using zalnono;
using meldanix;
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.controllers.actions.testing;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.models.script;
using ScriptRunningPage = wpfview.views.pages.testing.scriptrunning.ScriptRunningPage;
using PelviMex.Utilities.Linq;
using System.IO;
using wpfview.views.pages.testing.scriptrunning;
using wpfview.views.pages.testing.scriptrunning.RENBELIX;
using wpfview.views.pages.testing.scriptconfirmation.Inception;
using wpfview.views.helpers;
using wpfview.views.windows.main;
using wpfview.views.windows.dialogs;

namespace wpfview.controllers.actions.pagenav {
    internal class ShowScriptRunningPage : BasicPageAction, IActionConstructorParametersAsStrings, IScriptPage {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ShowScriptRunningPage));
        private const string UniqueName = "__UniqueNameNotSpecified__";
        /// <summary>
        /// Static and shared by every instance: LockScriptRun sets it, and UnlockScriptRun clears
        /// the multi-instance lock only while it is set.
        /// </summary>
        private static bool _scriptRunLockedByThisInstance = false;

        private readonly Device _device = null;
        private readonly string _scriptName = null;
        private readonly string _description = null;
        /// <summary>
        /// Stays -1 unless a file-name constructor or the scriptName or scriptPath arguments set
        /// it.
        /// </summary>
        private readonly int _passes = -1;

        /// <summary>
        /// The container and Script constructors set both of these fields, while the file-name
        /// constructors leave both null until Execute loads the file.
        /// </summary>
        private Script _script = null;
        private UIScriptContainer _uiScriptContainer;

        private readonly List<ISoftwareDiag> _swDiags = new List<ISoftwareDiag>();
        /// <summary>
        /// Starts empty and is replaced only by the dictionary constructor.
        /// </summary>
        private readonly Dictionary<string, object> _arguments = new Dictionary<string, object>();

        /// <summary>
        /// Builds _script and its container from a script file, returning false when the file is
        /// missing or loading throws, which makes Execute stop. The Script and container are
        /// created before the existence check, so _script is non-null afterwards even on failure.
        /// The description is applied only when non-empty, and the pass count is cast to uint.
        /// </summary>
        private bool InitializeFromScriptFileName(string scriptName, string description, int passes) {
            LOG.Debug("Initializing script run from script file name: " + scriptName);
            //IMPORTANT: history recording must be manually disabled for custom tests
            this.RecordInHistory = false;
            _script = new Script();
            _uiScriptContainer = new UIScriptContainer(_script);

            if (!File.Exists(scriptName)) {
                LOG.Error("Script file missing: " + scriptName);
                return false;
            }

            try {
                _script.loadFromFile(scriptName);
                // Logs the localized name of each loaded test, for debugging only.
                for (uint i = 0; i < _script.testRunSpecCount(); i++) {
                    LOG.Debug(_script.testRunSpecAtIndex(i).test().localizedName());
                }

                if (!string.IsNullOrEmpty(description)) {
                    _script.setDescription(description);
                }

                _script.setPasses((uint)passes);
            }
            catch (Exception exception) {
                LOG.Error(String.Format("Caught exception when trying to load script from file {0}: {1}", scriptName, exception));
                return false;
            }
            return true;
        }
        public string GetScriptName() { return _scriptName; }

        /// <summary>
        /// The script and device come from the container, and the container itself is kept so that
        /// Execute runs on it.
        /// </summary>
        public ShowScriptRunningPage(UIScriptContainer container) {
            _script = container.Script;
            _device = container.Device;
            _uiScriptContainer = container;
        }

        public ShowScriptRunningPage(UIScriptContainer container, string scriptName) : this(container) {
            _scriptName = scriptName;
        }

        public ShowScriptRunningPage(UIScriptContainer container, IEnumerable<ISoftwareDiag> swDiags) : this(container) {
            _swDiags.AddRange(swDiags);
        }

        /// <summary>
        /// The one-argument form uses an empty description and the two-argument form uses 1 pass;
        /// no file is read until Execute.
        /// </summary>
        public ShowScriptRunningPage(string scriptName) : this(scriptName, "") {
        }

        public ShowScriptRunningPage(string scriptName, string description) : this(scriptName, description, 1) {
        }

        public ShowScriptRunningPage(string scriptName, string description, int passes) {
            _scriptName = scriptName;
            _description = description;
            _passes = passes;
        }

        public ShowScriptRunningPage(Script script) {
            _script = script;
            _uiScriptContainer = new UIScriptContainer(script);
        }

        /// <summary>
        /// Keys are checked in priority order: container (with optional swDiags), then script, then
        /// scriptName with scriptDescription and passes, then scriptPath. Only the first key
        /// present is used. Each assignment inside a condition stores the looked-up value even when
        /// it is null.
        /// </summary>
        public ShowScriptRunningPage(Dictionary<string, object> arguments) {
            _arguments = arguments;
            if ((_uiScriptContainer = _arguments.GetValue("container", (UIScriptContainer)null)) != null) {
                _script = _uiScriptContainer.Script;
                _device = _uiScriptContainer.Device;
                // A missing swDiags entry becomes an empty list, so AddRange is never given null.
                _swDiags.AddRange(_arguments.GetValue("swDiags", (IEnumerable<ISoftwareDiag>)null) ?? new List<ISoftwareDiag>());
            }
            else if ((_script = _arguments.GetValue("script", (Script)null)) != null) {
                _uiScriptContainer = new UIScriptContainer(_script);
            }
            else if ((_scriptName = _arguments.GetValue("scriptName", (string)null)) != null) {
                _description = _arguments.GetValue("scriptDescription", "");
                _passes = _arguments.GetValue("passes", 1);
            }
            else {
                String scriptPath;
                if ((scriptPath = _arguments.GetValue("scriptPath", (string)null)) != null) {
                    _passes = 1;
                    _scriptName = scriptPath;
                    String[] scriptPathParts = scriptPath.Split('|');	//SCRIPTPATH|DESCRIPTION|PASS COUNT
                    // For example, "tests.xml|Quick check|3" gives name "tests.xml", description
                    // "Quick check" and 3 passes. "tests.xml|Quick check|x" gives 1 pass because x
                    // does not parse. A value with no '|' keeps the whole string as the name and
                    // sets no description.
                    if (scriptPathParts.Length > 1) {
                        _description = scriptPathParts[1];
                        _scriptName = scriptPathParts[0];
                    }
                    if (scriptPathParts.Length > 2) {
                        int passes;
                        _passes = (int.TryParse(scriptPathParts[2], out passes)) ? passes : 1;
                    }
                }
            }
        }

        /// <summary>
        /// Fixed answers: this action always counts as a diagnostics test run and is never recorded
        /// in history.
        /// </summary>
        public override bool DiagnosticsTestRun { get { return true; } }
        public override bool RecordInHistory { get { return false; } }

        public override void Execute() {
            // The file name is loaded here. If loading fails, no page is shown and no lock is
            // taken.
            if (_script == null && _scriptName != null) {
                if (!InitializeFromScriptFileName(_scriptName, _description, _passes)) {
                    return;
                }
            }
            // The container's script gets the pass count and is then replaced by a new Script
            // constructed from it, and the script's name is stored as the last script run.
            if (_script != null) {
                _uiScriptContainer.Script.setPasses(_script.passes());
                _uiScriptContainer.Script = new Script(_uiScriptContainer.Script);
                Core.Instance.DataStore.WriteValue("LastScriptRun.Name", _script.name());
            }

            IScriptRunningPage page = null;
            switch (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>()) {
                case PageStyle.RENBELIX:
                    MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("Checkup");
                    MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("RunPCCheckupItem", NavigationContext.SecondTier);
                    // With no script, the RENBELIX page is created without a container.
                    page = _script == null ? (IScriptRunningPage)new RENBELIXScriptRunningPage() : new RENBELIXScriptRunningPage(_uiScriptContainer);
                    break;
                // Inception reuses the confirmation page and switches it to its Testing state with
                // the container. A page of another type returns before any lock is taken.
                case PageStyle.Inception:
                    var incScreenPage = MainController.Instance.ViewController.PageManager.getPage(IncScriptConfirmationPage.getPageFactory()) as IncScriptConfirmationPage;
                    if (incScreenPage == null) {
                        return;
                    }
                    incScreenPage.SetRunningScript(_uiScriptContainer);
                    incScreenPage.ChangeState(IncScriptConfirmationPage.State.Testing);
                    page = incScreenPage;
                    break;
                // Every other style, including CAT, gets a new generic running page.
                default:
                    page = new ScriptRunningPage(_uiScriptContainer);
                    break;
            }

            // The page base gets the container and the concrete page. runSoftwareScans defaults to
            // whether any software diagnostics were supplied, and scriptSourcePage defaults to an
            // empty string.
            var arguments = new Dictionary<string, object>() { { "container", _uiScriptContainer }, { "runningPageImp", page } };
            if (_arguments != null) {
                arguments.Add("runSoftwareScans", _arguments.GetValue("runSoftwareScans", _swDiags.Any()));
                arguments.Add("scriptSourcePage", _arguments.GetValue("scriptSourcePage", ""));
            }
            LOG.Debug("Creating ScriptRunningPageBase");
            var pageBase = new ScriptRunningPageBase(arguments);
            pageBase.Init();
            LOG.Debug("Created ScriptRunningPageBase");
            var action = new RunScriptAction(_uiScriptContainer, _swDiags);
            // The events are hooked before the action can run. Finishing notifies the page base
            // and releases the script-run lock, and starting enables the page's cancel button.
            action.OnScriptFinishedRunning += pageBase.OnScriptFinishedRunning;
            action.OnScriptStartedRunning += () => { pageBase.EnableCancelButton(true); };
            action.OnScriptFinishedRunning += UnlockScriptRun;

            MainController.Instance.SetPage(page);
            // The lock is set before the consent prompt, so both outcomes have to release it. The
            // cancel branch calls UnlockScriptRun directly, and the run branch relies on the
            // finish event.
            LockScriptRun();
            bool cancelScriptRun = false;
            // The UI counts as in the background only in a Koala run whose main window is hidden.
            bool UIIsInBackground = MainController.KoalaRun && !System.Windows.Application.Current.MainWindow.IsVisible;
            // The consent prompt is shown only under the RENBELIX style with the app and window in
            // the foreground. It is shown once, for the first test whose guid starts with
            // melvato2d3dvideo, ignoring case.
            if (_script != null && AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX &&
                    !MainController.Instance.IsAppRunningInBackground() && !UIIsInBackground) {

                for (uint i = 0; i < _script.testRunSpecCount(); i++) {
                    String guid = _script.testRunSpecAtIndex(i).test().guid();
                    
                    if (guid.StartsWith("melvato2d3dvideo", StringComparison.OrdinalIgnoreCase)) {
                        int timeoutVal;
                        // A missing or non-numeric secondsToTimeoutTestConfirmation setting gives
                        // -1, which the prompt treats as no countdown.
                        if (!int.TryParse(MainController.Instance.Core.Configuration.GetSetting("secondsToTimeoutTestConfirmation"),
                                                          out timeoutVal)) {
                            timeoutVal = -1;
                        }

                        cancelScriptRun = !ConsentGivenFromBrdPrompt(timeoutVal);
                        break;
                    }
                }
            }

            // The sublink panel and header bar are disabled on both the cancel and the run
            // branches.
            MainController.Instance.ViewController.SetEnabledStateOfSublinkPanel(false);
            MainController.Instance.ViewController.SetEnabledStateOfHeaderBar(false);
            // On cancel the action never runs. The running state is cleared, the page base is told
            // the script finished, the lock is released and a Koala run is notified. When the run
            // came from one of the three named source pages, the user is sent back in history
            // without tracking.
            if (cancelScriptRun) {
                MainController.Instance.Core.StateManager.ScriptRunningStateMachine.State = false;
                pageBase.OnScriptFinishedRunning();
                UnlockScriptRun();
                if (MainController.KoalaRun) {
                    wpfview.controllers.Koala.KoalaManager.UserCancelledScript();
                }
                var scriptSource = _arguments != null ? _arguments.GetValue("scriptSourcePage", (string)null) : string.Empty;
                if (scriptSource == "RENBELIXSystemScanPage" || scriptSource == "HardwareScanAddOn" || scriptSource == "SupportTools") {
                    Core.Instance.ActionManager.ExecuteWithoutTracking(Core.Instance.ActionFactory.CreateGoBackInHistoryAction());
                }
            }
            else {
                LOG.Debug("Run MainController.Instance.ActionManager.Execute");
                MainController.Instance.ActionManager.Execute(action);
                LOG.Debug("Ran MainController.Instance.ActionManager.Execute");
            }
        }

        /// <summary>
        /// Sets the shared ScriptRun lock and the flag recording that this process set it.
        /// </summary>
        private static void LockScriptRun() {
            LOG.Debug("Entering: LockScriptRun");
            _scriptRunLockedByThisInstance = true;
            MultiInstanceLock.SetLock(MultiInstanceLock.Keys.ScriptRun, true);
            LOG.Debug("Exiting: LockScriptRun");
        }

        /// <summary>
        /// Because the flag is checked and cleared first, calling this more than once releases the
        /// lock only once.
        /// </summary>
        private static void UnlockScriptRun() {
            LOG.Debug("Entering: UnlockScriptRun");
            if (_scriptRunLockedByThisInstance) {
                _scriptRunLockedByThisInstance = false;
                MultiInstanceLock.SetLock(MultiInstanceLock.Keys.ScriptRun, false);
            }

            LOG.Debug("Exiting: UnlockScriptRun");
        }

        /// <summary>
        /// Inception uses a fixed title. Otherwise the title is the testing text plus the given
        /// device's name, or the first test's device when the script has a single device and at
        /// least one test, or else the script description. The last two cases read _script, so it
        /// must be set by then.
        /// </summary>
        public override string HeaderString {
            get {
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Inception) {
                    return MeldanixLocalization.GetString("Homebutton.diagntools.title");
                }

                String testingTitle = MeldanixLocalization.GetString("TestRunningPage.testing") + "... ";
                if (_device != null) {
                    return testingTitle + _device.name();
                }
                if (_script.HasSingleDevice() && _script.testRunSpecCount() > 0) {
                    return testingTitle + _script.testRunSpecAtIndex(0).device().name();
                }
                return testingTitle + _script.GetDescription();
            }
        }

        /// <summary>
        /// Interaction if any test in the script is interactive, otherwise Advancing; a script with
        /// no tests gives Advancing.
        /// </summary>
        public ActionChangeTypes ActionChangeType {
            get {
                for (uint i = 0; i < _script.testRunSpecCount(); i++) {
                    if (_script.testRunSpecAtIndex(i).test().isInteractive()) {
                        return ActionChangeTypes.Interaction;
                    }
                }
                return ActionChangeTypes.Advancing;
            }
        }

        /// <summary>
        /// The name is a fixed placeholder, so every instance reports the same Partial string, and
        /// Full is null.
        /// </summary>
        public string Partial { get { return UniqueName + ",..."; } }

        public string Full { get { return null; } }

        /// <summary>
        /// Returns true without a dialog when the user earlier chose never to be asked again, or
        /// when the service command-line option is present. Otherwise it shows a modal dialog with
        /// a remember-selection checkbox and Continue and Cancel buttons, and returns true only
        /// when Continue is chosen.
        /// </summary>
        private static bool ConsentGivenFromBrdPrompt(int secondsToTimeout) {
            // Use the data store to check if we've already asked for consent and the user opted to never see the prompt again
            const string permanentConsentKey = "do.not.prompt.for.scriptrun.consent";
            // The stored value is lower-cased before comparing, so "True" and "TRUE" also count as
            // consent.
            if (Core.Instance.DataStore.GetValue(permanentConsentKey).ToLower() == "true") {
                LOG.Debug("User has given consent not to prompt before running scripts");
                return true;
            }

            // In service mode consent is taken as given, and no dialog is shown.
            if (Core.Instance.Configuration.HasCommandLineOption("service")) {
                LOG.Debug("Force consent to run the script if the UI is running in service mode");
                return true;
            }
            var inputOptions = new List<RENBELIXMessageDialog.DialogOption> {
                new RENBELIXMessageDialog.DialogOption("DISMISS", MeldanixLocalization.GetString("UI.checkup.prompt.rememberselection")),
            };
            // With a positive timeout the Continue label shows the countdown text with the number
            // of seconds in place of {countDownSeconds}; zero or less shows the plain Continue
            // label.
            var outputOptions = new List<RENBELIXMessageDialog.DialogOption> {
                new RENBELIXMessageDialog.DialogOption("CONTINUE",
                                                  (secondsToTimeout <= 0
                                                  ? MeldanixLocalization.GetString("button.Continue")
                                                  : MeldanixLocalization.GetString("button.ContinueWithCountdown").Replace(
                                                      "{countDownSeconds}", secondsToTimeout.ToString(CultureInfo.InvariantCulture))
                                                     ), true),
                new RENBELIXMessageDialog.DialogOption("CANCEL", MeldanixLocalization.GetString("cancel"))
            };
            AccessibleTextBlock contentText =
                new AccessibleTextBlock() {
                    Text = MeldanixLocalization.GetString("UI.checkup.prompt.explanation") + Environment.NewLine + Environment.NewLine
                           + MeldanixLocalization.GetString("UI.checkup.prompt.wishtocontinue")
                };

            LOG.Debug("Showing blue ribbon dialog to allow scan.");
            RENBELIXMessageDialog dialog = new RENBELIXMessageDialog(MeldanixLocalization.GetString("UI.checkup.prompt.title"),
                                                           contentText,
                                                           RENBELIXMessageDialog.InputType.Checkbox,
                                                           inputOptions,
                                                           outputOptions,
                                                           Orientation.Vertical,
                                                           "ScanPromptUserContinueModal");
            var mainWindow = System.Windows.Application.Current.MainWindow;
            // The dialog sits 60 units below the main window's top-left corner, with screen pixels
            // converted through the DPI scaling factor, and takes the main window's width.
            var mainWindowPosition = mainWindow.PointToScreen(new System.Windows.Point(0, 0));
            dialog.Width = mainWindow.RenderSize.Width;
            dialog.Top = (mainWindowPosition.Y + 60) / HDPIUtility.WPFDPIScalingFactor.Y;
            dialog.Left = (mainWindowPosition.X) / HDPIUtility.WPFDPIScalingFactor.X;
            // Without a countdown the interval is int.MaxValue milliseconds, so the timer does not
            // tick while the dialog is open. The handler passes the captured secondsToTimeout by
            // ref, so each tick decrements the same variable.
            var timer = secondsToTimeout > 0 ? new System.Timers.Timer(1000) : new System.Timers.Timer(int.MaxValue);
            timer.Elapsed += (a, b) => UpdateContinueButtonLabel(dialog, ref secondsToTimeout);

            // Both branches dim the main window, submit a view tracking record and show the dialog
            // modally while the timer runs. They differ only in which window type supplies the
            // dark layer.
            if (Core.Instance.Configuration.IsODERun()) {
                var chromelessMainWindow = mainWindow as ChromelessWindow;
                if (chromelessMainWindow != null) chromelessMainWindow.ApplyDarkLayer();
                Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(TrackingInfoProvider.ProvideViewTrackingString("ScanPromptUserContinueModal")));

                timer.Start();
                dialog.ShowDialog();
                timer.Stop();
                if (chromelessMainWindow != null) chromelessMainWindow.RemoveDarkLayer();
            } else {
                var renbelixMainWindow = mainWindow as RENBELIXWindow;
                if (renbelixMainWindow != null) renbelixMainWindow.ApplyDarkLayer();
                Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(TrackingInfoProvider.ProvideViewTrackingString("ScanPromptUserContinueModal")));

                timer.Start();
                dialog.ShowDialog();
                timer.Stop();
                if (renbelixMainWindow != null) renbelixMainWindow.RemoveDarkLayer();
            }

            // Only the Continue button counts as consent; Cancel or any other close returns false.
            if (dialog.SelectedOutputOption == "CONTINUE")
            {
                // The remember choice is saved only together with Continue; ticking it and then
                // cancelling stores nothing.
                if (dialog.SelectedInputOptions.OfType<string>().Any(str => str == "DISMISS"))
                {
                    LOG.Debug("User has opted to never show script prompt again");
                    Core.Instance.DataStore.WriteValue(permanentConsentKey, "true");                     
                }
                LOG.Debug("User selected Continue");
                return true;
            }
            LOG.Debug("User selected Cancel");
            return false;
        }

        /// <summary>
        /// Runs on each timer tick: it shows the current count, decrements it, and clicks Continue
        /// once the count drops below zero. For example, starting at 3 the ticks show 3, 2, 1 and
        /// 0, and the fourth tick clicks Continue about four seconds after the dialog opens.
        /// </summary>
        private static void UpdateContinueButtonLabel(RENBELIXMessageDialog dialog, ref int secondsToTimeout) {
            dialog.UpdateButtonLabel("CONTINUE",
                                     MeldanixLocalization.GetString("button.ContinueWithCountdown").Replace(
                                         "{countDownSeconds}", secondsToTimeout.ToString(CultureInfo.InvariantCulture)));
            secondsToTimeout--;
            if (secondsToTimeout < 0) {
                dialog.SimulateClick("CONTINUE");
            }
        }
    }
}
