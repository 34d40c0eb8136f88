using PelviMex.AddOn;

namespace PelviMex.Utilities.AddOn
{
    /// <summary>
    /// Keeps an action item up to date with some properties of a device type: on every change of one of the
    /// <c>properties</c> of the <c>deviceType</c> devices it calls <see cref="OnPropertyUpdates"/> and then the
    /// add-on's handler.
    /// </summary>
    public abstract class ActionItemHandlerBase : IActionItemHandler
    {
        private readonly bool performUpdateUponRegister;
        private readonly string deviceType;
        private readonly string[] properties;

        protected ActionItemHandlerBase(bool performUpdateUponRegister, string deviceType, string[] properties)
        {
            this.performUpdateUponRegister = performUpdateUponRegister;
            this.deviceType = deviceType;
            this.properties = properties;
        }

        public virtual void RegisterForUpdates(string addOn, ExecuteOperationDelegate onUpdate)
        {
            ExecuteOperationDelegate update = delegate
            {
                OnPropertyUpdates();
                onUpdate();
            };
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(deviceType, properties, update, addOn);
            if (performUpdateUponRegister)
            {
                update();
            }
        }

        public virtual void UnregisterForUpdates(string addOn)
        {
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates(deviceType, addOn);
        }

        protected abstract void OnPropertyUpdates();
    }
}
