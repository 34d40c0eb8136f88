using PelviMex.AddOn;
using PelviMex.Utility;
using System;
using System.Windows.Controls;

namespace PelviMex.View
{
    /// <summary>
    /// Interface to the notification icon in the Windows Notification Area
    /// </summary>
    public interface ITrayIcon
    {
        event EventHandler Clicked;

        void Show();
        void Show(string title, string message, int timeout);
        void Hide();
    }
}
