/*
 * Exposes a notification label, separate from ILabeled.Label.
 */
namespace PelviMex
{
    public interface INotificationLabeled
    {
        string NotificationLabel { get; }
    }
}
