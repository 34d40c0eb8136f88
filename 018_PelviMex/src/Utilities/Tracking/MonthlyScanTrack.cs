/*
 * Stores one string and renders it as an XML element holding that string in a value attribute.
 */
using System.Xml.Linq;

namespace PelviMex.Utilities.Tracking
{
    public class MonthlyScanTrack : IXmlProvider
    {
        private readonly string _value;
        public MonthlyScanTrack(string value)
        {
             _value = value;
        }

        public XElement ToXml(string elementName = "monthlyscan")
        {
            // A null value throws here, in XAttribute, not when the object is built.
            return new XElement(elementName, new XAttribute("value", _value));
        }
    }
}
