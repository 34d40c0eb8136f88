/*
 * The action asks the user to confirm, then runs in a fixed order: the subclass's PrepareReboot,
 * the completion timestamp, StatusUpdated, and finally the restart-and-relaunch. Any other answer
 * only calls the cancel handler. Status and CompletionTime both read that one timestamp.
 */
using System;
using System.Collections.Generic;
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.controllers.actions.utility;
using meldanix.models.properties;
using PelviMex;
using PelviMex.Actions;
using PelviMex.SystemInformation;
using PelviMex.View;

namespace meldanix.models.bsod
{
    /// <summary>
    /// A blue-screen troubleshooting step that restarts the computer (and this program after it). The user confirms the
    /// restart first; a declined restart is told to the handler set with SetRebootCancelledHandler. The step counts as
    /// done from the confirmed restart on.
    /// </summary>
    public class RebootTask : ITask
    {
        /// <summary>
        /// Starts as an empty delegate, so a decline with no handler set does nothing instead of
        /// calling null.
        /// </summary>
        private ExecuteOperationDelegate rebootCancelled = delegate { };
        /// <summary>
        /// Null until the user confirms the restart; Status and CompletionTime derive from it.
        /// </summary>
        private DateTime? rebooted;

        public RebootTask(string key, string label, string content, int priority)
        {
            Key = key;
            Label = label;
            Content = content;
            Priority = priority;
            // The nested action keeps a reference back to this task so it can reach the private
            // cancel handler, PrepareReboot and the timestamp.
            Action = new ConfirmedReboot(this);
        }

        public string Key { get; private set; }
        public string Label { get; private set; }
        public string Content { get; private set; }
        public int Priority { get; private set; }
        public IAction Action { get; private set; }

        public string Status
        {
            get { return rebooted == null ? "Open" : "Completed"; }
        }

        public bool CanComplete
        {
            get { return true; }
        }

        public event ExecuteOperationDelegate StatusUpdated = delegate { };

        public DateTime? CompletionTime(DateTime afterTime)
        {
            // The lifted comparison is false when rebooted is null, giving null. With a
            // confirmation at 10:05, an afterTime of 10:00 gives 10:05 and an afterTime of 10:10
            // gives null.
            return rebooted >= afterTime ? rebooted : null;
        }

        [Obsolete("No longer in use and it's not clear what purpose this ever served (or that it was doing so correctly)")]
        public DateTime? HistoricalCompletionTime(List<DateTime> occurrences, int indexOfOccurence)
        {
            // Just the completion time measured from the chosen occurrence; the index must lie
            // within the list.
            return CompletionTime(occurrences[indexOfOccurence]);
        }

        public void SetRebootCancelledHandler(ExecuteOperationDelegate handler)
        {
            // A null handler restores the no-op, so the field is never null.
            rebootCancelled = handler ?? delegate { };
        }

        /// <summary>What the step sets up to run at the next start, before the restart.</summary>
        protected virtual void PrepareReboot()
        {
        }

        private class ConfirmedReboot : ActionForUIElementBase
        {
            private readonly RebootTask task;

            public ConfirmedReboot(RebootTask task)
            {
                this.task = task;
                HeaderString = task.Label;
            }

            public override void Execute()
            {
                var answer = MainController.Instance.ViewController.ShowMessageBox(MeldanixLocalization.GetString("bsod.reboot.confirm"),
                    task.Label, MELDANIXMessageBoxOption.YES_NO);
                // Both yes members of the reply enum count as consent; every other reply declines.
                if (answer != MELDANIXMessageBoxReturn.YES && answer != MELDANIXMessageBoxReturn.Yes)
                {
                    task.rebootCancelled();
                    return;
                }
                // The setup runs before the timestamp is set, so a setup that throws leaves the
                // step Open and no restart starts.
                task.PrepareReboot();
                task.rebooted = DateTime.Now;
                // Listeners hear of the completion before the restart action runs.
                task.StatusUpdated();
                new RebootAndRelaunchAction().Execute();
            }
        }
    }
}
