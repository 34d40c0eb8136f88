/*
 * Holds the outcome of one check run for one session: a result value, the issues found, and the
 * distinct fix actions gathered from those issues. Each list has its own lock and is read through
 * copies, so callers can enumerate while a scan keeps adding. GetXML writes the result in the form
 * that SoftwareDiagnosticBase.GetResultFromSessionState reads back.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.Linq;
using PelviMex.AddOn;
using CultureInfo = System.Globalization.CultureInfo;

namespace PelviMex.Utilities.AddOn.SoftwareDiagnostics
{
    public class SoftwareDiagnosticResult : ISoftwareDiagResult
    {
        readonly object _fixesLockObject = new object();
        readonly List<IFixAction> _fixes = new List<IFixAction>();

        readonly object _issuesLockObject = new object();
        readonly List<IIssue> _issues = new List<IIssue>();


        public SoftwareDiagnosticResult(string uuid, string sessionId)
        {
            SessionUUID = sessionId;
            // A result the scan never sets reads as NotApplicable.
            Result = SoftwareDiagResult.NotApplicable;
            DiagnosticId = uuid;
        }

        public string DiagnosticId { get; private set; }

        /// <summary>
        /// A session identifier.
        /// </summary>
        public string SessionUUID { get; private set; }

        /// <summary>
        /// Returns a copy made under the lock, so later additions do not change it.
        /// </summary>
        public IEnumerable<IFixAction> GetFixes()
        {
            lock (_fixesLockObject)
            {
                return new List<IFixAction>(_fixes);
            }
        }

        internal void AddFix(IFixAction fix)
        {
            lock (_fixesLockObject)
            {
                _fixes.Add(fix);
            }
        }

        public IEnumerable<IIssue> GetIssues()
        {
            lock (_issuesLockObject)
            {
                return new List<IIssue>(_issues);
            }
        }

        /// <summary>
        /// Adds the issue, then merges its fixes. A fix whose Id is already listed is not added
        /// again and keeps its DiagnosticId, but every fix, new or not, has the issue name added to
        /// its BsodKey. E.g. a fix shared by issues A and B ends with BsodKey "A,B".
        /// </summary>
        internal void AddIssue(IIssue issue)
        {
            lock (_issuesLockObject)
            {
                _issues.Add(issue);
            }
            foreach (IFixAction fix in issue.GetFixes())
            {
                if (!GetFixes().Any(x => x.Id == fix.Id))
                {
                    fix.DiagnosticId = DiagnosticId;
                    AddFix(fix);
                }
                // A null or empty BsodKey takes the name alone; otherwise a comma and the name are
                // appended.
                if ( fix.BsodKey == null)
                    fix.BsodKey = issue.Name;
                else
                    fix.BsodKey += fix.BsodKey.Length == 0 ? issue.Name : String.Format(",{0}", issue.Name);
            }
        }

        /// <summary>
        /// Timestamps are written with the en-US culture so that the US-culture parser used on
        /// restore can read them.
        /// </summary>
        public string GetXML()
        {
            StringBuilder sb = new StringBuilder();

            var settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };

            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                writer.WriteStartElement("SoftwareDiagnosticResult");
                writer.WriteStartElement("DiagnosticId");
                writer.WriteValue(DiagnosticId);
                writer.WriteEndElement();
                writer.WriteStartElement("SessionId");
                writer.WriteValue(SessionUUID);
                writer.WriteEndElement();
                writer.WriteStartElement("Result");
                writer.WriteValue(Result.ToString());
                writer.WriteEndElement();

                foreach (IIssue iissue in GetIssues())
                {
                    writer.WriteStartElement("Issue");
                    writer.WriteAttributeString("Name", iissue.Name);
                    writer.WriteAttributeString("Description", iissue.Description);
                    writer.WriteAttributeString("Status", iissue.Status.ToString());
                    writer.WriteAttributeString("TimeStamp", iissue.TimeStamp.ToString(new CultureInfo("en-US", false)));
                    writer.WriteStartElement("IssueData");
                    writer.WriteStartElement("Parameters");
                    foreach (KeyValuePair<string, string> pair in iissue.GetParameters())
                    {
                        writer.WriteStartElement("Parameter");
                        writer.WriteAttributeString("Name", pair.Key);
                        writer.WriteAttributeString("Value", pair.Value);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                    foreach (IFixAction fix in iissue.GetFixes())
                    {
                        writer.WriteStartElement("Fix");
                        writer.WriteStartElement("Type");
                        // The full type name is stored so that CreateFixAction can find the type
                        // again on restore.
                        writer.WriteValue(fix.GetType().ToString());
                        writer.WriteEndElement();


                        var parms = fix.Parameters;
                        // A fix with no parameters gets no Attributes element and is rebuilt with
                        // its parameterless constructor.
                        if (parms.Any())
                        {
                            StringBuilder argumentsSb = new StringBuilder();

                            foreach (string parameter in parms)
                            {
                                if (argumentsSb.Length > 0)
                                {
                                    argumentsSb.Append("{MELDANIX_SEPARATOR}");
                                }
                                // Keeps the second '>'-separated segment of each parameter, e.g.
                                // "Path>C:\x" gives "C:\x". The segments are joined with the
                                // marker that CreateFixAction splits on.
                                argumentsSb.Append(parameter.Split('>')[1]);
                            }

                            writer.WriteStartElement("Attributes");
                            writer.WriteValue(argumentsSb.ToString());
                            writer.WriteEndElement();
                        }

                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Set by SoftwareDiagnosticBase through SetResult and when a result is restored from XML.
        /// </summary>
        public SoftwareDiagResult Result { get; internal set; }
    }
}
