/*
 * Records one software diagnostic run. At run level it writes start and finish times plus an
 * optional result, script key and session id, then an SWDiagnostics element with one entry per
 * diagnostic. Each entry carries the diagnostic's name, its result when there is one, and a
 * TargetedSystem parameter. Diagnostics that have a result also get their issues from
 * SWDiagnosticIssuesTrack and their distinct fix actions from SWDiagnosticFixActionsTrack.
 * Diagnostics named "BSODTroubleshooting" are left out of both the output and
 * HasSwDiagnosticElement.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelviMex.AddOn;

namespace PelviMex.Utilities.Tracking
{
    public class SWDiagnosticRunTrack : IXmlProvider
    {
        private readonly List<ISoftwareDiag> _diagnosticsList;
        private readonly string _scriptKey;
        private readonly string _startTime;
        private readonly string _finishTime;
        private readonly string _sessionId;
        private readonly string _result;

        public SWDiagnosticRunTrack(List<ISoftwareDiag> diagnosticsList, string startTime, string finishTime, string result, string sessionId = null, string scriptKey = null)
        {
            // A null list becomes empty, so HasSwDiagnosticElement is false and SWDiagnostics
            // comes out empty.
            _diagnosticsList = diagnosticsList ?? new List<ISoftwareDiag>();
            _startTime = startTime;
            _finishTime = finishTime;
            _sessionId = sessionId;
            _result = result;
            _scriptKey = scriptKey;
        }

        /// <summary>
        /// True only when at least one diagnostic would produce an SWDiagnostic element, which
        /// matches the skip in AddSWDiagnosticElements; for example, a list holding only
        /// "BSODTroubleshooting" gives false.
        /// </summary>
        public bool HasSwDiagnosticElement
        {
            get { return _diagnosticsList.Any(p => p.Name != "BSODTroubleshooting"); }
        }

        public XElement ToXml(string elementName = "SWDiagnosticRun")
        {
            var element = new XElement(elementName);
            // Null times are simply omitted by SetAttributeValue; result, scriptkey and sessionId
            // below are also omitted when they are empty strings.
            element.SetAttributeValue("startTime", _startTime);
            element.SetAttributeValue("finishTime", _finishTime);

            if (!string.IsNullOrEmpty(_result))
            {
                element.SetAttributeValue("result", _result);
            }

            if (!string.IsNullOrEmpty(_scriptKey))
            {
                element.SetAttributeValue("scriptkey", _scriptKey);
            }

            if (!string.IsNullOrEmpty(_sessionId))
            {
                element.SetAttributeValue("sessionId", _sessionId);
            }

            var swDiagnostics = new XElement("SWDiagnostics");

            // SWDiagnostics is always written, even when no diagnostic qualifies.
            element.Add(swDiagnostics);
            AddSWDiagnosticElements(swDiagnostics);

            return element;
        }

        private void AddSWDiagnosticElements(XElement swDiagnosticsElement)
        {
            foreach (var diag in _diagnosticsList)
            {
                if (diag.Name == "BSODTroubleshooting")
                {
                    continue;
                }

                var swDiagnosticElement = new XElement("SWDiagnostic");
                swDiagnosticsElement.Add(swDiagnosticElement);
                swDiagnosticElement.SetAttributeValue("key", diag.Name);

                if (diag.Result != null)
                {
                    // The result is written in its ToString form.
                    swDiagnosticElement.SetAttributeValue("result", diag.Result.Result.ToString());
                }

                // TargetedSystem is written for every diagnostic that is not skipped, with or
                // without a result, because it comes before the early continue.
                var parameterElement = new XElement("parameter");
                parameterElement.SetAttributeValue("key", "TargetedSystem");
                parameterElement.SetAttributeValue("value", diag.TargetsThisSystem);

                var parametersElement = new XElement("parameters");
                parametersElement.Add(parameterElement);
                swDiagnosticElement.Add(parametersElement);

                if (diag.Result == null)
                {
                    continue;
                }

                // Only record these if there is a result
                var issuesElement = new SWDiagnosticIssuesTrack((diag.Result.GetIssues() ?? new List<IIssue>()).ToList()).ToXml("SWDiagnosticIssues");
                swDiagnosticElement.Add(issuesElement);

                var fixActionsElement = new SWDiagnosticFixActionsTrack(diag).ToXml("SWDiagnosticFixActions");
                swDiagnosticElement.Add(fixActionsElement);
            }
        }
    }
}
