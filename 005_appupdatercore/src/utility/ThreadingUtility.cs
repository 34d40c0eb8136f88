/*
 * Calls every handler of a delegate, marshalling each handler whose target is an
 * ISynchronizeInvoke that requires it onto that object's thread, and running the rest directly on
 * the calling thread.
 */
using System;
using System.ComponentModel;

namespace appupdatercore.utility
{
    public class ThreadingUtility
    {
        public static void FireEventOnCallerThread(MulticastDelegate md, object[] args, bool blockIfAsync)
        {
            if (md == null)
                return;

            foreach (Delegate target in md.GetInvocationList())
            {
                // Static handlers have a null Target and run directly, and DynamicInvoke wraps any
                // exception from a handler in a TargetInvocationException.
                ISynchronizeInvoke syncTarget = target.Target as ISynchronizeInvoke;
                if (syncTarget != null && syncTarget.InvokeRequired)
                {
                    // BeginInvoke queues the call on the target's thread; with blocking on, this
                    // waits for it, otherwise the handler may run after this method returns.
                    IAsyncResult asyncResult = syncTarget.BeginInvoke(target, args);
                    if( blockIfAsync )
                        asyncResult.AsyncWaitHandle.WaitOne();
                }
                else
                    target.DynamicInvoke(args);
            }
        }
    }
}
