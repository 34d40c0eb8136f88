/*
 * Shows the outcome of a script run, or does something else when the run mode calls for it.
 * Execute checks in order: an ODE run saves diagnostics and then goes back or exits; a burnin run
 * saves the result file with an exit callback; the first Execute of a background-monitor run that
 * was not user-aborted submits tracking and exits; a RunScriptTweak or ScriptTask source goes back
 * in history. Otherwise Execute picks a results page for the main page style, sets it up through
 * ScriptResultPageBase when it is an IScriptResultsPage, and shows it.
 */
namespace wpfview.controllers.actions.pagenav
{
    #region Using

    using System.Linq;
    using System.Collections.Generic;
    using System.Threading;
    using zalnono;
    using meldanix.controllers;
    using meldanix.controllers.actions;
    using meldanix.controllers.actions.testing;
    using meldanix.helpers;
    using meldanix.helpers.Utilities;
    using PelviMex;
    using meldanix.models.properties;
    using meldanix.models.script;
    using wpfview.views.pages.testing.scriptresult;
    using wpfview.views.pages.testing.scriptresult.RENBELIX;
    using wpfview.views.pages.testing.scriptconfirmation.Inception;
    using appupdatercommon.utilities;
    using meldanix.tonopah.tracking;
    using PelviMex.AddOn;
    using PelviMex.Utilities.AddOn.SoftwareDiagnostics;
    using PelviMex.Utilities.Linq;
    using meldanix.views.windows.dialogs;

    #endregion

    /// <summary>
    ///     Displays script result page.
    /// </summary>
    internal class ShowScriptResultPage : BasicPageAction
    {
        private readonly Script script;
        private readonly Device device;
        /// <summary>
        /// Assigned only when burnin is in the option specification. When it is non-null, Execute
        /// saves the result file with ExitApplication as the callback and shows no page.
        /// </summary>
        private readonly CommandLineOption burninOption;
        private readonly CommandLineOption backgroundmonScriptOption;
        private readonly UIScriptContainer uiScriptContainer;

        /// <summary>
        /// Set after the rolling-history step, so that step runs at most once per instance. The
        /// burnin path returns before setting it.
        /// </summary>
        private bool testLogWritten;
        /// <summary>
        /// Cleared on the first Execute, so the background-monitor exit check runs at most once per
        /// instance.
        /// </summary>
        private bool firstRun = true;
        /// <summary>
        /// Only the dictionary constructor sets this. Execute reads softwareScansRan from it again
        /// when building the results page arguments.
        /// </summary>
        private readonly Dictionary<string, object> _arguments;
        private readonly string _scriptSourcePage;
        private readonly bool _softwareDiagnosticsRan;
        private readonly bool _shouldGoToPreviousPage;

        #region Constructors and Destructors

        /// <summary>
        ///     Construct a ShowScriptResultPage action.
        /// </summary>
        /// <param name="container">
        ///     The script container.
        /// </param>
        public ShowScriptResultPage(UIScriptContainer container)
        {
            //The next two lines are nessecary for grabbing components from the Incept view
            MainController.Instance.ViewController.SetEnabledStateOfSublinkPanel(true);
            // Execute enables the sublink panel and header bar again just before it sets the page.
            MainController.Instance.ViewController.SetEnabledStateOfHeaderBar(true);

            this.script = container.Script;
            this.device = container.Device;

            this.uiScriptContainer = container;

            if (MainController.Instance.CommandLineManager.IsOptionInSpecification("burnin"))
            {
                burninOption = MainController.Instance.CommandLineManager.GetGivenOptionFromString("burnin");
            }

            // Read unconditionally. When it is null, the background-monitor exit in Execute is
            // skipped.
            this.backgroundmonScriptOption =
                MainController.Instance.CommandLineManager.GetGivenOptionFromString("backgroundmon");
        }

