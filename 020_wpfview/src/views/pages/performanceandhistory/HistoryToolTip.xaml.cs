/*
 * Builds the body of a history tooltip and attaches it to a framework element. Each content path
 * clears contentPanel, then adds a header that shows a count, a separator, and a two-column grid
 * with one label and value row per non-empty group. Alongside the visuals it builds
 * OverriddenContent, a plain-text copy of the same rows joined with ".\r\n". The static AddToolTip
 * methods wrap an instance in a transparent tooltip with custom placement. When the tooltip opens,
 * they move its arrow so the arrow points at the element's horizontal centre, above or below
 * depending on where the popup landed. The Update methods may be called from any thread, because
 * they re-queue themselves onto the UI thread before touching any controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using meldanix.controllers;
using meldanix.interfaces;
using meldanix.models.eventdatastore;
using meldanix.models.properties;
using meldanix.models.systemhistory;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;

namespace wpfview.views.pages.performanceandhistory
{
    /// <summary>
    /// Interaction logic for HistoryToolTip.xaml
    /// </summary>
    public partial class HistoryToolTip : UserControl, IOverriddenAccessible
    {
        #region Variables
        /// <summary>
        /// Shared by all instances; used only to record exceptions swallowed while positioning the
        /// arrow.
        /// </summary>
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof (HistoryToolTip));
        /// <summary>
        /// Vertical overlap of the arrow against the border, in device-independent pixels. The
        /// constructor body runs after this initializer, so every instance actually uses -9.
        /// </summary>
        private readonly int arrowMargin = -11;

        /// <summary>
        /// Plain-text rendering of the tooltip, filled in step by step by the methods that also
        /// build the visual rows. On a fresh instance it starts as null, and string concatenation
        /// treats null as empty.
        /// </summary>
        public string OverriddenContent { get; private set; }
        #endregion
        
        #region Constructor
        public HistoryToolTip()
        {
            // InitializeComponent must run first, because the named parts it creates
            // (defaultTextBlock, ToolTipBorder, the two arrow paths) are styled right after it.
            InitializeComponent();
            defaultTextBlock.Text = MeldanixLocalization.GetString("profilerlog.analyzingData");
            // This overrides the field initializer, so arrow margins are computed from -9.
            arrowMargin = -9;
            ToolTipBorder.Style = UIElementHelper.FindResource("ToolTipBorder") as Style;
            arrowPath.Style = UIElementHelper.FindResource("ToolTipPoint") as Style;
            bottomArrowPath.Style = UIElementHelper.FindResource("ToolTipPoint") as Style;
        }

        public HistoryToolTip(Category category, object data)
            : this()
        {
            // The category chooses which list type data is expected to be. If data is null or of
            // another type, or the category has no case here, no Initialize method runs and the
            // default content stays in place.
            switch (category)
            {
                case Category.CriticalEvents:
                    var criticalEvents = data as List<zalnono.AlertLog>;
                    if (criticalEvents != null)
                    {
                        InitializeCriticalEvents(criticalEvents);
                    }
                    break;
                case Category.HardwareTests:
                    var tests = data as List<zalnono.ScriptLog>;
                    if (tests != null)
                    {
                        InitializeHardwareTests(tests);
                    }
                    break;
                case Category.RestorePoints:
                    var restorePoints = data as List<RestorePointsHistoryLog.SystemRestorePoint>;
                    if (restorePoints != null)
                    {
                        InitializeRestorePoints(restorePoints);
                    }
                    break;
            }
        }

        private HistoryToolTip(Change change, bool isSoftware)
            : this()
        {
            // Only the device name and property dictionary of the change are used.
            InitializeSysinfo(change.DeviceName, change.Properties, isSoftware);
        }

        private HistoryToolTip(string text)
            : this()
        {
            var textBlock = new AccessibleTextBlock
                                {
                                    Text = text,
                                    TextWrapping = System.Windows.TextWrapping .Wrap,
                                    HorizontalAlignment = System.Windows.HorizontalAlignment .Center,
                                    VerticalAlignment = System.Windows.VerticalAlignment.Center,
                                    Style = UIElementHelper.FindResource("sysinfLabel") as Style
                                };
            // Capping the width makes long text wrap inside the 400-pixel panel instead of
            // widening the popup.
            contentPanel.MaxWidth = 400;
            // The panel is cleared before the new block is added, so the single wrapped text block
            // replaces whatever the default constructor set up.
            contentPanel.Children.Clear();
            contentPanel.Children.Add(textBlock);
        }
        #endregion

        #region public methods
        public static void AddToolTip(System.Windows.FrameworkElement element, Change change, bool isSoftware)
        {
            // A fresh instance is built for each call, so an element never shares a tooltip body
            // with another element through this overload.
            AddToolTip(element, new HistoryToolTip(change, isSoftware));
        }
        
        public static void AddToolTip(System.Windows.FrameworkElement element, string text)
        {
            AddToolTip(element, new HistoryToolTip(text));
        }
        
        public static void AddToolTip(System.Windows.FrameworkElement element, HistoryToolTip historyToolTip)
        {
            //tooltip depth/placement
            ToolTipService.SetHasDropShadow(element, false);
            // These settings apply to the element: no shadow, a -17 horizontal offset, immediate
            // display, and a show time of 60 * 1000 ms, which is one minute.
            ToolTipService.SetHorizontalOffset(element, -17);
            ToolTipService.SetInitialShowDelay(element, 0);
            ToolTipService.SetPlacement(element, System.Windows.Controls.Primitives.PlacementMode.Bottom);
            ToolTipService.SetShowDuration(element, 60 * 1000);

            //unparent tooltip
            if (historyToolTip != null && historyToolTip.Parent != null)
            {
                // A WPF element can have only one logical parent. Clearing the old ToolTip's
                // Content releases the instance so it can become the Content of the new tooltip
                // without an exception.
                var oldParent = historyToolTip.Parent as ToolTip;
                if (oldParent != null)
                    oldParent.Content = null;
            }
            var tt = new OverriddenAccessibleToolTip
                         {
                             Background = System.Windows.Media.Brushes.Transparent,
                             BorderThickness = new System.Windows.Thickness (0),
                             Content = historyToolTip
                         };
            // A new ToolTip object is created on every call, so the Opened handler below is
            // attached once per tooltip rather than stacking up on a reused one.
            element.ToolTip = tt;
            
            // Custom placement hands positioning over to placeTooltip.
            tt.Placement = System.Windows.Controls.Primitives.PlacementMode.Custom;
            tt.CustomPopupPlacementCallback += placeTooltip;
            tt.PlacementTarget = element;

            // The arrow is repositioned on every open, because the popup may land above or below
            // the element depending on the room left on screen.
            tt.Opened += (a,b) => MoveToolTipArrow(element, historyToolTip);
        }
        #endregion

        #region private methods
        private static void MoveToolTipArrow(System.Windows.FrameworkElement element, HistoryToolTip historyToolTip)
        {
            if (historyToolTip != null)
            {
                // This takes the screen point on the element's top edge where a centred arrow
                // would start. For an element 100 wide and an arrow 20 wide, x = (100 - 20) / 2 =
                // 40, y = 0.
                historyToolTip.MoveArrow(element.PointToScreen(new System.Windows.Point((element.ActualWidth - historyToolTip.arrowPath.Width) / 2, 0)));
            }
        }

        private static System.Windows.Controls.Primitives.CustomPopupPlacement[] placeTooltip(System.Windows.Size popupSize,
            System.Windows.Size targetSize, System.Windows.Point offset)
        {
            // The offset is relative to the target's top-left. The popup's top-left goes one
            // target-width to the left, at the target's bottom edge. For an 80x24 target that is
            // (-80, 24).
            double x = -targetSize.Width;
            double y = targetSize.Height;
            System.Windows.Controls.Primitives.CustomPopupPlacement placement1 = new System.Windows.Controls.Primitives.CustomPopupPlacement(
                new System.Windows.Point(x, y), System.Windows.Controls.Primitives.PopupPrimaryAxis.Vertical);
            System.Windows.Controls.Primitives.CustomPopupPlacement placement2 = new System.Windows.Controls.Primitives.CustomPopupPlacement(
                new System.Windows.Point(x, y), System.Windows.Controls.Primitives.PopupPrimaryAxis.Horizontal);
            // Both candidates share one point. They differ only in the primary axis WPF uses when
            // shifting the popup to keep it on screen, and the vertical candidate is listed first.
            return new[] {placement1, placement2};
        }

        private void MoveArrow(System.Windows.Point parentScreenLocation)
        {
            try
            {
                // This converts the element's screen point into this control's coordinates. Its X
                // becomes the arrow's left margin, which lines the arrow up with the element's
                // centre.
                System.Windows.Point localPoint = PointFromScreen(parentScreenLocation);
                // If the tooltip's top is higher on screen than the element's top edge, the popup
                // opened above the element. The arrow must then sit at the bottom and point down.
                if (PointToScreen(new System.Windows.Point(0, 0)).Y < parentScreenLocation.Y) //tooltip is above
                {
                    arrowPath.Visibility = System.Windows.Visibility.Collapsed;
                    bottomArrowPath.Visibility = System.Windows.Visibility.Visible;
                    // The negative bottom margin of -9 makes the arrow overlap the border. The
                    // grid's bottom margin of -(-9) + 1 = 10 makes room for it.
                    bottomArrowPath.Margin = new System.Windows.Thickness(localPoint.X, 0, 0, arrowMargin);
                    grid.Margin = new System.Windows.Thickness(0, 0, 5, -arrowMargin+1);
                }
                else
                {
                    arrowPath.Visibility = System.Windows.Visibility.Visible;
                    bottomArrowPath.Visibility = System.Windows.Visibility.Collapsed;
                    // In the below case the arrow overlaps the top by 9, and the grid's top margin
                    // is 9 - 1 = 8.
                    arrowPath.Margin = new System.Windows.Thickness(localPoint.X, arrowMargin, 0, 0);
                    grid.Margin = new System.Windows.Thickness(0, -arrowMargin-1, 5, 5);
                }
            }
            catch (Exception e)
            {
                // Coordinate conversion can throw, for example when the control is not connected
                // to a presentation source. In that case both arrows are hidden and the error is
                // logged, so nothing propagates out of the Opened handler.
                arrowPath.Visibility = bottomArrowPath.Visibility = System.Windows.Visibility.Collapsed;
                LOG.Error("Swallowed exception: " + e);
            }
        }

        /// <summary>
        /// Only the count of the collection is shown. The individual restore points are not listed.
        /// </summary>
        private void InitializeRestorePoints(ICollection list)
        {
            OverriddenContent = "";
            contentPanel.Children.Clear();
            contentPanel.Children.Add(GetTextStackPanel(MeldanixLocalization.GetString("profilerlog.numberRestorePoints"),
                                                        "{number}", list.Count.ToString(), System.Windows.FontWeights.Bold));
            contentPanel.Children.Add(GetSeparator());
        }

        private void InitializeCriticalEvents(ICollection<zalnono.AlertLog> list)
        {
            OverriddenContent = "";
            var alertsByType = new Dictionary<zalnono.AlertType.AlertType_ENUM, int>();
            contentPanel.Children.Clear();
            contentPanel.Children.Add(GetTextStackPanel(MeldanixLocalization.GetString("profilerlog.numberCriticalEvents"),
                                                        "{number}", list.Count.ToString(), System.Windows.FontWeights.Bold));
            contentPanel.Children.Add(GetSeparator());

            // This counts alerts per type. For types [A, A, B] it gives {A: 2, B: 1}, which
            // becomes one grid row per type, in dictionary enumeration order.
            foreach (var current in list.Select(log => log.type().enumValue()))
            {
                if(alertsByType.ContainsKey(current))
                {
                    alertsByType[current] = alertsByType[current] + 1;
                }
                else
                {
                    alertsByType.Add(current, 1);
                }
            }

            //loop through list to fill grid
            var elementGrid = new System.Windows.Controls.Grid 
                                  { 
                                  Margin = new System.Windows.Thickness(0, 5, 0, 0), 
                                  HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                                  };
            elementGrid.ColumnDefinitions.Clear();
            elementGrid.RowDefinitions.Clear();
            elementGrid.ColumnDefinitions.Add(new ColumnDefinition{Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Auto)});
            elementGrid.ColumnDefinitions.Add(new ColumnDefinition{Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star)});
            foreach (var keyvalue in alertsByType)
            {
                var textBlock = CreateTextBlock(ScanHistoryUtil.GetAlertTitle(new zalnono.AlertType(keyvalue.Key)), false);
                textBlock.SetValue(System.Windows.Controls.Grid.ColumnProperty, 0);
                // Both cells take the current row-definition count as their row index before
                // AddRow runs, so these calls must stay ahead of AddRow.
                textBlock.SetValue(System.Windows.Controls.Grid.RowProperty, elementGrid.RowDefinitions.Count);
                var valueTextBlock = CreateTextBlock(keyvalue.Value.ToString(), true);
                valueTextBlock.SetValue(System.Windows.Controls.Grid.ColumnProperty, 1);
                valueTextBlock.SetValue(System.Windows.Controls.Grid.RowProperty, elementGrid.RowDefinitions.Count);
                RENBELIX.RENBELIXHistoryEntry.AddRow(elementGrid);
                elementGrid.Children.Add(textBlock);
                elementGrid.Children.Add(valueTextBlock);
                OverriddenContent += textBlock.Text + " - " + valueTextBlock.Text + ".\r\n";
            }
            contentPanel.Children.Add(elementGrid);
        }

        private void InitializeHardwareTests(ICollection<zalnono.ScriptLog> list)
        {
            OverriddenContent = "";
            var testsByResult = new Dictionary<zalnono.TestResult.TestResult_ENUM, int>();
            contentPanel.Children.Clear();
            contentPanel.Children.Add(GetTextStackPanel(MeldanixLocalization.GetString("profilerlog.numberTestsRan"),
                                                        "{number}", list.Count.ToString(), System.Windows.FontWeights.Bold));
            contentPanel.Children.Add(GetSeparator());

            // This counts scripts by result value in the same way, giving one row per distinct
            // result.
            foreach (var current in list.Select(log => log.result().enumValue()))
            {
                if (testsByResult.ContainsKey(current))
                {
                    testsByResult[current] = testsByResult[current] + 1;
                }
                else
                {
                    testsByResult.Add(current, 1);
                }
            }

            //loop through list to fill grid
            var elementGrid = new System.Windows.Controls.Grid
                                  {
                                  Margin = new System.Windows.Thickness(0, 5, 0, 0),
                                  HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                                  };
            elementGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Auto) });
            elementGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star) });
            foreach (var keyvalue in testsByResult)
            {
                var testResult = new zalnono.TestResult(keyvalue.Key);
                // A result still marked as in progress is labelled with the unknown-error name,
                // but the style on the next lines is still chosen from the actual result.
                var textBlock = CreateTextBlock(testResult.enumValue() == zalnono.TestResult.TESTINGINPROGRESS().enumValue() ? zalnono.TestResult.UNKNOWNERROR().localizedName() : testResult.localizedName() , false);
                textBlock.SetValue(System.Windows.Controls.Grid.ColumnProperty, 0);
                textBlock.SetValue(System.Windows.Controls.Grid.RowProperty, elementGrid.RowDefinitions.Count);
                var valueTextBlock = CreateTextBlock(keyvalue.Value.ToString(), true);
                // The style is applied after the text block is created. Because local values
                // outrank style setters in WPF, the bold weight set in CreateTextBlock still
                // applies.
                valueTextBlock.Style = ScanHistoryUtil.GetTestResultStyle(testResult);
                valueTextBlock.SetValue(System.Windows.Controls.Grid.ColumnProperty, 1);
                valueTextBlock.SetValue(System.Windows.Controls.Grid.RowProperty, elementGrid.RowDefinitions.Count);
                RENBELIX.RENBELIXHistoryEntry.AddRow(elementGrid);
                elementGrid.Children.Add(textBlock);
                elementGrid.Children.Add(valueTextBlock);
                OverriddenContent += textBlock.Text + " - " + valueTextBlock.Text + ".\r\n";
            }
            contentPanel.Children.Add(elementGrid);
        }

        private static AccessibleTextBlock CreateTextBlock(string text, bool bold)
        {
            return new AccessibleTextBlock
                       {
                       Text = text,
                       HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                       VerticalAlignment = System.Windows.VerticalAlignment.Center,
                       FontWeight = bold ? System.Windows.FontWeights.Bold : System.Windows.FontWeights.Normal,
                       Margin = new System.Windows.Thickness(5,2,5,2),
                       };
        }

        /// <summary>
        /// This splits a localized template around its first placeholder. For example, "Found
        /// {number} items" with "3" gives a header-styled "Found ", a bold "3" and a plain "
        /// items". OverriddenContent gains "Found 3 items.\r\n".
        /// </summary>
        private System.Windows.Controls.StackPanel GetTextStackPanel(string text, string replace, string replaceWith, System.Windows.FontWeight weight)
        {
            var sp = new System.Windows.Controls.StackPanel { Orientation = System.Windows.Controls.Orientation.Horizontal };
            // If the placeholder is absent, IndexOf returns -1. In that case an empty panel is
            // returned and OverriddenContent is left unchanged.
            var index = text.IndexOf(replace);
            if (index >= 0)
            {
                if (index > 0)
                {
                    var textBlock = CreateTextBlock(text.Substring(0, index), false);
                    textBlock.Margin = new System.Windows.Thickness(0, 2, 0, 2);
                    textBlock.Style = UIElementHelper.FindResource("ToolTipHeader") as Style;
                    sp.Children.Add(textBlock);
                    text = text.Substring(index);
                    OverriddenContent += textBlock.Text;
                }
                if (!string.IsNullOrEmpty(replace))
                    text = text.Replace(replace, "");
                sp.Children.Add(new AccessibleTextBlock
                                     {
                                         Text = replaceWith,
                                         FontWeight = weight,
                                         Margin = new System.Windows.Thickness(0, 2, 0, 2),
                                         Style = UIElementHelper.FindResource("ToolTipHeader") as Style
                                     });
                OverriddenContent += replaceWith;
                if (text.Length > 0)
                {
                    var textBlock = CreateTextBlock(text, false);
                    textBlock.Margin = new System.Windows.Thickness(0, 2, 0, 2);
                    sp.Children.Add(textBlock);
                    OverriddenContent += textBlock.Text;
                }
                OverriddenContent += ".\r\n";
            }
            return sp;
        }
        private static AccessibleBorder GetSeparator()
        {
            return new AccessibleBorder 
            { 
            Style = UIElementHelper.FindResource("NavigationUnderline") as Style, 
            HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
            Margin = new System.Windows.Thickness(0,3,0,3)
    };
}

        public void UpdatePerformanceData(Dictionary<ChangeType, List<Change>> services,
                                   Dictionary<ChangeType, List<Change>> startupPrograms)
        {
            // Calls made off the UI thread are re-queued with the same arguments and then return.
            // All control changes therefore happen on the UI thread.
            if (MainController.Instance.Core.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                MainController.Instance.Core.UISynchronization.QueueTask(() => UpdatePerformanceData(services, startupPrograms));
                return;
            }
            OverriddenContent = "";
            contentPanel.Children.Clear();
            // Each dictionary must contain every ChangeType key read here, or the indexer throws
            // KeyNotFoundException. The Changed entry of startupPrograms is neither counted nor
            // shown.
            int totalChanges = services[ChangeType.Added].Count + services[ChangeType.Removed].Count +
                                    services[ChangeType.Changed].Count +
                                    startupPrograms[ChangeType.Added].Count + startupPrograms[ChangeType.Removed].Count;
            var stackPanel = GetTextStackPanel(MeldanixLocalization.GetString("profilerlog.numberPerformanceChanges"), "{number}",
                                               totalChanges.ToString(), System.Windows.FontWeights.Bold);
            contentPanel.Children.Add(stackPanel);
            contentPanel.Children.Add(GetSeparator());
            var elementGrid = new System.Windows.Controls.Grid { Margin = new System.Windows.Thickness(0, 5, 0, 0), HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch };
            elementGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Auto) });
            elementGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star) });
            int displayedChanges = 0;
            // Each AddSystemChanges call adds a row only if its count is above zero, so the grid
            // lists only the non-empty groups, in the order of these calls.
            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.startupProgramsAdded"), startupPrograms[ChangeType.Added].Count,
                             ref displayedChanges, elementGrid);
            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.startupProgramsRemoved"), startupPrograms[ChangeType.Removed].Count,
                             ref totalChanges, elementGrid);

            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.servicesAdded"), services[ChangeType.Added].Count, ref displayedChanges,
                             elementGrid);
            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.servicesRemoved"), services[ChangeType.Removed].Count,
                             ref displayedChanges, elementGrid);
            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.servicesChanged"), services[ChangeType.Changed].Count, ref displayedChanges,
                             elementGrid);
            contentPanel.Children.Add(elementGrid);
        }
        public void UpdateSystemChangesData(Dictionary<ChangeType, List<Change>> softwareChanges, Dictionary<ChangeType, List<Change>> hardwareChanges)
        {
            if (MainController.Instance.Core.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                MainController.Instance.Core.UISynchronization.QueueTask(() => UpdateSystemChangesData(softwareChanges, hardwareChanges));
                return;
            }
            OverriddenContent = "";
            contentPanel.Children.Clear();
            int totalChanges = softwareChanges[ChangeType.Added].Count + softwareChanges[ChangeType.Removed].Count +
                                    softwareChanges[ChangeType.Changed].Count +
                                    hardwareChanges[ChangeType.Added].Count + hardwareChanges[ChangeType.Removed].Count +
                                    hardwareChanges[ChangeType.Changed].Count;
            // The count is substituted in advance and an empty placeholder is passed on. The
            // header therefore appears as one plain block after an empty bold block.
            var elementGrid = UpdateHardwareSoftwareData(softwareChanges, hardwareChanges,
                                        MeldanixLocalization.GetString("profilerlog.numberSystemChanges").Replace("{number}", totalChanges.ToString()));
            contentPanel.Children.Add(elementGrid);
        }
        public void UpdateData(Dictionary<ChangeType, List<Change>> softwareChanges, Dictionary<ChangeType, List<Change>> hardwareChanges,
            Dictionary<ChangeType, List<Change>> services, Dictionary<ChangeType, List<Change>> startupPrograms)
        {
            if (MainController.Instance.Core.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                MainController.Instance.Core.UISynchronization.QueueTask(() => UpdateData(softwareChanges, hardwareChanges, services, startupPrograms));
                return;
            }
            OverriddenContent = "";
            contentPanel.Children.Clear();
            int totalChanges = services[ChangeType.Added].Count + services[ChangeType.Removed].Count +
                                   services[ChangeType.Changed].Count +
                                   startupPrograms[ChangeType.Added].Count + startupPrograms[ChangeType.Removed].Count +
                                    softwareChanges[ChangeType.Added].Count + softwareChanges[ChangeType.Removed].Count +
                                    softwareChanges[ChangeType.Changed].Count +
                                    hardwareChanges[ChangeType.Added].Count + hardwareChanges[ChangeType.Removed].Count +
                                    hardwareChanges[ChangeType.Changed].Count;
            // The helper adds the header and separator to contentPanel itself and returns the grid
            // still detached. That lets the rows for startup programs and services be appended
            // below the rows for programs and hardware before the grid is attached.
            var elementGrid = UpdateHardwareSoftwareData(softwareChanges, hardwareChanges,
                                        MeldanixLocalization.GetString("profilerlog.numberPerformanceChanges").Replace("{number}", totalChanges.ToString()));
            int displayedChanges = 0;
            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.startupProgramsAdded"), startupPrograms[ChangeType.Added].Count,
                             ref displayedChanges, elementGrid);
            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.startupProgramsRemoved"), startupPrograms[ChangeType.Removed].Count,
                             ref displayedChanges, elementGrid);

            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.servicesAdded"), services[ChangeType.Added].Count, ref displayedChanges,
                             elementGrid);
            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.servicesRemoved"), services[ChangeType.Removed].Count,
                             ref displayedChanges, elementGrid);
            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.servicesChanged"), services[ChangeType.Changed].Count, ref displayedChanges,
                             elementGrid);
            contentPanel.Children.Add(elementGrid);
        }

        /// <summary>
        /// This expects contentPanel to be cleared already, because it appends the header and
        /// separator directly. It adds rows only for program and hardware groups whose count is
        /// above zero.
        /// </summary>
        private System.Windows.Controls.Grid UpdateHardwareSoftwareData(Dictionary<ChangeType, List<Change>> softwareChanges, Dictionary<ChangeType, List<Change>> hardwareChanges, string stackPanelText)
        {
            var stackPanel = GetTextStackPanel(stackPanelText, "", "", System.Windows.FontWeights.Bold);
            contentPanel.Children.Add(stackPanel);
            contentPanel.Children.Add(GetSeparator());

            //loop through list to fill grid
            var elementGrid = new System.Windows.Controls.Grid { Margin = new System.Windows.Thickness(0, 5, 0, 0), HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch };
            elementGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Auto) });
            elementGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star) });
            int displayedChanges = 0;
            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.programsAdded"),softwareChanges[ChangeType.Added].Count, ref displayedChanges, elementGrid);
            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.programsRemoved"), softwareChanges[ChangeType.Removed].Count, ref displayedChanges, elementGrid);
            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.programsChanged"), softwareChanges[ChangeType.Changed].Count, ref displayedChanges, elementGrid);
            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.hardwareAdded"), hardwareChanges[ChangeType.Added].Count, ref displayedChanges, elementGrid);
            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.hardwareRemoved"), hardwareChanges[ChangeType.Removed].Count, ref displayedChanges, elementGrid);
            AddSystemChanges(MeldanixLocalization.GetString("profilerlog.hardwareChanged"), hardwareChanges[ChangeType.Changed].Count, ref displayedChanges, elementGrid);
            return elementGrid;
        }

        private void AddSystemChanges(string title, int num, ref int numChanges, System.Windows.Controls.Grid elementGrid)
        {
            // Zero or negative counts produce no row and leave the running total untouched.
            if (num <= 0)
                return;
            numChanges += num;
            var rightTextBlock = CreateTextBlock(title, false);
            rightTextBlock.SetValue(System.Windows.Controls.Grid.ColumnProperty, 0);
            rightTextBlock.SetValue(System.Windows.Controls.Grid.RowProperty, elementGrid.RowDefinitions.Count);
            var valueTextBlock = CreateTextBlock(num.ToString(), true);
            valueTextBlock.SetValue(System.Windows.Controls.Grid.ColumnProperty, 1);
            valueTextBlock.SetValue(System.Windows.Controls.Grid.RowProperty, elementGrid.RowDefinitions.Count);
            RENBELIX.RENBELIXHistoryEntry.AddRow(elementGrid);
            elementGrid.Children.Add(rightTextBlock);
            elementGrid.Children.Add(valueTextBlock);
            // A row titled "Services added" with count 3 adds "Services added - 3.\r\n" to
            // OverriddenContent.
            OverriddenContent += rightTextBlock.Text + " - " + valueTextBlock.Text + ".\r\n";
        }

        private void InitializeSysinfo(string name, Dictionary<string, PropertyNameValuePair> properties, bool isSoftware)
        {
            contentPanel.Children.Clear();
            // The name is shown in bold above the grid but is not added to OverriddenContent. Only
            // the property rows feed that text.
            var nameTextBlock = CreateTextBlock(name, true);
            contentPanel.Children.Add(nameTextBlock);
            

            //loop through list to fill grid
            var elementGrid = new System.Windows.Controls.Grid
            {
                Margin = new System.Windows.Thickness(0, 5, 0, 0),
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
            };
            elementGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Auto) });
            // Both columns size to their content here, unlike the other grids, where the value
            // column takes the remaining width.
            elementGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Auto) });
            foreach (var current in properties)
            {
                // Properties flagged as internal are never shown. For software, the "Name" entry
                // is skipped as well, but hardware still shows it.
                if (current.Value.Internal)
                    continue;
                if (isSoftware && current.Key == "Name")
                    continue;
                var dataValue = current.Value.Value;
                var rightTextBlock = CreateTextBlock(current.Value.LocalizedName, true);
                rightTextBlock.SetValue(System.Windows.Controls.Grid.ColumnProperty, 0);
                rightTextBlock.SetValue(System.Windows.Controls.Grid.RowProperty, elementGrid.RowDefinitions.Count);
                var valueTextBlock = CreateTextBlock(dataValue, false);
                valueTextBlock.SetValue(System.Windows.Controls.Grid.ColumnProperty, 1);
                valueTextBlock.SetValue(System.Windows.Controls.Grid.RowProperty, elementGrid.RowDefinitions.Count);
                RENBELIX.RENBELIXHistoryEntry.AddRow(elementGrid);
                elementGrid.Children.Add(rightTextBlock);
                elementGrid.Children.Add(valueTextBlock);
                OverriddenContent += rightTextBlock.Text + " - " + valueTextBlock.Text + ".\r\n";
            }
            contentPanel.Children.Add(elementGrid);
        }
        #endregion
    }
}
