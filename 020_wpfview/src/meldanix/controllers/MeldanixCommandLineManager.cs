/*
 * Builds the program's option specification on top of the base CommandLineManager. Each option
 * added in the constructor is registered with the base parser and also kept in a local list for
 * the usage text. Initialize parses the arguments and turns a refused line into Error, which
 * IsSimpleRequest reports. GetUsage lists only the options marked for help.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using appupdatercommon.utilities;
using meldanix.interfaces;

namespace meldanix.controllers
{
    /// <summary>
    /// The program's command line: its option specification, and the request a refused command line makes.
    /// </summary>
    public class MeldanixCommandLineManager : CommandLineManager
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(MeldanixCommandLineManager));
        /// <summary>
        /// Holds options in the order they were added, which is the order GetUsage prints them.
        /// </summary>
        private readonly List<CommandLineOption> _options = new List<CommandLineOption>();

        /// <summary>
        /// The fourth argument hides an option from the usage text without refusing it. Trailing
        /// names mark incompatible options, and each pair is given on both sides: exitoncomplete
        /// with fixissues, burnin with backgroundmon.
        /// </summary>
        public MeldanixCommandLineManager()
        {
            Add("service", null, CommandLineOption.ArgumentRequirements.None, true, "Run in service mode, without dialogs or web pages.");
            // Only lang has a distinct long name; the others pass null, so their long name equals
            // the short one.
            Add("lang", "language", CommandLineOption.ArgumentRequirements.Required, true, "Language of the user interface (en, de, ...).");
            Add("relaunch", null, CommandLineOption.ArgumentRequirements.None, false, "The program was restarted by itself.");
            Add("tbr", null, CommandLineOption.ArgumentRequirements.Required, true, "Connect to the remote toolbox with this token.");
            Add("exitoncomplete", null, CommandLineOption.ArgumentRequirements.None, true, "Exit once the fixes are done.", "fixissues");
            Add("testrunoutput", null, CommandLineOption.ArgumentRequirements.Required, true, "Save the fix session to this file.");
            Add("fixissues", null, CommandLineOption.ArgumentRequirements.None, true, "Return to the page the fixes came from.", "exitoncomplete");
            // The burnin argument is optional, so both "-burnin" and "-burnin value" are accepted.
            Add("burnin", null, CommandLineOption.ArgumentRequirements.Optional, true, "Save the result file of the test run, then exit.", "backgroundmon");
            Add("backgroundmon", null, CommandLineOption.ArgumentRequirements.None, true, "Background monthly scan: exit once it is done.", "burnin");
            Add("koalaparentpid", null, CommandLineOption.ArgumentRequirements.Required, false, "Exit with this parent process while hidden.");
            Add("lloc", null, CommandLineOption.ArgumentRequirements.Required, false, "Launch location (koala: closing hides the window).");
            Add("lttstartingpage", null, CommandLineOption.ArgumentRequirements.Required, true, "The first page to show.");
            Add("adminaction", null, CommandLineOption.ArgumentRequirements.Required, false, "The first page to show, for an administrator.");
            Add("odeversion", null, CommandLineOption.ArgumentRequirements.Required, false, "Version of the on-demand run.");
            Add("softwarediags", null, CommandLineOption.ArgumentRequirements.Required, true, "Software diagnostics to run.");
            Add("forcetoast", null, CommandLineOption.ArgumentRequirements.None, false, "Show the notification toast.");
            Add("debugpause", null, CommandLineOption.ArgumentRequirements.None, false, "Pause at start to attach a debugger.");
            Add("debugdisablecatchall", null, CommandLineOption.ArgumentRequirements.None, false, "No catch-all around the start.");
        }

        /// <summary>Why the given command line was refused, or null.</summary>
        public string Error { get; private set; }

        /// <summary>Reads the given arguments; a command line the specification refuses is kept as the error.</summary>
        public void Initialize(string[] args)
        {
            // Reset so that a later valid call clears an earlier error.
            Error = null;
            try
            {
                InitializeArguments(args);
            }
            catch (Exception e) when (e is CommandLineException || e is IncompattibleCommandLineOptionsException)
            {
                LOG.Error("Invalid command line: " + e.Message);
                // Only these two exception types become Error; any other exception from parsing
                // reaches the caller.
                Error = e.Message;
            }
        }

        /// <summary>A refused command line asks only to be told the usage, without the program's user interface.</summary>
        public bool IsSimpleRequest()
        {
            // True exactly when the last Initialize stored an error.
            return Error != null;
        }

        /// <summary>The usage text: the options shown in help, with their arguments.</summary>
        public string GetUsage()
        {
            var usage = new System.Text.StringBuilder();
            foreach (CommandLineOption option in _options.Where(o => o.ShowInHelp))
            {
                // For lang this yields "-lang | -language <argument>  Language of the user
                // interface (en, de, ...)". For service the long name equals the short one and
                // there is no argument, giving "-service  Run in service mode, without dialogs or
                // web pages.".
                usage.Append("-" + option.ShortName + (option.LongName != option.ShortName ? " | -" + option.LongName : "") +
                             (option.ArgumentRequirement == CommandLineOption.ArgumentRequirements.Required ? " <argument>" :
                              option.ArgumentRequirement == CommandLineOption.ArgumentRequirements.Optional ? " [argument]" : "") +
                             "  " + option.Help + Environment.NewLine);
            }
            return usage.ToString();
        }

        private void Add(string shortName, string longName, CommandLineOption.ArgumentRequirements argument, bool showInHelp,
            string help, params string[] incompatible)
        {
            // Falling back to shortName makes the long and short names equal, which drops the "|
            // -long" part from the usage line.
            var option = new CommandLineOption(shortName, longName ?? shortName, help)
            {
                ArgumentRequirement = argument,
                ShowInHelp = showInHelp,
                IncompatibleOptions = new List<string>(incompatible)
            };
            _options.Add(option);
            // Registers the option with the base parser, which InitializeArguments later checks
            // arguments against.
            AddOptionToSpecifications(option);
        }
    }
}
