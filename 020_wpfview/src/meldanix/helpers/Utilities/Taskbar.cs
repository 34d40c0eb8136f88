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
    }
}
