using System.Collections.Generic;
using System.Text;
using PelviMex;
using PelviMex.AddOn;

namespace meldanix.tonopah.tracking
{
    /// <summary>
    /// The tracking data of a fix session: the results of the software diagnostics whose fixes ran, each in its own
    /// XML, together in one FixSession element.
    /// </summary>
    public static class FixSessionTrackingData
    {
        public static RawTrackingData GetTrackingData(IEnumerable<ISoftwareDiagResult> results)
        {
            var xml = new StringBuilder("<FixSession>");
            foreach (ISoftwareDiagResult result in results)
            {
                xml.Append(result.GetXML());
            }
            xml.Append("</FixSession>");
            return new RawTrackingData(xml.ToString());
        }
    }
}
