/*
 * Registers and removes an update callback for an add-on named by a string.
 */
using System;

namespace PelviMex.AddOn {
    public interface IActionItemHandler {
        void RegisterForUpdates(String addOn, ExecuteOperationDelegate onUpdate);
        void UnregisterForUpdates(String addOn);
    }
}
