/*
 * Adapts the system alerts source to the action item handler base. Registration and unregistration
 * for an add-on go straight to the shared alerts object, and the constructor records the given
 * device's id.
 */
using PelviMex.AddOn;
using PelviMex.SystemInformation;
using PelviMex.Utilities.AddOn;

namespace PelviMex.Utilities.SystemInformation
{
    public class AlertsActionItemHandler : ActionItemHandlerBase
    {
        public string Guid { get; private set; }

        public AlertsActionItemHandler(bool performUpdateUponRegister, IDevice device)
            : base(performUpdateUponRegister, "", new string[0])
        {
            Guid = device.Id;
        }

        public override void RegisterForUpdates(string addOn, ExecuteOperationDelegate onUpdate)
        {
            Core.Instance.SystemInformation.Alerts.RegisterForUpdates(addOn, onUpdate);
        }

        public override void UnregisterForUpdates(string addOn)
        {
            Core.Instance.SystemInformation.Alerts.UnregisterForUpdates(addOn);
        }

        /// <summary>
        /// Left empty because update callbacks are handled by the alerts object, so this handler
        /// does no per-property refresh of its own.
        /// </summary>
        protected override void OnPropertyUpdates()
        {
        }
    }
}
