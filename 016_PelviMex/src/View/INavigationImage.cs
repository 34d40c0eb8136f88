/*
 * Identified image carrying an action and tooltip text.
 */
using PelviMex.Actions;
using System;

namespace PelviMex.View
{
    public interface INavigationImage : IImage, IContextUniqueIdentification
    {
        IAction Action { get; }
        string ToolTip { get; }
    }
}
