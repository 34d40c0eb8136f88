using zalnono;

namespace meldanix.models.script.scriptresult
{
    /// <summary>
    /// Told by a TestResultIterator of one test's result: the test first, then its events, its tips, and its end.
    /// Returning false from OnTest or OnEvent stops the walk.
    /// </summary>
    public interface ITestResultHandler
    {
        bool OnTest(string TestName, TestResult overallTestResult, string ErrorCode, Test test, Device device);
        bool OnEvent(string Event, string Message, System.DateTime Timestamp, uint passNumber, TestResult passTestResult, UIEventType UIEventType);
        bool OnTip(TipType tipType, string Text, string ExtendedText);
        bool OnTestExit();
    }
}
