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
            UseShellExecute = true;
        }

        /// <summary>A whole command line: the program (quoted when it holds spaces), then its arguments.</summary>
        public RunExternalToolAction(string commandLine)
            : this(SplitProgram(commandLine.Trim()), commandLine.Trim().Substring(ProgramLength(commandLine.Trim())).Trim())
        {
        }

        public RunExternalToolAction(string command, string arguments, string workingDirectory, bool useShellExecute, bool useTaskUACLaunch)
            : this(command, arguments)
        {
            WorkingDirectory = workingDirectory;
            UseShellExecute = useShellExecute;
            UseTaskUACLaunch = useTaskUACLaunch;
        }

        public string WorkingDirectory { get; set; }

        public bool UseShellExecute { get; set; }

        /// <summary>Start the program elevated (the UAC prompt).</summary>
        public bool UseTaskUACLaunch { get; set; }

        private static int ProgramLength(string commandLine)
        {
            if (commandLine.StartsWith("\""))
            {
                int close = commandLine.IndexOf('"', 1);
                return close < 0 ? commandLine.Length : close + 1;
            }
            int space = commandLine.IndexOf(' ');
            return space < 0 ? commandLine.Length : space;
        }

        private static string SplitProgram(string commandLine)
        {
            return commandLine.Substring(0, ProgramLength(commandLine)).Trim('"');
        }

        public override void Execute()
        {
            var startInfo = new ProcessStartInfo(Environment.ExpandEnvironmentVariables(command), Environment.ExpandEnvironmentVariables(arguments))
            {
                UseShellExecute = UseShellExecute || UseTaskUACLaunch,
                WorkingDirectory = WorkingDirectory ?? "",
                Verb = UseTaskUACLaunch ? "runas" : ""
            };
            LOG.Debug("Starting " + startInfo.FileName + " " + startInfo.Arguments);
            Process.Start(startInfo);
        }
    }
}
