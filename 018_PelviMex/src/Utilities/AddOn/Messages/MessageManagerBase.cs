/*
 * Base for message managers. A subclass loads messages through BeginLoadingMessages, keeps them in
 * allMessages and visibleStates, and calls the protected On methods to raise the events. Within
 * this class, visibility is cached in visibleStates and is written only by
 * OnVisibleAddMessagesChanged. That method compares IsMessageVisible with the cached flag and
 * reports each change as an addition or a removal. Readers get copies taken under the allMessages
 * lock. NewMessageCount counts visible messages that are new and not dismissed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelviMex.Actions;
using PelviMex.AddOn;

namespace PelviMex.Utilities.AddOn.Messages
{
    /// <summary>
    /// Keeps the messages a message manager has loaded and whether each is visible (as <see cref="IsMessageVisible"/>
    /// last judged it), and raises the manager's events when they change.
    /// </summary>
    public abstract class MessageManagerBase : SingletonBase, IMessageManager
    {
        /// <summary>
        /// Guarded by locking this list itself, and the same lock also covers visibleStates.
        /// </summary>
        protected readonly List<IMessageWrapper> allMessages = new List<IMessageWrapper>();
        /// <summary>
        /// Must hold an entry for every message in allMessages. Otherwise the indexer in
        /// VisibleMessages and OnVisibleAddMessagesChanged throws KeyNotFoundException.
        /// </summary>
        protected readonly Dictionary<IMessageWrapper, bool> visibleStates = new Dictionary<IMessageWrapper, bool>();

        public event Action<IEnumerable<IMessageWrapper>> MessagesAdded;
        public event Action<IEnumerable<IMessageWrapper>> VisibleMessagesAdded;
        public event Action<IEnumerable<IMessageWrapper>> MessagesRemoved;
        public event ExecuteOperationDelegate NewMessageCountChanged;

        public abstract void BeginLoadingMessages();

        protected abstract bool IsMessageVisible(IMessageWrapper message);

        public List<IMessageWrapper> AllMessages
        {
            // Returns a copy, so callers can iterate while the list changes.
            get { lock (allMessages) return new List<IMessageWrapper>(allMessages); }
        }

        public List<IMessageWrapper> VisibleMessages
        {
            // Uses the cached visibility flags; it does not call IsMessageVisible.
            get { lock (allMessages) return allMessages.Where(message => visibleStates[message]).ToList(); }
        }

        public virtual int NewMessageCount
        {
            // Reads each message's new and dismissed flags after the copy is taken, outside the
            // lock.
            get { return VisibleMessages.Count(message => message.IsNew() && !message.IsDismissed()); }
        }

        public virtual void ShowNotificationThenExit()
        {
            // The base shows no notification; it only runs an exit action built with
            // MeldanixExitCode.Normal.
            Core.Instance.ActionManager.Execute(Core.Instance.ActionFactory.CreateExitAction(false, MeldanixExitCode.Normal));
        }

        public virtual void ShowNotification(string addonId)
        {
        }

        public virtual void ReEvaluateAllMessageStatuses()
        {
            // Iterates a copy, so the list may change during re-evaluation without breaking the
            // loop.
            foreach (IMessageWrapper message in AllMessages)
                ReEvaluate(message);
        }

        public virtual void UpdateMessageStatusById(string addonId)
        {
            // Compares the given string with the Id of each message's AddOnId.
            foreach (IMessageWrapper message in AllMessages.Where(message => message.AddOnId.Id == addonId))
                ReEvaluate(message);
        }

        private static void ReEvaluate(IMessageWrapper message)
        {
            // Messages whose add-on provides no IActionItem are skipped.
            IActionItem actionItem = message.AddOn.ProvideType<IActionItem>();
            if (actionItem != null)
                actionItem.ReEvaluateStatus();
        }

        public virtual IEnumerable<IActionItemSummary> GetExternallyExposedActionItems()
        {
            // The base exposes no action items.
            return Enumerable.Empty<IActionItemSummary>();
        }

        public XElement ToXml(string elementName)
        {
            // Only visible messages are written, each as a Message element. Two visible messages
            // give an element named elementName holding two Message children.
            return new XElement(elementName, VisibleMessages.Select(message => message.ToXml("Message")));
        }

        protected void OnMessagesAdded(IEnumerable<IMessageWrapper> messages)
        {
            // The delegate is copied before the null check, so a handler removed between the check
            // and the call cannot cause a null call.
            var handler = MessagesAdded;
            if (handler != null)
                handler(messages);
        }

        protected void OnVisibleMessagesAdded(IEnumerable<IMessageWrapper> messages)
        {
            var handler = VisibleMessagesAdded;
            if (handler != null)
                handler(messages);
        }

        protected void OnNewMessageCountChanged()
        {
            var handler = NewMessageCountChanged;
            if (handler != null)
                handler();
        }

        /// <summary>
        /// Judges each message's visibility again: those that became visible are announced as added, those that
        /// became hidden as removed.
        /// </summary>
        protected void OnVisibleAddMessagesChanged()
        {
            // Changes are collected under the lock and raised after it, so no handler runs while
            // allMessages is held.
            var added = new List<IMessageWrapper>();
            var removed = new List<IMessageWrapper>();
            lock (allMessages)
            {
                foreach (IMessageWrapper message in allMessages)
                {
                    bool visible = IsMessageVisible(message);
                    // A message cached as hidden that is now visible goes to added. One cached as
                    // visible that is now hidden goes to removed. An unchanged message goes to
                    // neither.
                    if (visible != visibleStates[message])
                        (visible ? added : removed).Add(message);
                    visibleStates[message] = visible;
                }
            }
            if (added.Count > 0)
                OnVisibleMessagesAdded(added);
            var handler = MessagesRemoved;
            if (removed.Count > 0 && handler != null)
                handler(removed);
        }
    }
}
