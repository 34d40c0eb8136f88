/*
 * The result of one diagnostic session, with its IDs, overall result, issues, fixes and an XML
 * form.
 */
using System.Collections.Generic;

namespace PelviMex.AddOn
{
    public interface ISoftwareDiagResult {
        string SessionUUID { get; }
        string DiagnosticId { get; }
        IEnumerable<IFixAction> GetFixes();
        IEnumerable<IIssue> GetIssues();
        SoftwareDiagResult Result { get; }
        string GetXML();
    }
}
