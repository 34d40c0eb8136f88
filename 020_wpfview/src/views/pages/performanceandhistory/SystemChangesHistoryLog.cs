/*
 * Gathers profiler diff logs per day and turns them lazily into categorized change lists for the
 * history view. UpdateLogsImp stores performance diffs in profilerLogs and software and hardware
 * diffs in systemProfilerLogs, each by local-time day index, and marks those days Information.
 * GetDataForDay runs a ProfilerDiffLogHandler over a day's logs under that day's lock. It caches
 * the results in cachedChanges for startup programs and services, and in systemCachedChanges for
 * each system change type. PreCacheDay fills these caches on a BackgroundWorker and pushes them
 * into an existing tooltip. GetHistoryEntries reads the caches, or builds them on demand, to make
 * one entry per category.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using zalnono;
using meldanix.controllers;
using meldanix.models.eventdatastore;
using meldanix.models.properties;
using meldanix.models.systemhistory;
using wpfview.views.pages.performanceandhistory.RENBELIX;
using ChangeType = meldanix.models.systemhistory.ChangeType;
using DateTime = System.DateTime;
using HistoryEntry = wpfview.views.pages.performanceandhistory.RENBELIX.RENBELIXHistoryEntry;

namespace wpfview.views.pages.performanceandhistory
{
    class SystemChangesHistoryLog : CategoryHistoryLog
    {
        /// <summary>
        /// One list of performance diffs per day, indexed like dayStates.
        /// </summary>
        private readonly List<List<ProfilerDiffLog>> profilerLogs;
        /// <summary>
        /// Holds changes grouped by ChangeType for each category and each day. A day starts with
        /// four empty lists, and the Services and StartupPrograms lists both being empty is the
        /// only sign that the day has not been built yet.
        /// </summary>
        private readonly Dictionary<PerformanceCategory, List<Dictionary<ChangeType, List<Change>>>> cachedChanges;
        /// <summary>
        /// The capability filter for the performance handler, holding one localized
        /// operating-system description.
        /// </summary>
        private readonly List<string> capabilities;

        private readonly Dictionary<SystemChangeType, List<List<ProfilerDiffLog>>> systemProfilerLogs;
        /// <summary>
        /// A null entry for a day means it has not been built. UpdateLogsImp sets the entry back to
        /// null whenever new logs arrive for that day.
        /// </summary>
        private readonly Dictionary<SystemChangeType, List<Dictionary<ChangeType, List<Change>>>> systemCachedChanges;

        public SystemChangesHistoryLog(string localizedName) : base(localizedName)
        {
            profilerLogs = new List<List<ProfilerDiffLog>>();
            cachedChanges = new Dictionary<PerformanceCategory, List<Dictionary<ChangeType, List<Change>>>>();
            // Every enum value gets a key up front, so later indexing by category never finds a
            // key missing.
            foreach (PerformanceCategory category in Enum.GetValues(typeof(PerformanceCategory)))
            {
                cachedChanges.Add(category, new List<Dictionary<ChangeType, List<Change>>>());
            }

            capabilities = new List<string>();
            capabilities.Add(MeldanixLocalization.GetAlternateString("libMatrix", "CapabilityImp.OperatingSystem.Description"));

            systemProfilerLogs = new Dictionary<SystemChangeType, List<List<ProfilerDiffLog>>>();
            systemCachedChanges = new Dictionary<SystemChangeType, List<Dictionary<ChangeType, List<Change>>>>();
            foreach (SystemChangeType stype in Enum.GetValues(typeof(SystemChangeType)))
            {
                systemProfilerLogs.Add(stype, new List<List<ProfilerDiffLog>>());
                systemCachedChanges.Add(stype, new List<Dictionary<ChangeType, List<Change>>>());
            }
        }

        protected override void ClearLogs()
        {
            profilerLogs.Clear();
            foreach (PerformanceCategory category in Enum.GetValues(typeof(PerformanceCategory)))
            {
                cachedChanges[category].Clear();
            }

            foreach (SystemChangeType stype in Enum.GetValues(typeof(SystemChangeType)))
            {
                systemProfilerLogs[stype].Clear();
                systemCachedChanges[stype].Clear();
            }
        }

        protected override void AddEmptyLogsForDay()
        {
            profilerLogs.Add(new List<ProfilerDiffLog>());
            foreach (PerformanceCategory category in Enum.GetValues(typeof(PerformanceCategory)))
            {
                // Each new day gets all four ChangeType keys, so the emptiness test in
                // GetDataForDay can enumerate them.
                cachedChanges[category].Add(new Dictionary<ChangeType, List<Change>>()
                    {
                        {ChangeType.Updated, new List<Change>()},
                        {ChangeType.Added, new List<Change>()},
                        {ChangeType.Removed, new List<Change>()},
                        {ChangeType.Unknown, new List<Change>()}
                    });
            }


            foreach (SystemChangeType stype in Enum.GetValues(typeof(SystemChangeType)))
            {
                systemProfilerLogs[stype].Add(new List<ProfilerDiffLog>());
                // The entry is null rather than an empty dictionary because
                // GetDataForDay(SystemChangeType) treats null as needing a build.
                systemCachedChanges[stype].Add(null);
            }
        }

        protected override bool UpdateLogsImp(EventDataStore eventDataStore, zalnono.DateTime startDate, zalnono.DateTime endDate)
        {
            // Performance diffs are fetched for the whole range in one call and then bucketed by
            // day.
            var logs = eventDataStore.profilerDiffs(startDate, endDate, "performance");
            var isHistoryUpdated = false;
            for (uint i = 0; i < logs.size(); i++)
            {
                var log = logs.get(i);
                // Null logs and logs with no changes are skipped and leave the day untouched.
                if (log == null || log.numberOfChanges() < 1)
                {
                    continue;
                }

                // The timestamp is converted to local time before subtracting. For example, with
                // StartDate at 00:00 on the 1st, a log at 23:30 local time on the 2nd is 1 day and
                // 23.5 hours later, which gives index 1.
                var dayIndex = (meldanix.models.datetime.ZalnonoDateTimeUtility.ToSystemDateTime(log.timeStamp()).ToLocalTime() - StartDate).Days;
                profilerLogs[dayIndex].Add(log);
                dayStates[dayIndex] = DayState.Information;
                isHistoryUpdated = true;
            }

            // Get SoftwareChanges & HardwareChanges
            foreach (var pair in systemProfilerLogs)
            {
                // Each system change type is fetched with its own filter from GetFilter.
                var sysChangesLog = eventDataStore.profilerDiffs(startDate, endDate, GetFilter(pair.Key));
                for (uint i = 0; i < sysChangesLog.size(); i++)
                {
                    var log = sysChangesLog.get(i);
                    if (log.numberOfChanges() < 1)
                    {
                        continue;
                    }

                    var dayIndex = (meldanix.models.datetime.ZalnonoDateTimeUtility.ToSystemDateTime(log.timeStamp()).ToLocalTime() - StartDate).Days;
                    pair.Value[dayIndex].Add(log);
                    // Resetting the cache forces the next GetDataForDay call for this type and day
                    // to rebuild from the longer log list.
                    systemCachedChanges[pair.Key][dayIndex] = null;
                    dayStates[dayIndex] = DayState.Information;
                    isHistoryUpdated = true;
                }
            }

            return isHistoryUpdated;
        }

        public override List<IHistoryEntry> GetHistoryEntries(DateTime day)
        {
            if (day < StartDate || day > EndDate)
                return base.GetHistoryEntries(day);

            var dayIndex = (day - StartDate).Days;

            var entries = new List<IHistoryEntry>();

            // The page style is read on every call. Because of the HistoryEntry alias, both
            // branches construct RENBELIXHistoryEntry for StartupPrograms and then Services.
            switch (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>())
            {
                case PageStyle.RENBELIX:
                    entries.Add(new RENBELIXHistoryEntry(Category.Performance,
                        GetDataForDay(PerformanceCategory.StartupPrograms, dayIndex, null), PerformanceCategory.StartupPrograms));
                    entries.Add(new RENBELIXHistoryEntry(Category.Performance,
                        GetDataForDay(PerformanceCategory.Services, dayIndex, null), PerformanceCategory.Services));
                    break;
                default:
                    entries.Add(new HistoryEntry(Category.Performance, GetDataForDay(PerformanceCategory.StartupPrograms, dayIndex, null), PerformanceCategory.StartupPrograms));
                    entries.Add(new HistoryEntry(Category.Performance, GetDataForDay(PerformanceCategory.Services, dayIndex, null), PerformanceCategory.Services));
                    break;
            }

            // One entry per system change type follows the two performance entries. The null
            // worker means that any missing cache is built synchronously here and never cancelled.
            foreach (SystemChangeType stype in Enum.GetValues(typeof(SystemChangeType)))
            {
                switch (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>())
                {
                    case PageStyle.RENBELIX:
                        entries.Add(new RENBELIXHistoryEntry(
                        Category.SoftwareHardwareChanges, GetDataForDay(stype, dayIndex, null), stype));
                        break;
                    default:
                        entries.Add(new HistoryEntry(
                        Category.SoftwareHardwareChanges, GetDataForDay(stype, dayIndex, null), stype));
                        break;
                }
            }

            return entries;
        }

        public override void PreCacheDay(DateTime day, BackgroundWorker bgw)
        {
            if (day < StartDate || day > EndDate)
                return;

            int dayIndex = (day - StartDate).Days;

            // Asking for StartupPrograms alone is enough, because one handler pass fills the
            // Services cache as well.
            GetDataForDay(PerformanceCategory.StartupPrograms, dayIndex, bgw);

            foreach (SystemChangeType stype in Enum.GetValues(typeof(SystemChangeType)))
            {
                GetDataForDay(stype, dayIndex, bgw);
            }

            // The tooltip is updated only when a worker is running and not cancelled and the day
            // already has a tooltip. The arguments go in the order software, hardware, services,
            // startup programs.
            if (bgw == null || bgw.CancellationPending || toolTips[dayIndex] == null)
                return;

            toolTips[dayIndex].UpdateData(systemCachedChanges[SystemChangeType.Software][dayIndex],
                systemCachedChanges[SystemChangeType.Hardware][dayIndex], cachedChanges[PerformanceCategory.Services][dayIndex],
                cachedChanges[PerformanceCategory.StartupPrograms][dayIndex]);
        }

        private Dictionary<ChangeType, List<Change>> GetDataForDay(PerformanceCategory type, int dayIndex, BackgroundWorker bgw)
        {
            // The per-day lock serializes background pre-caching and UI reads of the same day, so
            // a handler runs only once for it at a time.
            lock (dayLocks[dayIndex])
            {
                // Data counts as built if either category has any change. A day whose logs yield
                // no services or startup changes is therefore parsed again on every call.
                if (cachedChanges[PerformanceCategory.Services][dayIndex].Values.Any(changes => changes.Count > 0) ||
                    cachedChanges[PerformanceCategory.StartupPrograms][dayIndex].Values.Any(changes => changes.Count > 0))
                    return cachedChanges[type][dayIndex];

                ProfilerDiffLogHandler handler = new ProfilerDiffLogHandler(true, capabilities, bgw);
                var iter = new ProfilerDiffLogIterator(profilerLogs[dayIndex], handler, true);
                iter.Iterate();

                // After a cancellation the cache is left as it was, initially four empty lists, so
                // the next call tries again.
                if (bgw != null && bgw.CancellationPending)
                    return cachedChanges[type][dayIndex];

                // Both categories are replaced together from the single handler pass, and the
                // handler's dictionaries become the cache.
                cachedChanges[PerformanceCategory.Services][dayIndex] = handler.ServicesChanges;
                cachedChanges[PerformanceCategory.StartupPrograms][dayIndex] = handler.StartupProcessChanges;
            }

            return cachedChanges[type][dayIndex];
        }

        private Dictionary<ChangeType, List<Change>> GetDataForDay(SystemChangeType type, int dayIndex, BackgroundWorker bgw)
        {
            lock (dayLocks[dayIndex])
            {
                if (systemCachedChanges[type][dayIndex] == null)
                {
                    // System changes use an empty capability list, unlike the performance handler,
                    // which receives capabilities.
                    ProfilerDiffLogHandler sysHandler = new ProfilerDiffLogHandler(true, new List<string>(), bgw);
                    var sysIter = new ProfilerDiffLogIterator(systemProfilerLogs[type][dayIndex], sysHandler, true);
                    sysIter.Iterate();

                    // After a cancellation the entry stays null, and that null is what the caller
                    // receives.
                    if (bgw != null && bgw.CancellationPending)
                        return systemCachedChanges[type][dayIndex];

                    systemCachedChanges[type][dayIndex] = sysHandler.Changes;
                }
                return systemCachedChanges[type][dayIndex];
            }
        }

        protected override HistoryToolTip GetHistoryToolTip(int dayIndex)
        {
            // Built without a list; PreCacheDay supplies the content later through UpdateData.
            return new HistoryToolTip(Category.SystemChanges, null);
        }

        /// <summary>
        /// Gives the filter name that UpdateLogsImp passes to profilerDiffs for each system change
        /// type.
        /// </summary>
        private static string GetFilter(SystemChangeType type)
        {
            switch (type)
            {
                case SystemChangeType.Software :
                    return "software";
                case SystemChangeType.Hardware :
                    return "hardware";
                default :
                    return String.Empty;
            }
        }
    }
}
