/*
 * Lets a running task announce that it has finished through OnTaskComplete.
 */
namespace PelviMex
{
    public interface IAsyncTask
    {
        event ExecuteOperationDelegate OnTaskComplete;
    }
}
