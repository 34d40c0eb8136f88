/*
 * Extends element info with a description, a UI path, actions, bounds and action sequences.
 */
using PelviMex.Actions;
using PelviMex.AddOn;
using System.Collections.Generic;

namespace PelviMex.View
{
    public interface IUIElementInfo2 : IUIElementInfo, PelviMex.IContextUniqueIdentification, PelviMex.IProcessUniqueIdentification, IDescribed
    {
        string UIPath { get; }
        IEnumerable<IAction> Actions { get; }
        IPositionedRectangle Bounds { get; }
        /// <summary>
        /// These are nested enumerables: an outer collection of action sequences, each an inner
        /// series of actions.
        /// </summary>
        IEnumerable<IEnumerable<IAction>> ActionSequencesToMakeUseable { get; }
    }
}
