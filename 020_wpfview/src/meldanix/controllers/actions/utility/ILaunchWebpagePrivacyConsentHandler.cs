using PelviMex;

namespace meldanix.controllers.actions.utility
{
    /// <summary>
    /// Asks the user's consent to use the Internet before a web page opens or an action that needs the Internet runs.
    /// </summary>
    public interface ILaunchWebpagePrivacyConsentHandler
    {
        /// <summary>Whether a web page may open now.</summary>
        bool ShouldLaunchWebpage();

        /// <summary>Whether an action that needs "upload" or "download" access (or reports an "error") may run now;
        /// the action is run again when the user first changes the settings.</summary>
        bool ShouldLaunchAction(string accessDirection, ExecuteOperationDelegate action);

        /// <summary>Whether the last consent was for this time only.</summary>
        bool IsTemporaryOptIn();
    }
}
