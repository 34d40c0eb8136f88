/*
 * Describes a labeled device entry that carries a list of tips.
 */
using System.Collections.Generic;

namespace PelviMex.SystemInformation.OperatingSystem
{
    public interface IDisabledDevice : ILabeled
    {
        List<ITip> Tips { get; }
    }
}
