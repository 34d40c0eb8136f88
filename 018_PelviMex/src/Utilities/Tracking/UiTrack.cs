/*
 * Wraps one UI identifier as a ui element with an id attribute; the id must be non-null, because
 * XAttribute rejects a null value.
 */
using System.Xml.Linq;

namespace PelviMex.Utilities.Tracking
{
    public class UiTrack : IXmlProvider
    {
        private readonly string _id;

        public UiTrack(string id)
        {
            _id = id;
        }

        public XElement ToXml(string elementName = "ui")
        {
            return new XElement(elementName, new XAttribute("id", _id));
        }
    }
}
