/*
 * Runs a wrapped action on the UI thread, after first calling the application's
 * RelaunchAfterSilentEnumeration with "Toast".
 */
using PelviMex;
using PelviMex.Actions;
using PelviMex.View;

namespace wpfview.controllers.actions.utility
{
    public class LoadUIAction : IAction
    {
        private readonly IAction action;

        public LoadUIAction(IAction wrappedAction)
        {
            this.action = wrappedAction;
        }

        public void Execute()
        {
            // Off the UI thread, Execute queues itself and returns; the queued call runs on the UI
            // thread and takes the else branch.
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(Execute);
            }
            else
            {
                Core.Instance.Application.RelaunchAfterSilentEnumeration("Toast");
                action.Execute();
            }
        }

        public string HeaderString
        {
            get { return "LoadUIAction"; }
        }

        public bool CanExecute()
        {
            return true;
        }

    }
}
