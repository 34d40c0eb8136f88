/*
 * Times start-up steps with one static stopwatch and writes each noted time to the debug log, only
 * when debug logging is on; callers take a Clock reading and later pass it to NoteClock with a
 * key.
 */
using System.Diagnostics;
using meldanix.interfaces;

namespace meldanix.controllers
{
    /// <summary>
    /// Start-up timing: Clock() reads the time since the process started (ms), NoteClock logs a noted time under a key.
    /// </summary>
    public static class StopWatchLogger
    {
        public const string noteProgramStatic = "Program static initialization";
        public const string noteProgramMain = "Program.Main entered";
        public const string noteMainWindowConstructed = "Main window constructed";
        public const string noteLinkPanelLoaded = "Link panel loaded";
        public const string noteStartPageShown = "Start page shown";
        public const string noteAIVPageLoadedForCat = "Action item view page loaded for category";

        /// <summary>
        /// Started once when the type is initialized, so Clock measures from then rather than from
        /// the start of the process.
        /// </summary>
        private static readonly Stopwatch Watch = Stopwatch.StartNew();
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(StopWatchLogger));

        public static bool IsBenchmarkingEnabled
        {
            get { return LOG.IsDebugEnabled; }
        }

        public static double Clock()
        {
            return Watch.Elapsed.TotalMilliseconds;
        }

        public static void NoteClock(string key, double clock)
        {
            // Checked before the message is built, so no string work happens when debug is off;
            // the value is logged to one decimal, e.g. 1234.56 is written as 1234.6 ms.
            if (IsBenchmarkingEnabled)
            {
                LOG.Debug("StopWatch: " + key + " at " + clock.ToString("F1") + " ms");
            }
        }
    }
}
