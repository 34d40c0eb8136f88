/*
 * Fix action that launches its task's action and then polls the hardware's last diagnostic result
 * to decide the outcome. The first result stamped at or after the launch second that is no longer
 * "TESTING IN PROGRESS" counts as this run's result. "PASS" or "COMPLETED" maps to Launched; any
 * other result, or no result, maps to Launched_with_errors. Each run takes the next value of a
 * counter shared by all instances.
 */
using System;
using System.Threading;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.SystemInformation;

namespace PelviMex.Utilities.AddOn.SoftwareDiagnostics
{
    public class ScriptFixAction : BsodFixAction
    {
        /// <summary>
        /// Shared by all instances: the first run gets index 0, the next 1, and so on.
        /// </summary>
        private static int lastScriptRunIdx = -1;

        // How long the launched task has to begin a diagnostic run
        private static readonly TimeSpan RunStartTimeout = TimeSpan.FromMinutes(10);

       

        public int ScriptRunIndex { get; private set; }


        public ScriptFixAction(ITask task, string date)
            : base(task, date)
        {
            // ScriptRunIndex stays -1 until ExecuteInternal runs.
            ScriptRunIndex = -1;
        }

        protected override void ExecuteInternal()
        {
            // This method blocks while polling, so on the UI thread it re-queues itself on the
            // thread pool.
            if (!Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                ThreadPool.QueueUserWorkItem(o => ExecuteInternal());
                return;
            }

            if (bsodTask == null)
            {
                Status = FixActionStatus.Launched_with_errors;
                return;
            }

            // Example: launching at 10:15:30.750 gives start 10:15:30, so a result stamped
            // 10:15:30 counts as new.
            var start = DateTime.Now;
            // Must trim milli and microseconds because the comparison
            // dates will not have this information
            start = new DateTime(start.Year, start.Month, start.Day,
                                 start.Hour, start.Minute, start.Second);

            lastScriptRunIdx++;
            ScriptRunIndex = lastScriptRunIdx;

            // Execute top task - hope that it is a script runner. 
            Core.Instance.ActionManager.Execute(bsodTask.Action);
            var result = Core.Instance.SystemInformation.Hardware.LastDiagnosticResult();
            // Waits while the latest result is older than the launch or still in progress,
            // rechecking every 100 ms. A null result ends the wait.
            while (result != null && (result.TimeStamp < start ||
                                      result.OverallResult == "TESTING IN PROGRESS"))
            {
                // wait a little for the diag test
                Thread.Sleep(100);
                result = Core.Instance.SystemInformation.Hardware.LastDiagnosticResult();
                // Only a result still older than the launch after RunStartTimeout is dropped; the
                // loop then ends and the action is marked Launched_with_errors.
                if (result != null && result.TimeStamp < start && DateTime.Now - start > RunStartTimeout)
                {
                    // the task began no run (not executed, or the run was declined)
                    result = null;
                }
            }

            if (result != null)
            {
                if (result.OverallResult == "PASS" ||
                    result.OverallResult == "COMPLETED")
                {
                    Status = FixActionStatus.Launched;
                }
                else
                {
                    Status = FixActionStatus.Launched_with_errors;
                }
            }
            else
            {
                Status = FixActionStatus.Launched_with_errors;
            }
        }

        public ScriptFixAction(string type, string key, string label, string content, string date)
            : base(type, key, label, content, date)
        {
            ScriptRunIndex = -1;
        }

    }
}
