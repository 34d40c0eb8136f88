/*
 * Obsolete interfaces that describe start menu links through regular-expression patterns, a path
 * and a label; IStartMenuLinkDefinition has the same members plus an executable pattern.
 */
using System.Collections.Generic;

namespace PelviMex
{
    [System.Obsolete]
    public interface IAntivirusLinkDefinitions
    {
        IEnumerable<IAntiVirusLinkDefinition> AntiVirusLinkDefinitions();
    }

    [System.Obsolete]
    public interface IAntiVirusLinkDefinition
    {
        string ProductRegex { get; }
        string Label { get; }
        string StartMenuPath { get; }
        string StartMenuLinkRegex { get; }
    }
}
