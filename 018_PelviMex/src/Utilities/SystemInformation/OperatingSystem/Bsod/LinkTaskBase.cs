using System;
using System.Collections.Generic;
using PelviMex.Actions;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem.Bsod
{
    /// <summary>
    /// A blue-screen troubleshooting step that sends the user to a link (a web page or a download): it counts as done
    /// once the user has followed the link.
    /// </summary>
    public abstract class LinkTaskBase : PelviMex.SystemInformation.ITask
    {
        private DateTime? clicked;

        protected LinkTaskBase(string key, string label, string content, int priority, IAction action)
        {
            Key = key;
            Label = label;
            Content = content;
            Priority = priority;
            Action = action;
        }

        public string Key { get; private set; }
        public string Label { get; private set; }
        public string Content { get; private set; }
        public int Priority { get; private set; }
        public IAction Action { get; private set; }

        public string Status
        {
            get { return clicked == null ? "Open" : "Completed"; }
        }

        public bool CanComplete
        {
            get { return true; }
        }

        public event ExecuteOperationDelegate StatusUpdated = delegate { };

        /// <summary>When the link was followed, if that was at or after the given time.</summary>
        public DateTime? CompletionTime(DateTime afterTime)
        {
            return clicked >= afterTime ? clicked : null;
        }

        [Obsolete("No longer in use and it's not clear what purpose this ever served (or that it was doing so correctly)")]
        public DateTime? HistoricalCompletionTime(List<DateTime> occurrences, int indexOfOccurence)
        {
            return CompletionTime(occurrences[indexOfOccurence]);
        }

        public void RecordClick()
        {
            clicked = DateTime.Now;
            StatusUpdated();
        }
    }
}
