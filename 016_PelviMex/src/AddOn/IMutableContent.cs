/*
 * Exposes whether content is empty, plus a ContentChanged event.
 */
using System;

namespace PelviMex.AddOn {
    public interface IMutableContent {
        event Action ContentChanged;
        bool IsContentEmpty { get; }
    }
}
