/*
 * Base for toast windows. Subclasses start openFadeAnimation, whose Completed handler starts the
 * close timer when hasTimeOut is set. The timer is a BackgroundWorker that polls every 100 ms for
 * cancellation and, unless cancelled, closes the window on the UI thread. ExecuteOnMainThread does
 * the UI-thread hop for any caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Media.Animation;
using PelviMex;
using PelviMex.AddOn;

namespace wpfview.views.windows.dialogs
{
    /// <summary>
    /// Base of the toast windows: the messages they show, their fade-in, the tray icon, and the timeout after which a
    /// toast closes by itself.
    /// </summary>
    public class ToastWindowBase : Window
    {
        protected readonly Dictionary<UIElement, IMessageWrapper> messages = new Dictionary<UIElement, IMessageWrapper>();
        protected readonly DoubleAnimation openFadeAnimation = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromSeconds(0.5)));
        protected BackgroundWorker closeWorker;
        protected bool hasTimeOut = true;

        public ToastWindowBase()
        {
            // Hooked up at construction, so every completion of the fade leads to
            // EnableCloseTimeout.
            openFadeAnimation.Completed += OpenFadeAnimationCompleted;
        }

        public int TimeoutInSeconds { get; set; }

        /// <summary>Shows the toast as a dialog; its timeout starts once it has faded in.</summary>
        public bool? ShowDialogWithTimeout()
        {
            return ShowDialog();
        }

        public static void ExecuteOnMainThread(Action action)
        {
            var dispatcher = Application.Current.Dispatcher;
            // On the UI thread the action runs at once; from any other thread BeginInvoke queues
            // it and returns without waiting.
            if (dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.BeginInvoke(action);
            }
        }

        protected void ShowTrayIcon()
        {
            var framework = Core.Instance.UIFramework;
            // The tray icon is shown only when both the UI framework and its tray icon are
            // present.
            if (framework != null && framework.TrayIcon != null)
            {
                framework.TrayIcon.Show();
            }
        }

        protected virtual void OpenFadeAnimationCompleted(object sender, EventArgs e)
        {
            if (hasTimeOut)
            {
                EnableCloseTimeout(sender, e);
            }
        }

        /// <summary>Closes the toast after TimeoutInSeconds, unless the wait is cancelled first.</summary>
        protected void EnableCloseTimeout(object sender, EventArgs e)
        {
            // A timeout of zero or less means the toast never closes by itself. Because
            // closeWorker is never reset, only one timer ever runs per window, even if the fade
            // completes again.
            if (TimeoutInSeconds <= 0 || closeWorker != null)
            {
                return;
            }

            closeWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
            closeWorker.DoWork += (s, args) =>
            {
                var worker = (BackgroundWorker)s;
                // The end time is fixed when the worker starts. With TimeoutInSeconds 5 the loop
                // sleeps about 50 times, and a cancellation is noticed within 100 ms.
                DateTime end = DateTime.Now.AddSeconds(TimeoutInSeconds);
                while (DateTime.Now < end)
                {
                    if (worker.CancellationPending)
                    {
                        args.Cancel = true;
                        return;
                    }
                    Thread.Sleep(100);
                }
            };
            closeWorker.RunWorkerCompleted += (s, args) =>
            {
                if (!args.Cancelled)
                {
                    // Close must run on the window's dispatcher thread, so it goes through
                    // ExecuteOnMainThread rather than being called directly.
                    ExecuteOnMainThread(Close);
                }
            };
            closeWorker.RunWorkerAsync();
        }
    }
}
