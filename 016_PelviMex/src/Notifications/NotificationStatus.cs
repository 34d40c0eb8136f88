/*
 * Declares notification status levels: none, pass, warning and fail.
 */
using System.Windows;

namespace PelviMex.Notifications
{
    public enum NotificationStatus
    {
        None,
        Pass,
        Warning,
        Fail
    }
}
