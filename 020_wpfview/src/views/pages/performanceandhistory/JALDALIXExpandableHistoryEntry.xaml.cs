/*
 * Builds one collapsible entry of a history list, turning a single record into a header, a colour,
 * a background image, action buttons and a table inside an expander. The records handled are
 * script test runs, critical events, restore points, software or hardware change sets, and service
 * or startup-program change sets. Each public constructor first chains to the parameterless one,
 * which sets a grey, collapsed, disabled "no changes" entry. It then checks the category and the
 * runtime type of the data and calls one Initialize method, which fills the `content` grid through
 * AddGradientRow and the text-block helpers. Alongside the grid it builds
 * `content.OverriddenContent`, a plain-text copy of the displayed cells. TagExpander runs last in
 * both constructors, so the expander handlers are wired only after the content exists.
 */
using zalnono;
using Odyssey.Controls;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using meldanix.models;
using meldanix.models.datetime;
using meldanix.models.eventdatastore;
using meldanix.models.externaltools;
using meldanix.models.properties;
using meldanix.models.script;
using PelviMex.Actions;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ChangeType = meldanix.models.systemhistory.ChangeType;
using wpfview.controllers.actions.pagenav;
using wpfview.models.properties;
using wpfview.views.CustomControls.Expander;

namespace wpfview.views.pages.performanceandhistory
{

    /// <summary>
    /// Interaction logic for JALDALIXExpandableHistoryEntry.xaml
    /// </summary>
    public partial class JALDALIXExpandableHistoryEntry : UserControl, IHistoryEntry
    {

        /// <summary>
        /// Stays "None" when the category has no case here or the data is not of the expected type.
        /// Otherwise it holds a label such as "HardwareTests", "SoftwareChanges:SystemChanges" or
        /// "Service:Performance". The first constructor assigns it after its Initialize call; the
        /// second lets InitializeSystemChanges and InitializePerformance assign it.
        /// </summary>
        private string hist_category = "None";

        /// <summary>
        /// Sets the neutral starting state that every other constructor builds on: grey colour, the
        /// SystemTests background and a "no changes" header. The expander is collapsed and
        /// disabled, so an entry whose data never matches a case still looks like an empty, inert
        /// row.
        /// </summary>
        public JALDALIXExpandableHistoryEntry()
        {
            InitializeComponent();
            JALDALIXOdcExpanderDecorator.SetProperties(expander, JALDALIXOdcExpanderDecorator.ExpanderColor.Gray);
            SetBackgroundImage("scriptlets\\backgrounds\\SystemTests");
            expander.Header = MeldanixLocalization.GetString("profilerlog.noChanges");
            expander.IsExpanded = false;
            expander.IsEnabled = false;
        }

        /// <summary>
        /// Handles the categories that carry a single record. The entry is enabled before the type
        /// check, so if the data does not match, it is enabled but keeps the default header and
        /// hist_category "None".
        /// </summary>
        public JALDALIXExpandableHistoryEntry(Category historyCategory, object data)
            : this()
        {
            // Enabled before the switch, so this holds even when no case below fills the content.
            expander.IsEnabled = true;

            switch (historyCategory)
            {
                case Category.HardwareTests:
                    if (data is ScriptLog)
                    {
                        InitializeScriptRun((ScriptLog)data);
                        hist_category = "HardwareTests";
                    }
                    break;
                case Category.CriticalEvents:
                    if (data is CriticalEventsHistoryLog.CriticalEvent)
                    {
                        InitializeCriticalEvent((CriticalEventsHistoryLog.CriticalEvent)data);
                        hist_category = "CriticalEvents";
                    }
                    break;
                case Category.RestorePoints:
                    if (data is RestorePointsHistoryLog.SystemRestorePoint)
                    {
                        InitializeRestorePoint((RestorePointsHistoryLog.SystemRestorePoint)data);
                        hist_category = "RestorePoints";
                    }
                    break;
                default:
                    break;
            }

            // Runs after initialization, so expansions set inside the Initialize methods happen
            // before any handler exists and do not trigger the tag actions.
            TagExpander();

        }//end JALDALIXExpandableHistoryEntry
        
        /// <summary>
        /// The expander starts tagged NONE. On Expanded, the action of the current tag runs first
        /// and only then is the tag switched to SUBPAGE; Collapsed does the reverse and switches
        /// back to NONE. So each toggle runs the tag set by the previous toggle, and swapping the
        /// two statements in either handler would change which tag is used.
        /// </summary>
        private void TagExpander()
        {
            TagElement(expander, SubpageUpdates.NONE);
            expander.Expanded += (a, b) =>
            {
                ElementTagHelper.ExecuteActionOfTaggedElement(expander);
                TagElement(expander, SubpageUpdates.SUBPAGE);
            };
            expander.Collapsed += (a, b) =>
            {
                ElementTagHelper.ExecuteActionOfTaggedElement(expander);
                TagElement(expander, SubpageUpdates.NONE);
            };
        }//end TagExpander
        
        /// <summary>
        /// Replaces the element's Tag with one built from a SubpageSimple that carries the
        /// element's Name, the given update kind and an empty string. The Name set on buttons and
        /// the checkbox therefore becomes part of their tag.
        /// </summary>
        private static void TagElement(FrameworkElement element, SubpageUpdates updates)
        {

            element.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(
                    new SubpageSimple(element.Name, updates, "")
                    ),
                element
                );
        }//end TagElement

