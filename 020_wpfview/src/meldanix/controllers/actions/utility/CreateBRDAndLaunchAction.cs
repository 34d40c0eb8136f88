using PelviMex;

namespace meldanix.controllers.actions.utility
{
    /// <summary>
    /// Runs an action that needs Internet access in one direction ("upload" or "download"), once the privacy handler has
    /// the user's consent (the consent dialog, BRD); without it, the cancel delegate runs instead.
    /// </summary>
    public class CreateBRDAndLaunchAction : ActionForUIElementBase
    {
        private readonly ILaunchWebpagePrivacyConsentHandler _privacyHandler;
        private readonly ExecuteOperationDelegate _onCancelled;
        private readonly ExecuteOperationDelegate _actionToExecute;
        private readonly string _accessDirection;

        public CreateBRDAndLaunchAction(ILaunchWebpagePrivacyConsentHandler privacyHandler, ExecuteOperationDelegate onCancelled,
            ExecuteOperationDelegate actionToExecute, string accessDirection)
        {
            _privacyHandler = privacyHandler;
            _onCancelled = onCancelled;
            _actionToExecute = actionToExecute;
            _accessDirection = accessDirection;
        }

        public override void Execute()
        {
            if (_privacyHandler.ShouldLaunchAction(_accessDirection, _actionToExecute))
            {
                if (_actionToExecute != null)
                {
                    _actionToExecute();
                }
            }
            else if (_onCancelled != null)
            {
                _onCancelled();
            }
        }
    }
}
