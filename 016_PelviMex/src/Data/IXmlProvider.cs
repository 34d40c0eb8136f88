/*
 * Declares objects that render themselves as an XML element under a caller-chosen element name.
 */
using System.Xml.Linq;

namespace PelviMex.Data
{
  public interface IXmlProvider
  {
    XElement ToXml( string elementName );
  }
}
