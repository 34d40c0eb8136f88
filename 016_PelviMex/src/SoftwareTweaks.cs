using System;
using System.Collections.Generic;

namespace PelviMex
{
    public interface ISoftwareTweak
    {
        /// <summary>
        /// Human readable unique id to identify the tweak. This will be used to construct the tweak from the UI.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Run the software tweak.
        /// </summary>
        /// <returns>True if the tweak ran successfully, otherwise false.</returns>
        bool Run();

        /// <summary>
        /// Indicates if the tweak requires additional setup before it can be run (such as running something from command line).
        /// </summary>
        bool CanRun { get; }

        /// <summary>
        /// Retrieve the string id of a tweak's error message, if any.
        /// </summary>
        /// <returns>Error message string id.</returns>
        string RunError();

        /// <summary>
        /// Notification to the caller when a tweak has completed.
        /// </summary>
        event EventHandler<SoftwareTweakEventArgs> Finished;
        
        /// <summary>
        /// Notification of progress being made by a tweak that's running.
        /// </summary>
        event EventHandler<SoftwareTweakEventArgs> ProgressUpdate;

        string Description { get; }
        ManualTweakContents ManualTweakSteps { get; }
        ExecutionMode Mode { get; }
    }

    public enum ExecutionMode
    {
        Automatic,
        Manual,
        SemiAutomatic,
        Undefined
    }

    public class SoftwareTweakEventArgs : EventArgs
    {
        public SoftwareTweakEventArgs() { }

        public bool Succeeded = true;
        public int Progress = 0;
        public bool RebootRequired = false;
    }

    public class ManualTweakContents
    {
        public string Header { get; set; }
        public List<string> Steps { get; set; }
        public string ButtonText { get; set; }
    }
}
