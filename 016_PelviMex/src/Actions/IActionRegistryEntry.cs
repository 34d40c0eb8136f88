/*
 * Pairs an IAction with its GUID, owner ID, addable labels and keyed content; GetContent returns a
 * bool and hands the value out, while GetContentOrDefault takes a default argument instead.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.Actions {
    public interface IActionRegistryEntry {
        IAction Action { get; }
        String Guid { get; }
        String OwnerId { get; }
        bool AddLabel(String label);
        IEnumerable<String> GetLabels();
        bool GetContent(String key, out Object value);
        Object GetContentOrDefault(String key, Object defaultValue);
    }
}
