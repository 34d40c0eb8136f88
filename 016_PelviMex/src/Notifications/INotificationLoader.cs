/*
 * Declares a loader that loads notifications into a string-keyed dictionary, looks them up by id,
 * and raises an event when they are reloaded.
 */
using System.Collections.Generic;
using PelviMex.Data;

namespace PelviMex.Notifications
{
    public interface INotificationLoader
    {
        void LoadNotifications();
        Dictionary<string, INotification> Notifications { get; }
        INotification GetNotificationById( string id );

        event ExecuteOperationDelegate NotificationsReloaded;
    }
}
