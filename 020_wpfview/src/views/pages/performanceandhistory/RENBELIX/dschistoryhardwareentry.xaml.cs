/*
 * Builds a collapsible summary of one device's hardware test runs, with the device name, an
 * overall result and a grid holding one row per test. The list constructor fills the header from
 * the first log and derives the overall result from all logs. It then calls AddTestResult once per
 * log, and each call appends a row and places its cells through AddItemToGridTable.
 */
using zalnono;
using PelviMex.Utilities.Ui.Presentation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using wpfview.views.pages.performanceandhistory.RENBELIX;
using wpfview.models.script;

namespace wpfview.views.pages.performanceandhistory.RENBELIX
{
    /// <summary>
    /// Interaction logic for RENBELIXHistoryHardwareEntry.xaml
    /// </summary>
    public partial class RENBELIXHistoryHardwareEntry : UserControl
    {
        public RENBELIXHistoryHardwareEntry()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to the parameterless constructor runs InitializeComponent first, so the named
        /// elements used below already exist.
        /// </summary>
        public RENBELIXHistoryHardwareEntry(List<TestRunLog> testRunLogs) : this()
        {
            // An empty list leaves the header and grid blank, which also avoids reading index 0
            // below.
            if (testRunLogs.Count == 0)
            {
                return;
            }

            // The device type and name come from the first log only, so the header reflects that
            // entry even if later logs name another device.
            DeviceName.Text = testRunLogs[0].deviceType().localizedDescription()+" - "+ testRunLogs[0].deviceName();
            TextBlockUtility.AddTooltipIfTrimmedOnChanged(DeviceName);

            // Compute the overall test result for this device
            var deviceOverallResult = TestResult.overallResult(new TestResult_Vector(testRunLogs.Select(x => x.result()).ToList()));

            // If the combined result is in progress, the header shows not started instead.
            if (deviceOverallResult.enumValue() == TestResult.TESTINGINPROGRESS().enumValue())
                deviceOverallResult = TestResult.TESTNOTSTARTED();

            // The expander starts open only when the overall result is FAIL, so failing devices
            // show their tests at once.
            DevicesExpander.IsExpanded = deviceOverallResult.operatorEquals(TestResult.FAIL());
            DeviceOverallResult.Text = deviceOverallResult.localizedName();
            DeviceOverallResult.Style = ScanHistoryUtil.GetTestResultStyle(deviceOverallResult);

            foreach (TestRunLog testRunLog in testRunLogs)
            {
                // Give each test its own grid row.
                AddTestResult(testRunLog);
            }

            // Match the grid columns on the main grid.
            TestResultColumn.Width = ResultColumn.Width = new GridLength(TestResultUtility.MaxPossibleTestResultColumnWidth);
        }

        /// <summary>
        /// Each call appends exactly one row, because the row index is read as the current count
        /// before the new RowDefinition is added. For example, a grid with 2 rows places this test
        /// in row 2. Column 0 holds the test name and column 2 holds the result.
        /// </summary>
        public void AddTestResult(TestRunLog trl)
        {
            string testName = trl.testName();
            TestResult testResult = trl.result();

            // Add another row to the grid table
            int index = TestsGrid.RowDefinitions.Count;
            TestsGrid.RowDefinitions.Add(new RowDefinition());

            AccessibleTextBlock testItem1 = new AccessibleTextBlock()
            {
                Text = testName,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                TextWrapping = TextWrapping.WrapWithOverflow,
                TextTrimming = TextTrimming.CharacterEllipsis
            };

            TextBlockUtility.AddTooltipIfTrimmedOnChanged(testItem1);
            AddItemToGridTable(TestsGrid, testItem1, index, 0);

            AccessibleTextBlock testItem2 = new AccessibleTextBlock()
            {
                Text = testResult.localizedName(),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Center,
                TextWrapping = TextWrapping.WrapWithOverflow,
                TextTrimming = TextTrimming.CharacterEllipsis,
                Style = ScanHistoryUtil.GetTestResultStyle(testResult)
            };

            TextBlockUtility.AddTooltipIfTrimmedOnChanged(testItem2);
            AddItemToGridTable(TestsGrid, testItem2, index, 2);

            // Only failing tests get an error code, so column 1 stays empty for every other
            // result.
            if (!testResult.operatorEquals(TestResult.FAIL()))
            {
                return;
            }

            // Add the Error Code.
            AccessibleTextBlock testItem3 = new AccessibleTextBlock()
            {
                Text = trl.errorCode(),
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                TextWrapping = TextWrapping.WrapWithOverflow,
                TextTrimming = TextTrimming.CharacterEllipsis,
                Style = ScanHistoryUtil.GetTestResultStyle(testResult),
                Margin = new Thickness(0, 0, 20, 0)
            };

            TextBlockUtility.AddTooltipIfTrimmedOnChanged(testItem3);
            AddItemToGridTable(TestsGrid, testItem3, index, 1);
        }

        /// <summary>
        /// Adds the element to the grid and sets its attached row and column.
        /// </summary>
        public static void AddItemToGridTable(Grid grid, FrameworkElement item, int rowIndex, int columnIndex)
        {
            // The element is skipped only when both the row and the column index are at or past
            // the defined counts; if either one is in range, the element is still added.
            if (grid.RowDefinitions.Count <= rowIndex && grid.ColumnDefinitions.Count <= columnIndex)
            {
                return;
            }
            grid.Children.Add(item);
            Grid.SetRow(item, rowIndex);
            Grid.SetColumn(item, columnIndex);
        }
    }
}
