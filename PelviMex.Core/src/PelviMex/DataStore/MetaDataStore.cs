/*
 * Wraps an AppStateDataStore so every read, write, contains and remove holds one private lock, and
 * adds typed helpers on top. The helpers store numbers as invariant-culture text and fall back to
 * a default chosen by each caller. Some values are created on first read and stored from then on,
 * such as the first run date and the per-name random numbers. Add-on data objects are cached by id
 * so observers attached through them keep hearing changes. The refresh event fires whenever
 * LastRefreshDate is set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Meldanix.DataStore;

namespace PelviMex.DataStore
{
    /// <summary>
    /// The framework's key/value store, kept in the application state store of datastorecsharp, so that values
    /// persist across runs. A key that is not there reads as "".
    /// </summary>
    public class MetaDataStore : IDataStore
    {
        private readonly AppStateDataStore _store;
        /// <summary>
        /// Guards each single store call. Helpers that read and then write, such as
        /// GetFirstRunDate, take the lock separately for each step.
        /// </summary>
        private readonly object _lock = new object();
        private event ExecuteOperationDelegate Refreshed;

        /// <summary>The stores in the database files that DataStoreSettings gives.</summary>
        public MetaDataStore() : this(new AppStateDataStore())
        {
            // Only this constructor creates the diagnostic journal. General is not assigned by
            // either constructor.
            SoftwareDiagnostic = new SoftwareDiagDataStore();
        }

        public MetaDataStore(AppStateDataStore store)
        {
            _store = store;
            // Settings is built over this store instance, so it shares the same lock and keys.
            Settings = new UserSettings(this);
        }

        public ISettings Settings { get; private set; }
        public ISoftwareDiagDataStore SoftwareDiagnostic { get; set; }
        public IGeneralDataStore General { get; set; }

        public void WriteValue(string key, string value)
        {
            // The public overload always writes to the "" group.
            WriteValue(key, value, "");
        }

        internal void WriteValue(string key, string value, string group)
        {
            // A null value is stored as "".
            lock (_lock) _store.insert(key, value ?? "", group);
        }

        public string GetValue(string key)
        {
            lock (_lock) return _store.data(key);
        }

        public bool ContainsKey(string key)
        {
            lock (_lock) return _store.contains(key);
        }

        public void Remove(string key)
        {
            lock (_lock) _store.remove(key);
        }

        internal long GetLong(string key, long fallback)
        {
            long value;
            // Parsing uses the invariant culture, so text written by WriteLong reads back the same
            // under any locale; "abc" or "" gives the fallback.
            return long.TryParse(GetValue(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : fallback;
        }

        internal void WriteLong(string key, long value)
        {
            WriteValue(key, value.ToString(CultureInfo.InvariantCulture), "");
        }

        internal bool? GetBool(string key)
        {
            bool value;
            // bool.TryParse accepts "True" or "false" in any case; anything else gives null so
            // each caller picks its own default.
            return bool.TryParse(GetValue(key), out value) ? value : (bool?)null;
        }

        /// <summary>A number in [0, 1) drawn once for the name and kept from then on.</summary>
        public double GetOrCreateRandomNumberForName(string name)
        {
            // Each name gets its own key, "random.<name>".
            string key = "random." + name;
            double value;
            if (!double.TryParse(GetValue(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                value = new Random().NextDouble();
                // The "R" format round-trips, so later reads return exactly the double drawn here.
                WriteValue(key, value.ToString("R", CultureInfo.InvariantCulture));
            }
            return value;
        }

        [Obsolete]
        public bool IsAddOnNew(IProcessUniqueIdentification id, ExecuteOperationDelegate onChange)
        {
            // Both obsolete methods add the handler to the cached add-on object on every call,
            // then return the current flag.
            IAddOnData data = GetAddOnData(id);
            data.IsNewChanged += onChange;
            return data.IsNew;
        }

        [Obsolete]
        public bool IsAddOnDismissed(IProcessUniqueIdentification id, ExecuteOperationDelegate onChange)
        {
            IAddOnData data = GetAddOnData(id);
            data.IsDismissedChanged += onChange;
            return data.IsDismissed;
        }

        /// <summary>The date of the first run: the first call records it.</summary>
        public DateTime GetFirstRunDate()
        {
            // The first call stores the current UTC ticks; later calls read that value back.
            if (!ContainsKey("FirstRunDate"))
            {
                WriteLong("FirstRunDate", DateTime.UtcNow.Ticks);
            }
            return new DateTime(GetLong("FirstRunDate", 0), DateTimeKind.Utc);
        }

        public DateTime GetFirstDailyScanDate()
        {
            // Nothing is written here; a missing value gives tick 0 (year 1, UTC).
            return new DateTime(GetLong("FirstDailyScanDate", 0), DateTimeKind.Utc);
        }

        public InstallMode GetOriginalInstallMethod()
        {
            InstallMode mode;
            // A missing or unknown value counts as Interactive.
            return Enum.TryParse(GetValue("OriginalInstallMethod"), out mode) ? mode : InstallMode.Interactive;
        }

        /// <summary>Setting it tells those registered for refresh notification.</summary>
        public DateTime LastRefreshDate
        {
            get { return new DateTime(GetLong("LastRefreshDate", 0), DateTimeKind.Utc); }
            set
            {
                // Stored as UTC ticks. A Local value is converted, and an Unspecified value is
                // treated as local by ToUniversalTime.
                WriteLong("LastRefreshDate", value.ToUniversalTime().Ticks);
                // The handler is copied before the null check, so an unsubscribe between the check
                // and the call cannot leave a null to invoke.
                var refreshed = Refreshed;
                if (refreshed != null) refreshed();
            }
        }

        public long AddonsMostRecentlyDownloadedTimeStamp
        {
            get { return GetLong("AddonsMostRecentlyDownloadedTimeStamp", 0); }
            set { WriteLong("AddonsMostRecentlyDownloadedTimeStamp", value); }
        }

        public long AlertsWereMostRecentlyEvaluatedTimeStamp
        {
            get { return GetLong("AlertsWereMostRecentlyEvaluatedTimeStamp", 0); }
            set { WriteLong("AlertsWereMostRecentlyEvaluatedTimeStamp", value); }
        }

        public void RegisterForRefreshNotification(ExecuteOperationDelegate onRefresh)
        {
            Refreshed += onRefresh;
        }

        public void UnregisterForRefreshNotification(ExecuteOperationDelegate onRefresh)
        {
            Refreshed -= onRefresh;
        }

        /// <summary>One add-on's data, the same object for each call, so that its observers hear each change.</summary>
        public IAddOnData GetAddOnData(IProcessUniqueIdentification id)
        {
            // The cache has its own lock, separate from the store lock.
            lock (_addOnData)
            {
                AddOnData data;
                if (!_addOnData.TryGetValue(id.Id, out data))
                {
                    // Each add-on's values sit under the prefix "addon.<id>.".
                    data = new AddOnData(this, "addon." + id.Id + ".");
                    _addOnData[id.Id] = data;
                }
                return data;
            }
        }

        private readonly Dictionary<string, AddOnData> _addOnData = new Dictionary<string, AddOnData>();
    }
}
