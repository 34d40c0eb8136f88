/*
 * Runs an IAction either through Execute or through ExecuteWithoutTracking.
 */
namespace PelviMex.Actions
{
    public interface IActionManager
    {
        void Execute(IAction action);
        void ExecuteWithoutTracking(IAction action);
    }
}
