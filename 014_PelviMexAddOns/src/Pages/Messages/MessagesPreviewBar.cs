using System.Linq;
using System.Windows.Controls;
using PelviMex.AddOn;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Messages;

namespace PelviMex.AddOns.Pages.Messages
{
    /// <summary>
    /// The home page's preview of the messages: a summary line for each new message that is not dismissed, or the
    /// no-new-messages note; it follows the message manager.
    /// </summary>
    public class MessagesPreviewBar : StackPanel
    {
        public MessagesPreviewBar()
        {
            MessageManager.GetAsync(OnMessageManagerLoaded);
        }

        private void OnMessageManagerLoaded(IMessageManager messageManager)
        {
            messageManager.VisibleMessagesAdded += messages => Fill(messageManager);
            messageManager.MessagesRemoved += messages => Fill(messageManager);
            messageManager.NewMessageCountChanged += () => Fill(messageManager);
            Fill(messageManager);
        }

        private void Fill(IMessageManager messageManager)
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => Fill(messageManager));
                return;
            }

            Children.Clear();
            var newMessages = messageManager.VisibleMessages.Where(message => message.IsNew() && !message.IsDismissed()).ToList();
            if (newMessages.Count == 0)
            {
                Children.Add(new NoNewMessagesMessageContainer());
                return;
            }

            foreach (var message in newMessages)
            {
                var item = new MessageSummaryItem(message);
                item.OnMessageDismissedChanged += (sender, e) => Fill(messageManager);
                Children.Add(item);
            }
        }
    }

    /// <summary>The messages preview as an add-on, for the home page's accordion.</summary>
    [Singleton]
    public class MessagesPreviewBarAddOn : SingletonViewElementBase<MessagesPreviewBar>, ILabeled
    {
        public string Label
        {
            get { return Core.Instance.Localization.GetString("settings.alerts.categories.messages"); }
        }
    }
}
