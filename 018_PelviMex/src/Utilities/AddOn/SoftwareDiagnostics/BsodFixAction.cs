/*
 * Wraps an ITask as a fix action, taking the task either directly or rebuilt from its type, key,
 * label and content strings. Five "name>value" parameters identify the action for its Id, equality
 * and hashing. Each constructor calls Initialize once the task is in place. Initialize sets the
 * priority from a per-key setting and marks the action Launched when the task already reports a
 * completion time for the stored date. Execute moves work off the UI thread, then ExecuteInternal
 * runs the task's action and marks the action Launched. Each member that reads the task handles a
 * null task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using PelviMex.DataStore;
using PelviMex.AddOn;
using PelviMex.SystemInformation;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.Ui;
using PelviMex.View;
using System.Reflection;

namespace PelviMex.Utilities.AddOn.SoftwareDiagnostics
{
    public class BsodFixAction : FixActionBase
    {
        /// <summary>
        /// Date taken from the "date" parameter; it is passed to the task's CompletionTime both
        /// when Initialize picks the starting status and in CanExecute.
        /// </summary>
        protected DateTime lastBsod;
        protected ILog Log = Core.Instance.GetLogger(typeof(BsodFixAction));

        public BsodFixAction(ITask task, string date)
        {
            // The task must be set before Initialize runs, because Initialize reads it to decide
            // whether the action starts as Launched.
            bsodTask = task;
            Initialize(task.GetType().ToString(), task.Key, task.Label, task.Content, date);
        }

        public BsodFixAction(string type, string key, string label, string content, string date)
        {
            // The task is rebuilt from the raw strings. Initialize copes with a null result, and a
            // null task makes CanExecute false and makes ExecuteInternal report
            // Launched_with_errors.
            bsodTask = Core.Instance.SystemInformation.Bsod.CreateTaskFromParameters(type, key, label, content);
            Initialize(type, key, label, content, date);
        }

        public override string Id
        {
            get 
            {
                // base.GetType() still returns the runtime type, so a subclass gets its own full
                // name here. The second parameter is "key>" plus the key, and the text between the
                // first '>' and the next one (or the end) is appended. For example, key "disk"
                // gives "<full type name> disk" before GetValidName.
                StringBuilder sb = new StringBuilder(base.GetType().ToString());
                sb.Append(" ");
                sb.Append(Parameters.ElementAt(1).Split('>')[1]);
                return NameUtility.GetValidName(sb.ToString());
            }
        }

        public override void Execute()
        {
            // On the UI thread the same method is queued on the thread pool and this call returns
            // at once, so the status changes happen later on a worker thread. Unlike the base
            // Execute, no fix record is opened in the session's fix transaction.
            if (!Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                ThreadPool.QueueUserWorkItem(o => Execute());
                return;
            }

            Log.Debug("Executing FixAction");

            Status = FixActionStatus.Executing;

            Log.Debug("Executing Internal Action...");
            ExecuteInternal();
            Log.Debug("Executing Internal Done");

            TimeStamp = DateTime.Now;
        }

        private void Initialize(string type, string key, string label, string content, string date)
        {
            // Parameter order matters: Id reads index 1 (the key), and Equals and GetHashCode
            // ignore the last entry (the date).
            Parameters = new List<string> { "type>" + type, "key>" + key, "label>" + label, "content>" + content, "date>" + date };
            HeaderString = label;
            BsodKey = "";
            DateTimeParser.TryParseDateWithUSCulture(date, out lastBsod);
            // Example: key "abc" gives "swdiag.fixaction.abc.priority". A value in the data store
            // wins over the configuration setting.
            string settingPriority = "swdiag.fixaction." + key + ".priority";

            string priorityString = Core.Instance.DataStore.ContainsKey(settingPriority) ? 
                Core.Instance.DataStore.GetValue(settingPriority)
                : Core.Instance.Configuration.GetSetting(settingPriority);


            // A missing or non-integer setting is logged and the priority becomes 0.
            if (priorityString == null)
            {
                Log.Error("Fix action with no priority setting: " + key);
                Priority = 0;
            }
            else
            {
                int priority;
                if (!int.TryParse(priorityString, out priority))
                {
                    Log.Error("Failed to parse priority " + priorityString + " for fix action " + key);
                    Priority = 0;
                }
                else
                {
                    Priority = priority;
                }
            }

            if (bsodTask == null)
            {
                return;
            }

            // If the task already records a completion for this date, the action starts as
            // Launched rather than Not_run.
            if (bsodTask.CompletionTime(lastBsod).HasValue)
            {
                Status = FixActionStatus.Launched;
            }
        }

        protected override void ExecuteInternal()
        {
            if (bsodTask == null)
            {
                Status = FixActionStatus.Launched_with_errors;
                return;
            }

            // When reached through Execute this runs on a worker thread, so the action is queued
            // to the UI thread and the status below is set without waiting for it to finish.
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => 
                {
                    Core.Instance.ActionManager.Execute(bsodTask.Action);
                });
            } else {
                Core.Instance.ActionManager.Execute(bsodTask.Action);
            }

            // RecordClick is looked up by reflection on the task's runtime type and called with no
            // arguments only when such a public method exists; other task types skip this step.
            var methodInfo = bsodTask.GetType().GetMethod("RecordClick");
            if (methodInfo != null)
            {
                methodInfo.Invoke(bsodTask, null);
            }

            Status = FixActionStatus.Launched;
        }

        public override bool CanExecute()
        {
            if (bsodTask == null)
            {
                return false;
            }

            // A task that cannot complete is never offered for execution.
            if (!bsodTask.CanComplete)
            {
                return false;
            }

            // if it's already been completed, we know we don't need to 
            // ask for it to be run again. If it's null, it has not been run...
            return !bsodTask.CompletionTime(lastBsod).HasValue;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (!(obj is BsodFixAction)) return false;
            return Equals((BsodFixAction)obj);
        }

        /// <summary>
        /// Compares parameters position by position except the last one (the date), so two actions
        /// built for the same task with different dates are equal. Parameter lists of different
        /// length are unequal.
        /// </summary>
        public bool Equals(BsodFixAction other)
        {
            if (Parameters.Count() != other.Parameters.Count()) return false;
            var ours = Parameters.ToArray();
            var theirs = other.Parameters.ToArray();
            for (int i = 0; i < ours.Length-1; ++i)
            {
                if (ours[i] == null)
                {
                    if (theirs[i] != null)
                    {
                        return false;
                    }
                }
                else if (!ours[i].Equals(theirs[i])) return false;
            }
            return true;
        }
        public override int GetHashCode()
        {
            var hash = 0;
            var pieces = Parameters.ToArray();
            // Uses the same entries as Equals and leaves out the last one, so equal actions hash
            // alike. Null entries are skipped, and each string hash is mixed in as hash * 397 XOR
            // next.
            for (int i = 0; i < pieces.Length - 1; ++i)
            {
                if (pieces[i] != null)
                {
                    hash = (hash * 397) ^ pieces[i].GetHashCode();
                }
            }
            return hash;
        }

        public override string Key
        {
            get
            {
                // Without a task, the label stored in HeaderString serves as the key.
                if (bsodTask != null)
                {
                    return bsodTask.Key;
                }
                else
                {
                    return HeaderString;
                }
            }
        }
    }
}
