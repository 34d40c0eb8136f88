using System;

namespace meldanix.models.test
{
    /// <summary>A test that failed: when, on which device, and which test (the name it is kept under in the test-failure notifier).</summary>
    public class TestFailureSummary
    {
        public TestFailureSummary(DateTime timeUtc, string deviceGuid, string testGuid)
        {
            TimeUtc = timeUtc;
            DeviceGuid = deviceGuid;
            TestName = testGuid;
        }

        public DateTime TimeUtc { get; private set; }
        public string DeviceGuid { get; private set; }
        public string TestName { get; private set; }
    }
}
