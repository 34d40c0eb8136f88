/*
 * Lets code check whether it runs off the UI thread and hand parameterless delegates to the UI
 * thread for execution.
 */
using System;

namespace PelviMex.View
{
    public delegate void UITaskDelegate();

    public interface IUISynchronization
    {
        Boolean IsCurrentThreadNotTheUIThread { get; }

        void QueueTask(UITaskDelegate task);

        [Obsolete("Use QueueTask() for scheduling work on the main UI thread. A strict invoke shouldn't be done unless you REALLY know what you're doing!")]
        void Invoke(UITaskDelegate task);
    }
}
