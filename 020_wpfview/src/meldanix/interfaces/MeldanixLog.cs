/*
 * Writes the program's log lines to a single file shared by every logger in the process. GetLogger
 * makes a named instance, and each level method formats a line and appends it under a static lock.
 * Configure swaps the target file and the debug flag under the same lock. Until Configure is
 * called, lines go to a default file in the temp folder with debug lines on.
 */
using System;
using System.IO;
using System.Threading;

namespace meldanix.interfaces
{
    /// <summary>
    /// The program's logger (also the framework's ILog): each line "time LEVEL [thread] logger - message" goes to one log file.
    /// </summary>
    public class MeldanixLog : PelviMex.ILog
    {
        /// <summary>
        /// Static, so appends from every logger instance and every thread are serialized and lines
        /// never interleave in the file; Configure takes the same lock.
        /// </summary>
        private static readonly object FileLock = new object();
        /// <summary>
        /// The default target until Configure runs: a file in a subfolder of the user's temp
        /// folder.
        /// </summary>
        private static string _logFile = Path.Combine(Path.GetTempPath(), "MelvaTo", "wpfview.log");
        /// <summary>
        /// Debug lines are written until Configure turns them off.
        /// </summary>
        private static bool _debugEnabled = true;

        private readonly string _name;

        private MeldanixLog(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Each call makes a new logger; loggers differ only in the name, the type's full name,
        /// that each line carries.
        /// </summary>
        public static MeldanixLog GetLogger(Type type)
        {
            return new MeldanixLog(type.FullName);
        }

        /// <summary>The file all loggers write to.</summary>
        public static string LogFile
        {
            get { return _logFile; }
        }

        /// <summary>Points all loggers at a log file and sets whether debug lines are written.</summary>
        public static void Configure(string logFile, bool debugEnabled)
        {
            lock (FileLock)
            {
                _logFile = logFile;
                _debugEnabled = debugEnabled;
            }
        }

        public bool IsDebugEnabled
        {
            get { return _debugEnabled; }
        }

        /// <summary>
        /// Only the Debug overloads check the flag; Info through Fatal always write.
        /// </summary>
        public void Debug(object message) { if (_debugEnabled) Write("DEBUG", message, null); }
        public void Debug(object message, Exception exception) { if (_debugEnabled) Write("DEBUG", message, exception); }
        public void Info(object message) { Write("INFO", message, null); }
        public void Info(object message, Exception exception) { Write("INFO", message, exception); }
        public void Warn(object message) { Write("WARN", message, null); }
        public void Warn(object message, Exception exception) { Write("WARN", message, exception); }
        public void Error(object message) { Write("ERROR", message, null); }
        public void Error(object message, Exception exception) { Write("ERROR", message, exception); }
        public void Fatal(object message) { Write("FATAL", message, null); }
        public void Fatal(object message, Exception exception) { Write("FATAL", message, exception); }

        /// <summary>
        /// The framework's string-only calls go through the public overloads, so a framework Debug
        /// call also obeys the debug flag.
        /// </summary>
        void PelviMex.ILog.Debug(string msg) { Debug(msg); }
        void PelviMex.ILog.Info(string msg) { Info(msg); }
        void PelviMex.ILog.Error(string msg) { Error(msg); }
        void PelviMex.ILog.Warn(string msg) { Warn(msg); }

        private void Write(string level, object message, Exception exception)
        {
            // The line is built before the lock is taken, so formatting doesn't hold up other
            // writers. A thread without a name shows its managed id, and an exception follows on
            // its own line in its ToString form.
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss,fff") + " " + level + " [" +
                          (Thread.CurrentThread.Name ?? Thread.CurrentThread.ManagedThreadId.ToString()) + "] " +
                          _name + " - " + message + (exception == null ? "" : Environment.NewLine + exception) +
                          Environment.NewLine;
            // _logFile is read inside the lock, so if Configure runs at the same time, this line
            // lands wholly in either the old file or the new one.
            lock (FileLock)
            {
                try
                {
                    // This runs on every write, so a log folder deleted while the program runs is
                    // made again; the call does nothing when the folder exists.
                    Directory.CreateDirectory(Path.GetDirectoryName(_logFile));
                    File.AppendAllText(_logFile, line);
                }
                catch (IOException)
                {
                    /* A log line that can't be written must not stop the program. */
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
