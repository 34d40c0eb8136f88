/*
 * Declares one recorded diagnostic within a run transaction: its ids, name, uuid, start and
 * nullable end time, result, and the issues found. End finishes it from a software diagnostic.
 */
using System.Collections.Generic;

namespace PelviMex.DataStore
{
    public interface IDiagnostic
    {
        long SessionId { get; }
        long RunTransactionId { get; }
        long DiagnosticId { get; }
        string Name { get; }
        string Uuid { get; }
        long StartTime { get; }
        long? EndTime { get; }
        string Result { get; }

        bool End(AddOn.ISoftwareDiag diag);

        List<ISWIssue> GetIssues();
    }
}
