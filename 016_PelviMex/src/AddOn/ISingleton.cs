/*
 * A disposable add-on that accepts a host, reports observation mode and receives a callback after
 * loading.
 */
using System;

namespace PelviMex.AddOn
{
    public interface ISingleton : IDisposable, ITypeIsIdentity
    {
        bool SetHost(IHost host);
        bool ObservationMode { get; }
        void OnAfterLoaded();
    }
}
