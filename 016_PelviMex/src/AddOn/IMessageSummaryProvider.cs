/*
 * Supplies the action-item summaries that are exposed externally.
 */
using System.Collections.Generic;

namespace PelviMex.AddOn
{
    public interface IMessageSummaryProvider
    {
        IEnumerable<IActionItemSummary> GetExternallyExposedActionItems();
    }
}
