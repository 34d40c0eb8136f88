/*
 * Runs a reboot fix action: once a task is present, it executes the task's action on the UI
 * thread. If the task then reports a completion time, the action is marked finished and the
 * diagnostic results page is shown.
 */
using PelviMex.AddOn;
using PelviMex.SystemInformation;
using System;

namespace PelviMex.Utilities.AddOn.SoftwareDiagnostics
{
    public class RebootFixAction : BsodFixAction
    {
        public RebootFixAction(ITask task, String date) : base(task, date)
        {
        }

        public RebootFixAction(String type, string key, string label, string content, string date)    
            : base(type,key,label,content,date)
        {
        }

        protected override void ExecuteInternal()
        {
            // Without a task nothing is executed; the action is left waiting instead.
            if (bsodTask == null)
            {
                Status = FixActionStatus.WAITING_TO_EXECUTE;
                return;
            }

            InternalHelper();
        }

        void InternalHelper()
        {
            // Re-queues itself on the UI thread, where the queued call passes this check and
            // continues.
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(InternalHelper);
                return;
            }

            Core.Instance.ActionManager.Execute(bsodTask.Action);
            // A null completion time for now ends here, leaving Status unchanged and showing no
            // results page.
            if (!(bsodTask.CompletionTime(DateTime.Now) != null))
            {
                return;
            }
    
            Status = FixActionStatus.FINISHED;
            ISoftwareDiagnosticManager softwareDiagnosticManager = SoftwareDiagnosticManager.Get;
            Core.Instance.ActionManager.Execute(Core.Instance.ActionFactory.CreateShowFixActionResultsPage(softwareDiagnosticManager.CachedResults));
        }
    }
}
