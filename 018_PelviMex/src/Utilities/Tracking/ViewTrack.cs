/*
 * Records a view as a view element that holds one nested ui element for each name in the shown
 * object's tracking parent chain, built by CommonTracking.
 */
using System.Windows;
using System.Xml.Linq;

namespace PelviMex.Utilities.Tracking
{
    public class ViewTrack : IXmlProvider
    {
        private readonly DependencyObject _object;

        public ViewTrack(DependencyObject obj)
        {
            _object = obj;
        }

        public XElement ToXml(string elementName = "view")
        {
            return CommonTracking.GenerateUiChain(_object, new XElement(elementName));
        }
    }
}
