/*
 * Marks days on which optimizations were recorded, reading them from the Windows Application event
 * log and not from the EventDataStore argument. Each UpdateLogsImp call reloads the full list from
 * that log, then sets every day that has at least one optimization to Healthy under that day's
 * lock. Log entries are selected by fixed type, source, category and instance id with no user
 * name. Each message is split on " | " into a date and a status. GetHistoryEntries lists a day's
 * optimizations under a localized title.
 */
namespace wpfview.views.pages.performanceandhistory
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using meldanix;
    using meldanix.models.properties;
    using wpfview.views.pages;

    class OptimizationsHistoryLog : CategoryHistoryLog
    {
        /// <summary>
        /// Rebuilt on every populate, then read both by the state update and by GetHistoryEntries.
        /// </summary>
        private readonly List<Optimization> _optimizations = new List<Optimization>();
        public class Optimization
        {
            public DateTime Date { get; set; }
            public bool Success { get; set; } = true;
        }

        public OptimizationsHistoryLog(string localizedName) : base(localizedName)
        { }

        protected override bool UpdateLogsImp(zalnono.EventDataStore eventDataStore, zalnono.DateTime startDate, zalnono.DateTime endDate)
        {

            // This also runs for UpdateTodaysLogs, so every refresh reads the whole event log
            // again.
            PopulateOptimizations();

            // Walks every slot whatever window was passed, and only ever raises days to Healthy.
            for (var i = 0; i < dayStates.Count; i++)
            {
                if (GetOptimizationsOnDay(StartDate.AddDays(i)).ToList().Any())
                {
                    lock (dayLocks[i])
                    {
                        dayStates[i] = DayState.Healthy;
                    }
                }
            }
                
            // Always true, so every UpdateTodaysLogs call rebuilds the last day's tooltip.
            return true;
        }

        private IEnumerable<Optimization> GetOptimizationsOnDay(DateTime day)
        {
            // Matches on calendar date only; the time of day is ignored.
            return _optimizations.Where(optimization => optimization.Date.Day == day.Day && optimization.Date.Month == day.Month && optimization.Date.Year == day.Year);
        }

        protected void PopulateOptimizations()
        {
            _optimizations.Clear();
            // Every log returned here is disposed in the finally block, even on an early return or
            // an exception.
            var eventLogs = EventLog.GetEventLogs();
            try
            {
                // First throws if there is no log named "Application"; the finally block still
                // disposes the logs.
                var eventLog = eventLogs.First(log => log.Log == "Application");

                // When this configuration value is "true", an entry dated now and marked
                // successful is added before the real entries.
                if ( PelviMex.Core.Instance.Configuration.GetSetting("qa.show.fake.optimization.history") == "true")
                {
                    _optimizations.Add( new Optimization{Date = DateTime.Now, Success = true});
                }

                if (eventLog?.Entries == null)
                {
                    return;
                }

                foreach (EventLogEntry entry in eventLog.Entries.Cast<EventLogEntry>().Where(IsOptimizationEventLogEntry).ToList())
                {
                    try
                    {
                        // The message is expected as "date | status"; parts[0] is the date text.
                        var parts = entry.Message.Split(new[] { " | " }, StringSplitOptions.None);

                        DateTime date;
                        // An entry whose date does not parse is skipped.
                        if (!PelviMex.Utilities.Numeric.DateTimeParser.TryParseDateWithLocalCulture(parts[0], out date))
                        {
                            continue;
                        }

                        // Only the exact text "Success" counts as success; a message without the
                        // separator throws here and is skipped by the catch.
                        var success = parts[1] == "Success";
                        _optimizations.Add(new Optimization { Date = date, Success = success });
                    }
                    catch (Exception)
                    {
                        // if we are confused by the log entry, so be it, just skip it
                    }
                }
            }
            finally
            {
                foreach (var log in eventLogs)
                {
                    log.Dispose();
                }
            }
        }

        public override List<IHistoryEntry> GetHistoryEntries(DateTime day)
        {
            if (day < StartDate || day > EndDate)
            {
                return base.GetHistoryEntries(day);
            }

            // The list is materialized once so the emptiness check and the loop see the same
            // items.
            List<Optimization> optimizations = GetOptimizationsOnDay(day).ToList();
            if (!optimizations.Any())
            {
                return base.GetHistoryEntries(day);
            }

            // A title row first, then one entry per optimization on that day.
            var entries = new List<IHistoryEntry> {new RENBELIX.TitleHistoryEntry(MeldanixLocalization.GetString("optimizations.title"))};
            foreach (Optimization optimization in optimizations)
            {
                entries.Add(new RENBELIX.RENBELIXHistoryEntry(Category.Optimizations, optimization));
            }

            return entries;
        }

        public bool IsOptimizationEventLogEntry(EventLogEntry entry)
        {
            // All five conditions must hold for an entry to count.
            return entry.EntryType == EventLogEntryType.Information
                && entry.Source == "SupportAssistClient"
                && entry.Category == "(0)"
                && entry.InstanceId == 12345
                && entry.UserName == null;
        }

        public override void PreCacheDay(DateTime day, System.ComponentModel.BackgroundWorker bgw)
        {
        }
    }
}
