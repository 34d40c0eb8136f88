using PelviMex.Actions;

namespace meldanix.controllers.actions
{
    /// <summary>
    /// Base of the actions that open a dialog or act on the user interface: each names itself in HeaderString.
    /// </summary>
    public abstract class ActionForUIElementBase : IAction
    {
        public virtual string HeaderString { get; protected set; }

        public virtual bool CanExecute()
        {
            return true;
        }

        public abstract void Execute();
    }
}
