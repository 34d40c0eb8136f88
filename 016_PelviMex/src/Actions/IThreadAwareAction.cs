/*
 * Lets an IAction report whether it can execute on a background thread.
 */
namespace PelviMex.Actions
{
    public interface IThreadAwareAction : IAction
    {
        bool CanExecuteOnBackgroundThread { get; }
    }
}
