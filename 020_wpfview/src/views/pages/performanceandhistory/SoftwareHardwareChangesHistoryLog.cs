/*
 * Keeps profiler diff logs and built change dictionaries separately for each SystemChangeType, one
 * list per day. UpdateLogsImp queries the event store once per type, using the filter from
 * GetFilter, and files each log that has changes under its day. GetDataForDay builds and caches
 * one type's changes for a day under that day's lock. GetHistoryEntries returns one entry per enum
 * value, in enum order. PreCacheDay builds every type and then passes the Software and Hardware
 * results to the day's tooltip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using zalnono;
using meldanix.models.datetime;
using meldanix.models.eventdatastore;
using meldanix.models.properties;
using meldanix.models.systemhistory;
using DateTime = System.DateTime;
using HistoryEntry = wpfview.views.pages.performanceandhistory.RENBELIX.RENBELIXHistoryEntry;

namespace wpfview.views.pages.performanceandhistory
{
    class SoftwareHardwareChangesHistoryLog : CategoryHistoryLog
    {
        /// <summary>
        /// For each change type, a list of days, each with that day's diff logs.
        /// </summary>
        private readonly Dictionary<SystemChangeType, List<List<ProfilerDiffLog>>> profilerLogs;
        /// <summary>
        /// Built changes per type and day. A null slot means the day is unbuilt for that type.
        /// </summary>
        private readonly Dictionary<SystemChangeType, List<Dictionary<ChangeType, List<Change>>>> cachedChanges;

        public SoftwareHardwareChangesHistoryLog(string localizedName) : base(localizedName)
        {
            profilerLogs = new Dictionary<SystemChangeType, List<List<ProfilerDiffLog>>>();
            cachedChanges = new Dictionary<SystemChangeType, List<Dictionary<ChangeType, List<Change>>>>();

            // Adds both dictionaries' keys for every enum value up front, so later indexing by
            // type never misses.
            foreach (SystemChangeType type in Enum.GetValues(typeof(SystemChangeType)))
            {
                profilerLogs.Add(type, new List<List<ProfilerDiffLog>>());
                cachedChanges.Add(type, new List<Dictionary<ChangeType, List<Change>>>());
            }
        }

        static private string GetFilter(SystemChangeType type)
        {
            switch(type)
            {
                case SystemChangeType.Software:
                    return "software";
                case SystemChangeType.Hardware:
                    return "hardware";
                // Any other enum value gets an empty filter string.
                default:
                    return String.Empty;
            }
        }

        protected override void ClearLogs()
        {
            foreach (SystemChangeType type in Enum.GetValues(typeof(SystemChangeType)))
            {
                profilerLogs[type].Clear();
                cachedChanges[type].Clear();
            }
        }

        protected override void AddEmptyLogsForDay()
        {
            foreach (SystemChangeType type in Enum.GetValues(typeof(SystemChangeType)))
            {
                profilerLogs[type].Add(new List<ProfilerDiffLog>());
                cachedChanges[type].Add(null);
            }
        }

        protected override bool UpdateLogsImp(EventDataStore eventDataStore, zalnono.DateTime startDate, zalnono.DateTime endDate)
        {
            bool logsUpdated = false;

            // Iterates over the per-type log lists, issuing one store query per type with that
            // type's filter.
            foreach (var logs in profilerLogs)
            {
                ProfilerDiffLogList updatedLogs = eventDataStore.profilerDiffs(startDate, endDate, GetFilter(logs.Key));
                for (uint i = 0; i < updatedLogs.size(); ++i)
                {
                    ProfilerDiffLog log = updatedLogs.get(i);
                    if (log != null && log.numberOfChanges() >= 1u)
                    {
                        int dayIndex = (log.timeStamp().ToSystemDateTime().ToLocalTime() - StartDate).Days;
                        logs.Value[dayIndex].Add(log);
                        // Invalidates only this type's cache for the day. Other types keep their
                        // built data.
                        cachedChanges[logs.Key][dayIndex] = null;
                        // Any qualifying log sets the day to Information, whatever its earlier
                        // state.
                        dayStates[dayIndex] = DayState.Information;
                        logsUpdated = true;
                    } 
                }
            }

            return logsUpdated;
        }

        public override List<IHistoryEntry> GetHistoryEntries(DateTime day)
        {
            if (day < StartDate || day > EndDate)
            {
                return base.GetHistoryEntries(day);
            }
            int dayIndex = (day - StartDate).Days;
            var result = new List<IHistoryEntry>();
            // Each type is built on demand with no cancellation, so the entries follow enum order.
            foreach (SystemChangeType type in Enum.GetValues(typeof(SystemChangeType)))
            {
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX) {
                    result.Add(new views.pages.performanceandhistory.RENBELIX.RENBELIXHistoryEntry(Category.SoftwareHardwareChanges, GetDataForDay(type, dayIndex, null), type));
                } else {
                    result.Add(new HistoryEntry(Category.SoftwareHardwareChanges, GetDataForDay(type, dayIndex, null), type));
                }
            }
            return result;
        }

        public override void PreCacheDay(System.DateTime day, BackgroundWorker bgw)
        {
            if (day < StartDate || day > EndDate)
            {
                return;
            }

            var dayIndex = (day - StartDate).Days;
            foreach (SystemChangeType type in Enum.GetValues(typeof(SystemChangeType)))
            {
                // Builds each type in turn. A cancellation part way through leaves the remaining
                // slots unbuilt.
                GetDataForDay(type, dayIndex, bgw);
            }

            // Skips the tooltip update when the run was cancelled or the day has no tooltip.
            if (bgw.CancellationPending || toolTips[dayIndex] is null)
            {
                return;
            }

            // Passes the cached dictionaries for both types. Either one can be null if its build
            // was cancelled.
            toolTips[dayIndex].UpdateSystemChangesData(cachedChanges[SystemChangeType.Software][dayIndex], cachedChanges[SystemChangeType.Hardware][dayIndex]);
        }

        private Dictionary<ChangeType, List<Change>> GetDataForDay(SystemChangeType type, int dayIndex, BackgroundWorker bgw)
        {
            lock (dayLocks[dayIndex])
            {
                if (cachedChanges[type][dayIndex] == null)
                {
                    // Unlike the performance history, each type gets its own handler pass, with an
                    // empty capabilities list.
                    var profilerDiffHandler = new ProfilerDiffLogHandler(isHistory: true, new List<string>(), bgw);
                    new ProfilerDiffLogIterator(profilerLogs[type][dayIndex], profilerDiffHandler, true).Iterate();
                    if (bgw == null || !bgw.CancellationPending) {
                        // A cancelled run stores nothing, so the next call rebuilds that type for
                        // the day.
                        cachedChanges[type][dayIndex] = profilerDiffHandler.Changes;
                    }
                }

                return cachedChanges[type][dayIndex];
            }            
        }

        protected override HistoryToolTip GetHistoryToolTip(int dayIndex)
        {
            // Picks out this day's log list for every type. ToDictionary copies the list
            // references, not the lists themselves.
            var logs = profilerLogs.ToDictionary(kvp => kvp.Key, kvp => kvp.Value[dayIndex]);
            return new HistoryToolTip(Category.SoftwareHardwareChanges, logs);
        }
    }
}
