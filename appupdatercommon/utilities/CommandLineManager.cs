using System.Collections.Generic;
using System.Linq;

namespace appupdatercommon.utilities
{
    /// <summary>
    /// Parses a command line against a specification of options. Options start with one or two dashes and
    /// are matched by their short or long name; an option's argument is the next word.
    /// </summary>
    public partial class CommandLineManager
    {
        private readonly List<CommandLineOption> _specifications = new List<CommandLineOption>();
        private readonly List<CommandLineOption> _givenOptions = new List<CommandLineOption>();

        public void AddOptionToSpecifications(CommandLineOption option)
        {
            _specifications.Add(option);
        }

        public void InitializeArguments(string[] args)
        {
            _givenOptions.Clear();
            for (int i = 0; i < args.Length; i++)
            {
                if (!args[i].StartsWith("-"))
                {
                    throw new CommandLineException("Unexpected argument: " + args[i]);
                }

                string name = args[i].TrimStart('-');
                CommandLineOption option = _specifications.FirstOrDefault(o => o.IsNamed(name));
                if (option == null)
                {
                    throw new CommandLineException("Unknown option: " + args[i]);
                }

                bool nextIsArgument = i + 1 < args.Length && !args[i + 1].StartsWith("-");
                option.Argument = null;
                if (option.ArgumentRequirement == CommandLineOption.ArgumentRequirements.Required && !nextIsArgument)
                {
                    throw new CommandLineException("Option " + args[i] + " requires an argument.");
                }
                if (option.ArgumentRequirement != CommandLineOption.ArgumentRequirements.None && nextIsArgument)
                {
                    option.Argument = args[++i];
                }

                if (!_givenOptions.Contains(option))
                {
                    _givenOptions.Add(option);
                }
            }

            foreach (CommandLineOption option in _givenOptions)
            {
                CommandLineOption other = _givenOptions.FirstOrDefault(
                    o => o != option && option.IncompatibleOptions.Any(o.IsNamed));
                if (other != null)
                {
                    throw new IncompattibleCommandLineOptionsException(
                        "Option -" + option.LongName + " cannot be used with -" + other.LongName + ".");
                }
            }
        }

        /// <summary>The given option of that short or long name, or null if it was not given.</summary>
        public CommandLineOption GetGivenOptionFromString(string name)
        {
            return _givenOptions.FirstOrDefault(o => o.IsNamed(name));
        }
    }
}
