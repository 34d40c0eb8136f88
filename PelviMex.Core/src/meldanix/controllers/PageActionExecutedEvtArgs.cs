using System;
using PelviMex.Actions;

namespace meldanix.controllers
{
    /// <summary>
    /// Tells the header, tab and link panels which page action the action manager has just executed.
    /// </summary>
    public class PageActionExecutedEvtArgs : EventArgs
    {
        public PageActionExecutedEvtArgs(IPageAction pageAction)
        {
            PageAction = pageAction;
        }

        public IPageAction PageAction { get; private set; }
    }
}
