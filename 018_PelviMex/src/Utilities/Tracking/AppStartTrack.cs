/*
 * Records an application start as an element with launcher and language attributes, which must be
 * non-null because XAttribute rejects null. The startpage and addon attributes and a launch_params
 * child element are added only when their optional values are non-empty.
 */
using System.Xml.Linq;

namespace PelviMex.Utilities.Tracking
{
    public class AppStartTrack : IXmlProvider
    {
        private readonly string _launcher;
        private readonly string _language;
        private readonly string _startPage;
        private readonly string _addon;
        private readonly string _launch_params;

        public AppStartTrack(string launcher, string language, string startPage = null, string addon = null, string launch_params = null)
        {
            _launcher = launcher;
            _language = language;
            _startPage = startPage;
            _addon = addon;
            _launch_params = launch_params;
        }

        public XElement ToXml(string elementName = "appstart")
        {
            var e = new XElement(elementName,
                           new XAttribute("launcher", _launcher),
                           new XAttribute("language", _language));
            // Null and empty optional values are left out entirely rather than written as empty
            // attributes; for example, startPage "" produces no startpage attribute at all.
            if (!string.IsNullOrEmpty(_startPage))
            {
                e.Add(new XAttribute("startpage", _startPage));
            }

            if (!string.IsNullOrEmpty(_addon))
            {
                e.Add(new XAttribute("addon", _addon));
            }

            if (!string.IsNullOrEmpty(_launch_params))
            {
                // Launch parameters go in as the text of a child element, not as an attribute.
                e.Add(new XElement("launch_params", _launch_params));
            }

            return e;
        }
    }
}
