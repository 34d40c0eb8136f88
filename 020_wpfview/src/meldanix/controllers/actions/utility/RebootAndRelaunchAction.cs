using System.Diagnostics;
using System.Reflection;
using Microsoft.Win32;

namespace meldanix.controllers.actions.utility
{
    /// <summary>Restarts the computer and has Windows start this program again once the user logs back on.</summary>
    public class RebootAndRelaunchAction : ActionForUIElementBase
    {
        private const string RunOnceKey = @"Software\Microsoft\Windows\CurrentVersion\RunOnce";

        public override void Execute()
        {
            using (RegistryKey runOnce = Registry.CurrentUser.CreateSubKey(RunOnceKey))
                runOnce.SetValue(Assembly.GetEntryAssembly().GetName().Name, "\"" + Assembly.GetEntryAssembly().Location + "\"");
            Process.Start(new ProcessStartInfo("shutdown.exe", "/r /t 0") { UseShellExecute = false, CreateNoWindow = true });
        }
    }
}
