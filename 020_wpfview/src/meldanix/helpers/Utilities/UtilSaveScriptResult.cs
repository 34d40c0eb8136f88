using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PelviMex.AddOn;
using zalnono;

namespace meldanix.helpers.Utilities
{
    /// <summary>
    /// Saves the results of a run to the file a caller names (the -testrunoutput option).
    /// </summary>
    public static class UtilSaveScriptResult
    {
        /// <summary>
        /// A fix session: the script runs the appender collected, then the result of each diagnostic whose fixes ran.
        /// </summary>
        public static void SaveFixSessionXML(string fileName, XmlAppender appender, IEnumerable<ISoftwareDiagResult> results)
        {
            var session = new XElement("FixSession",
                XElement.Parse("<ScriptRuns>" + appender.getContent() + "</ScriptRuns>"),
                results.Select(result => XElement.Parse(result.GetXML())));
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            session.Save(fileName);
        }
    }
}
