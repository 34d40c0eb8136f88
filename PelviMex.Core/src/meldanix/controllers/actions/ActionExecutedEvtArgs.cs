using System;
using PelviMex.Actions;

namespace meldanix.controllers.actions
{
    /// <summary>The action that the action manager has just executed.</summary>
    public class ActionExecutedEvtArgs : EventArgs
    {
        public ActionExecutedEvtArgs(IAction action)
        {
            Action = action;
        }

        public IAction Action { get; private set; }
    }
}
