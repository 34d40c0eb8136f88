/*
 * Declares a session's run transaction, which starts diagnostics from software diagnostics, lists
 * them, and is then ended.
 */
using System.Collections.Generic;

namespace PelviMex.DataStore
{
    public interface IRunTransaction
    {
        long SessionId { get; }
        long RunTransactionId { get; }

        long StartTime { get; }
        long? EndTime { get; }

        IDiagnostic StartDiagnostic(AddOn.ISoftwareDiag diag);

        bool End();

        List<IDiagnostic> GetDiagnostics();
    }
}
