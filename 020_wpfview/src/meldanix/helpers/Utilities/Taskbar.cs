using System;
using System.Diagnostics;
using System.IO;

namespace meldanix.helpers.Utilities
{
    /// <summary>
    /// The program's shortcut on the Windows taskbar: pinned when its link lies in the user's pinned-taskbar folder;
    /// pinning and unpinning go through the shell's taskbar verbs on the program.
    /// </summary>
    public static class Taskbar
    {
        private static string ExePath
        {
            get { return Process.GetCurrentProcess().MainModule.FileName; }
        }

        private static string PinnedLink
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    @"Microsoft\Internet Explorer\Quick Launch\User Pinned\TaskBar",
                    Path.GetFileNameWithoutExtension(ExePath) + ".lnk");
            }
        }

        public static bool IsShortcutPinned
        {
            get { return File.Exists(PinnedLink); }
            set
            {
                if (value != IsShortcutPinned)
                {
                    Process.Start(new ProcessStartInfo(ExePath) { Verb = value ? "taskbarpin" : "taskbarunpin", UseShellExecute = true });
                }
            }
        }
    

        /// <summary>How the program's taskbar button shows progress.</summary>
        public enum ProgressState
        {
            NoProgress,
            Indeterminate,
            Normal,
            Error,
            Paused
        }

        private static System.Windows.Shell.TaskbarItemInfo MainWindowTaskbarItem
        {
            get
            {
                System.Windows.Window window = System.Windows.Application.Current.MainWindow;
                return window.TaskbarItemInfo ?? (window.TaskbarItemInfo = new System.Windows.Shell.TaskbarItemInfo());
            }
        }

        /// <summary>Shows the percentage on the program's taskbar button.</summary>
        public static void SetProgressPercent(uint percent)
        {
            MainWindowTaskbarItem.ProgressState = System.Windows.Shell.TaskbarItemProgressState.Normal;
            MainWindowTaskbarItem.ProgressValue = percent / 100.0;
        }

        public static void SetProgressState(ProgressState state)
        {
            MainWindowTaskbarItem.ProgressState = (System.Windows.Shell.TaskbarItemProgressState)state;
        }
    }
}
