/*
 * Finishes a fix session. It ends the fix transaction of the last software-diagnostic session, can
 * write the fix results to an XML file, submits tracking data, and exits when the exitoncomplete
 * option was given. Execute picks the thread: from a worker thread it does this work in place, and
 * from the UI thread it starts a new thread for it, so ExecuteInternal never runs on the UI
 * thread. With exitoncomplete, the main window is hidden as well. From a worker thread the hide is
 * queued; from the UI thread it is called directly.
 */
namespace wpfview.controllers.actions.pagenav
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Threading;
    using PelviMex;
    using PelviMex.AddOn;
    using PelviMex.DataStore;
    using meldanix.controllers;
    using meldanix.controllers.actions;
    using meldanix.controllers.actions.utility;
    using meldanix.interfaces;

    public sealed class ShowFixActionResultsPage : ActionForUIElementBase
    {
        private readonly IEnumerable<ISoftwareDiagResult> results;

        /// <summary>
        ///     Construct a ShowFixActionResultsPage action.
        /// </summary>
        /// <param name="results">
        ///     The results of the fixes.
        /// </param>
        public ShowFixActionResultsPage(IEnumerable<ISoftwareDiagResult> results)
        {
            this.HeaderString = "FixActionResultsPage";
            
            this.results = results;
        }

        #region IAction Members

        public override void Execute()
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                if (MainController.Instance.CommandLineManager.HasGivenOption("exitoncomplete"))
                {
                    // The window is a WPF object tied to the UI thread, so from a worker thread
                    // the hide call is handed to QueueAsynchronousProcess instead of being made
                    // here.
                    ExecuteOperationDelegate _showMainWindow = delegate
                    {
                        MainController.Instance.ViewController.HideMainWindow();
                    };

                    MainController.Instance.QueueAsynchronousProcess(_showMainWindow);
                }

                ExecuteInternal();
            }
            else
            {
                if (MainController.Instance.CommandLineManager.HasGivenOption("exitoncomplete"))
                {
                    MainController.Instance.ViewController.HideMainWindow();
                }
                // On the UI thread the saving and tracking move to a new thread, and Execute
                // returns right after Start.
                Thread _t = new Thread(ExecuteInternal);
                _t.Start();
            }
        }

        private void ExecuteInternal()
        {
            ISession _activeSession = Core.Instance.DataStore.SoftwareDiagnostic.GetLastSession();

            if (_activeSession != null)
            {
                // A null session or a null transaction only skips End; the steps below still run.
                IFixTransaction _fixTransac = _activeSession.GetFixTransaction(false);

                if (_fixTransac != null)
                {
                    _fixTransac.End();
                }
            }

            if (MainController.Instance.CommandLineManager.HasGivenOption("testrunoutput"))
            {
                // The argument of the testrunoutput option is the destination for the fix-session
                // XML. That XML is built from the global script-run XML appender and these
                // results.
                meldanix.helpers.Utilities.UtilSaveScriptResult.SaveFixSessionXML(MainController.Instance.CommandLineManager.GetGivenOptionFromString("testrunoutput").Argument, MainController.Instance.ScriptLogAppender.GlobalScriptRunXmlAppender, this.results);
            }

            Core.Instance.DataRedistributor.SubmitData(meldanix.tonopah.tracking.FixSessionTrackingData.GetTrackingData(this.results));

            if (MainController.Instance.CommandLineManager.HasGivenOption("exitoncomplete"))
            {
                // The exit comes last, after ending, saving and submitting, and goes through
                // ExecuteWithoutTracking.
                MainController.Instance.ActionManager.ExecuteWithoutTracking(new ExitAction(false, ExitAction.ExitCode));
            }
            
        }

        public override bool CanExecute()
        {
            return true;
        }

        #endregion
    }
}
