/*
 * Turns test outcomes into presentation values. For either result type it picks a status image of
 * a requested size, and for the zalnono result it also gives a display color and the localized
 * name. The image mapping groups results into pass, fail, in progress, cannot run, aborted, and
 * N/A for everything else, then asks that AppSetting for its sized image.
 * MaxPossibleTestResultColumnWidth measures every result label with its styles once and caches the
 * widest value in a static field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using PelviMex.AddOn;
using meldanix.models.properties;
using PelviMex.Utilities.Ui.Presentation;
using wpfview.models.properties;
using wpfview.views.pages.performanceandhistory;

namespace wpfview.models.script
{
    static class TestResultUtility
    {
        /// <summary>
        /// Stays null until MaxPossibleTestResultColumnWidth is first read. After that it holds the
        /// measured width, and nothing resets it.
        /// </summary>
        static double? _maxPossibleTestResultColumnWidth = null;

        public static ImageSource GetImage16FromTestResult(zalnono.TestResult testResult)
        {
            return GetImageFromTestResult(testResult, 16);
        }

        public static ImageSource GetImage24FromTestResult(zalnono.TestResult testResult)
        {
            return GetImageFromTestResult(testResult, 24);
        }

        public static ImageSource GetImage32FromTestResult(zalnono.TestResult testResult)
        {
            return GetImageFromTestResult(testResult, 32);
        }

        public static ImageSource GetImage48FromTestResult(zalnono.TestResult testResult)
        {
            return GetImageFromTestResult(testResult, 48);
        }

        public static ImageSource GetImage64FromTestResult(zalnono.TestResult testResult)
        {
            return GetImageFromTestResult(testResult, 64);
        }

        /// <summary>
        /// SoftwareDiagResult has only this 16-pixel public entry point.
        /// </summary>
        public static ImageSource GetImage16FromTestResult(SoftwareDiagResult testResult)
        {
            return GetImageFromTestResult(testResult, 16);
        }

        private static ImageSource GetImageFromTestResult(zalnono.TestResult testResult, int size)
        {
            AppSetting appSetting;
            // PASS and COMPLETED share the pass image. Any result not named in this chain, such as
            // WARN or TIMEDOUT, falls to the N/A image.
            if (testResult.operatorEquals(zalnono.TestResult.PASS()) || testResult.operatorEquals(zalnono.TestResult.COMPLETED()))
            {
                appSetting = AppSetting.IMAGES_TESTRESULT_PASS;
            }
            else if (testResult.operatorEquals(zalnono.TestResult.FAIL()))
            {
                appSetting = AppSetting.IMAGES_TESTRESULT_FAIL;
            }
            else if (testResult.operatorEquals(zalnono.TestResult.TESTINGINPROGRESS()))
            {
                appSetting = AppSetting.IMAGES_TESTRESULT_TESTINGINPROGRESS;
            }
            else if (testResult.operatorEquals(zalnono.TestResult.CANNOTRUN()))
            {
                appSetting = AppSetting.IMAGES_TESTRESULT_CANNOTRUN;
            }
            else if (testResult.operatorEquals(zalnono.TestResult.USERABORTED()))
            {
                appSetting = AppSetting.IMAGES_TESTRESULT_USERABORTED;
            }
            else
            {
                appSetting = AppSetting.IMAGES_TESTRESULT_NA;
            }

            // The size picks which AppSetting image accessor is used. Any value other than the
            // five listed uses the unsized image.
            switch (size)
            {
                case 16:
                    return appSetting.WpfImage16Value();
                case 24:
                    return appSetting.WpfImage24Value();
                case 32:
                    return appSetting.WpfImage32Value();
                case 48:
                    return appSetting.WpfImage48Value();
                case 64:
                    return appSetting.WpfImage64Value();
                default:
                    return appSetting.WpfImageValue();
            }
        }
        private static ImageSource GetImageFromTestResult(SoftwareDiagResult testResult, int size)
        {
            AppSetting appSetting;
            // Canceled shares the user-aborted image. Any other value gets N/A.
            if (testResult.Equals(SoftwareDiagResult.Pass))
            {
                appSetting = AppSetting.IMAGES_TESTRESULT_PASS;
            }
            else if (testResult.Equals(SoftwareDiagResult.Failure))
            {
                appSetting = AppSetting.IMAGES_TESTRESULT_FAIL;
            }
            else if (testResult.Equals(SoftwareDiagResult.Canceled))
            {
                appSetting = AppSetting.IMAGES_TESTRESULT_USERABORTED;
            }
            else
            {
                appSetting = AppSetting.IMAGES_TESTRESULT_NA;
            }

            switch (size)
            {
                case 16: return appSetting.WpfImage16Value();
                case 24: return appSetting.WpfImage24Value();
                case 32: return appSetting.WpfImage32Value();
                case 48: return appSetting.WpfImage48Value();
                case 64: return appSetting.WpfImage64Value();
                default: return appSetting.WpfImageValue();
            }
        }

        public static double MaxPossibleTestResultColumnWidth
        {
            get
            {
                // Later reads return the cached width without measuring again.
                if (_maxPossibleTestResultColumnWidth.HasValue) { return _maxPossibleTestResultColumnWidth.Value; }
                // This list decides which labels are measured. A result kind left out here does
                // not widen the column.
                List<zalnono.TestResult> testResults = new List<zalnono.TestResult>();
                testResults.Add(zalnono.TestResult.AMBIGUOUS_PARTS_FOUND());
                testResults.Add(zalnono.TestResult.BADPARAMS());
                testResults.Add(zalnono.TestResult.CANNOTRUN());
                testResults.Add(zalnono.TestResult.COMPLETED());
                testResults.Add(zalnono.TestResult.DEVICEABORTED());
                testResults.Add(zalnono.TestResult.DEVICEBUSY());
                testResults.Add(zalnono.TestResult.DEVICEDISABLED());
                testResults.Add(zalnono.TestResult.DEVICENOTTESTABLE());
                testResults.Add(zalnono.TestResult.DEVICETESTINGBLOCKED());
                testResults.Add(zalnono.TestResult.DONGLECHECKFAILED());
                testResults.Add(zalnono.TestResult.DUPLICATEGUID());
                testResults.Add(zalnono.TestResult.EXECFAILED());
                testResults.Add(zalnono.TestResult.EXITEDABNORMALLY());
                testResults.Add(zalnono.TestResult.FAIL());
                testResults.Add(zalnono.TestResult.INCORRECTMEDIA());
                testResults.Add(zalnono.TestResult.INDETERMINATE());
                testResults.Add(zalnono.TestResult.INSUFFICIENTPRIVILEGE());
                testResults.Add(zalnono.TestResult.INTERNALERROR());
                testResults.Add(zalnono.TestResult.LICENSEAUTHENTICATIONFAILED());
                testResults.Add(zalnono.TestResult.LICENSEEXPIRED());
                testResults.Add(zalnono.TestResult.LOWSIGNALSTRENGTH());
                testResults.Add(zalnono.TestResult.MAXTIMEEXCEEDED());
                testResults.Add(zalnono.TestResult.MISCONFIGURED());
                testResults.Add(zalnono.TestResult.MISSINGREQUIREDDEVICES());
                testResults.Add(zalnono.TestResult.MODULEFAILEDTOSTART());
                testResults.Add(zalnono.TestResult.NOCABLE());
                testResults.Add(zalnono.TestResult.NOCONNECTION());
                testResults.Add(zalnono.TestResult.NODEVICE());
                testResults.Add(zalnono.TestResult.NODIALTONE());
                testResults.Add(zalnono.TestResult.NOINDICATOR());
                testResults.Add(zalnono.TestResult.NOMEDIA());
                testResults.Add(zalnono.TestResult.NOMODULE());
                testResults.Add(zalnono.TestResult.NOSIGNAL());
                testResults.Add(zalnono.TestResult.NOTAPPLICABLE());
                testResults.Add(zalnono.TestResult.NOTEST());
                testResults.Add(zalnono.TestResult.NOTSUPPORTED());
                testResults.Add(zalnono.TestResult.PARTS_MATCH_COMPLETED());
                testResults.Add(zalnono.TestResult.PASS());
                testResults.Add(zalnono.TestResult.SKIPPED());
                testResults.Add(zalnono.TestResult.TESTINGHALTED());
                testResults.Add(zalnono.TestResult.TESTINGINPROGRESS());
                testResults.Add(zalnono.TestResult.TESTNOTAVAILABLEINDEMO());
                testResults.Add(zalnono.TestResult.TESTNOTSTARTED());
                testResults.Add(zalnono.TestResult.TIMEDOUT());
                testResults.Add(zalnono.TestResult.UNKNOWNERROR());
                testResults.Add(zalnono.TestResult.UNKNOWN_PARTS_FOUND());
                testResults.Add(zalnono.TestResult.USERABORTED());
                testResults.Add(zalnono.TestResult.WARN());

                List<string> testResultLabels = new List<string>();
                List<System.Windows.Style> allStyles = new List<System.Windows.Style>();
                foreach (zalnono.TestResult testResult in testResults)
                {
                    testResultLabels.Add(testResult.localizedName());
                    // Styles are collected without duplicates, so results that share a style add
                    // it only once.
                    if (!allStyles.Contains(ScanHistoryUtil.GetTestResultStyle(testResult)))
                    {
                        allStyles.Add(ScanHistoryUtil.GetTestResultStyle(testResult));
                    }
                }
                // Takes the widest width TextBlockUtility reports for the zalnono labels across
                // the collected styles.
                double zalnonoMaxWidth = TextBlockUtility.GetMaxTextBlockWidth(testResultLabels, allStyles);

                // This second set holds the labels the test-running page shows. Its styles come
                // from every SoftwareDiagResult value, and the two lists are built independently
                // of each other.
                List<string> testResultPageLabels = new List<string>() {MeldanixLocalization.GetString("TestRunningPage.queued"), MeldanixLocalization.GetString("TestRunningPage.running"), MeldanixLocalization.GetString("AbstractTestRunningPage.canceled"), MeldanixLocalization.GetString("scanlabel.passed"), MeldanixLocalization.GetString("scanlabel.warning")};
                List<System.Windows.Style> testResultPageStyles = new List<System.Windows.Style>();
                foreach (var value in Enum.GetValues(typeof(SoftwareDiagResult)))
                {
                    var softwareDiagResult = (SoftwareDiagResult)value;
                    testResultPageStyles.Add(ScanHistoryUtil.GetTestResultStyle(softwareDiagResult));
                }
                double testResultPageMaxWidth = TextBlockUtility.GetMaxTextBlockWidth(testResultPageLabels, testResultPageStyles);

                // The column must fit both sets, so the larger width wins. For example, 84.0 and
                // 97.5 give 97.5.
                _maxPossibleTestResultColumnWidth = Math.Max(zalnonoMaxWidth, testResultPageMaxWidth);
                return _maxPossibleTestResultColumnWidth.Value;
            }
        }

        /// <summary>The colour a test result is shown in: green for a pass, red for a failure, orange for a cancel or a warning, gray otherwise.</summary>
        public static System.Drawing.Color GetColorFromTestResult(this zalnono.TestResult testResult)
        {
            if (testResult.operatorEquals(zalnono.TestResult.PASS()) || testResult.operatorEquals(zalnono.TestResult.COMPLETED()))
            {
                return System.Drawing.Color.FromArgb(0, 128, 0);
            }
            if (testResult.operatorEquals(zalnono.TestResult.FAIL()))
            {
                return System.Drawing.Color.FromArgb(204, 0, 0);
            }
            if (testResult.operatorEquals(zalnono.TestResult.USERABORTED()) || testResult.operatorEquals(zalnono.TestResult.WARN()))
            {
                return System.Drawing.Color.FromArgb(230, 120, 0);
            }
            // The three-argument FromArgb sets alpha to 255. CANNOTRUN and TESTINGINPROGRESS land
            // on this gray even though they have their own images.
            return System.Drawing.Color.FromArgb(78, 78, 78);
        }

        public static string GetTestResultString(zalnono.TestResult testResult)
        {
            // This is the same localized name measured for MaxPossibleTestResultColumnWidth, so a
            // column of that width fits the string.
            return testResult.localizedName();
        }
    }
}
