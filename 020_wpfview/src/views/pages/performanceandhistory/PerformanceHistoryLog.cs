/*
 * Keeps per-day profiler diff logs from the "performance" filter and turns them into change
 * dictionaries for startup programs and services. UpdateLogsImp files each log that has at least
 * one change under its day, marks the day Information and invalidates its cache. GetDataForDay
 * runs a single ProfilerDiffLogHandler pass that fills both the StartupPrograms and Services
 * caches for a day under its lock, then updates the day's tooltip if one exists. GetHistoryEntries
 * always returns two entries, startup programs first and services second. The length of
 * profilerLogs and of every cachedChanges list is kept in step by AddEmptyLogsForDay.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using zalnono;
using meldanix.models.datetime;
using meldanix.models.eventdatastore;
using meldanix.models.properties;
using meldanix.models.systemhistory;
using DateTime = System.DateTime;
using HistoryEntry = wpfview.views.pages.performanceandhistory.RENBELIX.RENBELIXHistoryEntry;

namespace wpfview.views.pages.performanceandhistory
{
    class PerformanceHistoryLog : CategoryHistoryLog
    {
        /// <summary>
        /// Diff logs per day, indexed by whole-day offset from StartDate.
        /// </summary>
        private readonly List<List<ProfilerDiffLog>> profilerLogs;
        /// <summary>
        /// One list per PerformanceCategory, each indexed by day. A null slot means that category
        /// is unbuilt for the day.
        /// </summary>
        private readonly Dictionary<PerformanceCategory, List<Dictionary<ChangeType, List<Change>>>> cachedChanges;
        private readonly List<string> capabilities;
        public PerformanceHistoryLog(string localizedName) : base(localizedName)
        {
            profilerLogs = new List<List<ProfilerDiffLog>>();
            cachedChanges = new Dictionary<PerformanceCategory, List<Dictionary<ChangeType, List<Change>>>>();
            capabilities = new List<string>();
            // Creates a list for every enum value, so the indexing in ClearLogs,
            // AddEmptyLogsForDay and GetDataForDay never hits a missing key.
            foreach (PerformanceCategory type in Enum.GetValues(typeof(PerformanceCategory)))
            {
                cachedChanges.Add(type, new List<Dictionary<ChangeType, List<Change>>>());
            }
            // Holds a single localized string, which is passed to every ProfilerDiffLogHandler
            // that this class creates.
            capabilities.Add(MeldanixLocalization.GetAlternateString("libMatrix", "CapabilityImp.OperatingSystem.Description"));
        }

        protected override void ClearLogs()
        {
            profilerLogs.Clear();
            foreach (PerformanceCategory type in Enum.GetValues(typeof(PerformanceCategory)))
            {
                cachedChanges[type].Clear();
            }
        }

        protected override void AddEmptyLogsForDay()
        {
            profilerLogs.Add(new List<ProfilerDiffLog>());
            foreach (PerformanceCategory type in Enum.GetValues(typeof(PerformanceCategory)))
            {
                cachedChanges[type].Add(null);
            }
        }

        protected override bool UpdateLogsImp(EventDataStore eventDataStore, zalnono.DateTime startDate, zalnono.DateTime endDate)
        {
            ProfilerDiffLogList updatedLogs = eventDataStore.profilerDiffs(startDate, endDate, "performance");
            bool logsUpdated = false;
            for (uint i = 0; i < updatedLogs.size(); ++i)
            {
                ProfilerDiffLog log = updatedLogs.get(i);
                if (log != null && log.numberOfChanges() >= 1u)
                {
                    int dayIndex = (log.timeStamp().ToSystemDateTime().ToLocalTime() - StartDate).Days;
                    profilerLogs[dayIndex].Add(log);
                    // Only the Services slot is cleared. That is enough, because GetDataForDay
                    // rebuilds both categories when either slot is null.
                    cachedChanges[PerformanceCategory.Services][dayIndex] = null;
                    // Any day with a qualifying log is set to Information, whatever its earlier
                    // state.
                    dayStates[dayIndex] = DayState.Information;
                    logsUpdated = true;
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

            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX) {
                // Each call may trigger the shared build. After the first call, the second finds
                // both slots filled.
                result.Add(new views.pages.performanceandhistory.RENBELIX.RENBELIXHistoryEntry(Category.Performance, GetDataForDay(PerformanceCategory.StartupPrograms, dayIndex, null), PerformanceCategory.StartupPrograms));
                result.Add(new views.pages.performanceandhistory.RENBELIX.RENBELIXHistoryEntry(Category.Performance, GetDataForDay(PerformanceCategory.Services, dayIndex, null), PerformanceCategory.Services));
            } else {
                result.Add(new HistoryEntry(Category.Performance, GetDataForDay(PerformanceCategory.StartupPrograms, dayIndex, null), PerformanceCategory.StartupPrograms));
                result.Add(new HistoryEntry(Category.Performance, GetDataForDay(PerformanceCategory.Services, dayIndex, null), PerformanceCategory.Services));
            }
            return result;
        }

        public override void PreCacheDay(System.DateTime day, BackgroundWorker bgw)
        {
            if (day < StartDate || day > EndDate)
            {
                return;
            }

            int dayIndex = (day - StartDate).Days;
            // Pre-caching StartupPrograms also fills Services, since one handler pass produces
            // both.
            GetDataForDay(PerformanceCategory.StartupPrograms, dayIndex, bgw);
        }

        private Dictionary<ChangeType, List<Change>> GetDataForDay(PerformanceCategory type, int dayIndex, BackgroundWorker bgw)
        {
            bool updateToolTip = false;
            lock (dayLocks[dayIndex])
            {
                // The two categories are always built together, so a single null slot forces a
                // full rebuild of the day.
                if (cachedChanges[PerformanceCategory.Services][dayIndex] == null || cachedChanges[PerformanceCategory.StartupPrograms][dayIndex] == null)
                {
                    var profilerDiffHandler = new ProfilerDiffLogHandler(isHistory: true, capabilities, bgw);
                    new ProfilerDiffLogIterator(profilerLogs[dayIndex], profilerDiffHandler, true).Iterate();
                    // On cancellation the handler's partial results are thrown away and both slots
                    // stay null.
                    if (bgw == null || !bgw.CancellationPending) {
                        cachedChanges[PerformanceCategory.Services][dayIndex] = profilerDiffHandler.ServicesChanges;
                        cachedChanges[PerformanceCategory.StartupPrograms][dayIndex] = profilerDiffHandler.StartupProcessChanges;
                        updateToolTip = true;
                    }
                }
            }
            
            // Runs outside the lock, and only when this call did the build and the day already has
            // a tooltip.
            if (updateToolTip && toolTips[dayIndex] != null)
            {
                toolTips[dayIndex].UpdatePerformanceData(cachedChanges[PerformanceCategory.Services][dayIndex], cachedChanges[PerformanceCategory.StartupPrograms][dayIndex]);
            }

            // Null if the build was cancelled and no earlier build was stored.
            return cachedChanges[type][dayIndex];
        }

        protected override HistoryToolTip GetHistoryToolTip(int dayIndex)
        {
            // The tooltip only needs the number of diff logs for the day.
            return new HistoryToolTip(Category.Performance, profilerLogs[dayIndex].Count);
        }
    }
}
