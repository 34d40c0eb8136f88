using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using PelviMex;
using PelviMex.AddOn;

namespace meldanix.helpers.Utilities
{
    /// <summary>
    /// Keeps the results of the software diagnostics that ran beside a script as a session, in the form the
    /// diagnostics manager reads back (GetResultsFromSessionCache): a root holding each result's XML.
    /// </summary>
    public static class UtilSaveSoftwareDiagSession
    {
        private const string DataStoreKey = "softwarediagnostics.lastsession";

        public static void SaveSoftwareDiagSession(List<ISoftwareDiag> diags)
        {
            var session = new XElement("SoftwareDiagnosticSession",
                diags.Where(diag => diag.Result != null).Select(diag => XElement.Parse(diag.Result.GetXML())));
            Core.Instance.DataStore.WriteValue(DataStoreKey, session.ToString());
        }
    }
}
