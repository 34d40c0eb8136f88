using PelviMex;

namespace meldanix.controllers.actions.utility
{
    /// <summary>
    /// Asks the user's consent before a web page is opened or an action reaches the Internet.
    /// </summary>
    public interface ILaunchWebpagePrivacyConsentHandler
    {
        bool ShouldLaunchWebpage();

        bool ShouldLaunchAction(string accessDirection, ExecuteOperationDelegate action);

        bool IsTemporaryOptIn();
    }
}
