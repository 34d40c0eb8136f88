/*
 * Exposes a short summary string for an object.
 */
using System;

namespace PelviMex.AddOn
{
    public interface ISummaryProvider
    {
        String MiniSummary { get; }
    }
}
