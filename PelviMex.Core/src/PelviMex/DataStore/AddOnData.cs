/*
 * Maps one add-on's data onto a shared MetaDataStore by key prefix. Its own values go under prefix
 * plus "value.", and the flags and times under fixed names. Times are stored as UTC ticks. The
 * received date is written once, when no entry exists yet.
 */
using System;
using System.Globalization;

namespace PelviMex.DataStore
{
    /// <summary>
    /// What the data store keeps for one add-on, under its prefix: its own values, whether it is new or dismissed, a
    /// reminder time and the date it was first received. New until it is set otherwise.
    /// </summary>
    public class AddOnData : IAddOnData
    {
        private readonly MetaDataStore _store;
        private readonly string _prefix;

        public AddOnData(MetaDataStore store, string prefix)
        {
            _store = store;
            _prefix = prefix;
            // Only the first construction for a prefix writes the date, so later sessions keep the
            // original value.
            if (!store.ContainsKey(prefix + "ReceivedDate"))
            {
                store.WriteLong(prefix + "ReceivedDate", DateTime.UtcNow.Ticks);
            }
        }

        public event ExecuteOperationDelegate IsNewChanged;
        public event ExecuteOperationDelegate IsDismissedChanged;

        public string GetValue(string key)
        {
            // For example, with prefix "addon1." the key "color" is stored as
            // "addon1.value.color".
            return _store.GetValue(_prefix + "value." + key);
        }

        public void WriteValue(string key, string value)
        {
            _store.WriteValue(_prefix + "value." + key, value);
        }

        public void RemoveKey(string key)
        {
            _store.Remove(_prefix + "value." + key);
        }

        public bool IsNew
        {
            // A missing entry reads as true, so an add-on is new until IsNew is written.
            get { return _store.GetBool(_prefix + "IsNew") ?? true; }
            set { Set("IsNew", value, IsNewChanged); }
        }

        public bool IsDismissed
        {
            get { return _store.GetBool(_prefix + "IsDismissed") ?? false; }
            set { Set("IsDismissed", value, IsDismissedChanged); }
        }

        private void Set(string name, bool value, ExecuteOperationDelegate changed)
        {
            bool? old = _store.GetBool(_prefix + name);
            // The value is stored as the text of bool.ToString, "True" or "False".
            _store.WriteValue(_prefix + name, value.ToString());
            // A missing entry compares unequal to both true and false, so the first write always
            // raises the event. Setting IsNew to true with no entry stored fires IsNewChanged even
            // though the property already read true.
            if (old != value && changed != null) changed();
        }

        public bool IsRemindMeLater
        {
            // With no RemindAt stored, the default of 0 makes this false.
            get { return DateTime.UtcNow.Ticks < _store.GetLong(_prefix + "RemindAt", 0); }
        }

        public void RemindMeLater(TimeSpan timeSpan)
        {
            // Replaces any earlier reminder; a negative span gives a time already past, ending the
            // reminder.
            _store.WriteLong(_prefix + "RemindAt", DateTime.UtcNow.Add(timeSpan).Ticks);
        }

        public DateTime ReceivedDate
        {
            // With no entry the default of 0 gives DateTime's minimum value, marked as UTC.
            get { return new DateTime(_store.GetLong(_prefix + "ReceivedDate", 0), DateTimeKind.Utc); }
        }
    }
}
