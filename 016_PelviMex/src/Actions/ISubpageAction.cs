using System;

namespace PelviMex.Actions
{
    public enum SubpageUpdates
    {
        AddOne, AddAll, RemoveOne, RemoveAll, ChangeToOne
    }
    public interface ISubpageAction : IAction
    {
        SubpageUpdates Update{ get; }

        String Name { get; }
    }
}
