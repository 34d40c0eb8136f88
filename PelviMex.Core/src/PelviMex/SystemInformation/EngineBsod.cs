using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PelviMex.SystemInformation
{
    /// <summary>
    /// The crashes of one kind (one bug check caused by one driver), oldest first, with the troubleshooting tasks of the
    /// task factories that apply to its bug check. Its fix/view status is kept in the data store with the time of the
    /// crash it was recorded for: a newer crash opens it again, and it is completed once every task is done since the last crash.
    /// </summary>
    public class EngineBsod : IBsod
    {
        private List<EngineBsodOccurrence> _occurrences = new List<EngineBsodOccurrence>();
        private readonly Lazy<List<ITask>> _tasks;

        public EngineBsod(string key, IEnumerable<ITaskFactory> factories)
        {
            Key = key;
            _tasks = new Lazy<List<ITask>>(() => factories
                .Where(factory => factory.ApplicableBugChecks.Any(code => string.Equals(code, BugCheck, StringComparison.OrdinalIgnoreCase)))
                .Select(factory => factory.CreateTask()).ToList());
        }

        internal void SetOccurrences(IEnumerable<EngineBsodOccurrence> occurrences)
        {
            _occurrences = occurrences.OrderBy(occurrence => occurrence.Timestamp).ToList();
        }

        private EngineBsodOccurrence Last { get { return _occurrences.Last(); } }

        public string Key { get; private set; }
        public string Label { get { return Message; } }
        public string Message { get { return Last.Message; } }
        public string BugCheck { get { return Last.BugCheck; } }
        public string Parameters { get { return Last.BugCheckParameters; } }
        public string Cause { get { return Last.Cause; } }
        public string Driver { get { return Last.Driver; } }
        public IEnumerable<IBsodOccurrence> Occurences { get { return _occurrences; } }
        public IEnumerable<ITask> Tasks { get { return _tasks.Value; } }

        public event ExecuteOperationDelegate StatusChanged = delegate { };

        private string StatusKey { get { return "bsod." + Key + ".status"; } }

        public BsodStatus Status
        {
            get
            {
                if (Tasks.Any() && Tasks.All(task => task.CompletionTime(Last.Timestamp).HasValue))
                    return BsodStatus.Completed;
                var recorded = Core.Instance.DataStore.GetValue(StatusKey).Split(' ');
                if (recorded.Length != 2)
                    return BsodStatus.New;
                if (long.Parse(recorded[1], CultureInfo.InvariantCulture) < Last.Timestamp.Ticks)
                    return BsodStatus.Open;
                return (BsodStatus)Enum.Parse(typeof(BsodStatus), recorded[0]);
            }
        }

        private void Record(BsodStatus status)
        {
            Core.Instance.DataStore.WriteValue(StatusKey, status + " " + Last.Timestamp.Ticks.ToString(CultureInfo.InvariantCulture));
            StatusChanged();
        }

        public void RecordFix()
        {
            Record(BsodStatus.Fixed);
        }

        public void RecordView()
        {
            Record(BsodStatus.Viewed);
        }
    }
}
