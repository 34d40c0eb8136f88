using System;
using System.Collections.Generic;
using PelviMex.Actions;

namespace meldanix.controllers.actions
{
    /// <summary>
    /// Executes actions; a tracked page action that asks for it is kept in the page history.
    /// </summary>
    public class ActionManager : IActionManager
    {
        private readonly PageHistoryList _pageHistory;

        public ActionManager()
        {
            _pageHistory = new PageHistoryList(ShowAgain);
        }

        public event EventHandler<ActionExecutedEvtArgs> OnActionExecuted;

        /// <summary>The last tracked action executed.</summary>
        public IAction CurrentAction { get; private set; }

        public IPageHistoryList PageHistory
        {
            get { return _pageHistory; }
        }

        /// <summary>Raised after a tracked page action has executed.</summary>
        public event EventHandler<PageActionExecutedEvtArgs> OnPageActionExecuted;

        public void Execute(IAction action)
        {
            if (!action.CanExecute())
            {
                return;
            }
            CurrentAction = action;
            IPageAction pageAction = action as IPageAction;
            if (pageAction != null && pageAction.RecordInHistory)
            {
                _pageHistory.Add(action);
            }
            action.Execute();

            if (pageAction != null && OnPageActionExecuted != null)
            {
                OnPageActionExecuted(this, new PageActionExecutedEvtArgs(pageAction));
            }

            if (OnActionExecuted != null)
            {
                OnActionExecuted(this, new ActionExecutedEvtArgs(action));
            }
        }

        /// <summary>A page of the history shown again becomes the current action, without being added again.</summary>
        private void ShowAgain(IAction page)
        {
            CurrentAction = page;
            page.Execute();
            if (OnActionExecuted != null)
            {
                OnActionExecuted(this, new ActionExecutedEvtArgs(page));
            }
        }

        public void ExecuteWithoutTracking(IAction action)
        {
            if (action.CanExecute())
            {
                action.Execute();
            }
        }
    

        /// <summary>Executes the action on a worker thread.</summary>
        public void ExecuteAsBackgroundWork(IAction action)
        {
            new System.Threading.Thread(() => Execute(action)) { IsBackground = true }.Start();
        }
    }
}
