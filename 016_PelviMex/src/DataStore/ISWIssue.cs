/*
 * Declares one software issue found by a diagnostic, with ids, text, a timestamp and its fix
 * actions.
 */
using System.Collections.Generic;

namespace PelviMex.DataStore
{
    public interface ISWIssue
    {
        long SessionId { get; }
        long DiagnosticId { get; }
        long IssueId { get; }
        string Name { get; }
        string Description { get; }
        long Timestamp { get; }

        List<IFix> GetFixActions();
    }
}
