/*
 * Records a single fix-action run as an element with several attributes: id, start and finish
 * times, result, the finish time of the related diagnostic run, and an optional sessionId. Beneath
 * it sits the ui chain of the element the run came from.
 */
using System.Windows;
using System.Xml.Linq;

namespace PelviMex.Utilities.Tracking
{
    public class FixActionRunTrack : IXmlProvider
    {
        private readonly DependencyObject _uiElement;
        private readonly string _id;
        private readonly string _startTime;
        private readonly string _finishTime;
        private readonly string _result;
        private readonly string _swDiagnosticRunFinishTime;
        private readonly string _sessionId;

        public FixActionRunTrack(
            DependencyObject uiElement,
            string id,
            string startTime,
            string finishTime,
            string result,
            string swDiagnosticRunFinishTime,
            string sessionId = null)
        {
            _uiElement = uiElement;
            _id = id;
            _startTime = startTime;
            _finishTime = finishTime;
            _result = result;
            _swDiagnosticRunFinishTime = swDiagnosticRunFinishTime;
            _sessionId = sessionId;
        }

        public XElement ToXml(string elementName = "FixActionRun")
        {
            var fixActionRunElement = new XElement(elementName);
            // SetAttributeValue with a null value writes no attribute, so a null field is simply
            // missing from the output and does not cause a failure.
            fixActionRunElement.SetAttributeValue("id", _id);
            fixActionRunElement.SetAttributeValue("startTime", _startTime);
            fixActionRunElement.SetAttributeValue("finishTime", _finishTime);
            fixActionRunElement.SetAttributeValue("result", _result);
            fixActionRunElement.SetAttributeValue("swDiagnosticRunFinishTime", _swDiagnosticRunFinishTime);

            // An empty sessionId is skipped here; SetAttributeValue on its own would write
            // sessionId="".
            if (!string.IsNullOrEmpty(_sessionId))
            {
                fixActionRunElement.SetAttributeValue("sessionId", _sessionId);
            }

            // The return value is not needed, because the chain is added into fixActionRunElement
            // itself.
            CommonTracking.GenerateUiChain(_uiElement, fixActionRunElement);
            return fixActionRunElement;
        }
    }
}
