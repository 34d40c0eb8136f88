using System;

namespace PelviMex.Actions
{
    /// <summary>
    /// Enumeration of action types
    /// </summary>
    public enum ActionChangeTypes
    {
        /// <summary>
        /// Default value
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Replaces page content
        /// </summary>
        PageChange=1,
        /// <summary>
        /// Updates subpage content
        /// </summary>
        SubpageUpdate=2,
        /// <summary>
        /// Replaces page content and history
        /// </summary>
        InternalStateChange=3,
        /// <summary>
        /// Replaces page content. Optionally replaces page history if <paramref name="useThunk"/> is true in constructor.
        /// </summary>
        SpawnSubprocessAndPageChange = 4,
        Interaction,
        Advancing
    }
    /// <summary>
    /// Construction delegate for ActionFactory.FactoryMethod
    /// </summary>
    [Obsolete("No longer referenced as of core v1.13, but I'm not sure if this can be removed due to past API releases",false)]
    public delegate IAction ActionConstructionDelegate();
    /// <summary>
    /// Base class for all action implementations. 
    /// </summary>

    public interface IAction
    {
        /// <summary>
        /// Executes the action. HTML Children should invoke this when a "linked" element is selected.
        /// </summary>
        void Execute();

        string HeaderString { get; }
        /// <summary>
        /// Retrieves the boolean result of whether the action can execute still. Generally used for disable/enable switches.
        /// </summary>
        bool CanExecute();
    }

    public interface IActionChangeType : IAction
    {
        ActionChangeTypes ActionChangeType { get; }
    }

    public interface IActionConstructorParametersAsStrings : IAction
    {
        string Partial { get; }
        string Full { get; }
    }
}
