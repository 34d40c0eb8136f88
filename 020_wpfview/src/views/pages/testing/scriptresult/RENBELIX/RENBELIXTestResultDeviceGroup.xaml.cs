/*
 * Groups test result rows under one device header and keeps that header showing the most critical
 * result among its rows. Each added row is indented and triggers a recompute. The recompute picks
 * a result using a fixed priority list, then sets the header's status image, the text styles and
 * the status label from it. Header drawing is sent to the UI thread if called from another thread.
 */
namespace wpfview.views.pages.testing.scriptresult.RENBELIX
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using zalnono;
    using PelviMex.Utilities.Ui.Presentation;
    using PelviMex.Utilities.Ui.Presentation.Helpers;
    using views.pages.testing.scriptresult;
    using wpfview.views.pages.performanceandhistory;
    
    public partial class RENBELIXTestResultDeviceGroup : UserControl
    {
        public RENBELIXTestResultDeviceGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the header: the device name is cut with an ellipsis and gets a tooltip when cut.
        /// The status image stays transparent until the first row is added.
        /// </summary>
        public RENBELIXTestResultDeviceGroup(String deviceName)
        {
            InitializeComponent();

            DeviceName.Text = deviceName;
            DeviceName.VerticalAlignment = VerticalAlignment.Center;
            DeviceName.HorizontalAlignment = HorizontalAlignment.Left;
            DeviceName.FontWeight = FontWeights.Regular;
            DeviceName.TextTrimming = TextTrimming.CharacterEllipsis;
            DeviceName.Style = UIElementHelper.FindResource("GrayHeaderText") as Style;
            TextBlockUtility.AddTooltipIfTrimmedOnChanged(DeviceName);

            StatusImage.Fill = Brushes.Transparent;
            DeviceStatus.Style = UIElementHelper.FindResource("GrayHeaderText") as Style;

            ResultColumn.Width = new GridLength(models.script.TestResultUtility.MaxPossibleTestResultColumnWidth);
        }

        /// <summary>
        /// Indents the row 40 units to the left under the header, then recomputes the header from
        /// every row added so far.
        /// </summary>
        public void AddTest(RENBELIXTestResultRow trr)
        {
            DeviceTests.Children.Add(trr);

            trr.Margin = new Thickness(40, 0, 0, 0);

            UpdateGroup();
        }

        private void UpdateGroup()
        {
            var mostCriticalStatus = GetMostCriticalStatus();

            ThreadSafeUpdateHeaderGrid(new TestResult(mostCriticalStatus));

            // The label text comes from the first row that holds the chosen result. When no row
            // matches, for example when the result fell back to RESULT_NONE and no row holds it,
            // the label keeps its earlier text.
            var rowForMostCriticalStatus = DeviceTests.Children
                .OfType<RENBELIXTestResultRow>()
                .FirstOrDefault(a => a.Result.enumValue() == mostCriticalStatus);

            if (rowForMostCriticalStatus != null)
            {
                DeviceStatus.Text = rowForMostCriticalStatus.Result.localizedName();
            }
        }

        /// <summary>
        /// Walks the priority list in order and stops at the first result any row holds. For rows
        /// WARN, FAIL and PASS, the walk meets FAIL first and returns it.
        /// </summary>
        private TestResult.TestResult_ENUM GetMostCriticalStatus()
        {
            // default initialization, should be overwritten
            var mostCriticalResult = TestResult.TestResult_ENUM.RESULT_NONE;

            foreach (var tr in _priorityOrderedResultList)
            {
                if (DeviceTests.Children.OfType<RENBELIXTestResultRow>().Any(a => a.Result.enumValue() == tr))
                {
                    mostCriticalResult = tr;
                    break;
                }
            }

            return mostCriticalResult;
        }

        // order from 0 being most important to length - 1 being least important
        private static readonly List<TestResult.TestResult_ENUM> _priorityOrderedResultList = new List<TestResult.TestResult_ENUM>()
            {
                TestResult.TestResult_ENUM.RESULT_FAIL,
                TestResult.TestResult_ENUM.RESULT_FATAL,
                TestResult.TestResult_ENUM.RESULT_UNKNOWN,
                TestResult.TestResult_ENUM.RESULT_WARN,
                TestResult.TestResult_ENUM.RESULT_PASS
            };

        private void ThreadSafeUpdateHeaderGrid(TestResult tr)
        {
            // Invoke runs this same method on the UI thread and waits for it, then returns, so the
            // styling below only runs on that thread.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(new Action<TestResult>(ThreadSafeUpdateHeaderGrid), tr);
                return;
            }

            var status = models.script.TestResultUtility.GetImage16FromTestResult(tr);
            StatusImage.Fill = new ImageBrush(status);

            DeviceName.Style = ScanHistoryUtil.GetDeviceResultStyle(tr);
            DeviceStatus.Style = ScanHistoryUtil.GetDeviceResultStyle(tr);
        }
    }
}
