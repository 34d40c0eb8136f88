/*
 * An identified object that also exposes a URL string.
 */
using System;
using PelviMex.AddOn;

namespace PelviMex.Actions
{
    public interface IUrlProxy : IProcessUniqueIdentification
    {
        String Url { get; }
    }
}
