/*
 * Declares notifications and their buttons. A notification has ids, texts, buttons, a custom UI
 * flag and element, a status, trigger and received dates, and read, archived and deleted flags. A
 * button has enabled and visible state, a name and text, a click handler and a refresh event.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;
using PelviMex.Data;
using PelviMex.Internet;

namespace PelviMex.Notifications
{
    public interface IButton
    {
        bool Enabled { get; }
        bool Visible { get; }
        string ButtonName { get; }
        string ButtonText { get; }
        void OnButtonclick();
        event ExecuteOperationDelegate RefreshInformation;
    }
 
    /// <summary>
    /// Interface for a notification object
    /// </summary>
    public interface INotification
    {
        bool ContainsCustomUi { get; set; }
        bool ShouldEnforceSevenDayGracePeriod { get; set; }

        string Id { get; set; }
        string TrackingName { get; set; }
        string Title { get; set; }
        string ShortDescription { get; set; }
        string FullDescription { get; set; }

        List<IButton> Buttons { get; set; }

        UIElement CustomUi { get; }
        /// <summary>
        /// Status has only a getter, unlike the read, archived and deleted flags.
        /// </summary>
        NotificationStatus Status { get; }
        DateTime TriggerDate { get; set; }
        DateTime ReceivedDate { get; set; }

        bool Read { get; set; }
        bool Archived { get; set; }
        bool Deleted { get; set; }
    }
}
