/*
 * Builds the body of a history-timeline tooltip as a user control. Its contentPanel holds either a
 * headline count with a two-column grid of tallies, a table of property names and values, or one
 * wrapped line of text. The static AddToolTip overloads wrap an instance in an
 * OverriddenAccessibleToolTip, set the target element's ToolTipService timing and placement, and
 * re-place a pointer arrow each time the tooltip opens. Each builder also appends a plain-text
 * copy of what it draws to overriddenContent, which OverriddenContent exposes for
 * IOverriddenAccessible; UpdatePerformanceData and UpdateSystemChangesData rebuild the content
 * through the control's Dispatcher.
 */
using zalnono;
using PelviMex.Utilities.Ui.Presentation;
using meldanix.models.eventdatastore;
using meldanix.models.properties;
using static wpfview.views.pages.performanceandhistory.RestorePointsHistoryLog;
using ChangeType = meldanix.models.systemhistory.ChangeType;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace wpfview.views.pages.performanceandhistory
{
    public partial class JALDALIXHistoryToolTip : UserControl, IOverriddenAccessible
    {
        /// <summary>
        /// Holds the timeline category given to the category constructor.
        /// </summary>
        private JALDALIXScanReportTimeline.Category historyCategory;

        /// <summary>
        /// Convenience overloads: each builds a tooltip from its arguments and hands it to the
        /// overload that does the attaching.
        /// </summary>
        public static void AddToolTip(FrameworkElement element, JALDALIXScanReportTimeline.Category category, object data)
        {
            AddToolTip(element, new JALDALIXHistoryToolTip(category, data));
        }

        public static void AddToolTip(FrameworkElement element, Change change, bool isSoftware)
        {
            AddToolTip(element, new JALDALIXHistoryToolTip(change, isSoftware));
        }

        public static void AddToolTip(FrameworkElement element, string text)
        {
            AddToolTip(element, new JALDALIXHistoryToolTip(text));
        }

        /// <summary>
        /// Configures the element's tooltip to open at once with no shadow, below the element and
        /// shifted 17 units left, and to stay up to 60000 ms (one minute). The wrapper gets a
        /// transparent background and no border, so only this control's own visuals show.
        /// </summary>
        public static void AddToolTip(FrameworkElement element, JALDALIXHistoryToolTip historyToolTip)
        {
            ToolTipService.SetHasDropShadow(element, false);
            ToolTipService.SetHorizontalOffset(element, -17);
            ToolTipService.SetInitialShowDelay(element, 0);
            ToolTipService.SetPlacement(element, PlacementMode.Bottom);
            ToolTipService.SetShowDuration(element, 60000);

            OverriddenAccessibleToolTip tooltip = new OverriddenAccessibleToolTip();
            tooltip.Background = Brushes.Transparent;
            tooltip.BorderThickness = new Thickness(0);
            tooltip.Content = historyToolTip;
            element.ToolTip = tooltip;
            // The arrow is placed on each Opened event, because the popup's screen position is
            // only known once it is shown. The point passed is 2 units left of the element's
            // top-left corner.
            tooltip.Opened += (b, c) => historyToolTip.MoveArrow(element.PointToScreen(new Point(-2, 0)));
        }

        /// <summary>
        /// Picks the arrow side by comparing screen positions. If this control's top lies above the
        /// element, the popup opened above it, so the bottom arrow is shown. Otherwise the top
        /// arrow is shown. The arrow's left margin is the element point mapped into this control.
        /// For example, with the element's left edge at screen x=300 and the -17 offset left
        /// unchanged, the tooltip starts at 283, the point (-2,0) is at 298, and the arrow margin
        /// is 15.
        /// </summary>
        private void MoveArrow(Point parentScreenLocation)
        {
            Point parentLocation = PointFromScreen(parentScreenLocation);
            if (PointToScreen(new Point(0, 0)).Y < parentScreenLocation.Y)
            {
                arrowPath.Visibility = Visibility.Hidden;
                bottomArrowPath.Visibility = Visibility.Visible;
                bottomArrowPath.Margin = new Thickness(parentLocation.X, 0, 0, -9);
                // Extra bottom margin leaves room for the downward arrow, which has a -9 bottom
                // margin.
                grid.Margin = new Thickness(0, 0, 5, 10);
            }
            else
            {
                arrowPath.Visibility = Visibility.Visible;
                bottomArrowPath.Visibility = Visibility.Hidden;
                arrowPath.Margin = new Thickness(parentLocation.X, -9, 0, 0);
                // Extra top margin leaves room for the upward arrow, which has a -9 top margin.
                grid.Margin = new Thickness(0, 8, 5, 5);
            }
        }

        /// <summary>
        /// Every other constructor chains here, so the localized placeholder text is set before any
        /// content is built.
        /// </summary>
        public JALDALIXHistoryToolTip()
        {
            InitializeComponent();
            defaultTextBlock.Text = MeldanixLocalization.GetString("profilerlog.analyzingData");
        }

        public JALDALIXHistoryToolTip(JALDALIXScanReportTimeline.Category category, object data) : this()
        {
            historyCategory = category;
            // Each category builds content only when data has the matching list type. On a
            // mismatch, and always for Performance and SystemChanges, the XAML content and
            // placeholder stay until UpdatePerformanceData or UpdateSystemChangesData replaces
            // them.
            switch (category)
            {
                case JALDALIXScanReportTimeline.Category.CriticalEvents:
                    if (data is List<AlertLog>) InitializeCriticalEvents((List<AlertLog>)data);
                    break;
                case JALDALIXScanReportTimeline.Category.HardwareTests:
                    if (data is List<ScriptLog>) InitializeHardwareTests((List<ScriptLog>)data);
                    break;
                case JALDALIXScanReportTimeline.Category.Performance:
                    if (data is int) break;
                    break;
                case JALDALIXScanReportTimeline.Category.RestorePoints:
                    if (data is List<SystemRestorePoint>) InitializeRestorePoints((List<SystemRestorePoint>)data);
                    break;
                case JALDALIXScanReportTimeline.Category.SystemChanges:
                    break;
            }
        }

        /// <summary>
        /// Shows one change as its device name followed by a property table; isSoftware hides the
        /// "Name" property.
        /// </summary>
        public JALDALIXHistoryToolTip(Change change, bool isSoftware) : this()
        {
            InitializeSysinfo(change.DeviceName, change.DeviceType, change.Properties, isSoftware);
        }

        /// <summary>
        /// Replaces the panel with one centered line of text that wraps at 400 units.
        /// overriddenContent is not set on this path, so OverriddenContent stays null.
        /// </summary>
        public JALDALIXHistoryToolTip(string text) : this()
        {
            TextBlock textBlock = new TextBlock();
            textBlock.Text = text;
            textBlock.TextWrapping = TextWrapping.Wrap;
            textBlock.HorizontalAlignment = HorizontalAlignment.Center;
            textBlock.VerticalAlignment = VerticalAlignment.Center;
            contentPanel.MaxWidth = 400;
            contentPanel.Children.Clear();
            contentPanel.Children.Add(textBlock);
        }

        /// <summary>
        /// Restore points get only the headline count, with no breakdown grid.
        /// </summary>
        private void InitializeRestorePoints(List<SystemRestorePoint> list)
        {
            overriddenContent = "";
            contentPanel.Children.Clear();
            contentPanel.Children.Add(GetTextStackPanel(MeldanixLocalization.GetString("profilerlog.numberRestorePoints"), "{number}", list.Count.ToString(), FindResource("AccessibleColoredText") as Style, FontWeights.Bold));
        }

        /// <summary>
        /// Tallies the alerts by type, then draws one row per type holding the alert title and its
        /// count, below a bold red headline with the total.
        /// </summary>
        private void InitializeCriticalEvents(List<AlertLog> list)
        {
            overriddenContent = "";
            Dictionary<AlertType.AlertType_ENUM, int> dictionary = new Dictionary<AlertType.AlertType_ENUM, int>();

            contentPanel.Children.Clear();
            contentPanel.Children.Add(GetTextStackPanel(MeldanixLocalization.GetString("profilerlog.numberCriticalEvents"), "{number}", list.Count.ToString(), FindResource("AccessibleRedText") as Style, FontWeights.Bold));

            foreach (AlertLog alertLog in list)
            {
                AlertType.AlertType_ENUM type = alertLog.type().enumValue();
                if (dictionary.ContainsKey(type))
                {
                    dictionary[type]++;
                }
                else
                {
                    dictionary.Add(type, 1);
                }
            }

            Grid grid = new Grid();
            grid.Margin = new Thickness(0, 5, 0, 0);
            grid.HorizontalAlignment = HorizontalAlignment.Stretch;
            grid.ColumnDefinitions.Clear();
            grid.RowDefinitions.Clear();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // Each row index is the current RowDefinitions count, read before AddGradientRow runs.
            // The last-row flag compares that index with dictionary.Count - 1. With 3 alert types
            // the rows are 0, 1 and 2, and only row 2 gets true.
            foreach (KeyValuePair<AlertType.AlertType_ENUM, int> pair in dictionary)
            {
                AlertType pairAlertType = new AlertType(pair.Key);
                TextBlock titleBlock = CreateTextBlock(ScanHistoryUtil.GetAlertTitle(pairAlertType), false);
                Grid.SetColumn(titleBlock, 0); Grid.SetRow(titleBlock, grid.RowDefinitions.Count);
                TextBlock numBlock = CreateTextBlock(pair.Value.ToString(), true);
                Grid.SetColumn(numBlock, 1); Grid.SetRow(numBlock, grid.RowDefinitions.Count);
                JALDALIXExpandableHistoryEntry.AddGradientRow(grid, grid.RowDefinitions.Count, grid.RowDefinitions.Count == dictionary.Count - 1);
                grid.Children.Add(titleBlock);
                grid.Children.Add(numBlock);
                // Adds the spoken form "title - count." plus a line break for this row.
                overriddenContent += titleBlock.Text + " - " + numBlock.Text + ".\r\n";
            }

            contentPanel.Children.Add(grid);
        }

        /// <summary>
        /// Same layout as the critical-events breakdown, grouped by test result. Each count takes
        /// the style ScanHistoryUtil picks for that result.
        /// </summary>
        private void InitializeHardwareTests(List<ScriptLog> list)
        {
            overriddenContent = "";
            Dictionary<TestResult.TestResult_ENUM, int> dictionary = new Dictionary<TestResult.TestResult_ENUM, int>();

            contentPanel.Children.Clear();
            contentPanel.Children.Add(GetTextStackPanel(MeldanixLocalization.GetString("profilerlog.numberTestsRan"), "{number}", list.Count.ToString(), FindResource("AccessibleColoredText") as Style, FontWeights.Bold));

            foreach (ScriptLog scriptLog in list)
            {
                TestResult.TestResult_ENUM status = scriptLog.result().enumValue();

                if (dictionary.ContainsKey(status))
                {
                    dictionary[status]++;
                }
                else
                {
                    dictionary.Add(status, 1);
                }
            }

            Grid grid = new Grid();
            grid.Margin = new Thickness(0, 5, 0, 0);
            grid.HorizontalAlignment = HorizontalAlignment.Stretch;
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            foreach (KeyValuePair<TestResult.TestResult_ENUM, int> pair in dictionary)
            {
                TestResult pairTestResult = new TestResult(pair.Key);
                TextBlock titleBlock = CreateTextBlock(pairTestResult.localizedName(), false);
                Grid.SetColumn(titleBlock, 0); Grid.SetRow(titleBlock, grid.RowDefinitions.Count);
                TextBlock numBlock = CreateTextBlock(pair.Value.ToString(), true);
                numBlock.Style = ScanHistoryUtil.GetTestResultStyle(pairTestResult);
                Grid.SetColumn(numBlock, 1); Grid.SetRow(numBlock, grid.RowDefinitions.Count);
                JALDALIXExpandableHistoryEntry.AddGradientRow(grid, grid.RowDefinitions.Count, grid.RowDefinitions.Count == dictionary.Count - 1);
                grid.Children.Add(titleBlock);
                grid.Children.Add(numBlock);
                overriddenContent += titleBlock.Text + " - " + numBlock.Text + ".\r\n";
            }

            contentPanel.Children.Add(grid);
        }

        /// <summary>
        /// Shared cell factory: left-aligned, vertically centered text with a 5-unit side margin.
        /// The bold flag marks headings and counts.
        /// </summary>
        private AccessibleTextBlock CreateTextBlock(string text, bool bold)
        {
            AccessibleTextBlock tb = new AccessibleTextBlock();
            tb.Text = text;
            tb.HorizontalAlignment = HorizontalAlignment.Left;
            tb.VerticalAlignment = VerticalAlignment.Center;
            tb.FontWeight = bold ? FontWeights.Bold : FontWeights.Normal;
            tb.Margin = new Thickness(5, 2, 5, 2);
            return tb;
        }

        /// <summary>
        /// Splits a localized template at the first occurrence of the token and styles the value in
        /// between. For example, "Found {number} items" with "7" yields the blocks "Found ", "7" in
        /// bold style, and " items". It also appends "Found 7 items." plus a line break to
        /// overriddenContent. If the token is absent, it returns an empty panel and adds nothing.
        /// </summary>
        private StackPanel GetTextStackPanel(string text, string replace, string replaceWith, Style style, FontWeight weight)
        {
            StackPanel sp = new StackPanel();
            sp.Orientation = Orientation.Horizontal;
            int index = text.IndexOf(replace);
            if (index >= 0)
            {
                if (index > 0)
                {
                    AccessibleTextBlock tbBeforeReplace = CreateTextBlock(text.Substring(0, index), false);
                    // Zero side margins on the pieces keep them reading as one continuous
                    // sentence.
                    tbBeforeReplace.Margin = new Thickness(0, 2, 0, 2);
                    sp.Children.Add(tbBeforeReplace);
                    // Cutting the text to begin at the token leaves only the trailing text once
                    // the token is removed. The removal takes out every occurrence, not just the
                    // first.
                    text = text.Substring(index);
                    overriddenContent += tbBeforeReplace.Text;
                }
                text = text.Replace(replace, "");

                sp.Children.Add(new AccessibleTextBlock { Text = replaceWith, Style = style, FontWeight = weight, Margin = new Thickness(0, 2, 0, 2) });
                overriddenContent += replaceWith;
                if (text.Length > 0)
                {
                    AccessibleTextBlock tbAfterReplace = CreateTextBlock(text, false);
                    tbAfterReplace.Margin = new Thickness(0, 2, 0, 2);
                    sp.Children.Add(tbAfterReplace);
                    overriddenContent += tbAfterReplace.Text;
                }

                overriddenContent += ".\r\n";
            }
            return sp;
        }

        /// <summary>
        /// Runs synchronously on the control's dispatcher thread. services must have Added, Removed
        /// and Changed entries, and startupPrograms must have Added and Removed; a missing key
        /// throws KeyNotFoundException. Changed startup programs are neither counted nor shown.
        /// </summary>
        public void UpdatePerformanceData(Dictionary<ChangeType, List<Change>> services, Dictionary<ChangeType, List<Change>> startupPrograms)
        {
            Dispatcher.Invoke(() =>
            {
                overriddenContent = "";
                contentPanel.Children.Clear();

                int numChanges = services[ChangeType.Added].Count + services[ChangeType.Removed].Count + services[ChangeType.Changed].Count
                    + startupPrograms[ChangeType.Added].Count + startupPrograms[ChangeType.Removed].Count;
                StackPanel numCriticalPanel = GetTextStackPanel(MeldanixLocalization.GetString("profilerlog.numberPerformanceChanges"), "{number}", numChanges.ToString(), FindResource("AccessibleColoredText") as Style, FontWeights.Bold);
                contentPanel.Children.Add(numCriticalPanel);

                Grid grid = new Grid();
                grid.Margin = new Thickness(0, 5, 0, 0);
                grid.HorizontalAlignment = HorizontalAlignment.Stretch;
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                // A running total of the rows drawn so far, passed by ref so AddSystemChanges can
                // tell when it has reached numChanges and mark that row last.
                int numChangesFound = 0;
                AddSystemChanges(MeldanixLocalization.GetString("profilerlog.startupProgramsAdded"), startupPrograms[ChangeType.Added].Count, ref numChangesFound, numChanges, grid);
                AddSystemChanges(MeldanixLocalization.GetString("profilerlog.startupProgramsRemoved"), startupPrograms[ChangeType.Removed].Count, ref numChangesFound, numChanges, grid);
                AddSystemChanges(MeldanixLocalization.GetString("profilerlog.servicesAdded"), services[ChangeType.Added].Count, ref numChangesFound, numChanges, grid);
                AddSystemChanges(MeldanixLocalization.GetString("profilerlog.servicesRemoved"), services[ChangeType.Removed].Count, ref numChangesFound, numChanges, grid);
                AddSystemChanges(MeldanixLocalization.GetString("profilerlog.servicesChanged"), services[ChangeType.Changed].Count, ref numChangesFound, numChanges, grid);

                contentPanel.Children.Add(grid);
            });
        }

        /// <summary>
        /// Same build as UpdatePerformanceData, but all six entries (Added, Removed and Changed for
        /// both dictionaries) are required, counted and listed.
        /// </summary>
        public void UpdateSystemChangesData(Dictionary<ChangeType, List<Change>> softwareChanges, Dictionary<ChangeType, List<Change>> hardwareChanges)
        {
            Dispatcher.Invoke(() =>
            {
                overriddenContent = "";
                contentPanel.Children.Clear();
                int numChanges = softwareChanges[ChangeType.Added].Count + softwareChanges[ChangeType.Removed].Count + softwareChanges[ChangeType.Changed].Count
                    + hardwareChanges[ChangeType.Added].Count + hardwareChanges[ChangeType.Removed].Count + hardwareChanges[ChangeType.Changed].Count;
                StackPanel numCriticalPanel = GetTextStackPanel(MeldanixLocalization.GetString("profilerlog.numberSystemChanges"), "{number}", numChanges.ToString(), FindResource("AccessibleColoredText") as Style, FontWeights.Bold);
                contentPanel.Children.Add(numCriticalPanel);

                Grid grid = new Grid();
                grid.Margin = new Thickness(0, 5, 0, 0);
                grid.HorizontalAlignment = HorizontalAlignment.Stretch;

                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                int numChangesFound = 0;
                AddSystemChanges(MeldanixLocalization.GetString("profilerlog.programsAdded"), softwareChanges[ChangeType.Added].Count, ref numChangesFound, numChanges, grid);
                AddSystemChanges(MeldanixLocalization.GetString("profilerlog.programsRemoved"), softwareChanges[ChangeType.Removed].Count, ref numChangesFound, numChanges, grid);
                AddSystemChanges(MeldanixLocalization.GetString("profilerlog.programsChanged"), softwareChanges[ChangeType.Changed].Count, ref numChangesFound, numChanges, grid);
                AddSystemChanges(MeldanixLocalization.GetString("profilerlog.hardwareAdded"), hardwareChanges[ChangeType.Added].Count, ref numChangesFound, numChanges, grid);
                AddSystemChanges(MeldanixLocalization.GetString("profilerlog.hardwareRemoved"), hardwareChanges[ChangeType.Removed].Count, ref numChangesFound, numChanges, grid);
                AddSystemChanges(MeldanixLocalization.GetString("profilerlog.hardwareChanged"), hardwareChanges[ChangeType.Changed].Count, ref numChangesFound, numChanges, grid);

                contentPanel.Children.Add(grid);
            });
        }

        /// <summary>
        /// Draws nothing for a zero count. Otherwise it adds num to the running total and marks the
        /// row last once the total equals totalNumChanges. For example, with counts 3, 0 and 2 out
        /// of a total of 5, the first row reaches 3 (not last), the zero count is skipped, and the
        /// next row reaches 5 and is marked last.
        /// </summary>
        private void AddSystemChanges(string title, int num, ref int numChanges, int totalNumChanges, Grid grid)
        {
            if (num > 0)
            {
                numChanges += num;
                TextBlock titleBlock = CreateTextBlock(title, false);
                Grid.SetColumn(titleBlock, 0); Grid.SetRow(titleBlock, grid.RowDefinitions.Count);
                TextBlock numBlock = CreateTextBlock(num.ToString(), true);
                Grid.SetColumn(numBlock, 1); Grid.SetRow(numBlock, grid.RowDefinitions.Count);
                JALDALIXExpandableHistoryEntry.AddGradientRow(grid, grid.RowDefinitions.Count, numChanges == totalNumChanges);
                grid.Children.Add(titleBlock);
                grid.Children.Add(numBlock);
                overriddenContent += titleBlock.Text + " - " + numBlock.Text + ".\r\n";
            }
        }

        /// <summary>
        /// overriddenContent is not reset here. It starts null from construction, and appending to
        /// null yields just the appended text.
        /// </summary>
        private void InitializeSysinfo(string name, string type, Dictionary<string, PropertyNameValuePair> properties, bool isSoftware)
        {
            contentPanel.Children.Clear();
            TextBlock nameBlock = CreateTextBlock(name, true);
            contentPanel.Children.Add(nameBlock);

            Grid grid = new Grid();
            grid.Margin = new Thickness(0, 5, 0, 0);
            grid.HorizontalAlignment = HorizontalAlignment.Stretch;

            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            // Starts at 1 so that properties.Count - propertiesNotShown is the index of the last
            // visible row when skips come first. For example, with 5 properties and the first one
            // internal, the counter becomes 2, the visible rows are 0 to 3, and 5 - 2 = 3 flags
            // row 3.
            int propertiesNotShown = 1;
            foreach(KeyValuePair<string, PropertyNameValuePair> propertyPair in properties)
            {
                // Internal properties are always hidden. For software, "Name" is also hidden,
                // since the bold heading above already shows the change's DeviceName.
                if (propertyPair.Value.Internal || (isSoftware && propertyPair.Key == "Name"))
                {
                    propertiesNotShown++;
                    continue;
                }
                TextBlock keyBlock = CreateTextBlock(propertyPair.Value.LocalizedName, true);
                Grid.SetColumn(keyBlock, 0); Grid.SetRow(keyBlock, grid.RowDefinitions.Count);
                TextBlock valueBlock = CreateTextBlock(propertyPair.Value.Value, false);
                Grid.SetColumn(valueBlock, 1); Grid.SetRow(valueBlock, grid.RowDefinitions.Count);
                // The last-row test uses the skip count reached so far, so it matches the final
                // visible row only when every skipped property comes before it.
                JALDALIXExpandableHistoryEntry.AddGradientRow(grid, grid.RowDefinitions.Count, grid.RowDefinitions.Count == properties.Count - propertiesNotShown);
                grid.Children.Add(keyBlock);
                grid.Children.Add(valueBlock);
                overriddenContent += keyBlock.Text + " - " + valueBlock.Text + ".\r\n";
            }

            contentPanel.Children.Add(grid);
        }

        /// <summary>
        /// The accumulated plain-text form of the drawn content, for the IOverriddenAccessible
        /// contract. Each builder except the text and change constructors clears it first.
        /// </summary>
        public string OverriddenContent { get { return overriddenContent; } }
        private string overriddenContent;
    }
}
