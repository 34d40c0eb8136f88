using System;

namespace PelviMex.GAPI
{
    /// <summary>
    /// The program's side of the GUI automation interface: an automation client attached to the program is told the
    /// elements the UI holds, and a registration transaction groups the changes of one UI update (an expander
    /// opening, a layout change) so that the client sees them at once. No automation client is in this tree and none
    /// attaches, so IsEnabled is false and there is nothing to register with.
    /// </summary>
    public static class GAPIProvider
    {
        public static bool IsEnabled
        {
            get { return false; }
        }

        public static void BeginRegistrationTransaction(object owner, string reason)
        {
        }

        public static void EndRegistrationTransaction(object owner, string reason)
        {
        }

        public static void UpdateRegisteredElements()
        {
        }
    }

    /// <summary>A registration transaction from construction to Dispose.</summary>
    public sealed class UpdateTransaction : IDisposable
    {
        private readonly object owner;
        private readonly string reason;

        public UpdateTransaction(object owner, string reason)
        {
            this.owner = owner;
            this.reason = reason;
            GAPIProvider.BeginRegistrationTransaction(owner, reason);
        }

        public void Dispose()
        {
            GAPIProvider.EndRegistrationTransaction(owner, reason);
        }
    }
}
