using PelviMex;
using PelviMex.Actions;

namespace meldanix.controllers.actions.pagenav
{
    /// <summary>
    /// Shows the page forward from the current one in the action manager's page history again.
    /// </summary>
    public class GoForwardInHistoryAction : IAction
    {
        public string HeaderString
        {
            get { return "GoForwardInHistoryAction"; }
        }

        public bool CanExecute()
        {
            ActionManager manager = Core.Instance.ActionManager as ActionManager;
            return manager != null && manager.PageHistory.CanGoForward();
        }

        public void Execute()
        {
            ActionManager manager = (ActionManager)Core.Instance.ActionManager;
            IAction page = ((PageHistoryList)manager.PageHistory).GoForward();
            if (page != null)
            {
                manager.Execute(page);
            }
        }
    }
}
