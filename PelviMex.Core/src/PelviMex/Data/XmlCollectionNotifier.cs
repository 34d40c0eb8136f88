using System.Collections.Generic;

namespace PelviMex.Data
{
    /// <summary>
    /// The core's test-failure notifier: the failed tests' data, each change told to OnDataChanged, and
    /// FireOnUpdatesComplete telling it once more when a page has finished its updates.
    /// </summary>
    public class XmlCollectionNotifier : ICollectionNotifier
    {
        private bool notifying;

        public ICollection<KeyValuePair<string, object>> CollectionData { get; set; } = new List<KeyValuePair<string, object>>();

        /// <summary>What the failures are reported with (the self-dispatch metadata), when it is known.</summary>
        public object Metadata { get; set; }

        public event ExecuteOperationDelegate OnDataChanged;

        public void Clear()
        {
            CollectionData.Clear();
            Notify();
        }

        public void Add(KeyValuePair<string, object> data)
        {
            CollectionData.Add(data);
            Notify();
        }

        /// <summary>Does nothing while a data-changed event is being told.</summary>
        public void ReNotifyDataChanged()
        {
            if (!notifying)
            {
                Notify();
            }
        }

        public void FireOnUpdatesComplete()
        {
            Notify();
        }

        private void Notify()
        {
            notifying = true;
            try
            {
                OnDataChanged?.Invoke();
            }
            finally
            {
                notifying = false;
            }
        }
    }
}
