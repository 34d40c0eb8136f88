/*
 * Describes one scheduled run of a command, with its schedule stored in the metadata store under
 * keys prefixed by "task.<name>.". A task exists exactly when its NextRun key is present.
 * Frequency, Features and the stored command are read back from the store on every access, so each
 * instance reflects the current stored state. CreateNew writes all four keys and Delete removes
 * them. Both then call Changed with the enabled state captured before the write, so enabled-change
 * listeners are called only when that state flips. Listeners are keyed by add-on name, one per
 * add-on for each kind.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace PelviMex.DataStore
{
    /// <summary>
    /// A scheduled run of the program (command and arguments), with its next run, frequency and features kept in the
    /// data store under "task.&lt;name&gt;."; the task is enabled unless its features hold Disabled. Those registered
    /// hear of each change.
    /// </summary>
    public class MeldanixTask : IMeldanixTask
    {
        private readonly MetaDataStore _store;
        private readonly string _key;
        /// <summary>
        /// Keyed by add-on, so registering again under the same add-on replaces its earlier
        /// listener.
        /// </summary>
        private readonly Dictionary<string, ExecuteOperationDelegate> _onEnabledChange = new Dictionary<string, ExecuteOperationDelegate>();
        private readonly Dictionary<string, ExecuteOperationDelegate> _onChange = new Dictionary<string, ExecuteOperationDelegate>();

        public MeldanixTask(MetaDataStore store, string name, string command, string arguments)
        {
            _store = store;
            // For a task named "Scan", the keys become "task.Scan.NextRun", "task.Scan.Frequency"
            // and so on.
            _key = "task." + name + ".";
            Name = name;
            Command = command;
            Arguments = arguments;
            // The process working directory is captured once at construction and used by Run.
            WorkingDir = Environment.CurrentDirectory;
        }

        public string Name { get; private set; }
        public string Command { get; private set; }
        public string Arguments { get; set; }
        public string WorkingDir { get; private set; }

        public int RepeatIntervalInMinutes
        {
            get { return 0; }
        }

        private TaskFeatures Features
        {
            // A missing or non-numeric value reads as 0, meaning no feature flags.
            get { return (TaskFeatures)_store.GetLong(_key + "Features", 0); }
        }

        public bool Enabled
        {
            // The Exists check matters: after Delete, Features reads 0 with no Disabled flag,
            // which would otherwise count as enabled.
            get { return Exists() && (Features & TaskFeatures.Disabled) == 0; }
        }

        public TaskFrequency Frequency
        {
            get
            {
                TaskFrequency frequency;
                // CreateNew stores the enum name; a missing or unknown name reads as Never.
                return Enum.TryParse(_store.GetValue(_key + "Frequency"), out frequency) ? frequency : TaskFrequency.Never;
            }
        }

        /// <summary>The first time the schedule reaches from the stored start that is not past.</summary>
        public DateTime NextRun
        {
            get
            {
                // The stored value is the raw start in ticks, and a missing key reads as tick 0.
                // Repeating frequencies step forward from it until the time is not before now. For
                // example, a daily task stored for Monday 09:00, read on Wednesday at 10:00, gives
                // Tuesday 09:00, then Wednesday 09:00, then Thursday 09:00.
                DateTime next = new DateTime(_store.GetLong(_key + "NextRun", 0));
                DateTime now = DateTime.Now;
                // Never and ONCE_ON keep the stored time even when it has passed.
                while (next < now && Frequency != TaskFrequency.Never && Frequency != TaskFrequency.ONCE_ON)
                {
                    next = Advance(next, Frequency);
                }
                return next;
            }
        }

        private static DateTime Advance(DateTime time, TaskFrequency frequency)
        {
            switch (frequency)
            {
                // Each enum has two names for the same schedule, and both names of a pair advance
                // alike.
                case TaskFrequency.Daily:
                case TaskFrequency.PersistentRetry:
                    return time.AddDays(1);
                case TaskFrequency.Weekly:
                case TaskFrequency.WEEKLY:
                    return time.AddDays(7);
                case TaskFrequency.EveryThreeMonths:
                case TaskFrequency.QUARTERLY:
                    return time.AddMonths(3);
                case TaskFrequency.LastDayMonthly:
                case TaskFrequency.MONTHLY_LASTDAY:
                    // The time is moved one month, then to that month's last day, keeping the time
                    // of day. For example, 31 Jan becomes 28 Feb in a non-leap year, and 28 Feb
                    // becomes 28 Mar plus 3 days, which is 31 Mar.
                    DateTime month = time.AddMonths(1);
                    return month.AddDays(DateTime.DaysInMonth(month.Year, month.Month) - month.Day);
                // Any frequency not listed above, including a plain monthly one, advances by one
                // calendar month.
                default:
                    return time.AddMonths(1);
            }
        }

        public bool Exists()
        {
            return _store.ContainsKey(_key + "NextRun");
        }

        public bool IsCorrectlyConfigured()
        {
            // Also requires that the command stored by CreateNew equals this instance's Command.
            return Exists() && Frequency != TaskFrequency.Never && _store.GetValue(_key + "Command") == Command;
        }

        public bool IsChanged(DateTime nextRun, TaskFrequency frequency, bool enabled)
        {
            // Compares against the computed NextRun, after it has been advanced past now, not
            // against the raw stored start.
            return !Exists() || NextRun != nextRun || Frequency != frequency || Enabled != enabled;
        }

        public bool CreateNew(DateTime nextRun, TaskFrequency frequency, TaskFeatures features)
        {
            // Captured before any write so Changed can tell whether the enabled state flipped.
            bool wasEnabled = Enabled;
            _store.WriteValue(_key + "Command", Command, "tasks");
            _store.WriteValue(_key + "Frequency", frequency.ToString(), "tasks");
            _store.WriteValue(_key + "Features", ((long)features).ToString(), "tasks");
            _store.WriteValue(_key + "NextRun", nextRun.Ticks.ToString(), "tasks");
            Changed(wasEnabled);
            return true;
        }

        public bool ChangeExisting(DateTime nextRun, TaskFrequency frequency, TaskFeatures features)
        {
            // A task that does not exist yet returns false and nothing is written.
            return Exists() && CreateNew(nextRun, frequency, features);
        }

        public bool Delete()
        {
            if (!Exists()) return false;
            bool wasEnabled = Enabled;
            // Removes the same four keys that CreateNew writes, so Exists turns false.
            foreach (string name in new[] { "Command", "Frequency", "Features", "NextRun" })
            {
                _store.Remove(_key + name);
            }
            Changed(wasEnabled);
            return true;
        }

        private void Changed(bool wasEnabled)
        {
            // The listeners are copied into a list first, so a listener that registers or
            // unregisters while running does not disturb the iteration. Change listeners run
            // before enabled-change listeners.
            var listeners = new List<ExecuteOperationDelegate>(_onChange.Values);
            if (wasEnabled != Enabled) listeners.AddRange(_onEnabledChange.Values);
            listeners.ForEach(listener => listener());
        }

        /// <summary>Starts the program with the task's arguments now.</summary>
        public bool Run()
        {
            // Only existence is checked, not Enabled.
            if (!Exists()) return false;
            // With the shell off, Command must name an executable, not a document. The call starts
            // the process and does not wait for it.
            Process.Start(new ProcessStartInfo(Command, Arguments) { WorkingDirectory = WorkingDir, UseShellExecute = false });
            return true;
        }

        public void RegisterForEnabledChange(string addOn, ExecuteOperationDelegate onChange)
        {
            _onEnabledChange[addOn] = onChange;
        }

        public void UnregisterForEnabledChange(string addOn)
        {
            _onEnabledChange.Remove(addOn);
        }

        public void RegisterForChange(string addOn, ExecuteOperationDelegate onChange)
        {
            _onChange[addOn] = onChange;
        }

        public void UnregisterForChange(string addOn)
        {
            _onChange.Remove(addOn);
        }

        public void Dispose()
        {
            _onChange.Clear();
            _onEnabledChange.Clear();
        }
    }
}
