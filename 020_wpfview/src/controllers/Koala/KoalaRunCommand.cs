/*
 * WCF service type for the run-command pipe: it logs each request, passes it to KoalaManager and
 * returns the result to the caller. RunDiagnosticScript blocks until the script finishes.
 * SetMainWindowVisibility queues its work and returns at once, while RequestAppExit executes the
 * exit action on the request thread.
 */
using PelviMex;
using PelviMex.Actions;
using meldanix;
using meldanix.controllers;
using wpfview.controllers;
using meldanix.interfaces;
using PelviMex.Koala.interfaces;
using threads = System.Threading;
using wpfview.controllers.Koala;

namespace wpfview.controllers.Koala
{
    internal class KoalaRunCommand : IKoalaRunCommand
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(KoalaRunCommand));

        public void RequestAppExit()
        {
            LOG.Debug("KOALA exit action request.  Posting exit action with status MeldanixExitCode.Ok");
            // Uses exit code Ok, unlike the parent-exit path in KoalaManager.
            Core.Instance.ActionManager.Execute(Core.Instance.ActionFactory.CreateExitAction(false, MeldanixExitCode.Ok));
        }

        public bool RunDiagnosticScript(string diagnostics, out string[] unrecognizedKeys, out string[] skippedTestKeys)
        {
            LOG.Debug("Request received for diagnostics:  " + diagnostics);

            //Run the diagnostics
            bool result = KoalaManager.RunDiagnostics(diagnostics, out unrecognizedKeys, out skippedTestKeys);

            //Tell the caller the result
			string unrec = null == unrecognizedKeys ? ""  : string.Join(",", unrecognizedKeys) ;
			// Null key arrays are logged as empty text; the arrays themselves go back to the
			// caller unchanged.
			string skip = null == skippedTestKeys ? "" : string.Join(",", skippedTestKeys);
            LOG.Debug("Diagnostics complete.  Result is " + result + ", unrecogized diags were:  " + unrec + ", skipped test keys were: " + skip);
            return result;
        }

        public bool ShowUiPage(string pageName)
        {
            LOG.Debug("Received request to show a UI page:  " + pageName);
            bool result = KoalaManager.ShowUiPage(pageName);
            LOG.Debug("Returning UI result:  " + result);
            return result;
        }

        public bool RunTool(string tool)
        {
            LOG.Debug("Received request to run an external tool:  " + tool);
            bool result = KoalaManager.RunExternalTool(tool);
            LOG.Debug("Returning tool launch result:  " + result);
            return result;
        }

        public void SetMainWindowVisibility(bool visible)
        {
            LOG.Debug("Received request to make main window " + (visible ? "visible" : "invisible"));
            // Queued through MainController because it touches the window; the caller gets no
            // result telling whether the window changed.
            MainController.Instance.QueueAsynchronousProcess(() =>
            {
                KoalaManager.ToggleVisibility(visible);
            });
        }
    }
}
