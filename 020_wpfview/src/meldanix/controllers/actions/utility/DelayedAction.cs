using System.Threading.Tasks;
using PelviMex.Actions;

namespace meldanix.controllers.actions.utility
{
    /// <summary>
    /// Runs another action after a delay (in milliseconds) on the user interface's thread, e.g. once a menu has closed.
    /// </summary>
    public class DelayedAction : ActionForUIElementBase
    {
        private readonly IAction action;
        private readonly int delay;

        public DelayedAction(IAction action, int delay)
        {
            this.action = action;
            this.delay = delay;
            HeaderString = "DelayedAction";
        }

        public override void Execute()
        {
            Task.Delay(delay).ContinueWith(t =>
                MainController.Instance.QueueAsynchronousProcess(() => MainController.Instance.ActionManager.Execute(action)));
        }
    }
}
