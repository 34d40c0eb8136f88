/*
 * Collects hardware test script results per day, optionally filtered by pipe-separated lists of
 * names to include or exclude. Each day's list stays ordered newest first. When the failed-first
 * setting is on, failed runs are also kept ahead of the rest. Every accepted result can only raise
 * its day's state in DayState's ordering. GetHistoryEntries turns a day's list into display
 * entries whose kind depends on the page style, and the day's tooltip wraps the same list.
 */
namespace wpfview.views.pages.performanceandhistory
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using zalnono;
    using meldanix.models.datetime;
    using meldanix.models.properties;
    using DateTime = System.DateTime;
    using HistoryEntry = wpfview.views.pages.performanceandhistory.RENBELIX.RENBELIXHistoryEntry;

    internal class HardwareTestsHistoryLog : CategoryHistoryLog
    {
        /// <summary>
        /// One list per day slot, created in step with dayStates by AddEmptyLogsForDay and cleared
        /// by ClearLogs.
        /// </summary>
        private readonly List<List<ScriptLog>> scriptLogs;
        /// <summary>
        /// Pipe-separated names; null or empty means no filter of that kind.
        /// </summary>
        private readonly string scriptNamesToExclude;
        private readonly string scriptNamesToInclude;

        public HardwareTestsHistoryLog(string localizedName, string nameToExclude, string nameToInclude)
            : base(localizedName)
        {
            scriptLogs = new List<List<ScriptLog>>();
            this.scriptNamesToExclude = nameToExclude;
            this.scriptNamesToInclude = nameToInclude;
        }

        /// <summary>
        /// With no filters, every result that has at least one test run is kept.
        /// </summary>
        public HardwareTestsHistoryLog(string localizedName) : this(localizedName, null, null)
        {
        }

        protected override void ClearLogs()
        {
            scriptLogs.Clear();
        }

        protected override void AddEmptyLogsForDay()
        {
            scriptLogs.Add(new List<ScriptLog>());
        }

        protected override bool UpdateLogsImp(EventDataStore eventDataStore, zalnono.DateTime startDate, zalnono.DateTime endDate)
        {
            ScriptLogList scriptResults =
                eventDataStore.scriptResults(startDate, endDate, ApplicationRunType.All());

            var hasNewScriptLogs = false;

            // Empty arrays mean no filter, so the Any checks below come out false.
            string[] includeNames = new string[0];
            string[] excludeNames = new string[0];

            if (!string.IsNullOrEmpty(scriptNamesToInclude))
            {
                // "a|b" gives ["a", "b"]; names must then match exactly.
                includeNames = scriptNamesToInclude.Split('|');
            }

            if (!string.IsNullOrEmpty(scriptNamesToExclude))
            {
                excludeNames = scriptNamesToExclude.Split('|');
            }

            var hasIncludeNames = includeNames.Length != 0;
            var hasExcludeNames = excludeNames.Length != 0;

            for (uint i = 0; i < scriptResults.size(); i++)
            {
                ScriptLog diagResultLog = scriptResults.get(i);

                if (diagResultLog == null) continue;

                // A skipped result never changes its day's state or the return value.
                if (diagResultLog.testRunLogCount() == 0)
                {
                    //No data, so don't bother adding to Activity Log
                    continue;
                }

                string logName = diagResultLog.name();

                var containsInclude = includeNames.Any(name => name == logName);

                var containsExclude = excludeNames.Any(name => name == logName);

                // Exclusion wins, so a name that is in both lists is dropped.
                if (hasExcludeNames && containsExclude)
                {
                    continue;
                }

                // With no include list, every name that is not excluded passes; otherwise only
                // listed names pass.
                if (!hasIncludeNames || containsInclude)
                {
                    // The slot is the number of whole days between the log's local timestamp and
                    // StartDate, e.g. StartDate 1 Mar 00:00 and a log at 3 Mar 14:00 give 2.
                    var daysSinceStart =
                        (diagResultLog.timeStamp().ToSystemDateTime().ToLocalTime() - this.StartDate.ToLocalTime()).Days;

                    var testResult = diagResultLog.result();

                    var entryIndex = -1;
                    // The new log goes before the first stored log that is older than it, which
                    // keeps the list newest first; if none is older, it is added at the end.
                    Predicate<ScriptLog> pred = (x) => { return x.timeStamp().getUnixTimeStamp() < diagResultLog.timeStamp().getUnixTimeStamp(); };

                    if (AppSetting.PNC_SHOW_FAILED_TESTS_FIRST.BoolValue)
                    {
                        if (diagResultLog.result().enumValue() == TestResult.FAIL().enumValue())
                        {
                            // A failed run goes before the first log that is either not failed or
                            // older, so failures stay together at the front, newest first.
                            pred = (x) => { return x.result().enumValue() != TestResult.FAIL().enumValue() || x.timeStamp().getUnixTimeStamp() < diagResultLog.timeStamp().getUnixTimeStamp(); };
                        }
                        else
                        {
                            // A run that did not fail skips past every failed log and is placed by
                            // time among the others.
                            pred = (x) => { return x.result().enumValue() != TestResult.FAIL().enumValue() && x.timeStamp().getUnixTimeStamp() < diagResultLog.timeStamp().getUnixTimeStamp(); };
                        }
                    }

                    var firstLog = scriptLogs[daysSinceStart].Where(x => pred(x)).FirstOrDefault();

                    if (firstLog != null)
                    {
                        entryIndex = scriptLogs[daysSinceStart].IndexOf(firstLog);
                    }

                    if (entryIndex >= 0)
                    {
                        scriptLogs[daysSinceStart].Insert(entryIndex, diagResultLog);
                    }
                    else
                    {
                        scriptLogs[daysSinceStart].Add(diagResultLog);
                    }

                    // Results that match none of the cases below count as Medium.
                    var newDayState = DayState.Medium;

                    if (testResult.operatorEquals(TestResult.INDETERMINATE()))
                    {
                        newDayState = DayState.ScriptletIgnored;
                    }
                    else if (testResult.operatorEquals(TestResult.PASS()) ||
                             testResult.operatorEquals(TestResult.COMPLETED()))
                    {
                        newDayState = DayState.Healthy;
                    }
                    else if (testResult.operatorEquals(TestResult.FAIL()))
                    {
                        newDayState = DayState.Critical;
                    }
                    else if (testResult.operatorEquals(TestResult.TESTNOTSTARTED()))
                    {
                        newDayState = DayState.TestInterrupted;
                    }
                    else if (testResult.operatorEquals(TestResult.USERABORTED()))
                    {
                        newDayState = DayState.TestIgnored;
                    }

                    // Keeps the higher of the old and new state in DayState's ordering, so a later
                    // result can never lower a day.
                    dayStates[daysSinceStart] = newDayState > dayStates[daysSinceStart] ? newDayState : dayStates[daysSinceStart];

                    // Tells UpdateTodaysLogs to rebuild the last day's tooltip.
                    hasNewScriptLogs = true;
                }
            }

            return hasNewScriptLogs;
        }

        public override List<IHistoryEntry> GetHistoryEntries(DateTime day)
        {
            // Only days in the range that have at least one stored log produce entries; all others
            // get the base's empty list.
            if (day >= StartDate && day <= EndDate)
            {
                var daysSinceStart = (day - StartDate).Days;
                if (scriptLogs[daysSinceStart].Count > 0)
                {
                    var entries = new List<IHistoryEntry>();

                    // This page style puts a localized title row first and uses RENBELIX entries.
                    if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.TORRITIX)
                    {
                        entries.Add(new RENBELIX.TitleHistoryEntry(MeldanixLocalization.GetString("Category.system.scans")));
                    }

                    foreach (var scriptLog in scriptLogs[daysSinceStart])
                    {
                        if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.TORRITIX)
                        {
                            entries.Add(new RENBELIX.RENBELIXHistoryEntry(Category.HardwareTests, scriptLog));
                        }
                        else
                        {
                            // HistoryEntry is an alias for RENBELIX.RENBELIXHistoryEntry, so both
                            // branches create the same type.
                            entries.Add(new HistoryEntry(Category.HardwareTests, scriptLog));
                        }
                    }

                    return entries;
                }
            }

            // Return the default data if we don't have anything
            return base.GetHistoryEntries(day);
        }

        // Nothing to precache, so this is a stub method with nothing in the middle.
        public override void PreCacheDay(DateTime day, System.ComponentModel.BackgroundWorker bgw)
        {
        }

        protected override HistoryToolTip GetHistoryToolTip(int dayIndex)
        {
            // Wraps the day's list as it stands when called.
            return new HistoryToolTip(Category.HardwareTests, scriptLogs[dayIndex]);
        }
    }
}
