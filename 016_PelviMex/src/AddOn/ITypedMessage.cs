/*
 * Exposes the runtime Type of a message.
 */
using System;

namespace PelviMex.AddOn {
    public interface ITypedMessage {
        Type MessageType { get; }
    }
}
