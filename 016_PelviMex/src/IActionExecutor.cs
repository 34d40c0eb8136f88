/*
 * Runs an action that is chosen by its string name.
 */
namespace PelviMex
{
    public interface IActionExecutor
    {
        void RunAction(string name);
    }
}
