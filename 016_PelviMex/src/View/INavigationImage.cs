using PelviMex.Actions;
using System;

namespace PelviMex.View
{
    public interface INavigationImage : IImage
    {
        IAction Action { get; }
        string ToolTip { get; }
    }
}
