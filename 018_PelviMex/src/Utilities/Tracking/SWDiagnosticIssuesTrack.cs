/*
 * Records a list of diagnostic issues as one element per issue, with the issue name as key and its
 * status. A parameters child holding key/value parameter elements is added only when the issue has
 * parameters.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelviMex.AddOn;

namespace PelviMex.Utilities.Tracking
{
    public class SWDiagnosticIssuesTrack : IXmlProvider
    {
        private readonly List<IIssue> _issues;

        public SWDiagnosticIssuesTrack(List<IIssue> issues)
        {
            // A null list is treated as empty, which gives an empty root element.
            _issues = issues ?? new List<IIssue>();
        }

        public XElement ToXml(string elementName = "SWDiagnosticIssues")
        {
            var element = new XElement(elementName);

            foreach (var issue in _issues)
            {
                var x = new XElement("SWDiagnosticIssue");
                x.SetAttributeValue("key", issue.Name);
                x.SetAttributeValue("status", issue.Status);
                element.Add(x);

                var y = new XElement("parameters");
                // The parameters element is attached only inside AddParametersToIssue, so an issue
                // with null or no parameters gets no parameters child at all, not an empty one.
                AddParametersToIssue(issue, y, x);
            }

            return element;
        }

        private static void AddParametersToIssue(IIssue issue, XElement parametersElement, XElement issueElement)
        {
            var parametersEnumerable = issue.GetParameters();
            if (parametersEnumerable == null)
            {
                return;
            }

            // Calling ToList once means the source is enumerated a single time, even though it is
            // then checked with Any and walked again in the loop.
            var parameters = parametersEnumerable.ToList();
            if (!parameters.Any())
            {
                return;
            }

            foreach (var parameter in parameters)
            {
                var z = new XElement("parameter");
                z.SetAttributeValue("key", parameter.Key);
                z.SetAttributeValue("value", parameter.Value);
                parametersElement.Add(z);
            }

            issueElement.Add(parametersElement);
        }
    }
}
