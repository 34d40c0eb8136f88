/*
 * A labeled, identified diagnostic that scans for a session ID, can abort, reports progress and
 * run-state events, and rebuilds a result from session XML; TargetsThisSystem may be null.
 */
using System;

namespace PelviMex.AddOn
{
    public interface ISoftwareDiag: IProcessUniqueIdentification, ILabeled
    {
        ISoftwareDiagResult Result { get; }
        bool? TargetsThisSystem { get; }
        void Scan(string sessionId);
        void Abort();
        Int32 Progress { get; }
        event Action<RunEventType> RunStateChanged;
        string Name { get; }
        ISoftwareDiagResult GetResultFromSessionState(string xml);
    }
}
