/*
 * Enumeration observer that watches one device and runs a callback when that device is about to be
 * removed. The constructor registers the instance with the EnumerationManager, so creating it is
 * enough to start observing. Of all the notifications, only handleDeviceAboutToBeRemoved does any
 * work. When the device matches, it unregisters first and then invokes the callback.
 */
using zalnono;
using PelviMex;
using meldanix.controllers;


namespace wpfview.views.helpers
{
    class DeviceRemovalObserver : EnumerationObserver
    {
        private readonly Device device;
        private readonly ExecuteOperationDelegate deviceRemovalFunction;

        public DeviceRemovalObserver(Device d, ExecuteOperationDelegate onDeviceRemoved)
        {
            this.device = d;
            this.deviceRemovalFunction = onDeviceRemoved;
            MainController.Instance.EnumerationManager.RegisterEnumerationObserver(this);
        }

        override public void handleAlert(Alert alert)
        {
        }

        override public void handleDeviceAboutToBeRemoved(Device d)
        {
            // Devices are compared by guid, not by object reference, so a different Device object
            // for the same device still matches.
            if (d.guid() != this.device.guid())
            {
                return;
            }

            // Unregistering before the callback stops this observer from handling further events
            // once removal has been acted on.
            unregister();
            // A null callback is allowed; the observer then only unregisters.
            if (this.deviceRemovalFunction != null)
            {
                this.deviceRemovalFunction();
            }
        }

        override public void handleDeviceRemoved(Device d)
        {
        }

        override public void handleNewDevice(Device d)
        {
        }

        override public void handleNewProperty(Device d, DeviceProperty property)
        {
        }

        override public void handlePropertyAboutToBeChanged(Device d, DeviceProperty oldProperty, DeviceProperty newProperty)
        {
        }

        override public void handlePropertyAboutToBeRemoved(Device d, DeviceProperty property)
        {
        }

        override public void handlePropertyChanged(Device d, DeviceProperty newProperty)
        {
        }

        override public void handleTestEnumerationCompleted(string module, uint testsEnumerated, double seconds)
        {
        }

        override public void handleTestEnumerationFailed(string module, string details, double seconds)
        {
        }

        override public void handleDeviceEnumerationCompleted(string module, uint devicesEnumerated, double seconds)
        {
        }

        override public void handleDeviceEnumerationFailed(string module, string details, double seconds)
        {
        }

        private void unregister()
        {
            asapicsharp.unregisterEnumerationObserver(this);
        }
    }
}
