/*
 * Describes start menu links for products: regular-expression patterns for the product, link and
 * executable, plus a start menu path and a label.
 */
using System.Collections.Generic;

namespace PelviMex
{
    public interface IStartMenuLinkDefinitions
    {
        IEnumerable<IStartMenuLinkDefinition> StartMenuLinkDefinitions();
    }

    public interface IStartMenuLinkDefinition
    {
        string ProductRegex { get; }
        string Label { get; }
        string StartMenuPath { get; }
        string StartMenuLinkRegex { get; }
        string ExecutableRegex { get; }
    }
}
