/*
 * Exposes the DateTime at which an object expires.
 */
using System;

namespace PelviMex.AddOn {
    public interface IExpirable {
        DateTime ExpirationDate { get; }
    }
}
