/*
 * Entry point: applies the DLL search restriction, sets the working directory and Windows Forms
 * defaults, then starts the controller with the command-line arguments. Handlers are attached just
 * before the start so later failures are logged; an exception thrown out of Start is logged and
 * exits with code 1.
 */
using meldanix;
using velvavel.controller;
using velvavel.utility;
using System;
using System.Threading;
using System.Windows.Forms;


namespace velvavel
{
    class Program
    {

        #region Methods

        [STAThread]
        public static void Main(string[] args)
        {
            // Prevent DLL search path attacks. 
            DLLSearchPathRestriction.configure(DLLSearchPathRestriction.Config.VelvaVel); 
            DLLSearchPathRestriction.apply();

            // Relative file paths then resolve against the executable's folder.
            Environment.CurrentDirectory = Application.StartupPath;
            Thread.CurrentThread.Name = "VelvaVelMainGUI";

            // Both must run before the first Windows Forms window is created;
            // SetCompatibleTextRenderingDefault throws after that.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            StartController_HandleErrors(args);
        }

        static void StartController_HandleErrors(string[] args)
        {
            try
            {
                AttachExceptionHandlers();
                Controller.Instance.Start(args);
            }
            catch (Exception e)
            {
                LogException("Exception: ", e);
                System.Environment.Exit(1);
            }
        }

        public static void AttachExceptionHandlers()
        {
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            // CatchException sends Windows Forms UI-thread exceptions to the ThreadException
            // handler above instead of the default error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
        }

        protected static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LogException("Unhandled Exception on a background thread: ", e.Exception);
        }

        protected static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LogException("Unhandled Exception: ", (Exception)e.ExceptionObject);
        }

        /// <summary>
        /// The logger call is wrapped so that a failing logger never throws out of an exception
        /// handler.
        /// </summary>
        internal static void LogException(string description, Exception e)
        {
            try
            {
                Logger.Instance.Error(description + ": " + e);
            }
            catch
            {
                // Throwing an exception in the AppDomain.CurrentDomain.UnhandledException event
                // will generate an unrecoverable exception.
            }
        }

        #endregion
    }
}
