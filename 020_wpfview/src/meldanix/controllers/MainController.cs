using System;
using System.IO;
using meldanix.controllers.actions;
using meldanix.controllers.actions.utility;
using meldanix.interfaces;
using meldanix.models.properties;
using PelviMex;
using PelviMex.Actions;
using PelviMex.View;

namespace meldanix.controllers
{
    public delegate void AsyncInvokeDelegate(params object[] args);

    /// <summary>
    /// The program's controller: it holds the command line, the framework core and the user interface, and starts them.
    /// </summary>
    public class MainController
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(MainController));
        private static MainController _instance;

        private MainController()
        {
            CustomizationManager = new CustomizationManager();
            EnumerationManager = new EnumerationManager();
            UpdateManager = new UpdateManager();
            CommandLineManager = new MeldanixCommandLineManager();
            ActionManager = new ActionManager();
            DiskScannerManager = new DiskScannerManager();
            ScriptLogAppender = new ScriptLogAppenders();
            CoreImplementation core = new CoreImplementation(type => MeldanixLog.GetLogger(type))
            {
                Configuration = new CoreConfiguration(CommandLineManager),
                Localization = new CoreLocalization(),
                ActionManager = ActionManager,
                ScriptLogAppender = ScriptLogAppender,
                StateManager = new StateManager(),
                DataStore = new PelviMex.DataStore.MetaDataStore(),
                Application = new CoreApplication(),
                SystemInformation = new PelviMex.SystemInformation.EngineSystemInformation()
            };
            core.Internet = new PelviMex.Internet.Internet(core.DataStore, core.Configuration, core.GetLogger(typeof(PelviMex.Internet.Internet)));
            core.DataRedistributor = new DataRedistributor();
            var addOnLoader = new PelviMex.Loader.AddOnLoader(AppDomain.CurrentDomain.BaseDirectory);
            core.AddOnLoader = addOnLoader;
            core.AssemblyAndAddonLoader = addOnLoader;
            AddOnDownloadManager = new AddOnDownloadManager(addOnLoader);
            core.Goals = new GoalRegistry();
            core.ViewCategories = new Categories<IViewCategory>();
            core.LogicalCategories = new Categories<ILogicalCategory>(addOnLoader.LoadLogicalCategory);
            core.NavigationLinksRegistry = new NavigationLinksRegistry();
            core.AddOnInformations = new AddOnInformations();
            Core = core;
            PelviMex.Core.Instance = core;
            ExitAction.Exit = Exit;
            actions.pagenav.ShowPageAddOn.ShowPage = ShowAddOnPage;
        }

        public static MainController Instance
        {
            get { return _instance ?? (_instance = new MainController()); }
        }

        public ICore Core { get; private set; }
        public IViewController ViewController { get; set; }
        public ActionManager ActionManager { get; private set; }
        public MeldanixCommandLineManager CommandLineManager { get; private set; }
        public CustomizationManager CustomizationManager { get; private set; }
        public EnumerationManager EnumerationManager { get; private set; }
        public UpdateManager UpdateManager { get; private set; }
        public tonopah.TonopahController Tonopah { get { return tonopah.TonopahController.Instance; } }
        public DiskScannerManager DiskScannerManager { get; private set; }
        public AddOnDownloadManager AddOnDownloadManager { get; private set; }
        public ScriptLogAppenders ScriptLogAppender { get; private set; }
        public appupdatercommon.utilities.DownloadUtility DownloadUtility { get; } = new appupdatercommon.utilities.DownloadUtility();

        public bool DiskScannerRunning
        {
            get { return DiskScannerManager.IsScanningInternal; }
        }

        /// <summary>An exit action has begun to end the program.</summary>
        public bool ExitInitiated { get; private set; }

        /// <summary>KOALA started the program (it gave its process to watch) and drives it through its pipe.</summary>
        public static bool KoalaRun
        {
            get { return Instance.Core.Configuration.IsKOALARun(); }
        }

        public bool InvokeRequired
        {
            get { return ViewController.InvokeRequired; }
        }

        /// <summary>Runs the process on the user interface's thread and waits for it.</summary>
        public void Invoke(ExecuteOperationDelegate process)
        {
            ViewController.Invoke(process);
        }

        /// <summary>Runs the process with the arguments on the user interface's thread later, without waiting for it.</summary>
        public void BeginInvoke(AsyncInvokeDelegate process, params object[] args)
        {
            ViewController.QueueAsynchronousProcess(() => process(args));
        }

        /// <summary>The program runs the monthly background scan.</summary>
        public bool IsAppRunningInBackground()
        {
            return CommandLineManager.HasGivenOption("backgroundmon");
        }

        /// <summary>What was chosen for the monthly background scan: a background run runs it unless told otherwise.</summary>
        public meldanix.views.windows.dialogs.BackgroundStartupDialog.BackgroundStartupChoice BackgroundScanChoice
        {
            get { return _backgroundScanChoice ?? (IsAppRunningInBackground() ? meldanix.views.windows.dialogs.BackgroundStartupDialog.BackgroundStartupChoice.Run : meldanix.views.windows.dialogs.BackgroundStartupDialog.BackgroundStartupChoice.None); }
            set { _backgroundScanChoice = value; }
        }

        private meldanix.views.windows.dialogs.BackgroundStartupDialog.BackgroundStartupChoice? _backgroundScanChoice;

        /// <summary>Asserts that the caller runs on the user interface's thread.</summary>
        public void AssertIsMainUIThread()
        {
            System.Diagnostics.Debug.Assert(!InvokeRequired, "Not called on the user interface's thread");
        }

        public void SetPage(object page)
        {
            ViewController.SetPage(page);
        }

        /// <summary>Puts an add-on's page on screen, on the UI thread, with its link-panel buttons selected.</summary>
        private void ShowAddOnPage(actions.pagenav.ShowPageAddOn action, object page)
        {
            if (InvokeRequired)
            {
                Invoke(() => ShowAddOnPage(action, page));
                return;
            }

            SetPage(page);
            if (action.LinkPanelButton != null)
            {
                ViewController.NavigationManager.SetCurrentLinkPanelButton(action.LinkPanelButton);
            }
            if (action.SubLinkPanelButton != null)
            {
                ViewController.NavigationManager.SetCurrentLinkPanelButton(action.SubLinkPanelButton, NavigationContext.SecondTier);
            }
        }

        public void QueueAsynchronousProcess(ExecuteOperationDelegate process)
        {
            ViewController.QueueAsynchronousProcess(process);
        }

        public static void InitCommandLineManagerWithArgs(string[] args)
        {
            Instance.CommandLineManager.Initialize(args);
            var lang = Instance.CommandLineManager.GetGivenOptionFromString("lang");
            if (lang != null)
            {
                MeldanixLocalization.Language = lang.Argument;
            }
        }

        /// <summary>Tells the user how the program is started, after a command line it could not take.</summary>
        public static void ProcessSimpleRequest()
        {
            Instance.ViewController.ShowMessageBox(
                MeldanixLocalization.GetString("commandline.invalid") + " " + Instance.CommandLineManager.Error +
                Environment.NewLine + Environment.NewLine + MeldanixLocalization.GetString("commandline.usage") +
                Environment.NewLine + Instance.CommandLineManager.GetUsage(),
                MeldanixLocalization.GetString("title"));
        }

        /// <summary>The log file in the program's data folder, at the level the settings give.</summary>
        public void ConfigureLogging()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MelvaTo", "logs");
            MeldanixLog.Configure(Path.Combine(folder, AppSetting.LOG_FILENAME.StringValue), AppSetting.LOG_DEBUG.BoolValue);
        }

        /// <summary>
        /// Starts the program: logging, the diagnostics engine's licence check (AuthenticationFailed when refused), then
        /// the start behind it.
        /// </summary>
        public void Start(string[] args)
        {
            ConfigureLogging();
            LOG.Info("Starting with: " + string.Join(" ", args));

            zalnono.asapicsharp.checkAuthentication();
            StartAuthenticated();
        }

        /// <summary>
        /// The start behind the licence check: the engine and its background system information, the script logs, the
        /// add-ons, then the user interface, which runs until the program ends and shows the first page once its main
        /// window is shown.
        /// </summary>
        public void StartAuthenticated()
        {
            zalnono.asapicsharp.openConnection();
            EnumerationManager.LaunchBackgroundSystemInformation();
            InitXmlAppenders(false);
            StartAddOns();

            GUIDisplayed.Instance.IfNotCompleteSubscribe(goal => ShowStartPage());
            ViewController.Start();
        }

        /// <summary>
        /// The first page: the deferred start goes on, as on the first click of JALDALIX's link panel, and the page that
        /// <see cref="StartPageName"/> names is shown (home when the user interface has no page of that name).
        /// </summary>
        public void ShowStartPage()
        {
            StartDeferred();
            PostUILaunchProcesses();
            string page = StartPageName();
            ViewController.LoadDesignatedPage(ViewController.PageExists(page) ? page : "home");
        }

        /// <summary>The first page's name: the setting startup.page, overridden by -lttstartingpage, then by -adminaction.</summary>
        public string StartPageName()
        {
            string startupPage = AppSetting.STARTUP_PAGE.StringValue;
            var givenPage = CommandLineManager.GetGivenOptionFromString("lttstartingpage");
            if (givenPage != null)
            {
                startupPage = givenPage.Argument;
            }
            givenPage = CommandLineManager.GetGivenOptionFromString("adminaction");
            if (givenPage != null)
            {
                startupPage = givenPage.Argument;
            }
            return startupPage;
        }

        /// <summary>
        /// Starts the add-ons: the engine's enumeration completes the goals that wait for it, the add-on assemblies of
        /// the AddOns folder are read, and the add-ons of no category are created (those of a category when it is shown).
        /// </summary>
        public void StartAddOns()
        {
            addOnsStarted = true;
            EnumerationManager.OnEnumerationFinished += (sender, e) => OnEnumerationFinished();
            if (EnumerationManager.HasFirstEnumerationHappened)
            {
                OnEnumerationFinished();
            }
            var loader = (PelviMex.Loader.IAssemblyAndAddonLoaderPrivate)Core.AssemblyAndAddonLoader;
            loader.BeginLoadingMetadataFromAssemblies();
            loader.BeginLoadingAddOns();
        }

        private bool addOnsStarted;

        /// <summary>Starts what the first page waits for: the add-ons, unless they are started already.</summary>
        public void StartDeferred()
        {
            if (!addOnsStarted)
            {
                StartAddOns();
            }
        }

        /// <summary>Once the window is up, the engine's background system information goes on.</summary>
        public void PostUILaunchProcesses()
        {
            EnumerationManager.ResumeSystemInformation();
        }

        private static void OnEnumerationFinished()
        {
            PreEnumerationCompleted.Instance.OnComplete();
            SystemInformationGathered.Instance.OnComplete();
        }

        /// <summary>Has the engine write each script run into the global and the unfiltered script logs; clears them when asked.</summary>
        public void InitXmlAppenders(bool clear)
        {
            ScriptLogAppender.InitializeAppender(PelviMex.ScriptLogAppender.GlobalScriptLogAppender);
            ScriptLogAppender.InitializeAppender(PelviMex.ScriptLogAppender.UnfilteredScriptLogAppender);
            if (clear)
            {
                ScriptLogAppender.Clear();
            }
        }

        private void Exit(ExitAction action)
        {
            if (action.ShowPrompt && ViewController != null &&
                ViewController.ShowMessageBox(MeldanixLocalization.GetString("exit.confirm"), MeldanixLocalization.GetString("title"),
                    MELDANIXMessageBoxOption.YES_NO) != MELDANIXMessageBoxReturn.YES)
            {
                return;
            }
            ExitInitiated = true;
            LOG.Info("Exiting with code " + action.Code);
            Environment.Exit((int)action.Code);
        }
    }
}
