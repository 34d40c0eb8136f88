using System.Collections.Generic;
namespace PelviMex
{
    public interface ICollectionNotifier
    {
        ICollection<KeyValuePair<string, object>> CollectionData { get; set; }

        event ExecuteOperationDelegate OnDataChanged;

        void Clear();
        void Add(KeyValuePair<string, object> data);

        /// <summary>
        /// Used only to initialize notifier after creation. Does not work during a data changed event.
        /// </summary>
        void ReNotifyDataChanged();
    }
}
