/*
 * Closes the main windows of running processes whose names contain either of two launcher names.
 * Every process is checked once per call, under a lock shared by all callers.
 */
using System;
using System.Diagnostics;

namespace velvavel.Utilities
{
    public class SplashKiller
    {
        static readonly object staticlock = new object();
        
        public static void KillSplashScreens()
        {
            lock (staticlock)
            {
                // The using block disposes each Process handle after its name is checked.
                // CloseMainWindow asks the window to close rather than ending the process.
                Process[] processes = Process.GetProcesses();
                foreach (Process proc in processes)
                using (proc)
                {
                    if (proc.ProcessName.Contains("pcdlauncher") || proc.ProcessName.Contains("PCDLAU~1"))
                    {
                        proc.CloseMainWindow();
                    }
                    else if (proc.ProcessName.Contains("uaclauncher") || proc.ProcessName.Contains("UACLAU~1"))
                    {
                        proc.CloseMainWindow();
                    }
                }
            }
        }
    }
}