        /// <summary>
        /// Handles the categories whose data is a change dictionary plus an enum that picks the
        /// variant. There is no default case, so any other category leaves the default content
        /// while still being enabled.
        /// </summary>
        public JALDALIXExpandableHistoryEntry(Category historyCategory, object data, Enum type)
            : this()
        {
            expander.IsEnabled = true;

            switch (historyCategory)
            {
                case Category.SoftwareHardwareChanges:
                    // Both the dictionary type and the enum type must match; otherwise the entry
                    // stays at its defaults.
                    if (data is Dictionary<ChangeType, List<Change>> && type is SystemChangeType)
                    {
                        InitializeSystemChanges((Dictionary<ChangeType, List<Change>>)data, (SystemChangeType)type);
                    }
                    break;
                case Category.Performance:
                    if (data is Dictionary<ChangeType, List<Change>> && type is PerformanceCategory)
                    {
                        InitializePerformance((Dictionary<ChangeType, List<Change>>)data, (PerformanceCategory)type);
                    }
                    break;
            }

            TagExpander();

        }//end JALDALIXExpandableHistoryEntry

        /// <summary>
        /// Only the right margin is configurable; top 10 and bottom 5 are fixed and the left margin
        /// is 0.
        /// </summary>
        public void SetRightMargin(double d)
        {
            expander.Margin = new Thickness(0, 10, d, 5);
        }

        /// <summary>
        /// Draws the image at its natural size, pinned to the top-left of the content border,
        /// without stretching or tiling it.
        /// </summary>
        private void SetBackgroundImage(string image)
        {
            contentBorder.Background = new ImageBrush(ImageManager.GetImage(image))
            {
                AlignmentX = AlignmentX.Left,
                AlignmentY = AlignmentY.Top,
                Stretch = Stretch.None
            };
        }//end SetBackgroundImage

        /// <summary>
        /// Maps a test result to an expander colour. Indeterminate, user-aborted and not-started
        /// are grey with a "!" status mark. Pass and completed are green, fail is red, and any
        /// other result, including in-progress, is yellow.
        /// </summary>
        private void SetStatus(TestResult testResult)
        {
            // Cleared first so that only the grey branch leaves a status mark.
            expander.HeaderStatusText = "";
            if (testResult.operatorEquals(TestResult.INDETERMINATE()) || testResult.operatorEquals(TestResult.USERABORTED()) || testResult.operatorEquals(TestResult.TESTNOTSTARTED()))
            {
                JALDALIXOdcExpanderDecorator.SetProperties(expander, JALDALIXOdcExpanderDecorator.ExpanderColor.Gray);
                expander.HeaderStatusText = "!";
            }
            else if (testResult.operatorEquals(TestResult.PASS()) || testResult.operatorEquals(TestResult.COMPLETED()))
            {
                JALDALIXOdcExpanderDecorator.SetProperties(expander, JALDALIXOdcExpanderDecorator.ExpanderColor.Green);
            }
            else if (testResult.operatorEquals(TestResult.FAIL()))
            {
                JALDALIXOdcExpanderDecorator.SetProperties(expander, JALDALIXOdcExpanderDecorator.ExpanderColor.Red);
            }
            else
            {
                JALDALIXOdcExpanderDecorator.SetProperties(expander, JALDALIXOdcExpanderDecorator.ExpanderColor.Yellow);
            }
        }//end SetStatus

