/*
 * Runs an action at once on the UI thread, or queues it to the UI thread when called from another
 * thread.
 */
using PelviMex.View;
using System;

namespace PelviMex.Utilities.Ui
{
    public static class OnUIThread
    {
        public static void Do(Action action)
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(new UITaskDelegate(action));
            }
            else
            {
                action();
            }
        }
    }
}
