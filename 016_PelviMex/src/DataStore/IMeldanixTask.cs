/*
 * Declares a scheduled task wrapper and its feature flags. A task can be checked for existence and
 * correct configuration, created or changed with a next run time, frequency and features, run,
 * deleted and disposed. It notifies callbacks registered under an add-on name, either on enabled
 * changes or on any change.
 */
using System;

namespace PelviMex.DataStore
{
    /// <summary>
    /// The Flags attribute lets values be combined with |; None, Disabled, RunAfterIdle and RunOnAC
    /// have explicit values 0, 1, 2 and 4.
    /// </summary>
    [Flags]
    public enum TaskFeatures
    {
        None = 0x00,
        Disabled = 0x01,
        RunAfterIdle = 0x02,
        RunOnAC = 0x04,
        Allows,
        Report,
        NONE,
        DISABLE_TASK,
        INHIBIT_WAKE_UP
    }

    public interface IMeldanixTask : IDisposable
    {
        bool Run();
        bool Exists();
        bool CreateNew( DateTime nextRun, TaskFrequency frequency, TaskFeatures features );
        bool IsCorrectlyConfigured();
        /// <summary>
        /// Takes a plain enabled flag, while CreateNew and ChangeExisting take TaskFeatures
        /// instead.
        /// </summary>
        bool IsChanged( DateTime nextRun, TaskFrequency frequency, bool enabled );
        bool ChangeExisting( DateTime nextRun, TaskFrequency frequency, TaskFeatures features );
        bool Delete();

        /// <summary>
        /// When change to enabled property value occurs no need to query again
        /// </summary>
        void RegisterForEnabledChange( string addOn, ExecuteOperationDelegate onChange );
        void UnregisterForEnabledChange( string addOn );

        /// <summary>
        /// Includes every change to every property of the task
        /// </summary>
        void RegisterForChange( string addOn, ExecuteOperationDelegate onChange );
        void UnregisterForChange( string addOn );

        bool Enabled { get; }
        DateTime NextRun { get; }
        TaskFrequency Frequency { get; }
        string Name {get;}
        string Command { get;}
        string Arguments{ get;set;}
        string WorkingDir { get; }
        int RepeatIntervalInMinutes { get; }
    }
}
