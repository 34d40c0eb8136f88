/*
 * Records a click as a click element that holds one nested ui element for each name in the clicked
 * object's tracking parent chain, built by CommonTracking.
 */
using System.Windows;
using System.Xml.Linq;

namespace PelviMex.Utilities.Tracking
{
    public class ClickTrack : IXmlProvider
    {
        private readonly DependencyObject _object;

        public ClickTrack(DependencyObject obj)
        {
            _object = obj;
        }

        public XElement ToXml(string elementName = "click")
        {
            return CommonTracking.GenerateUiChain(_object, new XElement(elementName));
        }
    }
}
