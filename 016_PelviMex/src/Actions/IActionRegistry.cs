/*
 * Keeps IActionRegistryEntry objects, looked up by their GUID string or filtered by owner ID, by a
 * set of labels, or by both together; RegisterAction and UnregisterAction each return a bool.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.Actions {
    public interface IActionRegistry {
        bool RegisterAction(IActionRegistryEntry entry);
        bool UnregisterAction(String guid);
        IActionRegistryEntry GetActionByGuid(String guid);
        IEnumerable<IActionRegistryEntry> GetActionsByOwnerId(String ownerId);
        IEnumerable<IActionRegistryEntry> GetActionsWithLabels(IEnumerable<string> labels);
        IEnumerable<IActionRegistryEntry> GetActions(String ownerId, IEnumerable<String> labels);
    }
}
