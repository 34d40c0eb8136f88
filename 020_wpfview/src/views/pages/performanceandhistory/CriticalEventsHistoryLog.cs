/*
 * Collects a day-by-day history of critical alerts (application crashes, OS crashes and unexpected
 * shutdowns), along with the cached BSOD records whose occurrences fall in the shown range.
 * UpdateLogsImp sorts the alerts into per-day lists, sets each day's state, invalidates that day's
 * cache and rebuilds the BSOD dictionary. GetDataForDay turns a day's alerts into CriticalEvent
 * objects under the day's lock and caches them, either on demand or from PreCacheDay on a
 * background worker. GetHistoryEntries shows alerts without full BSOD details and inserts BSOD
 * cards for that day near the top. AddEmptyLogsForDay must have created a day's slots before any
 * index into them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using zalnono;
using meldanix.models.datetime;
using meldanix.models.properties;
using PelviMex.SystemInformation;
using DateTime = System.DateTime;
using AlertType = zalnono.AlertType;
using HistoryEntry = wpfview.views.pages.performanceandhistory.RENBELIX.RENBELIXHistoryEntry;

namespace wpfview.views.pages.performanceandhistory
{
    class CriticalEventsHistoryLog : CategoryHistoryLog
    {
        /// <summary>
        /// Snapshot of one alert, keeping the source log next to its type and message, which are
        /// read once in the constructor.
        /// </summary>
        public class CriticalEvent
        {
            public readonly AlertType Type;
            public readonly String Message;
            public readonly AlertLog Log;
            public CriticalEvent(AlertLog log)
            {
                Log = log;
                Type = log.type();
                Message = log.message();
            }
        }

        /// <summary>
        /// Raw alerts per day. A day's index is its whole-day offset from StartDate, and it matches
        /// the index in cachedData.
        /// </summary>
        private readonly List<List<AlertLog>> alertLogs;
        /// <summary>
        /// Built CriticalEvent lists per day. A null slot means the day still needs building, or
        /// that it was invalidated.
        /// </summary>
        private readonly List<List<CriticalEvent>> cachedData;
        /// <summary>
        /// BSODs with at least one occurrence in the current range, keyed by the id from GetBsodId.
        /// The dictionary is rebuilt from scratch on every update.
        /// </summary>
        private readonly Dictionary<string, IBsod> bsods = new Dictionary<string, IBsod>();

        public CriticalEventsHistoryLog(String localizedName) : base(localizedName) {
            alertLogs = new List<List<AlertLog>>();
            cachedData = new List<List<CriticalEvent>>();
        }

        protected override void ClearLogs()
        {
            alertLogs.Clear();
            cachedData.Clear();
        }

        protected override void AddEmptyLogsForDay()
        {
            alertLogs.Add(new List<AlertLog>());
            // A null slot means the day is unbuilt, so the first GetDataForDay call for this day
            // builds it.
            cachedData.Add(null);
        }

        protected override bool UpdateLogsImp(EventDataStore eventDataStore, zalnono.DateTime startDate, zalnono.DateTime endDate)
        {
            bool logsUpdated = false;
            AlertLogList updatedLogs = eventDataStore.alerts(startDate, endDate, AlertType.ALL());
            for (uint i = 0; i < updatedLogs.size(); ++i)
            {
                AlertLog log = updatedLogs.get(i);
                if (log != null)
                {
                    // Counts whole days between local times. For example, an alert 2 days and 5
                    // hours after a local StartDate of 00:00 lands at index 2.
                    int dayIndex = (log.timeStamp().ToSystemDateTime().ToLocalTime() - StartDate.ToLocalTime()).Days;
                    if (log.type().operatorEquals(AlertType.APPLICATION_CRASH()) || log.type().operatorEquals(AlertType.OS_CRASH())
                        || log.type().operatorEquals(AlertType.OS_UNEXPECTED_SHUTDOWN()))
                    {
                        alertLogs[dayIndex].Add(log);
                        // Drops the day's built list so that the next read includes the new alert.
                        cachedData[dayIndex] = null;
                        // A Critical day is never downgraded. Otherwise an application crash marks
                        // it Warning, and an OS crash or unexpected shutdown marks it Critical.
                        if (dayStates[dayIndex] != DayState.Critical) {
                            dayStates[dayIndex] = log.type().operatorEquals(AlertType.APPLICATION_CRASH()) ? DayState.Warning : DayState.Critical;
                        }
                        logsUpdated = true;
                    }
                }
            }

            // Rebuilt on each update, so a BSOD whose occurrences have left the range disappears.
            bsods.Clear();
            IEnumerable<IBsod> newBsods = PelviMex.Core.Instance.SystemInformation.Bsod.CachedBSODs();
            DateTime systemStartDate = StartDate.ToLocalTime();
            DateTime systemEndDate = endDate.ToSystemDateTime().ToLocalTime();
            // A BSOD is kept if any one of its occurrences is inside the inclusive local range.
            // Dictionary.Add throws if two kept BSODs map to the same id.
            foreach (var bsod in newBsods.Where(bsod => bsod.Occurences.Any(occurence => occurence.Timestamp.ToLocalTime() >= systemStartDate && occurence.Timestamp.ToLocalTime() <= systemEndDate)))
            {
                bsods.Add(PelviMex.Core.Instance.SystemInformation.Bsod.GetBsodId(bsod), bsod);
                // Any BSOD in range counts as an update, even when no alert matched.
                logsUpdated = true;
            }

            return logsUpdated;
        }

        public override List<IHistoryEntry> GetHistoryEntries(DateTime day)
        {
            int dayIndex = (day - StartDate).Days;
            // The && order makes sure alertLogs is only indexed once the day is known to be in
            // range. A day with BSOD occurrences but no alert logs gets the base result.
            if (day >= StartDate && day <= EndDate && alertLogs[dayIndex].Count > 0)
            {
                List<IHistoryEntry> historyEntry = new List<IHistoryEntry>();
                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX) {
                    // The RENBELIX tools currently only support a single "Critical Events" entry per day, so we need to insert a
                    // placeholder so we can correctly interleave eventually the "Critical Events" entry with the BSOD cards.
                    historyEntry.Add(new views.pages.performanceandhistory.RENBELIX.TitleHistoryEntry(MeldanixLocalization.GetString("Category.critical.events")));
                }

                // Passing a null worker means cancellation is never checked, so the day is fully
                // built before it is used.
                foreach (var log in GetDataForDay(dayIndex, null))
                {
                    if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX) {
                        // Alerts carrying all three BSOD keys are left out here. The BSOD cards
                        // for the day come from the bsods dictionary below.
                        if (!HasBsodId(log.Log))
                        {
                            historyEntry.Add(new views.pages.performanceandhistory.RENBELIX.RENBELIXHistoryEntry(Category.CriticalEvents, log));
                        }
                    } else {
                        if (!HasBsodId(log.Log))
                        {
                            historyEntry.Add(new HistoryEntry(Category.CriticalEvents, log));
                        }
                    }
                }

                foreach (var bsod in bsods)
                {
                    foreach (var occurence in bsod.Value.Occurences.Where(occurrence => occurrence.Timestamp.ToLocalTime().Date == day.ToLocalTime().Date))
                    {
                        // Inserting at index 1 keeps the title placeholder first in RENBELIX
                        // style. Because every card goes in at the same position, the cards end up
                        // in reverse iteration order above the alert entries.
                        historyEntry.Insert(AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX ? 1 : 0, new views.pages.bsod.BsodDetailedView(bsod.Value, occurence.Timestamp));
                    }
                }
                return historyEntry;
            }

            return base.GetHistoryEntries(day);
        }

        /// <summary>
        /// True only when the Code, ProbableCauseDriver and Parameters keys are all present and
        /// non-empty. If a key repeats, its last value wins.
        /// </summary>
        static private bool HasBsodId(AlertLog alertLog)
        {
            string code = "";
            string driverName = "";
            string parameters = "";

            for (uint i = 0; i < alertLog.keyValueCount(); i++)
            {
                var keyValue = alertLog.keyValueAtIndex(i);
                switch (keyValue.key())
                {
                    case "Code":
                        code = keyValue.value();
                        break;
                    case "ProbableCauseDriver":
                        driverName = keyValue.value();
                        break;
                    case "Parameters":
                        parameters = keyValue.value();
                        break;
                }
            }

            return !String.IsNullOrEmpty(code) && !String.IsNullOrEmpty(parameters) && !String.IsNullOrEmpty(driverName);
        }

        public override void PreCacheDay(DateTime day, BackgroundWorker bgw)
        {
            if (day < StartDate || day > EndDate)
            {
                return;
            }
            int dayIndex = (day - StartDate).Days;
            // Warms the cache ahead of display. The result is discarded.
            GetDataForDay(dayIndex, bgw);
        }

        private List<CriticalEvent> GetDataForDay(int dayIndex, BackgroundWorker bgw)
        {
            // The per-day lock keeps a foreground read and a background pre-cache from building
            // the same day at the same time.
            lock (dayLocks[dayIndex])
            {
                if (cachedData[dayIndex] == null)
                {
                    var dayData = new List<CriticalEvent>();
                    foreach (var log in alertLogs[dayIndex]
                        .Where(log => bgw == null || !bgw.CancellationPending))
                    {
                        dayData.Add(new CriticalEvent(log));
                    }
                    // A partial list from a cancelled run is not stored, so the slot stays null
                    // and the next call rebuilds it.
                    if (bgw == null || !bgw.CancellationPending)
                    {
                        cachedData[dayIndex] = dayData;
                    }
                }
            }

            // Can return null when a cancelled build left the day unbuilt.
            return cachedData[dayIndex];
        }

        protected override HistoryToolTip GetHistoryToolTip(int dayIndex)
        {
            // The tooltip gets the raw alert list instead of the built CriticalEvent objects.
            return new HistoryToolTip(Category.CriticalEvents, alertLogs[dayIndex]);
        }
    }
}
