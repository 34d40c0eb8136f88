/*
 * Collects add-on messages per category and tracks which ones are visible. BeginLoadingMessages
 * runs once, waits for add-on metadata, then loads every category listed in Categories. Each
 * loaded add-on is wrapped in a MessageWrapper and stored in the base lists under a lock. Only
 * visible wrappers are announced, and the new count is raised when a wrapper is new. Visibility
 * depends on dismissal and on whether marketing content may be downloaded. Dismissal callbacks and
 * marketing-setting observers trigger recomputation through the base change handlers.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.Loader;
using PelviMex.Utilities;
using System.Collections.Generic;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Messages;

namespace PelviMex.AddOns.Jaldalix.Common
{
    /// <summary>
	/// The MessageManager provides a central location for message access.
	/// </summary>
    [Singleton]
	public class MessageManagerAddOn : MessageManagerBase
	{
        /// <summary>
        /// MessageWrapper reads Key as Severity and Value as MarketingValue. Accessories, with
        /// marketing value 1, is the only category hidden when marketing download is off;
        /// CriticalAlert has severity 1 and NonCriticalAlert 0.5.
        /// </summary>
        public static readonly Dictionary<string, KeyValuePair<double, double>> Categories = new Dictionary<string, KeyValuePair<double, double>>{
                {"PelviMex.AddOns.Jaldalix.Value", new KeyValuePair<double, double>(0, 0)},//{severity, marketing value}
                {"PelviMex.AddOns.Jaldalix.Accessories", new KeyValuePair<double, double>(0, 1)},
                {"PelviMex.AddOns.Jaldalix.Support", new KeyValuePair<double, double>(0, 0)},
                {"PelviMex.AddOns.Jaldalix.CriticalAlert", new KeyValuePair<double, double>(1, 0)},
                {"PelviMex.AddOns.Jaldalix.NonCriticalAlert", new KeyValuePair<double, double>(.5, 0)},
            };
		/// <summary>
		/// Guarded by lock(this) so that concurrent calls to BeginLoadingMessages start loading
		/// only once.
		/// </summary>
		private bool alreadyLoaded;

        protected override bool IsMessageVisible(IMessageWrapper message)
        {
            if (message.IsDismissed())
                return false;
            // A null DownloadMarketingContent counts as disabled. A message with MarketingValue 0
            // stays visible either way; one with 1 is hidden unless download is explicitly true.
            if (!(Core.Instance.Internet.Access.DownloadMarketingContent ?? false) && message.MarketingValue > 0)
                return false;
            return true;
        }

        public override void OnAfterLoaded()
        {
            // Switching the marketing setting changes IsMessageVisible's result, so both the
            // visible set and the new count are recomputed.
            Core.Instance.Internet.Access.RegisterMarketingDownloadEnabledObserver(OnVisibleAddMessagesChanged);
            Core.Instance.Internet.Access.RegisterMarketingDownloadEnabledObserver(OnNewMessageCountChanged);
        }

        /// <summary>
        /// Starts the process to loading the messages asynchronously. 
        /// </summary>
        public override void BeginLoadingMessages()
        {
            lock(this)
            {
                // The flag is set inside the lock, so a second or concurrent call returns without
                // loading anything.
                if(alreadyLoaded)
                    return;

                alreadyLoaded = true;
            }

            GoalEventHandler onLoadedAddOnMetaData = delegate
            {
                foreach(string category in Categories.Keys)
                {
                    LoadCategory(category);
                }
            };

            // A true result means the goal is already complete, so the loader runs immediately.
            // Otherwise it is subscribed and runs when the metadata goal completes.
            if(AddOnMetaDataLoaded.Instance.IfNotCompleteSubscribe(onLoadedAddOnMetaData))
            {
                onLoadedAddOnMetaData(null);
                return;
            }
		}

        private void OnIsDismissedChanged(IMessageWrapper message)
        {
            // The dismissal callback is registered again on every firing, so later dismissal
            // changes are also reported.
            message.IsDismissed(() => OnIsDismissedChanged(message));
            OnVisibleAddMessagesChanged();
            OnNewMessageCountChanged();
        }

		private void LoadCategory(string category)
        {
            // The delegate runs once per add-on found in the category.
            ViewCategoryLoader.LoadAddOnsInCategory(category, delegate(ITypeProvider addOn)
			{
                IMessageWrapper message = new MessageWrapper(addOn, category);
                // Registered before computing visibility, so a dismissal during loading still
                // triggers recomputation.
                message.IsDismissed(() => OnIsDismissedChanged(message));
                bool visible = IsMessageVisible(message);
                // The lock keeps allMessages and visibleStates consistent with each other. Each
                // wrapper is new, so visibleStates.Add never receives a duplicate key.
                lock(allMessages)
                {
					allMessages.Add(message);
                    visibleStates.Add(message, visible);
                }

                // Hidden messages are stored but not announced; a later visibility change is
                // handled by the base change handlers.
                if(visible)
				{
                    OnMessagesAdded(new[] { message });
                    if (message.IsNew(OnNewMessageCountChanged))
                    {
                        OnNewMessageCountChanged();
                    }
                }
			}, beginLoadingCategory: true);
        }
	}
}
