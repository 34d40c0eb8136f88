/*
 * Builds a text report of a script run when ToString is called. It holds the script's description
 * (or its name if it has none), its localized result, a blank line, one tab-separated device, test
 * and result line per test run, and a version line. Passed tests are not filtered out.
 */
using System.Text;
using meldanix.models.script;
using meldanix.models.version;
using zalnono;

namespace meldanix.views.custom.formatters
{
    /// <summary>A script run's results as a text file: the script, its overall result, then each test with its device and result.</summary>
    public class ScriptResultText
    {
        private readonly Script script;

        public ScriptResultText(Script script)
        {
            this.script = script;
        }

        public override string ToString()
        {
            var text = new StringBuilder();
            text.AppendLine(string.IsNullOrEmpty(script.GetDescription()) ? script.name() : script.GetDescription());
            text.AppendLine(script.result().localizedName()).AppendLine();
            for (uint i = 0; i < script.multiPassTestRunCount(); i++)
            {
                MultiPassTestRun run = script.multiPassTestRunAtIndex(i);
                text.AppendLine(run.testRunSpec().device().name() + "\t" + run.testRunSpec().test().localizedName() + "\t" + run.overallResult().localizedName());
            }
            return text.AppendLine().AppendLine("Version " + VersionUtility.GetMajorMinorBuildIDRevision()).ToString();
        }
    }
}
