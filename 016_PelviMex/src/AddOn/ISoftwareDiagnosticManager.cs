/*
 * Coordinates the diagnostics: LoadDiagnostics loads them, RunFixActions runs chosen fixes and
 * Abort stops work, while Progress, ManagerState and the two running flags report status.
 * Diagnostics are offered as ITypeProvider or ISoftwareDiag, filtered by whether they target this
 * system or lack results, and looked up by name or ID. Results come from the cache or are rebuilt
 * from session XML.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.AddOn
{
    public interface ISoftwareDiagnosticManager
    {
        void LoadDiagnostics();
        void RunFixActions(IEnumerable<IFixAction> fixes);
        void Abort();
        int Progress { get; }
        SoftwareDiagnosticState ManagerState { get; }
        Boolean AreDiagsRunning { get; }
        Boolean AreFixesRunning { get; }
        IEnumerable<ITypeProvider> Diagnostics{ get; }
        IEnumerable<ITypeProvider> DiagnosticsThatTargetThisSystem { get; }
        IEnumerable<ISoftwareDiag> SoftwareDiagnostics { get; }
        IEnumerable<ISoftwareDiag> SoftwareDiagnosticsWithoutResults { get; }
        event Action<RunEventType> RunStateChanged;
        event Action<ITypeProvider> DiagAdded;
        IEnumerable<ISoftwareDiagResult> CachedResults { get; }
        IEnumerable<ITypeProvider> GetDiagnosticsForName(string name);
        IEnumerable<ISoftwareDiagResult> GetResultsFromSessionCache(string xmlsession);
        ITypeProvider GetDiagnosticById(string id);
    }
}
