using System.Text;
using zalnono;
using meldanix.models.properties;

namespace meldanix.views.custom.formatters
{
    /// <summary>
    /// The text summary of a multi-pass test run: the passes completed of those asked for, then each result that
    /// occurred and in how many passes. With the test's name first when asked.
    /// </summary>
    public class TestRunTextSummary
    {
        private readonly MultiPassTestRun multiPassTestRun;
        private readonly bool withTestName;

        public TestRunTextSummary(MultiPassTestRun multiPassTestRun, bool withTestName)
        {
            this.multiPassTestRun = multiPassTestRun;
            this.withTestName = withTestName;
        }

        public override string ToString()
        {
            var text = new StringBuilder();
            if (withTestName)
            {
                text.Append(multiPassTestRun.testRunSpec().test().localizedName()).Append("\r\n");
            }
            text.Append(MeldanixLocalization.GetString("TestRunSummary.passes")).Append(": ")
                .Append(multiPassTestRun.completedPasses()).Append('/').Append(multiPassTestRun.passes()).Append("\r\n");
            for (uint i = 0; i < multiPassTestRun.testResultTypeCount(); i++)
            {
                text.Append(multiPassTestRun.testResultType(i).localizedName()).Append(": ")
                    .Append(multiPassTestRun.testResultTypeOccurrences(i)).Append("\r\n");
            }
            return text.ToString();
        }
    }
}
