using System;
using PelviMex.Actions;

namespace meldanix.controllers.actions.utility
{
    /// <summary>
    /// Ends the program with an exit code, after asking the user where it should prompt. The program that hosts the
    /// framework hands in how it ends (Exit); ExitCode is the code an exit without its own code uses.
    /// </summary>
    public class ExitAction : IAction
    {
        static ExitAction()
        {
            ExitCode = MeldanixExitCode.Ok;
        }

        public static MeldanixExitCode ExitCode { get; set; }

        /// <summary>Ends the program as the action asks (prompt, code).</summary>
        public static Action<ExitAction> Exit { get; set; }

        public ExitAction(bool showPrompt) : this(showPrompt, ExitCode, false)
        {
        }

        public ExitAction(bool showPrompt, bool fromCloseButton) : this(showPrompt, ExitCode, fromCloseButton)
        {
        }

        public ExitAction(bool showPrompt, MeldanixExitCode exitCode) : this(showPrompt, exitCode, false)
        {
        }

        public ExitAction(bool showPrompt, MeldanixExitCode exitCode, bool fromCloseButton)
        {
            ShowPrompt = showPrompt;
            Code = exitCode;
            FromCloseButton = fromCloseButton;
        }

        public bool ShowPrompt { get; private set; }
        public MeldanixExitCode Code { get; private set; }
        public bool FromCloseButton { get; private set; }

        public string HeaderString
        {
            get { return null; }
        }

        public bool CanExecute()
        {
            return true;
        }

        public void Execute()
        {
            ExitCode = Code;
            if (Exit != null)
            {
                Exit(this);
            }
            else
            {
                Environment.Exit((int)Code);
            }
        }
    }
}
