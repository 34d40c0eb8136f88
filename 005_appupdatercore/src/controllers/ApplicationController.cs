/*
 * Runs one pass of the updater. Initialize builds the single shared controller with its settings.
 * Start then parses the command line into an ExecutionRequest, checks for duplicate processes and
 * for OS and .NET prerequisites, sets up the proxy and dispatches on the requested function.
 * Interactive runs form a state machine: each Accept, whether from the user or from a background
 * worker finishing, reads _state and the last worker result to choose the next state or start the
 * next worker. ExitApplication is the shared exit routine and may swap the exit code when a rerun
 * is requested. The static download helpers dereference Instance, so Initialize must run before
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using appupdatercommon.utilities;
using appupdatercore.models;
using appupdatercore.applicationworkers;
using appupdatercore.interfaces;
using appupdatercore.utility;
using appupdatercore.Win32;
using appupdaterrules;

namespace appupdatercore.controllers
{
    public class ApplicationController
    {
        /// <summary>
        /// Created in the constructor, so it is never null on a controller. ProxySetup configures
        /// it, and the static download helpers use it.
        /// </summary>
        public DownloadUtility DownloadUtility { get; private set; }

        /// <summary>
        /// The current view state. OnActionAccepted switches on it, so it must already hold the
        /// working state when a worker's completion routes back into Accept.
        /// </summary>
        private ApplicationStates _state;
        /// <summary>
        /// Starts true. The terminal states in OnActionAccepted overwrite it just before exiting:
        /// failure states set true, Finished copies InstallationSuccess and NoUpdateAvailable sets
        /// false. The one-argument ExitApplication passes it on.
        /// </summary>
        private bool _shouldRunAgainIfInstructed = true;
        private IMainForm _mainForm;

        private IApplicationWorker _applicationWorker;
        /// <summary>
        /// A null value after an async worker is treated as success by OnActionAccepted. A non-null
        /// value means the worker reported a code: InvalidMasterSignature and Proxy407 get their
        /// own states, and any other code leads to WorkerFailed.
        /// </summary>
        private ApplicationWorkerResult _applicationWorkerResult;

        private static readonly object _syncRoot = new object();
        /// <summary>
        /// Volatile, so another thread reading Instance after Initialize sees the fully assigned
        /// reference.
        /// </summary>
        private static volatile ApplicationController _instance;

        public ISettings Settings { get; private set; }
        public ExecutionRequest ExecutionRequest { get; private set; }

        public Exception WorkerException { get; private set; }

        /// <summary>
        /// Set only when EnforceDependencies finds missing prerequisites while a primary function
        /// was given; it stays null otherwise.
        /// </summary>
        public MeldanixExitCode[] DependencyFailures { get; private set; }

        public string PublicKey { get; internal set; }

        public bool InstallationSuccess { get; internal set; }

        /// <summary>
        /// Private, so controllers can only be made through Initialize.
        /// </summary>
        private ApplicationController()
        {
            WorkerException = null;
            LaunchWindowsUpdate = false;
            CancelIsAccept = false;
            DownloadUtility = new DownloadUtility();
        }

        /// <summary>
        /// Returns null until Initialize has run. The static helpers below use it without a null
        /// check.
        /// </summary>
        public static ApplicationController Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// The lock serializes concurrent calls. Each call builds a fresh controller and replaces
        /// any earlier instance, so the earlier instance's state is no longer reachable through
        /// Instance.
        /// </summary>
        public static void Initialize(ISettings settings)
        {
            lock (_syncRoot)
            {
                ApplicationController controller = new ApplicationController();

                controller.Settings = settings;

                _instance = controller;
            }
        }

        /// <summary>
        /// The order matters: ExecutionRequest must exist before the duplicate check,
        /// EnforceDependencies (which reads Function), ProxySetup and the view options all read it.
        /// </summary>
        public void Start(string[] args, IMainForm mainForm)
        {
            _mainForm = mainForm;

            CommandLineManager clm = new CommandLineManager();
            CommandLineHelper.InitCommandLineManager(clm);

            int parseResult = CommandLineHelper.ParseArguments(clm, args);
            // ExitApplication ends the process through Environment.Exit, so a failed parse never
            // reaches ExecutionRequest.Create.
            if (parseResult < 0)
            {
                Logger.Instance.Error("Failed to parse arguments: " + parseResult);
                ExitApplication(parseResult);
            }

            ExecutionRequest = ExecutionRequest.Create(clm, mainForm.GetLanguage(true));

            if (ExecutionRequest.MultipleInstanceCheck)
            {
                AssertNoDuplicateInstancesExecuting();
            }

            // This call may exit, or may run the UI in Windows Update mode and then exit. The
            // steps below run only when every prerequisite passed.
            EnforceDependencies();


            ProxySetup();
            ProcessExtendedViewOptions();

            try
            {
                switch (ExecutionRequest.Function)
                {
                    case ExecutionRequest.PrimaryFunction.CheckForUpdates:
                        RunCommandLineCheckForUpdatesOnly();
                        break;

                    case ExecutionRequest.PrimaryFunction.DownloadAndInstall:
                        RunUIObeyingPrompts(RunType.Check);
                        break;

                    case ExecutionRequest.PrimaryFunction.UpdateInstalledApplications:
                        RunUIObeyingPrompts(RunType.Select);
                        break;

                    // Checks synchronously first. Only UpdateFound opens the UI, starting at the
                    // check state. Any other code, such as UpdateNotFound or a rule failure code,
                    // becomes the process exit code.
                    case ExecutionRequest.PrimaryFunction.CrashSoUpdate:
                        ApplicationWorkerResult crashResult = ExecuteCheckForUpdates();
                        if (crashResult.ExitCode == MeldanixExitCode.UpdateFound)
                        {
                            RunUIObeyingPrompts(RunType.Check);
                        }
                        else
                        {
                            ExitApplication((int) crashResult.ExitCode);
                        }
                        break;

                    // Exits with 0 once the callback returns, including when verification failed
                    // and nothing was launched.
                    case ExecutionRequest.PrimaryFunction.AULauncherUACCallback:
                        RunAULauncherUACCallback();
                        ExitApplication(0); 
                        break;

                    case ExecutionRequest.PrimaryFunction.DebugUI:
                        RunDebugUI(clm.GetGivenOptionFromString("debugui"));
                        break;
                }
            }
            catch (CommandLineException cle)
            {
                Logger.Instance.Error(cle.Message);
                ExitApplication(-13);
            }
            catch (Exception e)
            {
                Logger.Instance.Error("Run error: " + e.Message + e.StackTrace);
                // With no primary function the process exits with a fixed code. Otherwise the
                // message is shown and Start returns without calling ExitApplication.
                if( ExecutionRequest.Function == ExecutionRequest.PrimaryFunction.UnSpecified)
                {
                    ExitApplication(-36);
                }
                else
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// Works in two phases. When a certificate group is given, it installs every embedded
        /// certificate resource in that group into the LocalMachine store. It then checks the
        /// launcher file's signing certificate for a valid chain and for presence in that store
        /// before starting the file.
        /// </summary>
        private void RunAULauncherUACCallback()
        {
            if (!string.IsNullOrEmpty(ExecutionRequest.InstallCertGroup))
            {
                Logger.Instance.Info("-auluac -cert-install " + ExecutionRequest.InstallCertGroup);

                var myAssembly = Assembly.GetExecutingAssembly();

                string[] resourceNames = myAssembly.GetManifestResourceNames();
                foreach (string resource in resourceNames)
                {
                    // The trailing dot makes group "ab" skip resources under
                    // "appupdatercore.Certificates.abc.", because the whole group name must be
                    // followed by a dot.
                    if (!resource.StartsWith("appupdatercore.Certificates." + ExecutionRequest.InstallCertGroup + "."))
                    {
                        Logger.Instance.Info("-cert-install skipping " + resource);
                        continue;
                    }

                    Logger.Instance.Info("-cert-install installing " + resource);
                    X509Certificate2 certificate = X509FromResource(resource);
                    // Null means the resource could not be read as a certificate. The error is
                    // already logged, so that resource is skipped.
                    if (certificate != null)
                    {
                        ContentValidationUtility.InstallCertificateToStore("PelviMex, Inc.",
                            StoreLocation.LocalMachine, certificate);
                    }
                }
            }

            Logger.Instance.Info("-auluac " + ExecutionRequest.AULauncherPath);
            // The stream is not read. It holds the file open with FileShare.Read through
            // verification and launch, so other handles can read the file but cannot open it for
            // writing meanwhile.
            using (FileStream fs = new FileStream(ExecutionRequest.AULauncherPath, FileMode.Open, FileAccess.Read,
                                                  FileShare.Read))
            {
                X509Certificate2 certificate = ContentValidationUtility.LoadCertificateFromSignedFile(
                    ExecutionRequest.AULauncherPath);
                // A chain that fails Verify is logged, and the method returns without launching
                // anything.
                if (!certificate.Verify())
                {
                    Logger.Instance.Error("-auluac certificate on AUL is not valid: " + ExecutionRequest.AULauncherPath);
                    return;
                }

                if (!ContentValidationUtility.FindCertificateInStore("PelviMex, Inc.",
                                                           StoreLocation.LocalMachine, certificate))
                {
                    Logger.Instance.Error("-auluac certificate on AUL is not found in the " +
                                          StoreLocation.LocalMachine + "(PelviMex, Inc.) cert store: " +
                                          ExecutionRequest.AULauncherPath);
                    return;
                }


                Logger.Instance.Info("-auluac launching: " + ExecutionRequest.AULauncherPath);
                // UseShellExecute false starts the executable directly. No exit events are needed,
                // because the process is only started.
                ProcessStartInfo psi = new ProcessStartInfo(ExecutionRequest.AULauncherPath) {UseShellExecute = false};
                Process process = new Process
                                      {
                                          StartInfo = psi,
                                          EnableRaisingEvents = false
                                      };

                bool processStarted = process.Start();
                Logger.Instance.Info("-auluac launched(" + processStarted + ")");
            }
        }

        /// <summary>
        /// Reads the whole resource stream into a byte array and builds a certificate from it. A
        /// missing resource (a null stream makes the BinaryReader constructor throw) or unparsable
        /// bytes are logged, and the method returns null.
        /// </summary>
        private static X509Certificate2 X509FromResource(string resource)
        {
            try
            {
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                using (BinaryReader br = new BinaryReader(myAssembly.GetManifestResourceStream(resource)))
                {
                    byte[] raw = br.ReadBytes((int) br.BaseStream.Length);
                    return new X509Certificate2(raw);
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error("Failed to import resource(" + resource + ") as X509: " + e.Message );
            }
            return null;
        }

        /// <summary>
        /// The synchronous worker's result is returned as is when non-null. A null result is turned
        /// into a code from the request: the first rule failure code wins, then zero ready builds
        /// gives UpdateNotFound, and otherwise UpdateFound. For example, with all rules passing and
        /// 2 builds ready, the result is UpdateFound.
        /// </summary>
        private ApplicationWorkerResult ExecuteCheckForUpdates()
        {
            var checkForUpdates = new CheckForUpdatesApplicationWorker();
            ApplicationWorkerResult result = ApplicationWorkerRunSynchronously(checkForUpdates);
            if (result == null)
            {
                MeldanixExitCode exitCode = ExecutionRequest.GetFirstRuleFailureCode();
                if (exitCode != MeldanixExitCode.Success)
                {
                    result = new ApplicationWorkerResult(exitCode);
                }
                else if (ExecutionRequest.GetBuildUpdatesReadyToDownloadCount() <= 0)
                {
                    result = new ApplicationWorkerResult(MeldanixExitCode.UpdateNotFound);
                }
                else
                {
                    result = new ApplicationWorkerResult(MeldanixExitCode.UpdateFound);
                }
            }
            return result;
        }

        /// <summary>
        /// Shows no UI: the check's exit code becomes the process exit code.
        /// </summary>
        private void RunCommandLineCheckForUpdatesOnly()
        {
            ApplicationWorkerResult result = ExecuteCheckForUpdates();

            Logger.Instance.Info("Exit code for command line '" +
                        ExecutionRequest.PrimaryFunctionCommandLineArgument + "' = " +
                        result.ExitCode);

            ExitApplication((int)result.ExitCode);
        }

        /// <summary>
        /// A visible UI hides the tray icon. A hidden run shows it and initializes non-UI mode. The
        /// initial state is WindowsUpdateRecommended for the dependency path. When the Select
        /// prompt is wanted, the run waits for an Accept in the select or ready-to-check state.
        /// Otherwise the check starts at once.
        /// </summary>
        private void RunUIObeyingPrompts(RunType run)
        {
            if (ExecutionRequest.VisibleUI)
            {
                _mainForm.ShowTrayIcon( false );
            }
            else
            {
                _mainForm.ShowTrayIcon(true);
                _mainForm.InitializeNonUI();
            }

            if (run == RunType.WindowsUpdate)
            {
                _state = ApplicationStates.WindowsUpdateRecommended;
            }
            else if (ExecutionRequest.ShouldPrompt(Prompts.Select))
            {
                _state = (run == RunType.Select) ? ApplicationStates.SelectApplicationsToUpdate : ApplicationStates.ReadyToCheckForUpdates;
            }
            else
            {
                // ApplicationWorkerStartAsync already sets _state and the view; the assignment
                // below keeps the same value for the SetViewState call that follows.
                ApplicationWorkerStartAsync(ApplicationStates.CheckForUpdates, new CheckForUpdatesApplicationWorker());
                _state = ApplicationStates.CheckForUpdates;
            }

            _mainForm.SetViewState(_state);
            
            // Application.Run blocks until the message loop ends. A hidden run has no form, so its
            // loop keeps going until something calls ExitApplication.
            if (ExecutionRequest.VisibleUI)
            {
                Application.Run(_mainForm as Form);
            }
            else
            {
                Application.Run();
            }
        }

        /// <summary>
        /// Parses the debugui argument as a state name, ignoring case. On success it seeds a worker
        /// result with a fixed message and gives the first build a debug record marked for install.
        /// A bad or missing name opens the WorkerException state with the parse exception instead.
        /// </summary>
        private void RunDebugUI(CommandLineOption clo)
        {
            // Index 0 is used below, so at least one build must exist.
            if (ExecutionRequest.Builds.Length <= 0)
            {
                throw new Exception("Attempted to DebugUI w/o any builds in the registry");
            }

            ApplicationStates initialState;
            try
            {
                initialState = (ApplicationStates)Enum.Parse(typeof(ApplicationStates), clo.Argument, true);
                _applicationWorkerResult = new ApplicationWorkerResult(MeldanixExitCode.UnhandledGeneralException, "DebugUI message.");
                ExecutionRequest.Builds[0].UpdateRecord = BuildUpdateRecord.CreateDebug();
                ExecutionRequest.Builds[0].SelectedForInstall = true;
            }
            catch (Exception e)
            {
                initialState = ApplicationStates.WorkerException;
                WorkerException = e;
            }

            // A pool thread fakes a download: 101 updates from 0 to 100 out of 100 bytes, one
            // every 250 ms, about 25 seconds in all. For example, percent 40 reports 40 of 100
            // bytes.
            ThreadPool.QueueUserWorkItem(x =>
                                             {
                                                 for (int percent = 0; percent <= 100; percent++)
                                                 {
                                                     DownloadStatusInfo status =
                                                         new DownloadStatusInfo(ExecutionRequest.Builds[0]);
                                                     status.TotalBytesToDownload = 100L;
                                                     status.TotalBytesDownloaded = percent;
                                                     SetDownloadStatusInfo(status);
                                                     Thread.Sleep(250);
                                                 }
                                             }
                );

            _mainForm.ShowTrayIcon( false );
            _state = initialState;
            _mainForm.SetViewState(initialState);
            Application.Run(_mainForm as Form);
        }

        /// <summary>
        /// Compares every process name with this process's name and ignores this process's own Id.
        /// The first match exits the process. An exception while enumerating is only logged, and
        /// the run continues.
        /// </summary>
        private static void AssertNoDuplicateInstancesExecuting()
        {
            try
            {
                var currentP = Process.GetCurrentProcess();
                var processes = Process.GetProcesses();
                foreach (var process in processes)
                {
                    if ((process.ProcessName == currentP.ProcessName)
                        && (process.Id != currentP.Id))
                    {
                        Logger.Instance.Error("AssertNoDuplicateInstancesExecuting: AU already running (thier pid " + process.Id + ", our pid " + currentP.Id + ")");
                        Environment.ExitCode = -999;
                        Instance.ExitApplication(Environment.ExitCode);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error("AssertNoDuplicateInstancesExecuting: " + e.Message);
            }
        }

        /// <summary>
        /// Uses the run-again flag as the state machine last left it.
        /// </summary>
        public void ExitApplication(int code)
        {
            ExitApplication( _shouldRunAgainIfInstructed, code );
        }

        /// <summary>
        /// When the request asks for a rerun check and runAgainIfInstructed is true, the code
        /// becomes -40 whatever was passed. For example, code 0 exits as -40 and logs
        /// "ExitApplication code(-40), original(0)". A null ExecutionRequest skips the swap.
        /// </summary>
        public void ExitApplication(bool runAgainIfInstructed, int code)
        {
            var initialCode = code;

            if (ExecutionRequest != null && ExecutionRequest.CheckRunAgain) if(runAgainIfInstructed) code = -40;

            Logger.Instance.Error("ExitApplication code(" + code + ")" + (initialCode != code ? ", original(" + initialCode + ")" : ""));

            // The logger is disposed last so the earlier teardown steps can still log.
            // Environment.Exit does not return.
            if (_mainForm != null) _mainForm.ShowTrayIcon(false);
            if (BillboardLoader.Instance != null) BillboardLoader.Instance.CancelAsync();
            DisposeApplicationWorker();
            Thread.Sleep(100);
            Logger.Instance.Dispose();

            Environment.Exit(code);
        }

        /// <summary>
        /// The entry point for UI actions and internal transitions. CancelIsAccept is one-shot: it
        /// turns the next Cancel into Accept and is cleared by any action. Exceptions are logged
        /// and swallowed, so a failed transition leaves _state as it was.
        /// </summary>
        public void UpdateAction(ApplicationActions action)
        {
            try
            {
                Logger.Instance.Info("UserAction(" + action +")^ taken under ApplicationViewState(" + _state + ")");

                if (CancelIsAccept)
                {
                    if (action == ApplicationActions.Cancel)
                    {
                        action = ApplicationActions.Accept;
                    }
                    CancelIsAccept = false;
                }

                switch (action)
                {
                    case ApplicationActions.MinimizeToTray:
                        _mainForm.MinimizeToTray();
                        break;

                    case ApplicationActions.Cancel:
                    case ApplicationActions.Exit:
                        // Cancel and Exit both start the Windows Update command first when
                        // LaunchWindowsUpdate is set.
                        if (LaunchWindowsUpdate)
                        {
                            Process.Start(FileSystemHelper.GetWindowsUpdateCommand());
                        }
                        ExitApplication(0);
                        break;

                    case ApplicationActions.Accept:
                        OnActionAccepted();
                        break;
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error("UpdateAction exception: " + e.Message + e.StackTrace);
            }
        }

        /// <summary>
        /// Advances the state machine. Ready, Retry and Select states start the matching worker.
        /// Working states are reached again when their worker completes, because
        /// ApplicationWorkerFinishAsync calls Accept while _state still holds the working state.
        /// </summary>
        private void OnActionAccepted()
        {
            // A busy worker is only logged; the switch below still runs.
            if (_applicationWorker != null && _applicationWorker.IsWorkingAsync)
            {
                Logger.Instance.Info("User should never be able to 'Accept' anything while the _applicationWorker is busy");
            }

            switch (_state)
            {
                case ApplicationStates.SelectApplicationsToUpdate:
                    ApplicationWorkerStartAsync(ApplicationStates.CheckForUpdates, new CheckForUpdatesApplicationWorker());
                    break;

                case ApplicationStates.ReadyToCheckForUpdates:
                    ApplicationWorkerStartAsync(ApplicationStates.CheckForUpdates, new CheckForUpdatesApplicationWorker());
                    break;

                case ApplicationStates.CheckForUpdates:
                    // The specific worker codes are tested before the general non-null case, then
                    // rules, then ready builds, then the Download prompt. For example, a null
                    // result, passing rules and 0 ready builds give NoUpdateAvailable.
                    if (_applicationWorkerResult != null && _applicationWorkerResult.ExitCode == MeldanixExitCode.InvalidMasterSignature)
                    {
                        SetApplicationState(ApplicationStates.WindowsUpdateRecommended);
                    }

                    // Handle response code 407(MeldanixExitCode.Proxy407) here.
                    else if (_applicationWorkerResult != null && _applicationWorkerResult.ExitCode == MeldanixExitCode.Proxy407)
                    {
                        SetApplicationState(ApplicationStates.ProxyAuthRequired);
                    }
                    else if (_applicationWorkerResult != null)
                    {
                        SetApplicationState(ApplicationStates.WorkerFailed);
                    }
                    else if (ExecutionRequest.ExecuteRules && !ExecutionRequest.DidAllRulesPass())
                    {
                        SetApplicationState(ApplicationStates.RulesFailed);
                    }
                    else if (ExecutionRequest.GetBuildUpdatesReadyToDownloadCount() <= 0)
                    {
                        SetApplicationState(ApplicationStates.NoUpdateAvailable);
                    }
                    else if (!ExecutionRequest.ShouldPrompt(Prompts.Download))
                    {
                        ApplicationWorkerStartAsync(ApplicationStates.DownloadingUpdates, new DownloadUpdatesApplicationWorker());
                    }
                    else
                    {
                        SetApplicationState(ApplicationStates.ReadyToDownloadUpdates);
                    }
                    break;

                case ApplicationStates.ProxyAuthRequired:
                    ApplicationWorkerStartAsync(ApplicationStates.CheckForUpdates, new CheckForUpdatesApplicationWorker());
                    break;

                case ApplicationStates.RulesFailed:
                    // The retry worker's completion lands in the RetryRules case below, which
                    // repeats the check chain without looking at the worker result.
                    ApplicationWorkerStartAsync(ApplicationStates.RetryRules, new RetryRulesApplicationWorker());
                    break;

                case ApplicationStates.RetryRules:
                    if (ExecutionRequest.ExecuteRules && !ExecutionRequest.DidAllRulesPass())
                    {
                        SetApplicationState(ApplicationStates.RulesFailed);
                    }
                    else if (ExecutionRequest.GetBuildUpdatesReadyToDownloadCount() <= 0)
                    {
                        SetApplicationState(ApplicationStates.NoUpdateAvailable);
                    }
                    else if (!ExecutionRequest.ShouldPrompt(Prompts.Download))
                    {
                        ApplicationWorkerStartAsync(ApplicationStates.DownloadingUpdates, new DownloadUpdatesApplicationWorker());
                    }
                    else
                    {
                        SetApplicationState(ApplicationStates.ReadyToDownloadUpdates);
                    }
                    break;

                case ApplicationStates.ReadyToDownloadUpdates:
                    ApplicationWorkerStartAsync(ApplicationStates.DownloadingUpdates, new DownloadUpdatesApplicationWorker());
                    break;

                case ApplicationStates.DownloadingUpdates:
                    // Any selected build that is ready is enough to go on. For example, 3 selected
                    // builds with 1 ready give a count of 1, which moves on to install.
                    if (_applicationWorkerResult != null)
                    {
                        SetApplicationState(ApplicationStates.WorkerFailed);
                    }
                    else if (GetSuccessfulDownloadCount() <= 0)
                    {
                        SetApplicationState(ApplicationStates.RetryDownloadUpdates);
                    }
                    else if (!ExecutionRequest.ShouldPrompt(Prompts.Install))
                    {
                        ApplicationWorkerStartAsync(ApplicationStates.InstallingUpdates, new InstallUpdatesApplicationWorker());
                    }
                    else
                    {
                        SetApplicationState(ApplicationStates.ReadyToInstall);
                    }
                    break;

                case ApplicationStates.RetryDownloadUpdates:
                    ApplicationWorkerStartAsync(ApplicationStates.DownloadingUpdates, new DownloadUpdatesApplicationWorker());
                    break;

                case ApplicationStates.ReadyToInstall:
                    ApplicationWorkerStartAsync(ApplicationStates.InstallingUpdates, new InstallUpdatesApplicationWorker());
                    break;

                case ApplicationStates.InstallingUpdates:
                    if (_applicationWorkerResult != null)
                    {
                        SetApplicationState(ApplicationStates.WorkerFailed);
                    }
                    else if (GetFailedDownloadCount() > 0)
                    {
                        SetApplicationState(ApplicationStates.RetryDownloadUpdates);
                    }
                    else if (!ExecutionRequest.ShouldPrompt(Prompts.Finished))
                    {
                        UpdateAction(ApplicationActions.Exit);
                    }
                    else
                    {
                        SetApplicationState(ApplicationStates.Finished);
                    }
                    break;

                case ApplicationStates.ExitApplication:
                    UpdateAction(ApplicationActions.Exit);
                    break;

                case ApplicationStates.WorkerFailed:
                case ApplicationStates.WorkerException:
                case ApplicationStates.WindowsUpdateRecommended:
                    // Setting true lets the CheckRunAgain swap in ExitApplication apply after a
                    // failure.
                    _shouldRunAgainIfInstructed = true;
                    UpdateAction(ApplicationActions.Exit);
                    break;

                case ApplicationStates.Finished:
                    _shouldRunAgainIfInstructed = InstallationSuccess;
                    UpdateAction(ApplicationActions.Exit);
                    break;

                case ApplicationStates.NoUpdateAvailable:
                    _shouldRunAgainIfInstructed = false;
                    UpdateAction(ApplicationActions.Exit);
                    break;
            }
        }

        /// <summary>
        /// When there is no visible window, reaching one of these end states exits with 0 (or the
        /// rerun code) at once instead of waiting for an Accept. Otherwise the state is stored and
        /// shown.
        /// </summary>
        private void SetApplicationState(ApplicationStates viewState)
        {
            if (!ExecutionRequest.VisibleUI)
            {
                switch (viewState)
                {
                    case ApplicationStates.Finished:
                    case ApplicationStates.ExitApplication:
                    case ApplicationStates.WorkerFailed:
                    case ApplicationStates.WorkerException:
                    case ApplicationStates.NoUpdateAvailable:
                    case ApplicationStates.WindowsUpdateRecommended:
                        Logger.Instance.Error("Exit since UI is invisible and state is " + viewState );
                        Instance.ExitApplication(0);
                        break;
                }
            }
            _state = viewState;
            _mainForm.SetViewState(_state);
        }

        /// <summary>
        /// Keeps the worker in the field so ExitApplication can dispose it. It is not disposed
        /// here.
        /// </summary>
        private ApplicationWorkerResult ApplicationWorkerRunSynchronously(IApplicationWorker applicationWorker)
        {
            _applicationWorker = applicationWorker;
            return _applicationWorker.RunSynchronously(null);
        }

        private void ApplicationWorkerStartAsync(ApplicationStates asState, IApplicationWorker applicationWorker)
        {
            // The state and view are set before BeginAsync, so the completion callback's Accept
            // sees the working state.
            _state = asState;
            _applicationWorker = applicationWorker;
            _mainForm.SetViewState(_state);
            _applicationWorker.BeginAsync(
                null,
                null,
                ApplicationWorkerFinishAsync);
        }

        /// <summary>
        /// The result is kept only when the worker was neither cancelled nor failed. A Result that
        /// is not an ApplicationWorkerResult becomes null through the as cast and is treated as
        /// success.
        /// </summary>
        private void ApplicationWorkerFinishAsync(object sender, RunWorkerCompletedEventArgs e)
        {
            _applicationWorkerResult = e.Cancelled || e.Error != null ? null : e.Result as ApplicationWorkerResult;

            if( e.Cancelled ) 
            {
                //Canceled Do nothing
            }
            else if( e.Error != null ) 
            {
                WorkerException = e.Error;
                DisposeApplicationWorker();
                // An error shows the exception state when the Failure prompt is wanted; otherwise
                // the run exits.
                if (ExecutionRequest.ShouldPrompt(Prompts.Failure))
                {
                    SetApplicationState(ApplicationStates.WorkerException);
                }
                else
                {
                    UpdateAction(ApplicationActions.Exit);
                }
            }
            else 
            {
                DisposeApplicationWorker();            
                UpdateAction(ApplicationActions.Accept);   
            }
        }

        /// <summary>
        /// Safe to call repeatedly: the field is cleared after Dispose, so a second call returns
        /// early.
        /// </summary>
        private void DisposeApplicationWorker()
        {
            if (_applicationWorker == null)
            {
                return;
            }

            _applicationWorker.Dispose();
            _applicationWorker = null;
        }

        /// <summary>
        /// Shows a localized Yes/No confirmation with right-to-left options for RTL languages and
        /// none otherwise. Yes goes through the Exit action, so LaunchWindowsUpdate is still
        /// honoured.
        /// </summary>
        public void UserRequestExit()
        {
            var choice = MessageBox.Show(
                    P5PManager.Instance.Value("are.you.sure"),
                    P5PManager.Instance.Value("button.quit"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.None,
                    MessageBoxDefaultButton.Button1,
                    CustomerFileSupport.IsRTLLanguage ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign : 0
                            );
            if (choice == DialogResult.Yes)
            {
                UpdateAction(ApplicationActions.Exit);
            }
        }

        /// <summary>
        /// Locks a named mutex keyed by the download file name. A failed lock is treated as a
        /// duplicate download. The localized message, formatted with the file name, is shown only
        /// when the UI is visible, and the run then exits.
        /// </summary>
        public void CheckApplicationMutex(string downloadFileName, string localizedAppName)
        {
            Logger.Instance.Info("Check for duplicate file: " + downloadFileName + ", App Name = " + localizedAppName );

            if (false == _applicationDownloadMutex.Lock(downloadFileName))
            {
                Logger.Instance.Error("Duplication detected: " + downloadFileName + ", App Name = " + localizedAppName);

                string strMessage = P5PManager.Instance.Value("duplicate.download.message");
                string strCaption = P5PManager.Instance.Value("duplicate.download.caption");
                string strText = string.Format(strMessage, downloadFileName);

                if( ExecutionRequest.VisibleUI )
                {
                    MessageBox.Show(strText, strCaption);
                }
                Environment.ExitCode = -24;
                Instance.ExitApplication(Environment.ExitCode);
            }
        }
        private readonly NamedMutex _applicationDownloadMutex = new NamedMutex();

        /// <summary>
        /// Checks against Instance.PublicKey. The error text is logged only when the validator
        /// returned one.
        /// </summary>
        public static bool ValidateSignature(string xml, string tag)
        {
            string error;
            bool signatuileSucceeded = SignatureUtility.ValidateSignatureFromXml( xml, tag, Instance.PublicKey, "hash", "false", out error);
            if (!signatuileSucceeded && error != null)
            {
                Logger.Instance.Error("Signature validation failed: " + error);
            }
            return signatuileSucceeded;
        }

        public static string DownloadText(string url)
        {
            Exception throwAwayException;
            return DownloadText(url, out throwAwayException);
        }

        /// <summary>
        /// Copies the current proxy credentials first. Any exception reported through the callback
        /// is logged and returned through the out parameter, and the text result is then null.
        /// </summary>
        public static string DownloadText(string url, out Exception exception)
        {
            UpdateDownloadUtilityProxyCredentials();

            Exception ex = null;
            String downloadedString = Instance.DownloadUtility.DownloadText(url, e => ex = e);
            exception = ex;

            if (exception != null)
            {
                Logger.Instance.Error("URL: " + url + ", Download exception thrown: " + exception.Message + exception.StackTrace);
                return null;
            }
            return downloadedString;
        }

        /// <summary>
        /// Downloads the same way as DownloadText, with GetZipFile reading the response body. A
        /// reported exception is logged, and the method returns null.
        /// </summary>
        public static byte[] DownloadZipfile(string url)
        {
            UpdateDownloadUtilityProxyCredentials();

            System.Exception exception = null;
            var results = Instance.DownloadUtility.Download(url, GetZipFile, e => exception = e);
            if (exception != null)
            {
                Logger.Instance.Error("URL: " + url + ", Download exception thrown: " + exception.Message + exception.StackTrace);
                return null;
            }
            return results;
        }

        /// <summary>
        /// With an unknown length (ContentLength below 0) it reads 8192-byte chunks until ReadBytes
        /// returns none. For example, a 20000-byte body arrives as 8192, 8192, 3616, then 0, giving
        /// 20000 bytes. A known length is read in one call. Any error is logged and gives null, and
        /// the stream is always closed.
        /// </summary>
        private static byte[] GetZipFile(HttpWebResponse response)
        {
            Stream rs = null;
            try
            {
                rs = response.GetResponseStream();
                using (var br = new BinaryReader(rs))
                {
                    if (response.ContentLength < 0)
                    {
                        using (var ms = new MemoryStream())
                        {
                            byte[] chunk;
                            while ((chunk = br.ReadBytes(8192)).Length > 0) ms.Write(chunk, 0, chunk.Length);
                            return ms.ToArray();
                        }
                    }
                    return br.ReadBytes((int)response.ContentLength);
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message + e.StackTrace);
            }
            finally
            {
                if(rs != null) rs.Close();
            }
            return null;
        }

        /// <summary>
        /// Runs before each download, so credentials set on the controller after startup are used
        /// by the next download.
        /// </summary>
        private static void UpdateDownloadUtilityProxyCredentials()
        {
            Instance.DownloadUtility.UsernameForDefaultProxy = Instance.UsernameForDefaultProxy;
            Instance.DownloadUtility.PasswordForDefaultProxy = Instance.PasswordForDefaultProxy;
        }

        /// <summary>
        /// Provides access to the currently applied UI language. Ask the MainForm since it is possible that it
        /// has changed from the command line language with its installer override.
        /// </summary>
        public string GetLanguage(bool emptyIfEnglish)
        {
            return _mainForm.GetLanguage(emptyIfEnglish);
        }

        /// <summary>
        /// Prefers the worker's message and falls back to the exit code's name. It is null when
        /// there is no worker result.
        /// </summary>
        public string CurrentErrorMessage
        {
            get
            {
                if (_applicationWorkerResult != null)
                {
                    if (!string.IsNullOrEmpty(_applicationWorkerResult.Message))
                    {
                        return _applicationWorkerResult.Message;
                    }
                    return _applicationWorkerResult.ExitCode.ToString();
                }
                return null;
            }
        }

        public bool LaunchWindowsUpdate { get; set; }
        public bool CancelIsAccept { get; set; }

        public String UsernameForDefaultProxy { get; set; }
        public String PasswordForDefaultProxy { get; set; }
        public String ProxyServerName { get; internal set; }

        #region UI Events

        public delegate void DownloadStatusChangedEventHandler(DownloadStatusInfo status);

        private DownloadStatusChangedEventHandler _downloadStatusChangedEvent;

        /// <summary>
        /// The lock on this serializes subscription changes. The raise methods copy the delegate to
        /// a local, so a concurrent remove cannot null it between the check and the call.
        /// </summary>
        public event DownloadStatusChangedEventHandler DownloadStatusChanged
        {
            add
            {
                lock (this)
                    _downloadStatusChangedEvent += value;
            }
            remove
            {
                lock (this)
                    _downloadStatusChangedEvent -= value;
            }
        }

        /// <summary>
        /// Called from the RunDebugUI pool thread among others. It hands the handler and the
        /// status, as the only argument, to ThreadingUtility.
        /// </summary>
        internal void SetDownloadStatusInfo(DownloadStatusInfo status)
        {
            DownloadStatusChangedEventHandler handler = _downloadStatusChangedEvent;
            if (handler != null)
            {
                ThreadingUtility.FireEventOnCallerThread(handler, new object[] { status }, false);
            }
        }

        /// <summary>
        /// OnActionAccepted's terminal cases overwrite this value again before they exit.
        /// </summary>
        internal void SetShouldRunAgainIfInstructed(bool shouldRunAgainIfInstructed)
        {
            _shouldRunAgainIfInstructed = shouldRunAgainIfInstructed;
        }

        public delegate void BillboardLoadedEventHandler(Billboard billboard);
        
        private BillboardLoadedEventHandler _billboardLoadedEvent;

        public event BillboardLoadedEventHandler BillboardLoaded
        {
            add
            {
                lock (this)
                    _billboardLoadedEvent += value;
            }
            remove
            {
                lock (this)
                    _billboardLoadedEvent -= value;
            }
        }

        internal void NotifyBillboardLoaded(Billboard billboard)
        {
            BillboardLoadedEventHandler handler = _billboardLoadedEvent;
            if (handler != null)
            {
                ThreadingUtility.FireEventOnCallerThread(handler, new object[] { billboard }, false);
            }
        }

        #endregion


        /// <summary>
        /// Counts selected builds that have an update record not yet ready to install. For example,
        /// 3 selected builds with records, 1 of them ready, give 2.
        /// </summary>
        private int GetFailedDownloadCount()
        {
            int count = 0;
            foreach (BuildIdentifier build in ExecutionRequest.Builds)
            {
                if (build.SelectedForInstall && build.HasUpdateRecord && !build.UpdateRecord.ReadyToInstall)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Builds that are not selected or have no record count in neither this nor
        /// GetFailedDownloadCount.
        /// </summary>
        private int GetSuccessfulDownloadCount()
        {
            int count = 0;
            foreach (BuildIdentifier build in ExecutionRequest.Builds)
            {
                if (build.SelectedForInstall && build.HasUpdateRecord && build.UpdateRecord.ReadyToInstall)
                {
                    count++;
                }
            }
            return count;
        }

        public string GetDefaultBillboardPath()
        {
            string path = GetDefaultBillboardPath(GetLanguage(false));
            if (!File.Exists(path))
            {
                path = GetDefaultBillboardPath("en");
            }
            Logger.Instance.Info("Default Billboard path = " + path);
            return path;
        }

        private string GetDefaultBillboardPath(string language)
        {
            // Application.StartupPath has no trailing separator, so the literal path starts with a
            // backslash.
            return Application.StartupPath + @"\boards\updater_local_" + language + ".html";
        }

        #region Proxy setup

        /// <summary>
        /// Using Command Line options and app.config settings, craft a proxy setting for the downloader.
        /// </summary>
        private void ProxySetup()
        {
            // Starts from a null proxy. When system settings are on (the default) there is no
            // custom proxy. A custom setup with DirectConnection (the default) also leaves Proxy
            // null. Otherwise it builds a WebProxy from server and port, adding credentials only
            // for a non-empty username. For example, server "proxy" and port 8080 with no username
            // give a proxy without credentials. Any exception is logged, and Proxy is left null.
            DownloadUtility.Proxy = null;

            DownloadUtility.UseCustomProxy = !ExecutionRequest.GetProxySettingBool("UseSystemSettings", true);
            if (!DownloadUtility.UseCustomProxy) return;


            // Will we use 'Direct connection with browser detected settings
            bool directConnection = ExecutionRequest.GetProxySettingBool("DirectConnection", true);
            
            if (directConnection) return;


            try
            {
                string server = ExecutionRequest.GetProxySetting("Server", "");
                int port = ExecutionRequest.GetProxySettingInt32("Port", 0);
                string username = ExecutionRequest.GetProxySetting("Username", "");
                string password =
                    ContentEncryptionUtility.DecodeDecrypt(
                        ExecutionRequest.GetProxySetting("EncryptedPassword", ""));

                IWebProxy proxyServer = new WebProxy(server, port);
                if (!string.IsNullOrEmpty(username))
                {
                    proxyServer.Credentials = new NetworkCredential(username, password);
                }
                DownloadUtility.Proxy = proxyServer;
            }
            catch (Exception e)
            {
                Logger.Instance.Error("Error setting proxy settings: " + e.Message + e.StackTrace);
            }
        }

        #endregion

        // Allow value from Command Line options to augment view
        private void ProcessExtendedViewOptions()
        {
            // Only a non-empty title is passed on; a missing option keeps the form's own title.
            string customTitle = ExecutionRequest.GetViewOption("title", null);
            if (!string.IsNullOrEmpty(customTitle))
            {
                _mainForm.SetExtendedViewOption("title", customTitle);    
            }
        }

        /// <summary>
        /// Checks the OS, then .NET unless the config turns that check off. With no primary
        /// function, the first failure exits with its own code. Otherwise the failure codes are
        /// collected, the Windows Update UI runs (blocking in Application.Run), and the run exits
        /// with 0 once it returns. For example, SP2 plus missing .NET under a given function
        /// collects both codes.
        /// </summary>
        private void EnforceDependencies()
        {
            var failures = new List<MeldanixExitCode>();
            if (!IsGreaterThanXPSp3())
            {
                Logger.Instance.Error("EnforceXPSP3 did not pass");
                if (ExecutionRequest.Function == ExecutionRequest.PrimaryFunction.UnSpecified)
                {
                    ExitApplication(-38);
                }
                else
                {
                    failures.Add(MeldanixExitCode.OSisXPandSp3Missing);
                }
            }

            if (P5IManager.Instance.ValueAsBool("check.dot.net.dependency", true) && !IsDotNet35Sp1Installed())
            {
                Logger.Instance.Error("EnforceDotNet35SP1 did not pass");
                if (ExecutionRequest.Function == ExecutionRequest.PrimaryFunction.UnSpecified)
                {
                    ExitApplication(-30);
                }
                else
                {
                    failures.Add(MeldanixExitCode.DotNet35Sp1Missing);
                }
            }

            if (failures.Count > 0)
            {
                DependencyFailures = failures.ToArray();
                RunUIObeyingPrompts(RunType.WindowsUpdate);
                ExitApplication(0);
            }
        }

        /// <summary>
        /// Needs the NT platform and version 5.1 with service pack 3 or later: major above 5 or 5.2
        /// passes, and 5.0 fails. For 5.1 the digits are pulled from the ServicePack text, so
        /// "Service Pack 3" gives 3 and passes, "Service Pack 2" fails, and text with no number
        /// fails.
        /// </summary>
        private static bool IsGreaterThanXPSp3()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return false;

            if (Environment.OSVersion.Version.Major < 5) return false;
            if (Environment.OSVersion.Version.Major > 5) return true;

            if (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor < 1) return false;
            if (Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor > 1) return true;

            int newSPVersion;
            var re = new Regex(@"\D+");
            if (!int.TryParse(re.Replace(Environment.OSVersion.ServicePack, ""), out newSPVersion)) return false;

            return newSPVersion >= 3;
        }

        private static bool IsDotNet35Sp1Installed()
        {
            if (IsDotNetInstalled("v3.5", 1)) return true;

            return false;
        }

        /// <summary>
        /// Reads the framework's HKLM setup key. Install must exist and be nonzero, and when
        /// servicePack is above 0, SP must be at least that value. For example, Install=1 with SP=0
        /// fails for service pack 1.
        /// </summary>
        private static bool IsDotNetInstalled(string versionKey, int servicePack)
        {
            var regEntry = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\" + versionKey;
            var installed = NativeMethods.GetHKLMRegistryValueIntNullable(regEntry, "Install");
            if (!installed.HasValue || installed.Value == 0) return false;

            if (servicePack > 0)
            {
                var version = NativeMethods.GetHKLMRegistryValueIntNullable(regEntry, "SP");
                if (!version.HasValue || version.Value < servicePack) return false;
            }
            return true;
        }

        /// <summary>
        /// Select and Check choose the initial prompt state. WindowsUpdate is passed only by
        /// EnforceDependencies.
        /// </summary>
        private enum RunType
        {
            Select,
            Check,
            WindowsUpdate,
        }
    }
}
