/*
 * Builds a read-only WPF grid that summarizes a finished script as a log. From top to bottom it
 * shows a title with an optional icon, the start time, the elapsed time and the overall result.
 * For each distinct device it then shows a sysinfo table followed by that device's test results,
 * with duplicate names fixed. Full system info and a version line can follow.
 * TestLogSysinfoHandler is the callback target that SysinfoPageIterator and related iterators
 * call: each Handle method appends rows to its own grid, and the paired End methods undo the
 * indent that Handle added.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using zalnono;
using meldanix.models.device;
using wpfview.models.properties;
using meldanix.models.script;
using wpfview.models.script;
using meldanix.models.properties;

using PelviMex.Utilities.Numeric;
using meldanix.models.version;
using meldanix.models.sysinfo.page;
using meldanix.models.test;
using meldanix.models.script.scriptresult;
using meldanix.views.pages.sysinfo;
using meldanix.views.pages.sysinfo.uihelper;
using wpfview.views.pages.testing.scriptconfirmation;
using wpfview.views.pages.performanceandhistory;
using PelviMex.Utilities.Ui;
using PelviMex.View;
using PelviMex.Actions;
using Color = System.Drawing.Color;
using DateTime = System.DateTime;
using Table = zalnono.Table;

using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;

namespace wpfview.views.pages.testing.scriptresult
{
    class ScriptResultUI
    {         
        /// <summary>
        /// Every section is appended here with DeviceInfoTable.AddChild, so the final order matches
        /// the order of the calls in the constructor.
        /// </summary>
        private readonly Grid contentGrid;

        /// <summary>
        /// All the work happens here. GetResult only returns the grid built in this constructor, so
        /// changes to the script afterwards are not reflected.
        /// </summary>
        public ScriptResultUI(Script script, bool useImages)
        {
            contentGrid = new Grid();
            contentGrid.Margin = new Thickness(0, 0, 0, 15);
            
            //////////////////////
            // Result title
            //////////////////////
            AccessibleTextBlock logFileTitle = new AccessibleTextBlock
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(10),
                FontSize = 16,
                Text = MeldanixLocalization.GetString("LogFileWindow.title"),
                FontWeight = FontWeights.Bold,
                Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(77, 77, 75)),
            };

            Image logIcon = new Image
            {
                Width = 32,
                Height = 32,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 5, 0, 5),
                Visibility = Visibility.Visible
            };

            // When images are off, the icon is collapsed rather than removed, so it takes no space
            // and the title still sits in column 1.
            if (useImages)
            {
                logIcon.Source = ImageManagerFactory.GetImage32("log");
            }
            else
            {
                logIcon.Visibility = Visibility.Collapsed;
            }
            
            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            //Add the logo and text to the grid
            grid.Children.Add(logIcon);
            grid.Children.Add(logFileTitle);
            Grid.SetColumn(logFileTitle, 1);

            //Add the grid to the main content
            DeviceInfoTable.AddChild(grid, contentGrid);

            DeviceInfoTable.AddSeparator(contentGrid);

            //////////////////////
            // Script time
            /////////////////////
            //Construct string DateTime
            DateTime dt = DateTimeUtility.ToSystemDateTime(script.beginningTimeStamp()).ToLocalTime();

            var runBeganAt = DeviceInfoTable.CreateBlock(MeldanixLocalization.GetString("last.test.run.time.label") + " " + dt.ToString("F", CultureInfo.CurrentUICulture), 20, null, FontWeights.Regular, null, "");
            runBeganAt.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(77, 77, 75));
            runBeganAt.FontSize = 13.3;

            DeviceInfoTable.AddChild(runBeganAt, contentGrid);

            DeviceInfoTable.AddSeparator(contentGrid);

            //////////////////////
            // Total time
            /////////////////////
            uint elapsedTimeInSeconds = script.elapsedTimeInSeconds();
            // The integer casts split the seconds into whole minutes and a remainder. For example,
            // 125 seconds gives 2 minutes and 5 seconds, so the text is "xminutes" with
            // {NumMinutes}=2, followed by "xseconds" with {NumSeconds}=5.
            int minutes = (int)elapsedTimeInSeconds / 60;
            int seconds = (int)elapsedTimeInSeconds % 60;
            string timeString = "";
            // One minute uses its own singular string. A zero part is left out, so 60 seconds
            // shows only the one-minute text, and 0 seconds leaves timeString empty after the
            // label.
            if (minutes > 1)
                timeString += MeldanixLocalization.GetString("xminutes").Replace("{NumMinutes}", minutes.ToString(CultureInfo.CurrentUICulture)) + " ";
            else if (minutes == 1)
                timeString += MeldanixLocalization.GetString("one.minute") + " ";

            if (seconds > 1)
                timeString += MeldanixLocalization.GetString("xseconds").Replace("{NumSeconds}", seconds.ToString(CultureInfo.CurrentUICulture));
            else if (seconds == 1)
                timeString += MeldanixLocalization.GetString("one.second");

            var elapsedTimeTextBlock = DeviceInfoTable.CreateBlock(MeldanixLocalization.GetString("test.run.elapsed.time.label") + " " + timeString, 20, null, FontWeights.Regular, null, "");
            elapsedTimeTextBlock.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(77, 77, 75));
            elapsedTimeTextBlock.FontSize = 13.3;

            DeviceInfoTable.AddChild(elapsedTimeTextBlock, contentGrid);

            DeviceInfoTable.AddSeparator(contentGrid);

            //////////////////////
            // Overall result
            /////////////////////
            var resultBlock = DeviceInfoTable.CreateBlock("", 20, null, FontWeights.Regular, null, "");
            // The label and the result are separate inlines, so only the result name gets the
            // color style taken from the result.
            resultBlock.Inlines.Add(new Span(new Run(MeldanixLocalization.GetString("overallResult") + ": ")));
            Color color = TestResultUtility.GetColorFromTestResult(script.result());
            var span = new Span(new Run(script.result().localizedName()));
            // The System.Drawing color is converted channel by channel into the
            // PelviMex.View.Color that DocumentHelper expects.
            span.Style = DocumentHelper.GetStyleForColorSpan(new PelviMex.View.Color(color.R, color.G, color.B));
            resultBlock.Inlines.Add(span);
            DeviceInfoTable.AddChild(resultBlock, contentGrid);

            DeviceInfoTable.AddSeparator(contentGrid);

            //////////////////////
            // Device title
            /////////////////////
            foreach (Device device in ScriptUtility.GetUniqueDevices(script))
            {
                DeviceInfoTable table = new DeviceInfoTable(device.description(), device.deviceType().iconName());

                //Add sysinfo
                DeviceSysinfoUIHandler handler = new DeviceSysinfoUIHandler(table);
                // The handler writes the device's sysinfo into the table, and the table is added
                // to the grid only after the iterator finishes.
                new DeviceSysinfoIterator(device, handler, true).Start();
                DeviceInfoTable.AddChild(table, contentGrid);

                //////////////////////
                // Test Results
                /////////////////////
                var testNameHolders = new List<ITestNameHolder>();
                foreach (MultiPassTestRun mptr in ScriptUtility.GetMultiPassTestRunsForDevice(script, device))
                {
                    TestResultUI trui = new TestResultUI(mptr);
                    // The iterator fills trui, and trui.content is added to the grid after Start
                    // returns.
                    TestResultIterator trh = new TestResultIterator(mptr, script, trui);
                    trh.Start();
                    testNameHolders.Add(trui);
                    DeviceInfoTable.AddChild(trui.content, contentGrid);
                }

                TestUtility.FixTestNamesWhenDuplicates(testNameHolders);
            }
            
            var showSysinfoSetting = AppSetting.SHOW_SYSINFO_IN_SCRIPTRESULT;

            // Full system info is appended only when SHOW_SYSINFO_IN_SCRIPTRESULT is on; its rows
            // come from TestLogSysinfoHandler through SysinfoPageIterator.
            if(showSysinfoSetting.BoolValue)
            {

                TestLogSysinfoHandler handler = new TestLogSysinfoHandler();
                new SysinfoPageIterator(handler).Iterate(false);
                DeviceInfoTable.AddChild(handler.content, contentGrid);
            }

            //add an empty textblock to the grid
            {
                // An empty block adds a blank row before the version line.
                TextBlock spacer = DeviceInfoTable.CreateBlock("", 0, null, FontWeights.Regular, null, "");
                DeviceInfoTable.AddChild(spacer, contentGrid);
            }

            // Add version info at the bottom
            {
                // The build version is always the last row of the log.
                TextBlock version = DeviceInfoTable.CreateBlock(VersionUtility.GetMajorMinorBuildIDRevision(), 0, null, FontWeights.Regular, null, "");
                DeviceInfoTable.AddChild(version, contentGrid);
            }
        }

        public Grid GetResult()
        {
            return contentGrid;
        }
    }

    /// <summary>
    /// Receives iteration callbacks and turns them into rows in content. indentLevel tracks
    /// nesting: device, property, script and test run handlers raise it, and each matching End
    /// method lowers it. The caller must pair them for later rows to line up.
    /// </summary>
    class TestLogSysinfoHandler : ISysinfoPageHandler, ITestResultPageHandler, ISystemEventsPageHanlder
    {
        public readonly Grid content;
        /// <summary>
        /// Current nesting depth. Each row's left offset is indentWidth * indentLevel + 10; with
        /// defaultStyle on (width 10) at level 2 that gives 30.
        /// </summary>
        int indentLevel = 0;
        /// <summary>
        /// Fixed when the handler is created from DeviceInfoTable.defaultStyle: 10 per level in the
        /// default style, 20 otherwise.
        /// </summary>
        private readonly int indentWidth = DeviceInfoTable.defaultStyle ? 10 : 20;

        public TestLogSysinfoHandler()
        {
            content = new Grid();
        }

        public void IterationCompleted()
        {
        }

        #region Section

        /// <summary>
        /// Handles a single section
        /// </summary>
        /// <param name="title">Title of the section</param>
        /// <param name="description">Description of the section</param>
        /// <param name="imageName">Name of the image associated with this section</param>
        public void HandleSection(string title, string description, string imageName, string trackName)
        {
            // Section titles use the AddOnHeaderText resource style and are not indented, whatever
            // the current level. They are bold only in the default style.
            DeviceInfoTable.AddChild(DeviceInfoTable.CreateBlock(title, 0, UIElementHelper.FindResource("AddOnHeaderText") as Style, DeviceInfoTable.defaultStyle ? FontWeights.Bold : FontWeights.Regular), content);

            DeviceInfoTable.AddSeparator(content);
        }

        public void HandleSection(string title, string description, string imageName)
        {
            // The overload without a track name derives one from the title; the track name is not
            // used in the rendered row.
            HandleSection(title, description, imageName, NameUtility.GetValidName(title));
        }

        public void EndSection()
        {
        }


        #endregion
        #region Device

        /// <summary>
        /// Handles a single device
        /// </summary>
        /// <param name="title">Title of the device</param>
        /// <param name="device">Device to handle</param>
        public void HandleDevice(string title, Device device)
        {
            // The device row is placed at the current indent, and everything reported before
            // EndDevice nests one level deeper.
            DeviceInfoTable.AddDeviceRow(indentWidth * indentLevel + 10, title, device.deviceType().iconName(), content);
            ++indentLevel;
        }


        public void EndDevice()
        {
            --indentLevel;
        }


        #endregion
        #region Property

        public void HandleProperty(string key, string title, string value, string guid, bool isDetailedInfo)
        {
            TextBlock block;
            // The out block is not used further. The indent is raised, so the caller's EndProperty
            // call is what restores it.
            DeviceInfoTable.AddPropertyRow(indentWidth * indentLevel + 10, title, value, content, out block);
            ++indentLevel;
        }


        public void HandleProperty(string key, string title, Table value, string guid, bool isDetailedInfo)
        {
            TextBlock block;
            // Works like the string overload, but the value is a table rendered through
            // AddTablePropertyRow.
            DeviceInfoTable.AddTablePropertyRow(indentWidth * indentLevel + 10, title, value, content, out block);
            ++indentLevel;
        }


        public void EndProperty()
        {
            --indentLevel;
        }
        #endregion
        #region Tool

        /// <summary>
        /// Handles a single tool
        /// </summary>
        /// <param name="title">Title of the tool</param>
        /// <param name="description">Description of the tool</param>
        /// <param name="action">Action to be executed when settings clicked</param>
        public void HandleTool(string title, string description, string trackingId, IAction action)
        {
        }
        #endregion


        #region NonUISection

        /// <summary>
        /// Indicates whether this handler can handle a given non-UI subsection of the sysinfo page
        /// </summary>
        public bool CanHandleNonUISection
        {
            // Always true, so every non-UI subsection is offered to this handler.
            get { return true; }
        }

        #endregion


        #region Results
        /// <summary>
        /// Results and History headers are rendered the same way as section titles.
        /// </summary>
        public void HandleResults(string title, string imageName, string trackName)
        {
            DeviceInfoTable.AddChild(DeviceInfoTable.CreateBlock(title, 0, UIElementHelper.FindResource("AddOnHeaderText") as Style, DeviceInfoTable.defaultStyle ? FontWeights.Bold : FontWeights.Regular), content);
            DeviceInfoTable.AddSeparator(content);
        }

        public void EndResults()
        {
        }

        #endregion
        #region Script

        public void HandleScript(DateTime time, string title, TestResult result)
        {
            // reformat time for this log
            if (time.Kind == DateTimeKind.Utc)
                time = time.ToLocalTime();

            // AddDeviceRow returns the row's text block, so the colored result and the
            // "g"-formatted time can be appended on the same line after the title.
            TextBlock textBlock = DeviceInfoTable.AddDeviceRow(indentWidth * indentLevel + 10, title + " - ", null, content);

            Color color = TestResultUtility.GetColorFromTestResult(result);
            var span = new Span(new Run(TestResultUtility.GetTestResultString(result)));
            span.Style = DocumentHelper.GetStyleForColorSpan(new PelviMex.View.Color(color.R, color.G, color.B));
            textBlock.Inlines.Add(span);

            textBlock.Inlines.Add(" - " + time.ToString("g"));
            // Raised so the script's test runs are indented under it until EndScript runs.
            ++indentLevel;
        }


        public void EndScript()
        {
            --indentLevel;
        }

        #endregion
        #region TestRuns

        public void HandleTestRun(string title, TestResult result, string errorCode)
        {
            Grid testResultGrid = new Grid();
            // Column 0 is a fixed 160 pixels for the title. The two star columns added later split
            // the remaining width equally between the result and the error code.
            testResultGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(160, GridUnitType.Pixel) });

            // title
            TextBlock titleBlock = DeviceInfoTable.CreateBlock(title, indentWidth * indentLevel + 10);
            testResultGrid.Children.Add(titleBlock);

            testResultGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // result
            TextBlock resultBlock = DeviceInfoTable.CreateBlock(TestResultUtility.GetTestResultString(result), 0, ScanHistoryUtil.GetTestResultStyle(result));
            testResultGrid.Children.Add(resultBlock);
            Grid.SetColumn(resultBlock, 1);

            testResultGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // error
            TextBlock errorCodeBlock = DeviceInfoTable.CreateBlock(errorCode, 0, ScanHistoryUtil.GetTestResultStyle(TestResult.FAIL()));
            testResultGrid.Children.Add(errorCodeBlock);
            Grid.SetColumn(errorCodeBlock, 2);

            DeviceInfoTable.AddChild(testResultGrid, content);
            DeviceInfoTable.AddSeparator(content);

            // Raised so anything reported inside this test run is indented until EndTestRun.
            ++indentLevel;
        }

        public void EndTestRun()
        {
            --indentLevel;
        }

        #endregion
        #region History
        public void HandleHistory(string title, string imageName, string trackName)
        {
            DeviceInfoTable.AddChild(DeviceInfoTable.CreateBlock(title, 0, UIElementHelper.FindResource("AddOnHeaderText") as Style, DeviceInfoTable.defaultStyle ? FontWeights.Bold : FontWeights.Regular), content);
            DeviceInfoTable.AddSeparator(content);
        }

        #region NonUI

        public void EndHistory()
        {
        }

        #endregion
        #endregion
        #region SystemEvents
        public void HandleSystemEvent(DateTime time, string type, string message)
        {
            // reformat time for this log
            if (time.Kind == DateTimeKind.Utc)
                time = time.ToLocalTime();

            Grid systemEventGrid = new Grid();
            // A fixed 160-pixel column keeps the event times aligned. The later star column is the
            // only star column, so its weight does not matter and it takes all the remaining
            // width.
            systemEventGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(160, GridUnitType.Pixel) });

            // time
            TextBlock timeBlock = DeviceInfoTable.CreateBlock(time.ToString("g"), indentWidth * indentLevel + 10);
            // Top alignment keeps the time on the first line when a long message wraps.
            timeBlock.VerticalAlignment = VerticalAlignment.Top;
            systemEventGrid.Children.Add(timeBlock);

            // details type: description (error source)
            TextBlock typeBlock = DeviceInfoTable.CreateBlock("");
            typeBlock.Inlines.Add(new Bold(new Run(type + ": ")));
            typeBlock.Inlines.Add(new Span(new Run(message)));

            systemEventGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(160, GridUnitType.Star) });

            systemEventGrid.Children.Add(typeBlock);
            Grid.SetColumn(typeBlock, 1);

            // System events do not change indentLevel, so EndSystemEvent has nothing to undo.
            DeviceInfoTable.AddChild(systemEventGrid, content);
            DeviceInfoTable.AddSeparator(content);
        }

        public void EndSystemEvent()
        {
        }

        #endregion
    }
}
