using System.Collections.Generic;
using PelviMex;

namespace meldanix.models.messages
{
    /// <summary>
    /// The alert state of the home page's messages: the home page sets it, the link panel reads it and is told of
    /// each change.
    /// </summary>
    public static class AlertStatus
    {
        private static readonly object sync = new object();
        private static readonly List<ExecuteOperationDelegate> observers = new List<ExecuteOperationDelegate>();
        private static MessageAlertType status = MessageAlertType.None;

        /// <summary>Returns the current state; onChange, once registered, is called on each later change.</summary>
        public static MessageAlertType Get(ExecuteOperationDelegate onChange)
        {
            lock (sync)
            {
                if (onChange != null && !observers.Contains(onChange))
                {
                    observers.Add(onChange);
                }
                return status;
            }
        }

        public static void Set(MessageAlertType value)
        {
            ExecuteOperationDelegate[] toCall;
            lock (sync)
            {
                if (status == value)
                {
                    return;
                }
                status = value;
                toCall = observers.ToArray();
            }
            foreach (ExecuteOperationDelegate observer in toCall)
            {
                observer();
            }
        }
    }
}
