/*
 * Summarizes an action item with its texts, image location and add-on; the Actions getter returns
 * a mutable Dictionary keyed by string, so callers can change its entries.
 */
using System;
using System.Collections.Generic;
using PelviMex.Actions;

namespace PelviMex.AddOn
{
    public interface IActionItemSummary
    {
        String Title { get; }
        String FullDescription { get; }
        String ShortDescription { get;}
        String ImageLocation { get; }
        ITypeProvider AddOn { get; }
        Dictionary<String, IAction> Actions { get; }
    }
}
