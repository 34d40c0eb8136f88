using System;
using System.Diagnostics;

namespace meldanix.controllers.actions.utility
{
    /// <summary>
    /// Starts an external program (environment variables in its path expanded) with its arguments, in a working
    /// directory if one is given; when asked, waits for it to end and hands its exit code on.
    /// </summary>
    public class RunExternalToolAction : ActionForUIElementBase
    {
        public RunExternalToolAction(string command) : this(command, "")
        {
        }

        public RunExternalToolAction(string command, string arguments) : this(command, arguments, null, false)
        {
        }

        public RunExternalToolAction(string command, string arguments, string workingDirectory, bool waitForExit)
            : this(command, arguments, workingDirectory, waitForExit, false)
        {
        }

        public RunExternalToolAction(string command, string arguments, string workingDirectory, bool waitForExit, bool useShellExecute)
        {
            Command = command;
            Arguments = arguments ?? "";
            WorkingDirectory = workingDirectory;
            WaitForExit = waitForExit;
            UseShellExecute = useShellExecute;
            HeaderString = command;
        }

        public string Command { get; private set; }
        public string Arguments { get; private set; }
        public string WorkingDirectory { get; private set; }
        public bool WaitForExit { get; private set; }
        public bool UseShellExecute { get; set; }
        public bool UseTaskUACLaunch { get; set; }

        /// <summary>Told the exit code of the program, when the action waits for it.</summary>
        public Action<int> ExecuteAction { get; set; }

        public override void Execute()
        {
            var info = new ProcessStartInfo(Environment.ExpandEnvironmentVariables(Command), Arguments) { UseShellExecute = UseShellExecute };
            if (!string.IsNullOrEmpty(WorkingDirectory))
                info.WorkingDirectory = Environment.ExpandEnvironmentVariables(WorkingDirectory);
            using (Process process = Process.Start(info))
            {
                if (!WaitForExit || process == null)
                    return;
                process.WaitForExit();
                if (ExecuteAction != null)
                    ExecuteAction(process.ExitCode);
            }
        }
    }
}
