using System.Linq;

namespace appupdatercommon.utilities
{
    /// <summary>
    /// The questions the main program asks of its command line.
    /// </summary>
    public partial class CommandLineManager
    {
        public bool HasGivenOption(string name)
        {
            return GetGivenOptionFromString(name) != null;
        }

        public bool IsOptionInSpecification(string name)
        {
            return _specifications.Any(o => o.IsNamed(name));
        }

        /// <summary>The given options as a command line again: "-name [argument] ...".</summary>
        public string GetArgumentsAsString()
        {
            return string.Join(" ", _givenOptions.Select(
                o => "-" + (o.ShortName ?? o.LongName) + (o.Argument == null ? "" : " \"" + o.Argument + "\"")));
        }
    }
}
