/*
 * Lists alerts by reading the engine's event store anew on each call, and keeps one update
 * callback per add-on name, which AlertRaised calls.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.SystemInformation
{
    /// <summary>The alerts in the diagnostics engine's event history; add-ons registered for updates hear of each new alert.</summary>
    public class EngineAlerts : IAlerts
    {
        private readonly Dictionary<string, ExecuteOperationDelegate> _listeners = new Dictionary<string, ExecuteOperationDelegate>();

        public IEnumerable<IAlert> CachedAlerts()
        {
            var alerts = new List<IAlert>();
            // A new store is opened on every call and disposed after all entries are read in index
            // order.
            using (var store = new zalnono.EventDataStore())
            using (var logs = store.alerts())
                for (uint i = 0; i < logs.size(); i++)
                    alerts.Add(new EngineAlert(logs.get(i)));
            return alerts;
        }

        public void RegisterForUpdates(string addOn, ExecuteOperationDelegate onUpdate)
        {
            // Registering again under the same name replaces the earlier callback.
            lock (_listeners) _listeners[addOn] = onUpdate;
        }

        public void UnregisterForUpdates(string addOn)
        {
            lock (_listeners) _listeners.Remove(addOn);
        }

        internal void AlertRaised()
        {
            List<ExecuteOperationDelegate> listeners;
            // Callbacks are copied under the lock and called outside it, so one can register or
            // unregister without altering the list being run.
            lock (_listeners) listeners = new List<ExecuteOperationDelegate>(_listeners.Values);
            listeners.ForEach(onUpdate => onUpdate());
        }
    }
}
