/*
 * Serializes a tracking description of a view: a "view" element wrapping one "ui" element with the
 * given id and the type "Other".
 */
using System.Xml.Linq;

namespace wpfview.views.helpers
{
    public static class TrackingInfoProvider
    {
        public static string ProvideViewTrackingString(string id)
        {
            var doc = new XElement("view",
                        new XElement("ui",
                        new XAttribute("id", id),
                        new XAttribute("type", "Other")));
            return doc.ToString();
        }
    }
}
