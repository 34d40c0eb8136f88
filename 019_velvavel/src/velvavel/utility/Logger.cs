/*
 * The program's log: each message is appended with its time and level to velvavel.log in the user's
 * temporary folder.
 */
using System;
using System.IO;

namespace velvavel.utility
{
    public class Logger
    {
        private static readonly Logger instance = new Logger(Path.Combine(Path.GetTempPath(), "velvavel.log"));

        private readonly object syncRoot = new object();
        private readonly string path;

        private Logger(string path)
        {
            this.path = path;
        }

        public static Logger Instance
        {
            get { return instance; }
        }

        public void Error(string message)
        {
            Log("ERROR", message);
        }

        private void Log(string level, string message)
        {
            lock (this.syncRoot)
            {
                File.AppendAllText(this.path, string.Format("{0:yyyy-MM-dd HH:mm:ss} ({1}) {2}{3}", DateTime.Now, level, message, Environment.NewLine));
            }
        }
    }
}
