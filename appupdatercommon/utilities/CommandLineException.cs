using System;

namespace appupdatercommon.utilities
{
    /// <summary>An unknown option, a missing argument or a stray argument on the command line.</summary>
    public class CommandLineException : Exception
    {
        public CommandLineException(string message) : base(message) { }
    }

    /// <summary>Two options were given that the specification declares incompatible.</summary>
    public class IncompattibleCommandLineOptionsException : Exception
    {
        public IncompattibleCommandLineOptionsException(string message) : base(message) { }
    }
}
