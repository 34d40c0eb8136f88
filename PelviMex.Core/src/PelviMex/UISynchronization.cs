/*
 * Treats the creating thread as the UI thread and reaches it through the given synchronization
 * context. QueueTask posts work without waiting. Invoke runs work in place on the UI thread, or
 * waits for it from any other thread. The thread check only holds if the object is built on the UI
 * thread.
 */
using System;
using System.Threading;
using PelviMex.View;

namespace PelviMex
{
    /// <summary>
    /// Runs work on the UI thread: the thread that creates it, through that thread's synchronization context.
    /// </summary>
    public class UISynchronization : IUISynchronization
    {
        private readonly Thread _uiThread;
        private readonly SynchronizationContext _context;

        public UISynchronization(SynchronizationContext context)
        {
            _uiThread = Thread.CurrentThread;
            _context = context;
        }

        public bool IsCurrentThreadNotTheUIThread
        {
            get { return Thread.CurrentThread != _uiThread; }
        }

        public void QueueTask(UITaskDelegate task)
        {
            // Post returns at once, so the task runs later even when called from the UI thread.
            _context.Post(state => task(), null);
        }

        [Obsolete]
        public void Invoke(UITaskDelegate task)
        {
            // On the UI thread the task runs directly. From other threads, Send blocks until the
            // UI thread has run it.
            if (IsCurrentThreadNotTheUIThread)
            {
                _context.Send(state => task(), null);
            }
            else
            {
                task();
            }
        }
    }
}
