/*
 * Settings pane contract with a Savable state and its change notification, plus save, reset and
 * scrolling to a named section.
 */
using PelviMex.AddOn;
using System;

namespace PelviMex.View
{
    public interface IApplicationSettingPane
    {
        Boolean Savable { get; }
        event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        void Save();
        void Reset();

        void ScrollToSection(string name);
    }
}
