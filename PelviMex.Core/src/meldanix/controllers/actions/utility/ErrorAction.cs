using PelviMex;
using PelviMex.Actions;

namespace meldanix.controllers.actions.utility
{
    /// <summary>
    /// Stands where the program has no action for a request: it cannot execute, and executing it only logs the request.
    /// </summary>
    public class ErrorAction : IAction
    {
        public ErrorAction() : this("")
        {
        }

        public ErrorAction(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }

        public string HeaderString
        {
            get { return null; }
        }

        public bool CanExecute()
        {
            return false;
        }

        public void Execute()
        {
            Core.Instance.GetLogger(typeof(ErrorAction)).Error("No action for: " + Message);
        }
    }
}
