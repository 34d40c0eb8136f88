/*
 * Turns an object into an XElement under the element name the caller chooses.
 */
using System.Xml.Linq;

namespace PelviMex
{
    public interface IXmlProvider
    {
        XElement ToXml(string elementName);
    }
}
