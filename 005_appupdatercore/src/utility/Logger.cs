/*
 * Writes timestamped log lines to a new UTF-8 file per logger instance under the user's roaming
 * application data folder. One process-wide instance is created lazily on the first read of
 * Instance, taking its threshold from the log.level setting. Error, Warning, Info and Debug all
 * pass through Log, which filters by level and then appends and flushes each line under a lock.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace appupdatercore.utility
{
	public class Logger:IDisposable
	{
		// Synchronization object.
		static volatile Logger instance;
		/// <summary>
		/// This object guards lazy creation in Instance, and instance is volatile so the
		/// double-checked null test sees a fully built logger.
		/// </summary>
		static object syncRoot = new Object(); 


		ErrorLevel level;
		FileStream file;
		UTF8Encoding utf8;
		
		Logger(ErrorLevel logLevel)
		{
			// The encoder writes no byte-order mark and does not throw on invalid characters, so
			// the file is plain appended UTF-8.
			utf8 = new UTF8Encoding(false, false);
			
			level = logLevel;
			string path = LogFolder;

			Directory.CreateDirectory(path);
			// The timestamp in the name, down to fractions of a second, gives each logger instance
			// its own file, and LogFolder already ends with a backslash.
			string finalFile = string.Format("{0}appupdater.{1}.log", 
				path, DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss-ffff"));
			file = new FileStream(finalFile, FileMode.Append, FileAccess.Write);

			Log(ErrorLevel.INFO, "***************************** AppUpdater logging configured for PID " + Process.GetCurrentProcess().Id);
		}

		/// <summary>
		/// After Dispose the file is null, so later Log calls return false instead of writing.
		/// </summary>
		public void Dispose()
		{
			try
			{
				if (file != null)
				{
					file.Close();
				}
				file = null;
			}
			catch
			{
				;
			}
		}

		public static string LogFolder
		{
			get
			{
				return string.Format("{0}\\MelvaTo\\Update\\Logs\\", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
			}
		}

        public bool Error(string message)
        {
            return Log(ErrorLevel.ERROR, message);
        }

        public bool Warning(string message)
        {
            return Log(ErrorLevel.WARNING, message);
        }

        public bool Info(string message)
        {
            return Log(ErrorLevel.INFO, message);
        }

        public bool Debug(string message)
        {
            return Log(ErrorLevel.DEBUG, message);
        }
		
		bool Log(ErrorLevel msgLevel, string message)
		{
			if (string.IsNullOrEmpty(message))
            {
				return false;
			}

			// Messages whose level compares greater than the configured level are dropped, so the
			// order of the enum decides which levels pass.
			if (msgLevel > level)
            {
				return false;
			}

			if (file == null)
            {
				return false;
			}

			try
			{
				string finalMessage = string.Format("{0} ({1})- {2}\r\n", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), msgLevel, message);
				byte[] msg = utf8.GetBytes(finalMessage);

				// The lock keeps lines from concurrent threads whole, and flushing after each line
				// puts it on disk right away.
				lock (this)
				{
					file.Write(msg, 0, msg.Length);
					file.Flush();
				}
				return true;
			}
			catch
			{
				// A write failure returns false rather than throwing, so a logging problem does
				// not reach the caller.
				return false;
			}
		}

        public static Logger Instance
        {
            get
            {

                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            ErrorLevel logLevel;

                            // An absent setting comes back as the key name itself, which matches
                            // no case and leaves the level at NONE.
                            switch (P5IManager.Instance.Value("log.level"))
                            {
                                case "warning":
                                    logLevel = ErrorLevel.WARNING;
                                    break;
                                case "info":
                                    logLevel = ErrorLevel.INFO;
                                    break;
                                case "debug":
                                    logLevel = ErrorLevel.DEBUG;
                                    break;
                                case "error":
                                    logLevel = ErrorLevel.ERROR;
                                    break;
                                default:
                                    logLevel = ErrorLevel.NONE;
                                    break;
                            }

                            instance = new Logger(logLevel);
                        }
                    }
                }

                return instance;
            }
        }
	}
}
