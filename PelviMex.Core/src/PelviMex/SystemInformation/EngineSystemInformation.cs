/*
 * Builds the system information facade. The constructor creates the operating system, hardware and
 * blue screen parts, then registers one enumeration observer. That observer forwards engine events
 * to the device and alert objects. Property changes queue notices in EngineDevices, and the end of
 * an enumeration delivers them. A refresh started with RequestRefreshOfDevices therefore reaches
 * callers only when the engine finishes. Custom property reads search devices of every capability.
 */
using System;
using System.Collections.Generic;
using PelviMex.SystemInformation.OperatingSystem;

namespace PelviMex.SystemInformation
{
    /// <summary>
    /// The framework's system information over the diagnostics engine (zalnono): its devices and properties, the
    /// alerts and script runs of its event history and the running operating system. A custom property is a property of any device.
    /// </summary>
    public class EngineSystemInformation : ISystemInformation
    {
        private class Observer : zalnono.EnumerationObserver
        {
            private readonly EngineSystemInformation _owner;

            public Observer(EngineSystemInformation owner)
            {
                _owner = owner;
            }

            /// <summary>
            /// A property change is passed on as the device type's text and the key, which is what
            /// EngineDevices matches registrations against.
            /// </summary>
            public override void handlePropertyChanged(zalnono.Device device, zalnono.DeviceProperty newProperty)
            {
                _owner._devices.PropertyChanged(device.deviceType().toString(), newProperty.key());
            }

            public override void handleEnumerationComplete(bool enumerationDataAvailable)
            {
                _owner._devices.EnumerationComplete();
            }

            public override void handleAlert(zalnono.Alert alert)
            {
                _owner._alerts.AlertRaised();
            }
        }

        private readonly EngineDevices _devices = new EngineDevices();
        private readonly EngineAlerts _alerts = new EngineAlerts();
        private readonly Observer _observer;

        public EngineSystemInformation()
        {
            // The OS object receives this instance, so its property and refresh calls come back
            // here.
            OS = new EngineOperatingSystem(this);
            Hardware = new EngineHardware();
            Bsod = new EngineBlueScreens();
            _observer = new Observer(this);
            zalnono.asapicsharp.registerEnumerationObserver(_observer);
        }

        public IDevices Devices { get { return _devices; } }
        public IAlerts Alerts { get { return _alerts; } }
        public IOperatingSystem OS { get; private set; }
        public IHardware Hardware { get; private set; }
        public IBlueScreens Bsod { get; set; }

        [Obsolete]
        public string GetProperty(string property, PropertyUpdateDelegate onValueRetrieved, bool throwOnNotAvailable)
        {
            // The old delegate type is wrapped in the new one, and null stays null, so no
            // registration is made without a callback.
            return GetCustomProperty(property, onValueRetrieved == null ? null : new ExecuteOperationDelegate(onValueRetrieved), throwOnNotAvailable);
        }

        public string GetCustomProperty(string property, ExecuteOperationDelegate onValueRetrieved = null, bool throwOnNotAvailable = false)
        {
            // Each call with a callback adds another registration, so repeated calls accumulate
            // and every callback hears later changes.
            if (onValueRetrieved != null) RegisterForUpdatesToCustomProperties(new[] { property }, onValueRetrieved);
            // With a null capability, the first device of any kind that holds the property
            // answers.
            return _devices.GetFirstProperty(null, property, throwOnNotAvailable);
        }

        [Obsolete]
        public void RegisterForUpdatesToProperties(ICollection<string> properties, PropertyUpdateDelegate onUpdate)
        {
            RegisterForUpdatesToCustomProperties(properties, new ExecuteOperationDelegate(onUpdate));
        }

        public void RegisterForUpdatesToCustomProperties(ICollection<string> properties, ExecuteOperationDelegate onUpdate)
        {
            // A fresh GUID as the add-on key means this registration never replaces an earlier
            // one. A null capability makes it match changes on any device.
            _devices.RegisterForUpdatesToProperties(null, properties, onUpdate, Guid.NewGuid().ToString());
        }

        /// <summary>Has the engine enumerate the devices of that capability again; the registered callers hear of what changed.</summary>
        public void RequestRefreshOfDevices(string deviceCapabilities)
        {
            // The capability text is turned into the engine's capability constant before
            // enumeration starts.
            zalnono.asapicsharp.enumerateDevices(zalnono.DeviceCapability.getConstantByString(deviceCapabilities), true);
        }
    }
}
