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
        private readonly PageHistoryList _pageHistory = new PageHistoryList();

        public event Action<IAction> OnActionExecuted;

        /// <summary>The last tracked action executed.</summary>
        public IAction CurrentAction { get; private set; }

        public IPageHistoryList PageHistory
        {
            get { return _pageHistory; }
        }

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
            if (OnActionExecuted != null)
            {
                OnActionExecuted(action);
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
