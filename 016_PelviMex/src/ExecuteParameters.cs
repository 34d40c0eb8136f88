namespace PelviMex
{
    /// <summary>
    /// Used to execute or run an action programmatically.
    /// </summary>
    public class ExecuteParameters
    {
        /// <summary>
        /// The directory where the executable is located or started.
        /// </summary>
        public string Directory { get; set; }

        /// <summary>
        /// Name of the executable.
        /// </summary>
        public string Executable { get; set; }

        /// <summary>
        /// The command line command that is passed to the executable.
        /// </summary>
        public string Command { get; set; }

        /// <summary>
        /// Set to true to wait for the process to exit.
        /// </summary>
        public bool WaitForExit { get; set; }
    }
}
