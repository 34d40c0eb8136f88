/*
 * Sends Windows Forms UI-thread exceptions and AppDomain unhandled exceptions to a single fatal
 * log entry.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using meldanix.interfaces;

namespace meldanix.controllers
{
    /// <summary>
    /// Catches what nothing else catches: UI-thread and unhandled exceptions are logged as fatal.
    /// </summary>
    public static class CrashManager
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(CrashManager));

        public static void AttachExceptionHandlers()
        {
            Application.ThreadException += (sender, e) => ProcessGeneralException(e.Exception);
            // CatchException routes UI-thread exceptions to the ThreadException handler. This call
            // must come before any window is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            // ExceptionObject need not be an Exception; in that case 'as' yields null and null is
            // logged.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => ProcessGeneralException(e.ExceptionObject as Exception);
        }

        public static void ProcessGeneralException(Exception exception)
        {
            LOG.Fatal("Unhandled exception on thread " + Thread.CurrentThread.Name, exception);
        }
    }
}