        /// <summary>
        /// Appends one auto-height row to the grid and fills each of its cells with a styled
        /// Border, to be placed behind the text added later. `row` is used only for styling and
        /// corners, while placement always uses the new last row index, so the two can differ. For
        /// example, with 4 columns, columns 0–2 get ordinary borders and column 3 gets the
        /// last-column style.
        /// </summary>
        public static void AddGradientRow(Grid grid, int row, bool lastRow)
        {
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });

            //go through columns
            for (var i = 0; i < (grid.ColumnDefinitions.Count - 1); i++)
            {
                var border = GetGradientBorder(row, i, lastRow, false);
                Grid.SetColumn(border, i);
                Grid.SetRow(border, grid.RowDefinitions.Count - 1);
                grid.Children.Add(border);
            }//end go through columns

            // With no column definitions the grid has one implicit column. A single border then
            // serves as both first and last column, so it can be rounded on all four corners.
            if (grid.ColumnDefinitions.Count == 0)
            {
                var border = GetGradientBorder(row, 0, lastRow, true);
                Grid.SetRow(border, grid.RowDefinitions.Count - 1);
                grid.Children.Add(border);
            }
            else
            {
                var border = GetGradientBorder(row, grid.ColumnDefinitions.Count - 1, lastRow, true);
                Grid.SetColumn(border, grid.ColumnDefinitions.Count - 1);
                Grid.SetRow(border, grid.RowDefinitions.Count - 1);
                grid.Children.Add(border);
            }

        }//end AddGradientRow

        /// <summary>
        /// Chooses the style from the parity of `row`: even rows use the lighter variant. The last
        /// column uses the gradient pair and the other columns use the table-row pair. Corners get
        /// radius 5 only at the table's outer corners, ordered top-left, top-right, bottom-right,
        /// bottom-left. For example, row 0 of column 0, when it is not the last column, rounds only
        /// top-left; a one-column, one-row table rounds all four corners.
        /// </summary>
        public static Border GetGradientBorder(int row, int column, bool lastRow, bool lastColumn)
        {

            Style style;
            var isFirstRow = (row == 0);
            var isFirstColumn = (column == 0);

            if (lastColumn)
            {
                style = ((row % 2 == 0) ? UIElementHelper.FindResource("LightLightBlueGradientBorder") as Style : UIElementHelper.FindResource("LightBlueGradientBorder") as Style);
            }
            else
            {
                style = ((row % 2 == 0) ? UIElementHelper.FindResource("TableRowBorder") as Style : UIElementHelper.FindResource("TableRowBorderAlt") as Style);
            }

            int radius = 5;

            return (new AccessibleBorder()
            {
                CornerRadius = new CornerRadius((isFirstRow && isFirstColumn) ? radius : 0, (isFirstRow && lastColumn) ? radius : 0, (lastRow && lastColumn) ? radius : 0, (lastRow && isFirstColumn ? radius : 0)),
                Style = style
            });
        }//end GetGradientBorder

        /// <summary>
        /// Builds every table cell and header text with the same small margin, top alignment and
        /// wrapping. Bold marks header cells and result values.
        /// </summary>
        private AccessibleTextBlock CreateTextBlock(string text, HorizontalAlignment alignment, bool bold)
        {
            return new AccessibleTextBlock()
            {
                Text = text,
                HorizontalAlignment = alignment,
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(5, 2, 5, 2),
                TextWrapping = TextWrapping.Wrap,
                FontWeight = (bold ? FontWeights.Bold : FontWeights.Normal)
            };
        }//end CreateTextBlock

        /// <summary>
        /// The 10-unit right margin keeps buttons added side by side to buttonPanel apart.
        /// </summary>
        private Button CreateButton(string title)
        {
            return new AccessibleButton()
            {
                Content = title,
                HorizontalAlignment = HorizontalAlignment.Left,
                Padding = new Thickness(10, 5, 10, 5),
                Margin = new Thickness(0, 0, 10, 0),
                FontSize = 13
            };
        }//end CreateButton

        /// <summary>
        /// Expands the entry unless the run passed or completed, so only runs needing attention
        /// open at first. It builds the header, a button that reruns the script, and a four-column
        /// table with one row per test.
        /// </summary>
        private void InitializeScriptRun(ScriptLog log)
        {
            SetBackgroundImage("scriptlets\\backgrounds\\TestADevice");

            if (!log.result().operatorEquals(TestResult.PASS()) && !log.result().operatorEquals(TestResult.COMPLETED()))
            {
                expander.IsExpanded = true;
            }
            var deviceName = ScriptUtility.GetDeviceFromScriptLog(log);
            var result = log.result();
            // An in-progress result is shown under the unknown-error name. SetStatus still
            // receives the raw result, so such an entry turns yellow.
            var statusStr = (result.enumValue() == TestResult.TESTINGINPROGRESS().enumValue() ? TestResult.UNKNOWNERROR().localizedName() : result.localizedName());
            var titleStr = deviceName + "   -   " + statusStr;
            titleStr += "   -   ";
            titleStr += ZalnonoDateTimeUtility.ToSystemDateTime(log.timeStamp());
            expander.Header = titleStr;

            //run button
            var runButton = CreateButton(MeldanixLocalization.GetString("profilerlog.runNow"));
            runButton.Name = "RunTest";

            // The tag wraps a ShowScriptRunningPage action built around this log's script; the
            // click handler passes the button to the tag helper.
            runButton.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(new ShowScriptRunningPage(new UIScriptContainer(log.script()))),
                runButton
            );
            runButton.Click += (a, b) =>
            {
                ElementTagHelper.ExecuteActionOfTaggedElement(runButton);
            };
            buttonPanel.Children.Add(runButton);

            SetStatus(result);

            //----------

            content.RowDefinitions.Clear();
            content.ColumnDefinitions.Clear();
            // Reset here because AddTestRunRow only appends to this text.
            content.OverriddenContent = "";

            // The four columns are test name, result, error code and timestamp, in the ratio 3 :
            // 1.5 : 1.5 : 2.
            content.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(3, GridUnitType.Star) });
            content.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.5, GridUnitType.Star) });
            content.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1.5, GridUnitType.Star) });
            content.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(2, GridUnitType.Star) });

            // Walks the log indexes from last to first, so index 0 is added last and gets the
            // rounded bottom corners. For example, with 3 test logs, indexes 2, 1, 0 land in grid
            // rows 0, 1, 2, and only index 0 has lastRow true.
            for (int i = (int)log.testRunLogCount() - 1; i >= 0; --i)
            {
                AddTestRunRow(log.testRunLogAtIndex((uint)i), content, i == 0);
            }

        }//end InitializeScriptRun

        /// <summary>
        /// Takes the current row count before AddGradientRow adds a row, so `row` is the index of
        /// the row just added. Each cell's text is appended to OverriddenContent as "name. result.
        /// [code. ]time.\r\n".
        /// </summary>
        private void AddTestRunRow(TestRunLog testRunLog, Grid grid, bool lastRow)
        {

            var row = grid.RowDefinitions.Count;
            AddGradientRow(grid, row, lastRow);

            //name
            var textBlock = CreateTextBlock(testRunLog.testName(), HorizontalAlignment.Left, false);
            Grid.SetColumn(textBlock, 0);
            Grid.SetRow(textBlock, row);
            grid.Children.Add(textBlock);

            this.content.OverriddenContent += textBlock.Text + ". ";

            //result
            textBlock = CreateTextBlock((testRunLog.result().enumValue() == TestResult.TESTINGINPROGRESS().enumValue() ? TestResult.UNKNOWNERROR().localizedName() : testRunLog.result().localizedName()), HorizontalAlignment.Left, true);
            textBlock.Style = ScanHistoryUtil.GetTestResultStyle(testRunLog.result());
            Grid.SetColumn(textBlock, 1);
            Grid.SetRow(textBlock, row);
            grid.Children.Add(textBlock);

            this.content.OverriddenContent += textBlock.Text + ". ";

            //error code
            string errorCode = GetErrorCodeFromTestResult(testRunLog);
            // The error-code cell is left empty unless GetErrorCodeFromTestResult returned text,
            // but the row's background border is still drawn.
            if (!string.IsNullOrEmpty(errorCode))
            {
                textBlock = CreateTextBlock(errorCode, HorizontalAlignment.Left, false);
                // Wider right margin than the other cells, to separate the code from the timestamp
                // column.
                textBlock.Margin = new Thickness(5, 2, 15, 2);
                Grid.SetColumn(textBlock, 2);
                Grid.SetRow(textBlock, row);
                grid.Children.Add(textBlock);

                this.content.OverriddenContent += textBlock.Text + ". ";
            }

            //timestamp
            textBlock = CreateTextBlock(ZalnonoDateTimeUtility.ToSystemDateTime(testRunLog.timeStamp()).ToString("G"), HorizontalAlignment.Left, false);
            Grid.SetColumn(textBlock, 3);
            Grid.SetRow(textBlock, row);
            grid.Children.Add(textBlock);

            this.content.OverriddenContent += textBlock.Text + ".\r\n";

        }//end AddTestRunRow

        /// <summary>
        /// Returns the log's error code only for a failed result; any other result gives an empty
        /// string, which leaves the error cell empty.
        /// </summary>
        private string GetErrorCodeFromTestResult(TestRunLog result)
        {
            var ret = "";
            if (result.result().operatorEquals(TestResult.FAIL()))
            {
                ret = result.errorCode();
            }

            return ret;
        }

        /// <summary>
        /// Shows added and removed items side by side in two columns, with changed items in a
        /// second table below. For hardware, a checkbox above the tables shows or hides USB and
        /// card-reader rows. When the dictionary is non-null, it must contain the ADDED, REMOVED
        /// and CHANGED keys, because each one is read by indexer.
        /// </summary>
        private void InitializeSystemChanges(Dictionary<ChangeType, List<Change>> changes, SystemChangeType systemChangeType)
        {
            var isSoftware = systemChangeType == SystemChangeType.Software;

            expander.Header = (isSoftware ? MeldanixLocalization.GetString("profilerlog.softwareChanges") : MeldanixLocalization.GetString("profilerlog.hardwareChanges"));
            hist_category = (isSoftware ? "SoftwareChanges" : "HardwareChanges") + ":" + "SystemChanges";

            SetBackgroundImage(isSoftware ? "scriptlets\\backgrounds\\Performance" : "scriptlets\\backgrounds\\DisabledHardwareAlerts");

            //go to control panel button
            var addRemoveButton = CreateButton(isSoftware ? MeldanixLocalization.GetString("profilerlog.addRemovePrograms") : MeldanixLocalization.GetString("profilerlog.addRemoveHardware"));
            addRemoveButton.Name = (isSoftware ? "AddRemovePrograms" : "AddRemoveHardware");
            // The software variant opens the installed-programs tool and the hardware variant
            // opens the device manager. The button is added even when no changes are listed.
            addRemoveButton.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(isSoftware ? ExternalToolsUtility.INSTALLED_PROGRAMS : ExternalToolsUtility.DEVICE_MANAGER),
                addRemoveButton
            );
            addRemoveButton.Click += (a, b) =>
            {
                ElementTagHelper.ExecuteActionOfTaggedElement(addRemoveButton);
            };
            buttonPanel.Children.Add(addRemoveButton);

            // When empty, the entry keeps its default grey colour and collapsed state. Only a "no
            // changes" line is added, and the header gets " - " plus the same text.
            if (changes == null
                || (changes[ChangeType.ADDED].Count == 0
                    && changes[ChangeType.REMOVED].Count == 0
                    && changes[ChangeType.CHANGED].Count == 0))
            {
                content.Children.Add(CreateTextBlock(MeldanixLocalization.GetString("profilerlog.noChanges"), HorizontalAlignment.Left, true));
                expander.Header = (expander.Header as string) + " - " + MeldanixLocalization.GetString("profilerlog.noChanges");

                this.content.OverriddenContent = MeldanixLocalization.GetString("profilerlog.noChanges");
                return;
            }

            // Blue colour and auto-expansion are used only when there is at least one change.
            JALDALIXOdcExpanderDecorator.SetProperties(expander, JALDALIXOdcExpanderDecorator.ExpanderColor.Blue);
            expander.IsExpanded = true;

            content.ColumnDefinitions.Clear();
            content.RowDefinitions.Clear();

            content.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            content.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            // Filled later by AddSystemChange. The checkbox lambdas capture this list, so by the
            // time the user clicks, it holds every USB or card-reader cell.
            var usbDevices = new List<TextBlock>();

            if (!isSoftware)
            {
                //show usb toggle
                var checkBox = new CheckBox()
                {
                    Content = MeldanixLocalization.GetString("profilerlog.showUSBDevices"),
                    IsChecked = false,
                    Margin = new Thickness(0, 0, 0, 5),
                    Name = "ShowUSBDevices"
                };
                // For hardware, grid row 0 is taken by the checkbox, so every table row below is
                // shifted down by one.
                content.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
                Grid.SetRow(checkBox, 0);
                Grid.SetColumnSpan(checkBox, 2);
                Grid.SetColumn(checkBox, 0);
                content.Children.Add(checkBox);

                // Tagged SELECTED. Both handlers run the tag action and then set visibility; the
                // cells start collapsed to match the unchecked state.
                TagElement(checkBox, SubpageUpdates.SELECTED);

                checkBox.Checked += (a, y) =>
                {
                    ElementTagHelper.ExecuteActionOfTaggedElement(checkBox);

                    foreach (var tb in usbDevices)
                    {
                        tb.Visibility = Visibility.Visible;
                    }
                };
                checkBox.Unchecked += (a, by) =>
                {
                    ElementTagHelper.ExecuteActionOfTaggedElement(checkBox);

                    foreach (var tb in usbDevices)
                    {
                        tb.Visibility = Visibility.Collapsed;
                    }
                };
            }

            //add rows
            int rows = Math.Max(Math.Max(changes[ChangeType.ADDED].Count, changes[ChangeType.REMOVED].Count), 1) + 1;
            for (var i = 0; i < rows; i++)
            {
                AddGradientRow(content, i, (i == (rows - 1)));
            }

            //add headers
            var textBlock = CreateTextBlock(isSoftware ? MeldanixLocalization.GetString("profilerlog.programsAdded") : MeldanixLocalization.GetString("profilerlog.hardwareAdded"), HorizontalAlignment.Left, true);
            // The header goes on row 0 for software and row 1 for hardware, because of the
            // checkbox row.
            Grid.SetRow(textBlock, isSoftware ? 0 : 1);
            Grid.SetColumn(textBlock, 0);
            content.Children.Add(textBlock);

            // Assigned rather than appended, which starts the text afresh. The order is added
            // header, added items, removed header, removed items.
            this.content.OverriddenContent = textBlock.Text + ".\r\n";

            textBlock = CreateTextBlock(isSoftware ? MeldanixLocalization.GetString("profilerlog.programsRemoved") : MeldanixLocalization.GetString("profilerlog.hardwareRemoved"), HorizontalAlignment.Left, true);
            Grid.SetRow(textBlock, isSoftware ? 0 : 1);
            Grid.SetColumn(textBlock, 1);
            content.Children.Add(textBlock);

            // Column 0 receives the added items and column 1 the removed ones.
            AddSystemChanges(isSoftware, changes[ChangeType.ADDED], content, 0, usbDevices);

            this.content.OverriddenContent += textBlock.Text + ".\r\n";
            AddSystemChanges(isSoftware, changes[ChangeType.REMOVED], content, 1, usbDevices);

            //add CHANGED changes
            
            if (changes[ChangeType.CHANGED].Count > 0)
            {
                // A fixed 10-pixel spacer row separates the second table from the first.
                content.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(10) });
                // Now the index the next added row will get, which is where the changed-items
                // header goes.
                rows = content.RowDefinitions.Count;

                // Styling counts again from 0, so the second table has its own rounded top and
                // bottom. For example, software with 2 added items gives rows 0–2 and spacer row
                // 3. With 2 changed items, rowCount is 3, so the gradient rows are 4–6, the header
                // sits on row 4 and the changes on rows 5 and 6.
                var rowCount = changes[ChangeType.CHANGED].Count + 1;
                for (var i = 0; i < rowCount; i++)
                {
                    AddGradientRow(content, i, (i == (rowCount - 1)));
                }

                textBlock = CreateTextBlock(isSoftware ? MeldanixLocalization.GetString("profilerlog.programsChanged") : MeldanixLocalization.GetString("profilerlog.hardwareChanged"), HorizontalAlignment.Left, true);
                Grid.SetRow(textBlock, rows);
                Grid.SetColumn(textBlock, 0);
                content.Children.Add(textBlock);

                this.content.OverriddenContent += textBlock.Text + ".\r\n";
                
                textBlock = CreateTextBlock(MeldanixLocalization.GetString("profilerlog.change"), HorizontalAlignment.Left, true);
                Grid.SetRow(textBlock, rows);
                Grid.SetColumn(textBlock, 1);
                content.Children.Add(textBlock);


                foreach (var change in changes[ChangeType.CHANGED])
                {
                    // The pre-increment puts the first change on the row right after the header.
                    AddSystemChange(isSoftware, change, content, ++rows, usbDevices);
                }
            }

        }//end InitializeSystemChanges

        /// <summary>
        /// Places one list in the given column, starting at row 1 for software or row 2 for
        /// hardware. An empty list gets a single "none" cell in that first data row, so neither
        /// column is blank.
        /// </summary>
        private void AddSystemChanges(bool isSoftware, List<Change> changes, Grid grid, int column, List<TextBlock> usbDevices)
        {
            if (changes.Count > 0)
            {
                for (var i = 0; i < changes.Count; i++)
                {
                    AddSystemChange(isSoftware, changes[i], grid, i + (isSoftware ? 1 : 2), column, usbDevices);
                }
            }
            else
            {
                var textBlock = CreateTextBlock(MeldanixLocalization.GetString("profilerlog.none"), HorizontalAlignment.Left, false);
                Grid.SetRow(textBlock, (isSoftware ? 1 : 2));
                Grid.SetColumn(textBlock, column);
                grid.Children.Add(textBlock);

                this.content.OverriddenContent += textBlock.Text + ".\r\n";
            }
        }//end AddSystemChanges


        /// <summary>
        /// Shows DeviceName for software and DeviceType for hardware, with a tooltip from
        /// HistoryToolTip. DeviceType is lowercased for every change, software included, so it must
        /// be non-null here.
        /// </summary>
        private void AddSystemChange(bool isSoftware, Change change, Grid grid, int row, int column, List<TextBlock> usbDevices)
        {
            var textBlock = CreateTextBlock(isSoftware ? change.DeviceName : change.DeviceType, HorizontalAlignment.Left, false);
            HistoryToolTip.AddToolTip(textBlock, change, isSoftware);
            Grid.SetRow(textBlock, row);
            Grid.SetColumn(textBlock, column);
            grid.Children.Add(textBlock);

            this.content.OverriddenContent += textBlock.Text + ".\r\n";

            var deviceType = change.DeviceType.ToLowerInvariant();
            if (!isSoftware)
            {
                // The comparison is case-insensitive, through the invariant lowercase form.
                // Matching cells are collected and hidden until the checkbox is ticked.
                if (deviceType == "usb" || deviceType == "card reader")
                {
                    usbDevices.Add(textBlock);
                    textBlock.Visibility = Visibility.Collapsed;
                }
            }
        }//end AddSystemChange

        /// <summary>
        /// Fills one row of the changed-items table: the name in column 0 and, in column 1, one
        /// line per property change. For example, two property changes give "A:
        /// &lt;description&gt;\nB: &lt;description&gt;". Each description is the localized template
        /// with {oldvalue} and {newvalue} replaced.
        /// </summary>
        private void AddSystemChange(bool isSoftware, Change change, Grid grid, int row, List<TextBlock> usbDevices)
        {
            var textBlock = CreateTextBlock(isSoftware ? change.DeviceName : change.DeviceType, HorizontalAlignment.Left, false);
            HistoryToolTip.AddToolTip(textBlock, change, isSoftware);
            Grid.SetRow(textBlock, row);
            Grid.SetColumn(textBlock, 0);
            grid.Children.Add(textBlock);

            string temp = "";
            for (int i = 0; i < change.PropertyChanges.Count; ++i)
			{
                if (i > 0)
                    temp += "\n";

			    temp += change.PropertyChanges[i].Name + ": ";
                temp += MeldanixLocalization.GetString("profilerlog.change.description")
                    .Replace("{oldvalue}", change.PropertyChanges[i].OldValue.toString())
                    .Replace("{newvalue}", change.PropertyChanges[i].NewValue.toString());
			} 

            var textBlock2 = CreateTextBlock(temp, HorizontalAlignment.Left, false);
            Grid.SetRow(textBlock2, row);
            Grid.SetColumn(textBlock2, 1);
            grid.Children.Add(textBlock2);

            this.content.OverriddenContent += textBlock.Text + ". " + textBlock2.Text + ".\r\n";

            var deviceType = change.DeviceType.ToLowerInvariant();
            if (!isSoftware)
            {
                if (deviceType == "usb" || deviceType == "card reader")
                {
                    // Both cells of the row are collected, so the whole row hides and shows
                    // together. The row's background border is not collected and stays visible.
                    usbDevices.Add(textBlock);
                    textBlock.Visibility = Visibility.Collapsed;
                    usbDevices.Add(textBlock2);
                    textBlock2.Visibility = Visibility.Collapsed;
                }
            }
        }//end AddSystemChange

        /// <summary>
        /// Always expands, and shows the event message as a single text block without resetting the
        /// grid's definitions. Crash and unexpected-shutdown alert types turn the entry yellow; all
        /// other types keep the default grey.
        /// </summary>
        private void InitializeCriticalEvent(CriticalEventsHistoryLog.CriticalEvent ce)
        {
            expander.IsExpanded = true;

            SetBackgroundImage("scriptlets\\backgrounds\\SoftwareUpdate");

            expander.Header = ScanHistoryUtil.GetAlertTitle(ce.Type);
            if (ce.Type.operatorEquals(AlertType.APPLICATION_CRASH()) || ce.Type.operatorEquals(AlertType.OS_CRASH()) || ce.Type.operatorEquals(AlertType.OS_UNEXPECTED_SHUTDOWN()))
            {
                JALDALIXOdcExpanderDecorator.SetProperties(expander, JALDALIXOdcExpanderDecorator.ExpanderColor.Yellow);
            }

            var textBlock = CreateTextBlock(ce.Message, HorizontalAlignment.Left, false);

            this.content.OverriddenContent = ce.Message;

            content.Children.Add(textBlock);

        }//end InitializeCriticalEvent

        /// <summary>
        /// A category other than the two cases below leaves the header at its default and the
        /// button title empty. Such a category still takes the Services layout further down.
        /// </summary>
        private void InitializePerformance(Dictionary<ChangeType, List<Change>> data, PerformanceCategory perfCategory)
        {
            string buttonTitle = "";

            switch (perfCategory)
            {
                case PerformanceCategory.Services:
                    expander.Header = MeldanixLocalization.GetString("profilerlog.services");
                    buttonTitle = MeldanixLocalization.GetString("profilerlog.manageServices");
                    SetBackgroundImage("scriptlets\\backgrounds\\Performance");
                    hist_category = "Service:Performance";
                    break;
                case PerformanceCategory.StartupPrograms:
                    buttonTitle = MeldanixLocalization.GetString("profilerlog.manageStartupPrograms");
                    expander.Header = MeldanixLocalization.GetString("profilerlog.startupPrograms");
                    SetBackgroundImage("scriptlets\\backgrounds\\Performance");
                    hist_category = "StartupPrograms:Performance";
                    break;
            }

            //go to services/startup programs button
            var button = CreateButton(buttonTitle);
            // Any category that is not Services is named "StartupPrograms".
            button.Name = (perfCategory == PerformanceCategory.Services ? "Services" : "StartupPrograms");
            // The msconfig argument is chosen from two pairs, by the IsXP flag of the
            // customization manager and then by the category.
            string cmdLine = (MainController.Instance.CustomizationManager.IsXP) ? (perfCategory == PerformanceCategory.Services ? "-5" : "-6") : (perfCategory == PerformanceCategory.Services ? "-3" : "-4");
            button.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(new RunExternalToolAction("msconfig.exe", cmdLine, null, false, true)),
                button
            );
            button.Click += (a, b) =>
            {
                ElementTagHelper.ExecuteActionOfTaggedElement(button);
            };
            buttonPanel.Children.Add(button);

            //-----

            int rowCount = data[ChangeType.ADDED].Count + data[ChangeType.REMOVED].Count;
            if (perfCategory == PerformanceCategory.Services)
            {
                rowCount += data[ChangeType.CHANGED].Count;
            }

            if (rowCount == 0)
            {
                content.Children.Add(CreateTextBlock(MeldanixLocalization.GetString("profilerlog.noChanges"), HorizontalAlignment.Left, true));

                expander.Header = (expander.Header as string) + " - " + MeldanixLocalization.GetString("profilerlog.noChanges");
                content.OverriddenContent = MeldanixLocalization.GetString("profilerlog.noChanges");
                return;
            }

            JALDALIXOdcExpanderDecorator.SetProperties(expander, JALDALIXOdcExpanderDecorator.ExpanderColor.Blue);
            expander.IsExpanded = true;

            //set up grid
            content.ColumnDefinitions.Clear();
            content.RowDefinitions.Clear();

            content.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(4, GridUnitType.Star) });
            content.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            // Header row 0 uses lastRow false. The data rows then pass i + 1, so the colour
            // alternation continues after the header and only the final data row is rounded at the
            // bottom.
            AddGradientRow(content, 0, false);

            // Reset so the helper methods below can append.
            this.content.OverriddenContent = "";

            if (perfCategory == PerformanceCategory.StartupPrograms)
            {
                //header
                var textBlock = CreateTextBlock(MeldanixLocalization.GetString("profilerlog.programName"), HorizontalAlignment.Left, true);
                Grid.SetColumn(textBlock, 0);
                Grid.SetRow(textBlock, 0);
                content.Children.Add(textBlock);

                textBlock = CreateTextBlock(MeldanixLocalization.GetString("profilerlog.action"), HorizontalAlignment.Left, true);
                Grid.SetColumn(textBlock, 1);
                Grid.SetRow(textBlock, 0);
                content.Children.Add(textBlock);

                for (var i = 0; i < rowCount; i++)
                {
                    AddGradientRow(content, i + 1, (i == (rowCount - 1)));
                }

                var row = 1;
                // Each helper returns the next free row, which chains the lists: added first, then
                // removed.
                row = AddStartupProcess(data[ChangeType.ADDED], content, row);
                AddStartupProcess(data[ChangeType.REMOVED], content, row);
            }
            else //Services
            {
                var textBlock = CreateTextBlock(MeldanixLocalization.GetString("profilerlog.serviceName"), HorizontalAlignment.Left, true);
                Grid.SetColumn(textBlock, 0);
                Grid.SetRow(textBlock, 0);
                content.Children.Add(textBlock);

                textBlock = CreateTextBlock(MeldanixLocalization.GetString("profilerlog.change"), HorizontalAlignment.Left, true);
                Grid.SetColumn(textBlock, 1);
                Grid.SetRow(textBlock, 0);
                content.Children.Add(textBlock);

                for (var i = 0; i < rowCount; i++)
                {
                    AddGradientRow(content, i + 1, (i == (rowCount - 1)));
                }

                var row = 1;
                // Services are listed in the order added, changed, removed, and the returned row
                // is threaded through each call.
                row = AddServices(data[ChangeType.ADDED], content, row);
                row = AddServices(data[ChangeType.CHANGED], content, row);
                AddServices(data[ChangeType.REMOVED], content, row);
            }

        }//end InitializePerformance

        /// <summary>
        /// Writes the name and an action text for each item, one row per item, and returns the row
        /// after the last item written. Any change type other than ADDED is labelled as removed.
        /// </summary>
        private int AddStartupProcess(List<Change> list, Grid grid, int row)
        {
            foreach (var item in list)
            {
                var textBlock = CreateTextBlock(item.DeviceName, HorizontalAlignment.Left, false);
                Grid.SetRow(textBlock, row);
                Grid.SetColumn(textBlock, 0);
                grid.Children.Add(textBlock);

                this.content.OverriddenContent += textBlock.Text + ". ";

                textBlock = CreateTextBlock(item.ChangeType == ChangeType.ADDED ? MeldanixLocalization.GetString("profilerlog.device.added") : MeldanixLocalization.GetString("profilerlog.device.removed"), HorizontalAlignment.Left, false);
                Grid.SetRow(textBlock, row);
                Grid.SetColumn(textBlock, 1);
                grid.Children.Add(textBlock);

                this.content.OverriddenContent += textBlock.Text + ".\r\n";

                row++;
            }

            return row;
        }//end AddStartupProcess

        /// <summary>
        /// Writes one row per service and returns the row after the last one. A tooltip is added
        /// only when a non-empty ServiceDescription property exists.
        /// </summary>
        private int AddServices(List<Change> list, Grid grid, int row)
        {
            foreach (var item in list)
            {
                var textBlock = CreateTextBlock(item.DeviceName, HorizontalAlignment.Left, false);
                Grid.SetRow(textBlock, row);
                Grid.SetColumn(textBlock, 0);
                grid.Children.Add(textBlock);

                this.content.OverriddenContent += textBlock.Text + ". ";

                if (item.Properties.ContainsKey("ServiceDescription") && !string.IsNullOrEmpty(item.Properties["ServiceDescription"].Value))
                {
                    HistoryToolTip.AddToolTip(textBlock, item.Properties["ServiceDescription"].Value);
                }

                string str = "";
                switch (item.ChangeType)
                {
                    // New services show the "new" text, followed by the startup type when that
                    // property is present.
                    case ChangeType.ADDED:
                        str = MeldanixLocalization.GetString("profilerlog.service.new");
                        if (item.Properties.ContainsKey("ServiceStartupType"))
                        {
                            str += " " + item.Properties["ServiceStartupType"].Value;
                        }
                        break;
                    case ChangeType.CHANGED:
                        // Each property change becomes one localized old-to-new description,
                        // joined with ", ".
                        for (int i = 0; i < item.PropertyChanges.Count; ++i)
                        {
                            if (i > 0)
                                str += ", ";

                            str += MeldanixLocalization.GetString("profilerlog.change.description")
                                .Replace("{oldvalue}", item.PropertyChanges[i].OldValue.toString())
                                .Replace("{newvalue}", item.PropertyChanges[i].NewValue.toString());
                        }
                        break;
                    case ChangeType.REMOVED:
                        str = MeldanixLocalization.GetString("profilerlog.device.removed");
                        break;
                    // Other change types leave the action cell empty.
                    default:
                        break;
                }

                textBlock = CreateTextBlock(str, HorizontalAlignment.Left, false);
                Grid.SetRow(textBlock, row);
                Grid.SetColumn(textBlock, 1);
                grid.Children.Add(textBlock);

                this.content.OverriddenContent += textBlock.Text + ".\r\n";

                row++;
            }

            return row;
        }//end AddServices

        /// <summary>
        /// Shows a fixed two-row table of time and description, always expanded and blue. It adds a
        /// button that launches the system restore tool. No background is set here, so the default
        /// SystemTests image stays.
        /// </summary>
        private void InitializeRestorePoint(RestorePointsHistoryLog.SystemRestorePoint log)
        {
            JALDALIXOdcExpanderDecorator.SetProperties(expander, JALDALIXOdcExpanderDecorator.ExpanderColor.Blue);
            expander.Header = MeldanixLocalization.GetString("profilerlog.restorePoint");

            expander.IsExpanded = true;
            content.ColumnDefinitions.Clear();
            content.RowDefinitions.Clear();

            content.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(.5, GridUnitType.Star) });
            content.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            AddGradientRow(content, 0, false);
            // The second row is the last, so it gets the rounded bottom corners.
            AddGradientRow(content, 1, true);

            //header
            var textBlock = CreateTextBlock(MeldanixLocalization.GetString("profilerlog.time"), HorizontalAlignment.Left, true);
            Grid.SetColumn(textBlock, 0);
            Grid.SetRow(textBlock, 0);
            content.Children.Add(textBlock);

            textBlock = CreateTextBlock(MeldanixLocalization.GetString("profilerlog.description"), HorizontalAlignment.Left, true);
            Grid.SetColumn(textBlock, 1);
            Grid.SetRow(textBlock, 0);
            content.Children.Add(textBlock);

            //values
            textBlock = CreateTextBlock(log.Time.ToString("t"), HorizontalAlignment.Left, false);
            Grid.SetColumn(textBlock, 0);
            Grid.SetRow(textBlock, 1);
            content.Children.Add(textBlock);

            textBlock = CreateTextBlock(log.Description, HorizontalAlignment.Left, false);
            Grid.SetColumn(textBlock, 1);
            Grid.SetRow(textBlock, 1);
            content.Children.Add(textBlock);

            this.content.OverriddenContent = log.Time.ToString("t") + ".\r\n" + log.Description;

            //restore button
            var restoreButton = CreateButton(MeldanixLocalization.GetString("profilerlog.systemRestore"));
            restoreButton.Name = "SystemRestore";

            // OS major version 6 and above uses the System32 path; earlier versions use the
            // Restore subfolder. The %SystemRoot% variable is left unexpanded in this string.
            var cmdLine = (System.Environment.OSVersion.Version.Major >= 6) ? "%SystemRoot%\\System32\\rstrui.exe" : "%SystemRoot%\\System32\\Restore\\rstrui.exe";
            restoreButton.Tag = ElementTagHelper.CreateFromElement(
                    new ElementTagWithAction(new RunExternalToolAction(cmdLine)),
                    restoreButton
                );
            restoreButton.Click += (a, b) =>
            {
                ElementTagHelper.ExecuteActionOfTaggedElement(restoreButton);
            };
            buttonPanel.Children.Add(restoreButton);

        }//end InitializeRestorePoint

    }//end JALDALIXExpandableHistoryEntry

}//end namespace