        public ShowScriptResultPage(Dictionary<string, object> arguments)
        {
            _arguments = arguments;
            // Each key has a default when it is absent: null container, null source page and false
            // for softwareScansRan. Without a container, script and device stay null.
            this.uiScriptContainer = _arguments.GetValue("container", (UIScriptContainer)null);
            _scriptSourcePage = _arguments.GetValue("scriptSourcePage", (string)null);
            _softwareDiagnosticsRan = _arguments.GetValue("softwareScansRan", false);

            // Example: a scriptSourcePage of "ScriptTask" sets the flag, so Execute goes back in
            // history. A null or any other value leaves the flag false.
            _shouldGoToPreviousPage = new[] { "RunScriptTweak", "ScriptTask" }.Contains(_scriptSourcePage);

            MainController.Instance.ViewController.SetEnabledStateOfSublinkPanel(true);
            MainController.Instance.ViewController.SetEnabledStateOfHeaderBar(true);

            if (this.uiScriptContainer != null)
            {
                this.script = uiScriptContainer.Script;
                this.device = uiScriptContainer.Device;
            }

            if (MainController.Instance.CommandLineManager.IsOptionInSpecification("burnin"))
            {
                burninOption = MainController.Instance.CommandLineManager.GetGivenOptionFromString("burnin");
            }

            this.backgroundmonScriptOption =
                MainController.Instance.CommandLineManager.GetGivenOptionFromString("backgroundmon");
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// When called off the UI thread it re-queues itself through QueueAsynchronousProcess. The
        /// exit action runs only after the thread check finds it on the UI thread.
        /// </summary>
        private static void ExitApplication()
        {
            if (MainController.Instance.Core.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                MainController.Instance.QueueAsynchronousProcess(ExitApplication);
                return;
            }

            MainController.Instance.Core.ActionManager.Execute(
                MainController.Instance.Core.ActionFactory.CreateExitAction(false));
        }

        /// <summary>
        /// Saves fix issues ran as part of ODE for Windows.
        /// </summary>
        /// <param name="script">
        /// The Script object.
        /// </param>
        /// <param name="device">
        /// The Device object.
        /// </param>
        /// <param name="returnToSourcePage">
        /// value indicating whether to return the user back to the source page. (the source page if any fixes were requested).
        /// </param>
        private static void SaveOdeFixIssues(Script script, Device device, bool returnToSourcePage = false)
        {
            if(!Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                // This is the reverse of ExitApplication: when called on the UI thread it restarts
                // itself on a background thread, so the XML is written off the UI thread.
                // IsBackground lets the process end without waiting for that thread.
                new Thread(() => SaveOdeFixIssues(script, device, returnToSourcePage)) { IsBackground = true }.Start();
                return; 
             }

            // Save all diaginfo to log file.
            var _allDiags = SoftwareDiagnosticManager.Get.SoftwareDiagnostics;
            // Only diagnostics that have a Result are written.
            UtilSaveScriptResult.SaveDiagloggerXML(script, device, MainController.Instance.ScriptLogAppender.GlobalScriptRunXmlAppender, _allDiags.Where(x => x.Result != null));

            if (returnToSourcePage)
            {
                // This method now runs on a worker thread, so the go-back action is queued to the
                // UI thread.
                Core.Instance.UISynchronization.QueueTask( () =>
                {
                    Core.Instance.ActionManager.Execute(Core.Instance.ActionFactory.CreateGoBackInHistoryAction());
                });
            }
            else
            {
                ExitApplication();
            }
        }

        /// <summary>
        ///     Do the action.
        /// </summary>
        public override void Execute()
        {
            // An ODE run skips everything after this block: no log flags are set and no page is
            // shown.
            if ( PelviMex.Core.Instance.Configuration.IsODERun() )
            {
                // ODE for Windows run
                var _returnToSourcePage = MainController.Instance.CommandLineManager.HasGivenOption("fixissues") &&
                                          !string.IsNullOrEmpty(_scriptSourcePage);
                // Going back requires both the fixissues option and a known source page. Only the
                // dictionary constructor sets the source page, so an instance built from a
                // container always reaches ExitApplication here.
                SaveOdeFixIssues(script, device, _returnToSourcePage);
                return;
            }

            if (!testLogWritten)
            {
                if (this.burninOption != null)
                {
                    // A burnin run passes ExitApplication to the save call and returns without
                    // showing a page or setting testLogWritten.
                    UtilSaveScriptResult.SaveScriptResultFile(script, device, MainController.Instance.ScriptLogAppender.GlobalScriptRunXmlAppender, ExitApplication);
                    return;
                }
                else if(AppSetting.SAVE_ROLLINGHISTORY_FILENAME.StringValue != null)
                {
                    // Logging device upgrade history here...
                    UtilSaveScriptResult.SaveScriptRollingHistory(script);
                }
                // Set even when no rolling-history file name is configured, so a later Execute
                // skips this whole block.
                this.testLogWritten = true;
            }

            if (this.firstRun)
            {
                this.firstRun = false;

                // All three conditions must hold: the backgroundmon option is present, Run was the
                // background startup choice, and the script result is not user-aborted. An aborted
                // scan falls through to the normal result page.
                if (null != this.backgroundmonScriptOption &&
                    MainController.Instance.BackgroundScanChoice == BackgroundStartupDialog.BackgroundStartupChoice.Run &&
                    script.result().operatorNotEquals(TestResult.USERABORTED()))
                {
                    MainController.Instance.Core.DataRedistributor.SubmitData(new MonthlyScanTrackingData("FinishScan"));

                    MainController.Instance.ActionManager.Execute(new meldanix.controllers.actions.utility.ExitAction(false));
                    return;
                }
            }

            // Some routine took us to SWD->SoftwareRepair->ShowScriptResult() and we want to return back.
            // so, taking the user back to the page that initiated the test run.

            if (_shouldGoToPreviousPage)
            {
                // After the go-back is queued the method returns, so no results page is built for
                // these sources.
                Core.Instance.UISynchronization.QueueTask( () => {
                    Core.Instance.ActionManager.Execute(Core.Instance.ActionFactory.CreateGoBackInHistoryAction());
                });
                return;
            }

            // the following code picks the appropriate results page for the current page style.

            object page = null;
            switch (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>())
            {
                case PageStyle.RENBELIX:
                    MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton("Checkup");
                    MainController.Instance.ViewController.NavigationManager.SetCurrentLinkPanelButton(null, meldanix.interfaces.NavigationContext.Sublink);
                    page = new RENBELIXScriptResultPage(uiScriptContainer, _softwareDiagnosticsRan);
                    break;

                // Inception reuses the confirmation page from the page manager and switches it to
                // its Results state instead of creating a new page. If that page is not found,
                // page stays null and Execute returns below.
                case PageStyle.Inception:
                    // if we are on the "confirmation" page, we need to go to the result state on the script.
                    var scripPage = MainController.Instance.ViewController.PageManager
                        .getPage(IncScriptConfirmationPage.getPageFactory()) as IncScriptConfirmationPage;

                    if (scripPage != null)
                    {
                        scripPage.ChangeState(IncScriptConfirmationPage.State.Results);
                        page = scripPage;
                    }
                    break;

                default:
                    page = new ScriptResultPage(uiScriptContainer);
                    break;

            }

            if (page == null)
            {
                return;
            }

            // A page that implements IScriptResultsPage is set up through a ScriptResultPageBase
            // built around it. Its arguments are the container and, when the action came from the
            // dictionary constructor, the softwareScansRan flag.
            if (page is IScriptResultsPage)
            {
                var resultPageArgs = new Dictionary<string, object>{
                    {"container", uiScriptContainer},
                    {"scriptResultsPage", (IScriptResultsPage) page},
                };

                if (_arguments != null)
                {
                    resultPageArgs.Add("softwareScansRan",
                        _arguments.GetValue("softwareScansRan", false));
                }

                var sp = new ScriptResultPageBase(resultPageArgs);
                sp.Init();
            }

            MainController.Instance.ViewController.SetEnabledStateOfSublinkPanel(true);
            MainController.Instance.ViewController.SetEnabledStateOfHeaderBar(true);
            MainController.Instance.SetPage(page);
        }

        public override bool RecordInHistory
        {
            get
            {
                // Under Inception the action is not recorded when the last history entry is a
                // ShowScriptConfirmationPage or a ShowScriptResultPage, so a run of consecutive
                // confirmation and result steps adds no extra entries.
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Inception)
                {
                    var last = MainController.Instance.ActionManager.PageHistory.List.Last();
                    return !(last is ShowScriptConfirmationPage || last is ShowScriptResultPage);
                }
                return base.RecordInHistory;
            }
        }


        public override string HeaderString
        {
            get
            {
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Inception)
                {
                    return MeldanixLocalization.GetString("Homebutton.diagntools.title");
                }

                // The name is chosen in order: the action's device, then the device of the first
                // test run spec when the script has a single device, then the script description.
                // Example: with a device named X, the header is the localized results label
                // followed by ": X".
                string _result = MeldanixLocalization.GetString("TestResultsPage.resultsColumn") + ": ";

                if (null != device)
                {
                    return _result + this.device.name();
                }

                if (script.HasSingleDevice())
                {
                    return _result + script.testRunSpecAtIndex(0u).device().name();
                }


                return _result + script.GetDescription();
            }
        }
        #endregion
    }
}
