/*
 * Lets callers subscribe, and unsubscribe, to be told when a proxy add-on is replaced.
 */
namespace PelviMex
{
    public interface IProxyAddOnReplacementNotifier
    {
        void SubscribeToReplacementNotification(ExecuteOperationDelegate subscriber);
        void UnsubscribeToReplacementNotification(ExecuteOperationDelegate subscriber);
    }
}
