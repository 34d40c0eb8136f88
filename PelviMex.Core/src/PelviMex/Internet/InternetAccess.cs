/*
 * Holds the program's download and upload levels and the content flags as text in the data store,
 * and parses them on each read. A temporary source sets an in-memory override that wins over the
 * stored level until a permanent change clears it; a permanent change stores the level together
 * with its source. Levels that do not parse read as NotYetSet, and flags that do not parse read as
 * null. Observers are plain delegates that run synchronously after a change, while
 * network-availability subscribers are wrapped in system handlers that are kept so they can be
 * removed again.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using PelviMex.DataStore;

namespace PelviMex.Internet
{
    /// <summary>
    /// The user's choice of what the program may download and upload, kept in the data store with the source of the
    /// last change. A temporary opt-in (TemporaryOptInViaPrompt, Temporary) holds for this run only and leaves the stored
    /// choice as it is. Each change of a level, or of the content choices, tells those registered.
    /// </summary>
    public class InternetAccess : IAccess
    {
        private readonly IDataStore _store;
        /// <summary>
        /// When set, overrides the stored download level; any permanent change clears it.
        /// </summary>
        private InternetAccessDownloadLevel? _temporaryDownloadLevel;
        private InternetAccessUploadLevel? _temporaryUploadLevel;
        /// <summary>
        /// Maps each caller's delegate to the wrapper registered with NetworkChange, since that
        /// exact wrapper is needed to unsubscribe.
        /// </summary>
        private readonly Dictionary<ExecuteOperationDelegate, NetworkAvailabilityChangedEventHandler> _connectionObservers =
            new Dictionary<ExecuteOperationDelegate, NetworkAvailabilityChangedEventHandler>();
        private event ExecuteOperationDelegate IsAllowedObservers;
        private event ExecuteOperationDelegate SupportDownloadObservers;
        private event ExecuteOperationDelegate MarketingDownloadObservers;

        public InternetAccess(IDataStore store)
        {
            _store = store;
        }

        public event ExecuteOperationDelegate DownloadLevelChanged;
        public event ExecuteOperationDelegate UploadLevelChanged;

        public InternetAccessDownloadLevel DownloadLevelAllowed
        {
            // An absent or unparsable stored value reads as NotYetSet.
            get { return _temporaryDownloadLevel ?? Get("internet.DownloadLevel", InternetAccessDownloadLevel.NotYetSet); }
            // Setting the property counts as a permanent change made by the user.
            set { SetOptInToDownloads(value, AccessChangeSource.User); }
        }

        public InternetAccessUploadLevel UploadLevelAllowed
        {
            get { return _temporaryUploadLevel ?? Get("internet.UploadLevel", InternetAccessUploadLevel.NotYetSet); }
            set { SetOptInToUploads(value, AccessChangeSource.User); }
        }

        private static bool IsTemporary(AccessChangeSource reason)
        {
            return reason == AccessChangeSource.TemporaryOptInViaPrompt || reason == AccessChangeSource.Temporary;
        }

        public void SetOptInToDownloads(InternetAccessDownloadLevel level, AccessChangeSource reason)
        {
            // The old level is read before the change and includes any temporary override, so a
            // temporary X followed by a permanent X counts as no change, even though the stored
            // value changed.
            InternetAccessDownloadLevel old = DownloadLevelAllowed;
            if (IsTemporary(reason))
            {
                _temporaryDownloadLevel = level;
            }
            else
            {
                // A permanent change drops the override, so what reads back is the stored value.
                _temporaryDownloadLevel = null;
                _store.WriteValue("internet.DownloadLevel", level.ToString());
                _store.WriteValue("internet.DownloadLevelSource", reason.ToString());
            }
            // Events fire only when the effective level changes, and only this download path also
            // tells the IsAllowed observers.
            if (old != level)
            {
                Tell(DownloadLevelChanged);
                Tell(IsAllowedObservers);
            }
        }

        public void SetOptInToUploads(InternetAccessUploadLevel level, AccessChangeSource reason)
        {
            InternetAccessUploadLevel old = UploadLevelAllowed;
            if (IsTemporary(reason))
            {
                _temporaryUploadLevel = level;
            }
            else
            {
                _temporaryUploadLevel = null;
                _store.WriteValue("internet.UploadLevel", level.ToString());
                _store.WriteValue("internet.UploadLevelSource", reason.ToString());
            }
            if (old != level) Tell(UploadLevelChanged);
        }

        public bool IsConnected
        {
            get { return NetworkInterface.GetIsNetworkAvailable(); }
        }

        public void SubscribeConnectionChecking(ExecuteOperationDelegate onChange)
        {
            NetworkAvailabilityChangedEventHandler handler = (sender, e) => onChange();
            lock (_connectionObservers)
            {
                // Removing any earlier wrapper first keeps one system handler per delegate, so
                // subscribing twice does not call onChange twice; the lock is re-entrant, so the
                // nested lock does not block.
                UnsubscribeConnectionChecking(onChange);
                _connectionObservers[onChange] = handler;
            }
            // onChange runs on whichever thread raises NetworkAvailabilityChanged.
            NetworkChange.NetworkAvailabilityChanged += handler;
        }

        public void UnsubscribeConnectionChecking(ExecuteOperationDelegate onChange)
        {
            NetworkAvailabilityChangedEventHandler handler;
            lock (_connectionObservers)
            {
                // A delegate that was never subscribed is ignored.
                if (!_connectionObservers.TryGetValue(onChange, out handler)) return;
                _connectionObservers.Remove(onChange);
            }
            NetworkChange.NetworkAvailabilityChanged -= handler;
        }

        public bool? DownloadMarketingContent
        {
            get { return GetBool("internet.DownloadMarketingContent"); }
            set { SetBool("internet.DownloadMarketingContent", value, MarketingDownloadObservers); }
        }

        public bool? DownloadSupportContent
        {
            get { return GetBool("internet.DownloadSupportContent"); }
            set { SetBool("internet.DownloadSupportContent", value, SupportDownloadObservers); }
        }

        public bool? UploadSerialNumber
        {
            get { return GetBool("internet.UploadSerialNumber"); }
            set { SetBool("internet.UploadSerialNumber", value, null); }
        }

        [Obsolete]
        public bool? UploadMarketingContent
        {
            get { return GetBool("internet.UploadMarketingContent"); }
            set { SetBool("internet.UploadMarketingContent", value, null); }
        }

        [Obsolete]
        public void RegisterIsAllowedObserver(ExecuteOperationDelegate onChange)
        {
            IsAllowedObservers += onChange;
        }

        [Obsolete]
        public void RegisterSupportDownloadEnabledObserver(ExecuteOperationDelegate onChange)
        {
            SupportDownloadObservers += onChange;
        }

        [Obsolete]
        public void RegisterMarketingDownloadEnabledObserver(ExecuteOperationDelegate onChange)
        {
            MarketingDownloadObservers += onChange;
        }

        [Obsolete]
        public void IsAllowedChanged()
        {
            Tell(IsAllowedObservers);
        }

        private T Get<T>(string key, T fallback) where T : struct
        {
            T value;
            // Enum.TryParse also accepts a numeric string, so a stored "7" parses even when no
            // member has the value 7.
            return Enum.TryParse(_store.GetValue(key), out value) ? value : fallback;
        }

        private bool? GetBool(string key)
        {
            bool value;
            // Anything bool.TryParse rejects, including the empty string written for null, reads
            // as null.
            return bool.TryParse(_store.GetValue(key), out value) ? value : (bool?)null;
        }

        private void SetBool(string key, bool? value, ExecuteOperationDelegate observers)
        {
            bool? old = GetBool(key);
            // null is written as "" so that it reads back as null.
            _store.WriteValue(key, value.HasValue ? value.Value.ToString() : "");
            // The write happens in every case, but observers are told only when the nullable value
            // changes, for example from null to false.
            if (old != value) Tell(observers);
        }

        private static void Tell(ExecuteOperationDelegate observers)
        {
            if (observers != null) observers();
        }
    }
}
