/*
 * Add-on information that records when it was first loaded; the viewable form adds an ignored flag
 * and an event raised when that flag changes.
 */
using System;

namespace PelviMex
{
    public delegate void AddOnInformationIsIgnoredChanged();

    public interface IAddOnInformation
    {
        DateTime FirstLoadedTime { get; }
    }

    public interface IViewableAddOnInformation : IAddOnInformation
    {
        bool IsIgnored { get; }
        event AddOnInformationIsIgnoredChanged IsIgnoredChanged;
    }
}
