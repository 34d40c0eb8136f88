/*
 * Adds to the reboot step a one-time boot into the Windows memory diagnostic.
 */
using System.Diagnostics;

namespace meldanix.models.bsod
{
    /// <summary>A restart into the Windows memory diagnostic.</summary>
    public class WinDiagMemoryTask : RebootTask
    {
        public WinDiagMemoryTask(string key, string label, string content, int priority) : base(key, label, content, priority)
        {
        }

        protected override void PrepareReboot()
        {
            // bcdedit /bootsequence sets {memdiag} for the next start only; waiting for the exit
            // ensures it is set before the restart.
            using (Process process = Process.Start(new ProcessStartInfo("bcdedit.exe", "/bootsequence {memdiag}") { UseShellExecute = false, CreateNoWindow = true }))
                process.WaitForExit();
        }
    }
}
