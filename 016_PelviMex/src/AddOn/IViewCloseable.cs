/*
 * Exposes a standard EventHandler event named Close.
 */
using System;

namespace PelviMex.AddOn
{
    public interface IViewCloseable
    {
        event EventHandler Close;
    }
}
