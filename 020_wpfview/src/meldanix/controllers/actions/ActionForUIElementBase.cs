using PelviMex.Actions;

namespace meldanix.controllers.actions
{
    /// <summary>
    /// Base of the actions that open a dialog or act on the user interface: each names itself in HeaderString.
    /// </summary>
    public abstract class ActionForUIElementBase : IAction
    {
        public virtual string HeaderString { get; protected set; }

        /// <summary>The status a page action shows for its page (none unless the action says).</summary>
        public virtual PelviMex.AddOn.ActionItemStatus PageStatus
        {
            get { return PelviMex.AddOn.ActionItemStatus.None; }
        }

        public virtual bool CanExecute()
        {
            return true;
        }

        public abstract void Execute();
    }
}
