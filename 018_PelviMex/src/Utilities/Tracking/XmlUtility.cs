/*
 * Helpers for the nested element chains and free text that tracking records hold. They walk or
 * extend a chain through first children, filter strings down to characters that XML accepts, and
 * test whether an element serializes without throwing.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace PelviMex.Utilities.Tracking
{
    public static class XmlUtility
    {
        public static XElement GetLastChildElement(this XElement xml)
        {
            // Goes down through first children only; for parent > ui A > ui B it returns ui B.
            var element = xml.FirstNode as XElement;
            while (element.FirstNode != null)
            {
                element = element.FirstNode as XElement;
            }

            return element;
        }

        public static XElement InsertIntoElementChain(XElement parent, XElement child)
        {
            // Moves the parent's children into the child, then makes the child the parent's only
            // content, so parent > X becomes parent > child > X.
            child.Add(parent.Nodes());
            parent.RemoveNodes();
            parent.Add(child);

            return parent;
        }

        public static string RemoveInvalidCharacters(string xml)
        {
            // Null or empty input is returned unchanged, which lets callers such as ExceptionTrack
            // replace a null result using ??.
            if (String.IsNullOrEmpty(xml))
            {
                return xml;
            }

            var sb = new StringBuilder(xml.Length);
            foreach (var c in xml.Where(appupdatercommon.CoreLanguage.Xml.XmlConvert.IsXmlChar))
            {
                sb.Append(c);
            }

            return sb.ToString();
        }

        public static bool IsValidXElement(XElement element)
        {
            try
            {
                // ToString serializes the whole element; any exception it throws is reported as
                // false.
                element.ToString();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
