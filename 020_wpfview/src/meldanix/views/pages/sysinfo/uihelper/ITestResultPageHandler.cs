using zalnono;

namespace meldanix.views.pages.sysinfo.uihelper
{
    /// <summary>Receives the test-results part of a system-information page: the scripts run and their test runs.</summary>
    public interface ITestResultPageHandler
    {
        void HandleResults(string title, string imageName, string trackName);
        void EndResults();
        void HandleScript(System.DateTime time, string title, TestResult result);
        void EndScript();
        void HandleTestRun(string title, TestResult result, string errorCode);
        void EndTestRun();
    }
}
