using PelviMex;
using PelviMex.Actions;

namespace meldanix.controllers.actions.pagenav
{
    /// <summary>
    /// Shows the page back from the current one in the action manager's page history again.
    /// </summary>
    public class GoBackInHistoryAction : IAction
    {
        public string HeaderString
        {
            get { return "GoBackInHistoryAction"; }
        }

        public bool CanExecute()
        {
            ActionManager manager = Core.Instance.ActionManager as ActionManager;
            return manager != null && manager.PageHistory.CanGoBack();
        }

        public void Execute()
        {
            ActionManager manager = (ActionManager)Core.Instance.ActionManager;
            IAction page = ((PageHistoryList)manager.PageHistory).GoBack();
            if (page != null)
            {
                manager.Execute(page);
            }
        }
    }
}
