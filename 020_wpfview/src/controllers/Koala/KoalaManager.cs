/*
 * Hosts the KOALA command and state-query services on two named-pipe endpoints and carries out the
 * requests they pass on. Initialize opens both WCF hosts and starts the state monitor; when a
 * parent PID is given on the command line, it also watches that process. Shutdown closes the
 * hosts. RunDiagnostics, ShowUiPage and RunExternalTool run on the WCF request thread: each builds
 * an action and then either runs it directly or queues it through MainController. RunDiagnostics
 * blocks that thread until the script stops. When the watched parent exits, the app either exits
 * or only closes its endpoints, depending on whether the main window is visible.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Threading;
using wpfview.controllers.actions;
using PelviMex;
using PelviMex.Actions;
using PelviMex.Koala.interfaces;
using meldanix;
using meldanix.controllers;
using meldanix.controllers.actions.testing;
using meldanix.interfaces;
using meldanix.models.script;
using meldanix.models.externaltools;
using meldanix.controllers.actions.utility;
using PelviMex.View;

namespace wpfview.controllers.Koala
{
    public static class KoalaManager
    {
        #region FIELDS


        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(KoalaManager));

        /// <summary>
        /// Raised by UserCancelledScript. It starts with an empty handler, so it can be invoked
        /// without a null check even when no diagnostic run is waiting; RunDiagnostics adds its own
        /// handler here while it waits.
        /// </summary>
        private static event ExecuteOperationDelegate _diagnosticRequestCancelled = () => { };

        #endregion


        /// <summary>
        /// Host for the run-command service; null before Initialize, after a failed start and after
        /// Shutdown.
        /// </summary>
        private static ServiceHost _serviceHost;
        private static ServiceHost _queryStateHost;

        private const string _namedPipeHost = "net.pipe://localhost";
        private const string _namedPipeChannelName = "CuiKoalaPipe";
        private const string _queryStateChannelName = "ServiceStateKoalaPipe";

        private static Process _koalaParentProcess;
        /// <summary>
        /// Stays true unless the watched parent exits while the main window is visible; it is also
        /// true when no parent process was given.
        /// </summary>
        public static bool KoalaParentRunning { get; private set; }


        //Function:  Initialize the KOALA service and enable command reception
        public static void Initialize()
        {
            //Initialize the WCF endpoints
            try
            {
                LOG.Debug("Starting the WCF endpoints");

                //Set up the timeouts to allow a full day to run
                TimeSpan timeout = new TimeSpan(0, 60 * 24, 0);

                //Open the run command host
                _serviceHost = new ServiceHost(typeof(KoalaRunCommand), new Uri(_namedPipeHost));
                // The timeout of 60 * 24 minutes is 24 hours for both send and receive, so a long
                // blocking RunDiagnostics call does not time out the pipe. The same binding object
                // is reused for the query host below.
                NetNamedPipeBinding binding = new System.ServiceModel.NetNamedPipeBinding();
                binding.SendTimeout = timeout;
                binding.ReceiveTimeout = timeout;
                // The extra endpoint behaviour is added only to the run-command endpoint, not to
                // the query endpoint.
                _serviceHost.AddServiceEndpoint(typeof(IKoalaRunCommand), binding, _namedPipeChannelName).Behaviors.Add(new KoalaLockSettingBehaviour());
                _serviceHost.Open();

                //Open the query state host
                _queryStateHost = new ServiceHost(typeof(KoalaQueryServiceState), new Uri(_namedPipeHost));
                _queryStateHost.AddServiceEndpoint(typeof(IKoalaQueryServiceState), binding, _queryStateChannelName);
                _queryStateHost.Open();

                LOG.Debug("Endpoints open");
            }
            catch (Exception ex)
            {
                // The failure is logged and swallowed, so the state monitor and parent monitor
                // below still start and the app keeps running without the command endpoint.
                LOG.Error("Could not start the KOALA WCF server endpoint: " + ex);
                if (_serviceHost != null)
                    _serviceHost.Abort();
                _serviceHost = null;
            }

            // Runs whether or not the hosts opened.
            KoalaQueryServiceState.Initialize();
            LOG.Debug("KOALA query service state monitor initialized");

            InitializeKoalaParentMonitor();
            LOG.Debug("KOALA parent process monitor initialized");
        }

        //Function:  Shut down the KOALA server side
        public static void Shutdown()
        {
            LOG.Debug("Received a shutdown request");
            // The null checks let Shutdown be called more than once or after a failed Initialize.
            if (_serviceHost != null)
            {
                LOG.Debug("Shutting down the run command service host");
                _serviceHost.Close();
                _serviceHost = null;
            }
            if (_queryStateHost != null)
            {
                LOG.Debug("Shutting down the query state service host");
                _queryStateHost.Close();
                _queryStateHost = null;
            }
        }

        /// <summary>
        /// KoalaRunCommand reaches this through the MainController queue; true brings the main
        /// window to the front and false hides it.
        /// </summary>
        public static void ToggleVisibility(bool showUi)
        {
            LOG.Debug("Toggling UI visibility: " + showUi);
            if (showUi)
                MainController.Instance.ViewController.BringMainWindowToFront();
            else
                MainController.Instance.ViewController.HideMainWindow();
        }

        public static void UserCancelledScript()
        {
            LOG.Debug("Received a diagnostic cancelled notification");
            // Invokes every handler added by a waiting RunDiagnostics call. Each handler releases
            // its wait only if the script state machine reads not running at that moment.
            _diagnosticRequestCancelled();
        }


        #region Diagnostics


        /// <summary>
        /// Builds a script from the diagnostic tokens, shows its running page through the main
        /// controller queue and blocks the calling thread until the script stops. It returns false
        /// only when no script could be built; otherwise it returns true once the run ends, with
        /// skippedTestKeys filled from the last script run. unrecognizedDiags comes from the script
        /// generator in both cases.
        /// </summary>
        internal static bool RunDiagnostics(string diagnostics, out string[] unrecognizedDiags, out string[] skippedTestKeys)
        {
            LOG.Debug("Running requested diagnostics: " + diagnostics);


            //Set up an event to release the wait event at the end of the script run
            ManualResetEvent waitEvent = new ManualResetEvent(false);
            // Releases the wait when the running-state machine reads false; the same delegate also
            // serves as the cancel handler, so a cancel notice re-checks the same condition.
            ExecuteOperationDelegate onStateChanged = () =>
            {
                if (!Core.Instance.StateManager.ScriptRunningStateMachine.State)
                {
                    LOG.Debug("Script running state machine stopped; setting the waitEvent");
                    waitEvent.Set();
                }
            };

            //Build the script
            unrecognizedDiags = null;
            skippedTestKeys = null;
            zalnono.Script script = ScriptUtility.GenerateScriptFromTokens(diagnostics, out unrecognizedDiags);
            if (script == null)
            {
                LOG.Debug("Could not build a diagnostic script from the input; returning null.  " + diagnostics);
                waitEvent.Dispose();
                return false;
            }

            //Start the script
            Core.Instance.StateManager.ScriptRunningStateMachine.OnStateChanged += onStateChanged;
            // Both handlers are added before the script is queued, so a script that finishes
            // quickly still sets the event; adding them afterwards could leave WaitOne blocked
            // with nothing to release it.
            _diagnosticRequestCancelled += onStateChanged;

            LOG.Debug("Running the generated script");
            IAction showScriptAction = WpfActionFactory.Get.CreateShowScriptRunningPage(new UIScriptContainer(script));
            MainController.Instance.QueueAsynchronousProcess(() =>
            {
                Core.Instance.ActionManager.Execute(showScriptAction);
            });

            LOG.Debug("Waiting for the script to complete...");
            // There is no timeout: this thread waits until the state machine or a cancel notice
            // releases it.
            waitEvent.WaitOne();
            // Read after the wait so that it reflects the run that just finished.
            skippedTestKeys = RunScriptAction.TestKeysSkippedByLastScriptRun.ToArray();

            // Removing both handlers stops later state changes or cancels from reaching the
            // disposed event.
            Core.Instance.StateManager.ScriptRunningStateMachine.OnStateChanged -= onStateChanged;
            _diagnosticRequestCancelled -= onStateChanged;
            waitEvent.Dispose();

            return true;
        }

        #endregion

        #region Tools

        internal static bool RunExternalTool(string toolName)
        {
            LOG.Debug("Received a run external tool request: " + toolName);
            // Only the text after the last dot names the tool, e.g. "a.b.DiskCheck" loads
            // "DiskCheck"; a name without dots is used whole.
            string[] nameParts = toolName.Split('.');
            RunExternalToolAction runToolAction = ExternalToolsUtility.tryLoadTool(nameParts[nameParts.Length - 1]);
            if (runToolAction == null)
                return false;
            // Runs on the calling thread, unlike the page and script actions, which are queued.
            Core.Instance.ActionManager.Execute(runToolAction);
            return true;
        }

        #endregion

        #region Show UI Page


        internal static bool ShowUiPage(string pageName)
        {
            LOG.Debug("Received a show page request: " + pageName);

            // The input is a dotted page name, optionally followed by a notification ID, split on
            // commas and spaces. For example, "X.Pages.Notifications, 42" gives lastPiece
            // "notifications" and pageNotificationID "42"; any tokens after the second are
            // ignored.
            var tokens = pageName.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string pageNotificationID = string.Empty;

            var pieces = tokens[0].Split('.');
            var lastPiece = pieces[pieces.Length - 1].ToLower();

            if (tokens.Length > 1)
                pageNotificationID = tokens[1];

            // The CUI can be directed to an individual notification on the Notifications page
            if (lastPiece == "notifications" && !string.IsNullOrEmpty(pageNotificationID))
            {
                IAction showSubPage =
                    Core.Instance.ActionFactory.CreateShowSubPageWithLinkPanel(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.Pages.Notifications.NotificationsPageAddOn"),
                        new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.LinkPanels.NotificationsSubLinkPanelAddOn"),
                        "Notifications",
                        "AllNotificationsItem",
                        new StringToIProcessUniqueIdentification(pageNotificationID));

                // An ErrorAction from the factory means the sub-page could not be built, so the
                // request reports failure instead of queuing it.
                if (showSubPage is ErrorAction)
                    return false;

                MainController.Instance.QueueAsynchronousProcess(() =>
                {
                    Core.Instance.ActionManager.Execute(showSubPage);
                });
                return true;
            }


            WPFViewController viewController = MainController.Instance.ViewController as WPFViewController;
            // The page is looked up by the lowercased last segment; a true result means the load
            // was queued, not that it finished.
            if (viewController == null || !viewController.PageExists(lastPiece))
                return false;

            MainController.Instance.QueueAsynchronousProcess(() =>
            {
                viewController.LoadDesignatedPage(lastPiece);
            });
            return true;
        }

        #endregion


        #region Parent Monitor

        /// <summary>
        /// Watches the process whose PID follows the koalaparentpid command-line option. With no
        /// option, a non-numeric value or a PID that no longer exists, nothing is watched and
        /// KoalaParentRunning stays true.
        /// </summary>
        internal static void InitializeKoalaParentMonitor()
        {
            _koalaParentProcess = null;
            KoalaParentRunning = true;
            if (MainController.Instance.CommandLineManager.HasGivenOption("koalaparentpid"))
            {
                string pidString = MainController.Instance.CommandLineManager.GetGivenOptionFromString("koalaparentpid").Argument;
                int pid;
                if (int.TryParse(pidString, out pid))
                {
                    LOG.Debug("Monitoring KOALA's parent process with PID " + pid);
                    try
                    {
                        // GetProcessById throws ArgumentException when no running process has that
                        // PID.
                        _koalaParentProcess = Process.GetProcessById(pid);
                    }
                    catch (ArgumentException)
                    {
                        _koalaParentProcess = null;
                    }
                    if (_koalaParentProcess != null)
                    {
                        // Exited is raised only when EnableRaisingEvents is set.
                        _koalaParentProcess.EnableRaisingEvents = true;
                        _koalaParentProcess.Exited += KoalaParentProcessClosed;
                    }
                    else
                    {
                        LOG.Error("Couldn't find the KOALA parent process, but it was specified in the -kppid argument.  PID was " + pid);
                    }
                }
                else
                {
                    LOG.Error("Could not parse the -koalaparentpid argument as a number.  Argument was: " + pidString);
                }
            }
        }

        /// <summary>
        /// Exited fires on a thread-pool thread, so the handling is queued through MainController
        /// instead of touching the window here.
        /// </summary>
        internal static void KoalaParentProcessClosed(object process, EventArgs args)
        {
            LOG.Debug("Detected that KOALA's parent process has closed");
            MainController.Instance.QueueAsynchronousProcess(HandleKoalaParentExit);
        }

        internal static void HandleKoalaParentExit()
        {
            // If the window is hidden, the app exits with KoalaParentProcessExited. If it is
            // visible, only the KOALA endpoints are closed and the app keeps running.
            if (!System.Windows.Application.Current.MainWindow.IsVisible)
            {
                LOG.Debug("The main window is not visible; KOALA's parent closed, so creating an exit action");
                Core.Instance.ActionManager.Execute(Core.Instance.ActionFactory.CreateExitAction(false, MeldanixExitCode.KoalaParentProcessExited));
            }
            else
            {
                LOG.Debug("KOALA's parent closed, but the main window is visible.  Setting ParentRunning = false.");
                Shutdown();
                KoalaParentRunning = false;
            }
        }

        #endregion

    }
}
