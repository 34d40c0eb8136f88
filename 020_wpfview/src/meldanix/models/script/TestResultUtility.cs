using System.Drawing;
using zalnono;

namespace meldanix.models.script
{
    /// <summary>The colour a test result is shown in: green for a pass, red for a failure, orange for a cancel or a warning, gray otherwise.</summary>
    public static class TestResultUtility
    {
        public static Color GetColorFromTestResult(this TestResult testResult)
        {
            if (testResult.operatorEquals(TestResult.PASS()) || testResult.operatorEquals(TestResult.COMPLETED()))
            {
                return Color.FromArgb(0, 128, 0);
            }
            if (testResult.operatorEquals(TestResult.FAIL()))
            {
                return Color.FromArgb(204, 0, 0);
            }
            if (testResult.operatorEquals(TestResult.USERABORTED()) || testResult.operatorEquals(TestResult.WARN()))
            {
                return Color.FromArgb(230, 120, 0);
            }
            return Color.FromArgb(78, 78, 78);
        }

        public static string GetTestResultString(TestResult testResult)
        {
            return testResult.localizedName();
        }
    }
}
