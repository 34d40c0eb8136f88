/*
 * Lists the distinct fix actions offered across all issues of one software diagnostic. Each entry
 * has the comma-separated names of the issues that offer it and its status. The constructor walks
 * the issues once and fills two dictionaries keyed by fix id. ToXml only reads those dictionaries,
 * so the set of fixes is fixed at construction, while status is read from the stored fix objects
 * when ToXml runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelviMex.AddOn;

namespace PelviMex.Utilities.Tracking
{
    public class SWDiagnosticFixActionsTrack : IXmlProvider
    {
        private readonly ISoftwareDiag _diag;
        /// <summary>
        /// Keeps the first fix object seen for each id; later fixes with the same id only add their
        /// issue name to the issue list for that id.
        /// </summary>
        private readonly Dictionary<string, IFixAction> _fixesById = new Dictionary<string, IFixAction>();
        private readonly Dictionary<string, string> _issuesForFixAction = new Dictionary<string, string>();

        public SWDiagnosticFixActionsTrack(ISoftwareDiag diag)
        {
            _diag = diag;
            GetUniqueFixActionsById();
        }

        public XElement ToXml(string elementName = "SWDiagnosticFixActions")
        {
            var element = new XElement(elementName);

            foreach (var fix in _fixesById)
            {
                var x = new XElement("SWDiagnosticFixAction");
                x.SetAttributeValue("id", fix.Key);
                x.SetAttributeValue("issuekeys", GetIssueKeysForFixAction(fix.Key));
                x.SetAttributeValue("status", fix.Value.Status);
                element.Add(x);
            }

            return element;
        }

        private string GetIssueKeysForFixAction(string key)
        {
            return !_issuesForFixAction.Keys.Contains(key) ? "" : _issuesForFixAction[key];
        }

        private void GetUniqueFixActionsById()
        {
            // A null diagnostic, result or issue list leaves both dictionaries empty, so ToXml
            // returns an empty element; fixes with a null Id are skipped.
            if (_diag == null || _diag.Result == null || _diag.Result.GetIssues() == null)
            {
                return;
            }

            foreach (var issue in _diag.Result.GetIssues())
            {
                foreach (var fix in issue.GetFixes())
                {
                    if (fix.Id != null)
                    {
                        if (!_fixesById.ContainsKey(fix.Id))
                        {
                            _fixesById.Add(fix.Id, fix);
                            _issuesForFixAction.Add(fix.Id, issue.Name);
                        }
                        else
                        {
                            // For example, if fix F is offered by issue A and then by issue B, its
                            // issuekeys become "A,B", in the order the issues are listed.
                            _issuesForFixAction[fix.Id] += "," + issue.Name;
                        }
                    }
                }
            }
        }
    }
}
