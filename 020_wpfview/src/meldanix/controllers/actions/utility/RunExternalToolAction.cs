using System;
using System.Diagnostics;
using meldanix.interfaces;

namespace meldanix.controllers.actions.utility
{
    /// <summary>
    /// Starts an external program (a Windows tool, a control-panel applet) with its arguments; environment
    /// variables in the command and the arguments (%windir%, ...) are expanded.
    /// </summary>
    public class RunExternalToolAction : ActionForUIElementBase
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(RunExternalToolAction));

        private readonly string command;
        private readonly string arguments;

        public RunExternalToolAction(string command, string arguments)
        {
            this.command = command;
            this.arguments = arguments ?? "";
            HeaderString = "RunExternalToolAction";
        }

        public override void Execute()
        {
            var startInfo = new ProcessStartInfo(Environment.ExpandEnvironmentVariables(command), Environment.ExpandEnvironmentVariables(arguments))
            {
                UseShellExecute = true
            };
            LOG.Debug("Starting " + startInfo.FileName + " " + startInfo.Arguments);
            Process.Start(startInfo);
        }
    }
}
