/*
 * Renders a finished script run as one HTML page, reading the script's test runs and the given
 * software diagnostics each time ToString is called. Test runs and diagnostics go into two
 * separate three-column tables, with all text HTML-encoded. When failedOnly is set, both tables
 * leave out passed entries.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;
using meldanix.models.script;
using meldanix.models.version;
using PelviMex.AddOn;
using zalnono;

namespace meldanix.views.custom.formatters
{
    /// <summary>
    /// A script run's results as an HTML page: the script and its overall result, a table of its tests (only those
    /// that did not pass, if asked) with their devices and results, and the results of the software scans given.
    /// </summary>
    public class ScriptResultHtml
    {
        private readonly Script script;
        private readonly bool failedOnly;
        private readonly List<ISoftwareDiag> softwareDiags;

        public ScriptResultHtml(Script script, bool failedOnly, List<ISoftwareDiag> softwareDiags)
        {
            this.script = script;
            this.failedOnly = failedOnly;
            this.softwareDiags = softwareDiags;
        }

        public override string ToString()
        {
            var html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body>");
            // The heading uses the script's name when the script has no description.
            html.Append("<h2>").Append(Encode(string.IsNullOrEmpty(script.GetDescription()) ? script.name() : script.GetDescription())).Append("</h2>");
            html.Append("<p>").Append(Encode(script.result().localizedName())).Append("</p><table>");
            for (uint i = 0; i < script.multiPassTestRunCount(); i++)
            {
                MultiPassTestRun run = script.multiPassTestRunAtIndex(i);
                // Only an overall result of PASS is filtered out, so a result such as COMPLETED
                // still appears when failedOnly is set.
                if (failedOnly && run.overallResult().enumValue() == TestResult.TestResult_ENUM.PASS_VAL)
                {
                    continue;
                }
                Row(html, run.testRunSpec().device().name(), run.testRunSpec().test().localizedName(), run.overallResult().localizedName());
            }
            html.Append("</table><table>");
            foreach (ISoftwareDiag diag in softwareDiags)
            {
                // A diagnostic with no result is left out in every mode. The others are shown,
                // with an empty second column, unless failedOnly is set and the result is Pass.
                if (diag.Result != null && (!failedOnly || diag.Result.Result != SoftwareDiagResult.Pass))
                {
                    Row(html, diag.Name, "", diag.Result.Result.ToString());
                }
            }
            html.Append("</table><p>Version ").Append(Encode(VersionUtility.GetMajorMinorBuildIDRevision())).Append("</p>");
            return html.Append("</body></html>").ToString();
        }

        private static void Row(StringBuilder html, string first, string second, string result)
        {
            html.Append("<tr><td>").Append(Encode(first)).Append("</td><td>").Append(Encode(second)).Append("</td><td>").Append(Encode(result)).Append("</td></tr>");
        }

        private static string Encode(string text)
        {
            return WebUtility.HtmlEncode(text ?? "");
        }
    }
}
