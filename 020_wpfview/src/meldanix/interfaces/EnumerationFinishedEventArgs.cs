using System;

namespace meldanix.interfaces
{
    /// <summary>Passed to EnumerationManager.OnEnumerationFinished when the engine has enumerated the machine.</summary>
    public class EnumerationFinishedEventArgs : EventArgs
    {
    }

    public delegate void EnumerationFinishedHandler(object source, EnumerationFinishedEventArgs args);
}
