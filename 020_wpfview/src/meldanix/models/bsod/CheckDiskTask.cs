/*
 * Adds to the reboot step the scheduling of a disk check of the system drive at the next Windows
 * start.
 */
using System;
using System.Diagnostics;

namespace meldanix.models.bsod
{
    /// <summary>A restart that checks the system drive (chkdsk) while Windows starts.</summary>
    public class CheckDiskTask : RebootTask
    {
        public CheckDiskTask(string key, string label, string content, int priority) : base(key, label, content, priority)
        {
        }

        protected override void PrepareReboot()
        {
            // Falls back to C: when the SystemDrive variable is missing.
            string drive = Environment.GetEnvironmentVariable("SystemDrive") ?? "C:";
            // chkntfs /c marks the drive for checking at boot; waiting for the exit ensures the
            // mark is set before the restart is recorded.
            using (Process process = Process.Start(new ProcessStartInfo("chkntfs.exe", "/c " + drive) { UseShellExecute = false, CreateNoWindow = true }))
                process.WaitForExit();
        }
    }
}
