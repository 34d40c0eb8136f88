/*
 * Loads message add-ons from one view category, wraps each one that supplies a typed message, and
 * notifies the base class when the set of visible messages or the count of new messages may have
 * changed. Whether a message is visible depends on its severity and marketing value and on the
 * download settings for support and marketing content. Changes to those settings, and to each
 * message's dismissed and new flags, call the same base handlers again. The toast setters choose
 * localized text, an action, an image, the listed messages and a timeout for each toast kind.
 * Reads and writes of allMessages happen under a lock on that list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using PelviMex.AddOn;
using PelviMex.AddOns.Common;
using PelviMex.Loader;
using PelviMex.Utilities;
using PelviMex.View;
using PelviMex.DataStore;

namespace PelviMex.AddOns.Inc.Common
{
    [Singleton]
    public class MessageManagerAddOn : CommonMessageManagerBase
    {
        /// <summary>
        /// Set under the lock on the first BeginLoadingMessages call, so loading starts only once
        /// for each instance.
        /// </summary>
        private bool alreadyLoaded;

        /// <summary>
        /// Created on first use by the ToolbarWriter property.
        /// </summary>
        private ToolbarWriter toolbarWriter;

        public override void OnAfterLoaded()
        {
            // A change in download level can change what IsMessageVisible returns, so the visible
            // list and the new-message count are both refreshed.
            Core.Instance.Internet.Access.DownloadLevelChanged += base.OnVisibleAddMessagesChanged;
            Core.Instance.Internet.Access.DownloadLevelChanged += base.OnNewMessageCountChanged;
        }

        protected override bool IsMessageVisible(IMessageWrapper message)
        {
            // MessageWrapper gives critical messages severity 1.0, so they are shown whatever the
            // download settings are.
            if (message.Severity == 1)
            {
                return true;
            }
            else if (message.MarketingValue == 0)
            {
                // Support messages (and any wrapper left with marketing value 0) follow the
                // support-content setting, and an unset setting hides them.
                return Core.Instance.Internet.Access.DownloadSupportContent.GetValueOrDefault(false);
            }
            else
            {
                // Any nonzero marketing value, such as 1.0 for offers, follows the
                // marketing-content setting, and an unset setting hides the message.
                return Core.Instance.Internet.Access.DownloadMarketingContent.GetValueOrDefault(false);
            }
        }

        public override void BeginLoadingMessages()
        {
            // Checking and setting the flag under one lock means two concurrent callers cannot
            // both start loading.
            lock (this)
            {
                if (alreadyLoaded)
                {
                    return;
                }
                alreadyLoaded = true;
            }

            // The load call runs outside the lock, and each add-on it loads is passed to
            // OnAddOnLoaded.
            ViewCategoryLoader.LoadAddOnsInCategory("PelviMex.AddOns.Inc.Messages", OnAddOnLoaded, true);
        }

        public override void ReEvaluateAllMessageStatuses()
        {
            lock (allMessages)
            {
                foreach (IMessageWrapper w in allMessages)
                {
                    // Only messages whose add-on provides IActionItem are re-evaluated; the others
                    // are skipped.
                    IActionItem act = w.AddOn.ProvideType<IActionItem>();
                    if (act != null)
                    {
                        act.ReEvaluateStatus();
                    }
                }
            }
        }

        /// <summary>
        /// Updating the status of a single message by id does nothing here.
        /// </summary>
        public override void UpdateMessageStatusById(string addonId)
        {
        }

        private void OnAddOnLoaded(ITypeProvider addOn)
        {

            IMessageWrapper wrapper = CreateWrapper(addOn);
            // An add-on without ITypedMessage gives no wrapper, so it is not tracked and no
            // handlers are attached to its data.
            if (wrapper == null)
            {
                return;
            }

            // Visibility is computed before the lock is taken and stored with the wrapper in
            // visibleStates.
            bool isVisibleAtStart = IsMessageVisible( wrapper );

            lock (allMessages)
            {
                allMessages.Add(wrapper);
                visibleStates.Add( wrapper, isVisibleAtStart );
            }


            // Notifications are raised outside the lock, and a hidden message raises none. The
            // count handler runs only when the added message is both visible and new.
            if (isVisibleAtStart)
            {
                OnVisibleMessagesAdded( new IMessageWrapper[] { wrapper } );

                if (wrapper.IsNew())
                {
                    OnNewMessageCountChanged();
                }
            }

            // Dismissing a message refreshes both the visible list and the count, while a change
            // to the new flag refreshes only the count.
            IAddOnData data = Core.Instance.DataStore.GetAddOnData(wrapper.AddOnId);

            data.IsDismissedChanged += OnVisibleAddMessagesChanged;
            data.IsDismissedChanged += OnNewMessageCountChanged;
            data.IsNewChanged += OnNewMessageCountChanged;
        }

        public override int NewMessageCount
        {
            get
            {
                lock (allMessages)
                {
                    // Counts visible messages that are new and not dismissed. For example, three
                    // visible messages of which two are new and one of those is dismissed give 1.
                    return VisibleMessages.FindAll(message => message.IsNew() && !message.IsDismissed()).Count;
                }
            }
        }

        private static IMessageWrapper CreateWrapper(ITypeProvider addOn)
        {
            ITypedMessage typed = addOn.ProvideType<ITypedMessage>();
            if (typed != null)
            {
                return new MessageWrapper(addOn, typed);
            }
            else
            {
                return null;
            }

        }

        protected override ToolbarWriter ToolbarWriter
        {
            get
            {
                // Built on the first read and reused on later reads.
                return toolbarWriter ?? (toolbarWriter = new ToolbarWriter("PelviMex.AddOns.Inc.Home"));
            }
        }

        protected override void SetNoIssuesToastValues(IToastWindow toast, string toastType, bool newMessages)
        {
            string title;
            string description;
            // With new messages the toast uses the unread-message text, the messages page action
            // and a timeout of 9. Without them it uses the "good" text and the home page action.
            if (newMessages)
            {
                title = Core.Instance.Localization.GetString("toast.unreadMessage.title");
                description = Core.Instance.Localization.GetString("toast.unreadMessage.description");
            }
            else
            {
                title = Core.Instance.Localization.GetString("toast.good.title");
                description = Core.Instance.Localization.GetString("toast.good.description");
            }

            // Severity is None in both branches; only the image and the action follow newMessages.
            SetToastValues(toast, toastType, title, description, LaunchString, newMessages ? MessagesPageAction : Core.Instance.ActionFactory.CreateShowHomePage(), Severity.None, newMessages ? "img24_24\\toast_unread_message" : "img24_24\\toast_good", UnDismissedMessages(), 9);
        }

        protected override void SetIssuesToastValues(IToastWindow toast, string toastType, int num, Severity severity)
        {
            // Only Severity.Critical gets the critical image; every other severity gets the
            // warning image.
            SetToastValues(toast, toastType, Core.Instance.Localization.GetString("toast.addonFailure.title"), Core.Instance.Localization.GetString("toast.addonFailure.description"), LaunchString, Core.Instance.ActionFactory.CreateShowHomePage(), severity, severity == Severity.Critical ? "img24_24\\toast_critical" : "img24_24\\toast_warning", UnDismissedMessages(), 30);
        }

        protected override void SetSupportMessagesToastValues(IToastWindow toast, int num)
        {
            // The "{number}" placeholder in the localized text is replaced with num, so num = 3
            // puts "3" into the description.
            string toastDescription = Core.Instance.Localization.GetString("toast.status.support").Replace("{number}", num.ToString());
            SetToastValues( toast, "ToastSupportMessage", Core.Instance.Localization.GetString( "toast.unreadMessage.title" ), toastDescription, LaunchString, MessagesPageAction, Severity.Moderate, "img24_24\\toast_unread_message", UnDismissedMessages(), 30 );
            
        }

        protected override void SetUpdateToastValues(IToastWindow toast)
        {
            // The button text comes from "toast.update" rather than LaunchString, and the action
            // runs the update.
            SetToastValues(toast, "ToastUpdate", Core.Instance.Localization.GetString("toast.update.title"), Core.Instance.Localization.GetString("toast.update.description"), Core.Instance.Localization.GetString("toast.update"), Core.Instance.ActionFactory.CreateRunUpdate(), Severity.Moderate, "img24_24\\toast_update", UnDismissedMessages(), 30);
        }

        protected override void SetCriticalToastValues(IToastWindow toast)
        {
            // Lists only new critical messages instead of all undismissed ones, and passes 0 as
            // the timeout where the other toasts pass 30.
            SetToastValues(toast, "ToastCritical", Core.Instance.Localization.GetString("toast.criticalMessage.title"), Core.Instance.Localization.GetString("toast.criticalMessage.description"), LaunchString, MessagesPageAction, Severity.Critical, "img24_24\\toast_critical_message", NewCriticalMessages(), 0);
        }

        private static void SetToastValues(IToastWindow toast, string toastType, string title, string description, string actionText, PelviMex.Actions.IAction action, Severity severity, string statusImage, IEnumerable<IMessageWrapper> visibleMessages, int timeout)
        {
            // The title is set here, and the remaining values go to the overload that takes no
            // title.
            toast.Body.StatusTitle = title;
            SetToastValues(toast, toastType, description, actionText, action, severity, statusImage, visibleMessages, timeout);
        }
    }
}
