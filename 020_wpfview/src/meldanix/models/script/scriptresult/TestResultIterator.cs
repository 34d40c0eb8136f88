/*
 * Turns one multi-pass test run into an ordered series of calls on an ITestResultHandler: the
 * test, one event per completed pass, the overall result, any stored repair tips, then the exit.
 * Start does all of this synchronously on the caller's thread. When OnTest or either OnEvent call
 * returns false, the walk ends at once, and OnTestExit is not called.
 */
using System;
using zalnono;
using meldanix.models.properties;
using DateTime = System.DateTime;

namespace meldanix.models.script.scriptresult
{
    /// <summary>
    /// Walks the result of one test of a script run for a handler: the test with its overall result and error code,
    /// an event for each completed pass, an overall-result event, the repair tips the data store keeps for a test that
    /// did not pass, and the end of the test.
    /// </summary>
    public class TestResultIterator
    {
        private readonly MultiPassTestRun multiPassTestRun;
        private readonly Script script;
        private readonly ITestResultHandler handler;

        public TestResultIterator(MultiPassTestRun multiPassTestRun, Script script, ITestResultHandler handler)
        {
            this.multiPassTestRun = multiPassTestRun;
            this.script = script;
            this.handler = handler;
        }

        public void Start()
        {
            TestRunSpec spec = multiPassTestRun.testRunSpec();
            Test test = spec.test();
            Device device = spec.device();
            TestResult overall = multiPassTestRun.overallResult();
            // A false return here means the handler receives no events, no tips and no OnTestExit.
            if (!handler.OnTest(test.localizedName(), overall, multiPassTestRun.getErrorCode(), test, device))
            {
                return;
            }

            // If no pass has completed, the overall event carries the current local time;
            // otherwise it carries the end time of the last completed pass.
            DateTime lastEnd = DateTime.Now;
            for (uint pass = 0; pass < multiPassTestRun.passes(); pass++)
            {
                // Uncompleted passes are skipped but keep their index, so the shown numbers can
                // have gaps. For example, if only passes 0 and 2 completed, the titles read 1 and
                // 3.
                if (!multiPassTestRun.isPassCompleted(pass))
                {
                    continue;
                }
                TestResult result = multiPassTestRun.resultForPass(pass);
                // Pass end times are Unix milliseconds and are converted to a UTC DateTime.
                lastEnd = DateTimeOffset.FromUnixTimeMilliseconds(multiPassTestRun.endTimeForPass(pass)).UtcDateTime;
                // The {Pass} placeholder in the localized title is replaced by the 1-based pass
                // number, so pass 0 is shown as 1.
                string title = MeldanixLocalization.GetString("TestResultsPage.pass").Replace("{Pass}", (pass + 1).ToString());
                if (!handler.OnEvent(title, result.localizedName(), lastEnd, pass, result, UIEventType.REPORT_STATUS))
                {
                    return;
                }
            }
            // In this call the passNumber argument carries the count of completed passes, not a
            // pass index.
            if (!handler.OnEvent(MeldanixLocalization.GetString("overallResult"), overall.localizedName(), lastEnd, multiPassTestRun.completedPasses(), overall, UIEventType.OVERALLRESULT))
            {
                return;
            }

            // Tips are looked up only when the overall result is neither PASS nor COMPLETED.
            if (!overall.operatorEquals(TestResult.PASS()) && !overall.operatorEquals(TestResult.COMPLETED()))
            {
                // Only the first recent non-pass log whose test GUID matches this test is used.
                // Its tips go to OnTip in order, and OnTip's return value is not checked, so every
                // tip is sent.
                TestRunResultLogList nonPasses = new EventDataStore().getRecentNonPasses(device);
                for (uint i = 0; i < nonPasses.testRunLogCount(); i++)
                {
                    TestRunLog log = nonPasses.testRunLogAtIndex(i);
                    if (log.testGuid() != test.guid())
                    {
                        continue;
                    }
                    for (uint j = 0; j < log.testRunTipLogCount(); j++)
                    {
                        TipLog tip = log.testRunTipLogAtIndex(j);
                        handler.OnTip(TipType.getConstantByString(tip.type()), tip.text(), tip.extendedText());
                    }
                    break;
                }
            }
            handler.OnTestExit();
        }
    }
}
