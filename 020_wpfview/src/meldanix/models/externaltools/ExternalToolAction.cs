using System.Diagnostics;
using meldanix.controllers.actions;

namespace meldanix.models.externaltools
{
    /// <summary>Starts a Windows program with its arguments.</summary>
    public class ExternalToolAction : ActionForUIElementBase
    {
        public ExternalToolAction(string program, string arguments)
        {
            Program = program;
            Arguments = arguments;
        }

        public string Program { get; private set; }
        public string Arguments { get; private set; }

        public override void Execute()
        {
            Process.Start(new ProcessStartInfo(Program, Arguments) { UseShellExecute = true });
        }
    }
}
