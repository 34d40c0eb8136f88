/*
 * Holds the messages: BeginLoadingMessages starts loading, AllMessages and VisibleMessages return
 * mutable List objects that callers can alter, and events report additions, removals and changes
 * to NewMessageCount. Other members show notifications and re-evaluate message status, either for
 * all messages or for one add-on ID.
 */
using System;
using System.Collections.Generic;
using PelviMex.Actions;

namespace PelviMex.AddOn
{
    public interface IMessageManager : IMessageSummaryProvider, IXmlProvider
    {
        void BeginLoadingMessages();
        List<IMessageWrapper> AllMessages { get; }
        List<IMessageWrapper> VisibleMessages { get; }
        event Action<IEnumerable<IMessageWrapper>> MessagesAdded;
        event Action<IEnumerable<IMessageWrapper>> VisibleMessagesAdded;
        event Action<IEnumerable<IMessageWrapper>> MessagesRemoved;
        event ExecuteOperationDelegate NewMessageCountChanged;
        int NewMessageCount { get; }
        void ShowNotificationThenExit();
        void ShowNotification(string addonId);
        void ReEvaluateAllMessageStatuses();
        void UpdateMessageStatusById(string addonId);
    }
}
