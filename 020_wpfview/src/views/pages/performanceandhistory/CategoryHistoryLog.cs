/*
 * Keeps per-day history for one category over a date range, held in parallel lists indexed by days
 * since StartDate: a DayState, a tooltip and a lock for each day. UpdateLogs resets everything and
 * sizes the lists with one slot per calendar day. It then lets the subclass fill its own per-day
 * storage and states through UpdateLogsImp, and builds tooltips only for days no longer Clear.
 * UpdateTodaysLogs runs UpdateLogsImp again for a narrower window and refreshes only the last
 * day's tooltip.
 */
namespace wpfview.views.pages.performanceandhistory
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using zalnono;
    using meldanix.models.datetime;
    using DateTime = System.DateTime;

    internal abstract class CategoryHistoryLog
    {
        #region Member Data
        /// <summary>
        /// One state per day of the range; index 0 is StartDate's day, and subclasses write here by
        /// the same index.
        /// </summary>
        protected readonly List<DayState> dayStates;
        /// <summary>
        /// Parallel to dayStates; a slot stays null while its day is Clear.
        /// </summary>
        protected readonly List<HistoryToolTip> toolTips;
        // Locks for editing data as opposed to locking the daywindow as a whole
        protected readonly List<object> dayLocks; 

        private readonly string localizedName;
        #endregion // Member Data


        #region Methods
        protected CategoryHistoryLog(string localizedName)
        {
            // Until UpdateLogs runs, both ends of the range are tomorrow's date.
            this.EndDate = StartDate = DateTime.Today.AddDays(1);

            dayStates = new List<DayState>();
            toolTips = new List<HistoryToolTip>();
            dayLocks = new List<object>();

            this.localizedName = localizedName;
        }

        public void UpdateLogs(EventDataStore eventDataStore, DateTime startDate, DateTime endDate)
        {
            dayStates.Clear();
            toolTips.Clear();
            // Lets subclasses drop their own per-day storage in the same step, so it stays the
            // same length as the base lists.
            ClearLogs();

            StartDate = startDate;
            EndDate = endDate;

            // Both ends are inclusive by date, so 1 Mar to 3 Mar gives three slots (indexes 0, 1
            // and 2), and AddEmptyLogsForDay runs once per slot.
            for (var day = StartDate.Date; day.Date <= endDate.Date; day = day.AddDays(1))
            {
                dayStates.Add(DayState.Clear);
                toolTips.Add(null);
                dayLocks.Add(new object());
                AddEmptyLogsForDay();
            }

            UpdateLogsImp(eventDataStore, StartDate.ToZalnonoDateTime(), EndDate.ToZalnonoDateTime());

            // Runs only after UpdateLogsImp has set every state, and only for days that moved off
            // Clear.
            foreach (var i in Enumerable.Range(0, dayStates.Count).Where(i => dayStates[i] != DayState.Clear))
            {
                toolTips[i] = GetHistoryToolTip(i);
            }
        }

        /// <summary>
        /// Only EndDate moves; StartDate and the list sizes stay as UpdateLogs left them, so the
        /// window must fall inside days already allocated.
        /// </summary>
        public bool UpdateTodaysLogs(EventDataStore eventDataStore, DateTime startTime, DateTime endTime)
        {
            // Ensure the end-date is correctly represented
            EndDate = endTime;

            // True when the subclass recorded anything new for the window.
            var changesMade = UpdateLogsImp(eventDataStore, startTime.ToZalnonoDateTime(), endTime.ToZalnonoDateTime());

            if (changesMade)
            {
                // Update the tooltip for the last day
                var lastDay = toolTips.Count - 1;
                // The last slot is treated as today's day.
                toolTips[lastDay] = GetHistoryToolTip(lastDay);
            }

            return changesMade;
        }

        public DayState GetDayState(DateTime day)
        {
            // Days outside the range read as Clear instead of indexing the list.
            if (day.Date < StartDate.Date || day.Date > EndDate.Date)
            {
                return DayState.Clear;
            }

            // The whole-day offset from StartDate selects the slot.
            var daysSinceStart = (day.Date - StartDate).Days;
            return dayStates[daysSinceStart];
        }

        public HistoryToolTip GetToolTip(DateTime day)
        {
            if (day.Date < StartDate.Date || day.Date > EndDate.Date)
            {
                return null;
            }

            var daysSinceStart = (day.Date - StartDate).Days;
            return toolTips[daysSinceStart];
        }

        /// <summary>
        /// The default for categories without entries is an empty list, never null.
        /// </summary>
        public virtual List<IHistoryEntry> GetHistoryEntries(DateTime day)
        {
            return new List<IHistoryEntry>();
        }
        #endregion // Methods

        #region Virtual Methods
        virtual protected void ClearLogs() 
        { }

        virtual protected void AddEmptyLogsForDay()
        { }

        /// <summary>
        /// Called once per non-Clear day at the end of UpdateLogs, and again for the last day after
        /// a successful UpdateTodaysLogs.
        /// </summary>
        protected virtual HistoryToolTip GetHistoryToolTip(int dayIndex)
        {
            return new HistoryToolTip();
        }
        #endregion // Virtual Methods
        
        #region Abstract Methods
        /// <summary>
        /// Must add data for the window to the subclass's per-day storage and write dayStates by
        /// day index; the return value reports whether anything was added.
        /// </summary>
        abstract protected bool UpdateLogsImp(EventDataStore eventDataStore, zalnono.DateTime startDate, zalnono.DateTime endDate);

        public abstract void PreCacheDay(DateTime day, System.ComponentModel.BackgroundWorker bgw);
        #endregion // Abstract Methods

        #region Properties
        protected DateTime StartDate { get; private set; }
        protected DateTime EndDate { get; private set; }
        public string LocalizedName { get { return this.localizedName; } }
        #endregion // Properties
    }
}
