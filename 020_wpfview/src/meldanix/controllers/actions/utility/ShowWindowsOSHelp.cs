using System.Diagnostics;

namespace meldanix.controllers.actions.utility
{
    /// <summary>Opens Windows' own Help and Support, searching for the given terms when there are any.</summary>
    public class ShowWindowsOSHelp : ActionForUIElementBase
    {
        public ShowWindowsOSHelp(string searchTerms)
        {
            SearchTerms = searchTerms ?? "";
        }

        public string SearchTerms { get; private set; }

        public override void Execute()
        {
            Process.Start(new ProcessStartInfo("helppane.exe", SearchTerms.Length == 0 ? "" : "\"" + SearchTerms + "\"") { UseShellExecute = true });
        }
    }
}
