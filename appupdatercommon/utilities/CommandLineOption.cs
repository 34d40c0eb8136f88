using System.Collections.Generic;

namespace appupdatercommon.utilities
{
    /// <summary>
    /// One option of a command line specification ("-c 1234" or "-check 1234"), and, once given, its argument.
    /// </summary>
    public class CommandLineOption
    {
        public enum ArgumentRequirements
        {
            Required,
            Optional,
            None
        }

        public CommandLineOption(string shortName, string longName, string help)
        {
            ShortName = shortName;
            LongName = longName;
            Help = help;
            IncompatibleOptions = new List<string>();
            ArgumentRequirement = ArgumentRequirements.None;
        }

        public string ShortName { get; private set; }
        public string LongName { get; private set; }
        public string Help { get; private set; }
        public bool ShowInHelp { get; set; }
        public List<string> IncompatibleOptions { get; set; }
        public ArgumentRequirements ArgumentRequirement { get; set; }

        /// <summary>The argument given with the option, or null.</summary>
        public string Argument { get; set; }

        public bool IsNamed(string name)
        {
            return string.Equals(name, ShortName, System.StringComparison.OrdinalIgnoreCase)
                || string.Equals(name, LongName, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
