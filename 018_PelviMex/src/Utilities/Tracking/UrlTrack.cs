/*
 * Records a visited URL as an element with address and proxy attributes written as given. Both
 * must be non-null, because the XAttribute constructor rejects a null value.
 */
using System.Xml.Linq;

namespace PelviMex.Utilities.Tracking
{
    public class UrlTrack : IXmlProvider
    {
        private readonly string _address;
        private readonly string _proxy;

        public UrlTrack(string address, string proxy)
        {
            _address = address;
            _proxy = proxy;
        }

        public XElement ToXml(string elementName = "url")
        {
            return new XElement(elementName, new XAttribute("address", _address), new XAttribute("proxy", _proxy));
        }
    }
}
