/*
 * WPF code-behind for a page that draws a history timeline: a grid with one row per category log,
 * one 22-pixel column per day ending at Today, and a state icon in each cell; clicking a cell
 * fills the detail panel with that log's entries for the day. Setting Today reloads every log for
 * the visible range, rebuilds the cells and starts a background worker that pre-caches day data.
 * Resizes add or drop day columns at once, and a 300 ms debounce timer then rebuilds or
 * re-highlights after the width settles. InitHistoryLogs must run before the grid shows any
 * category; gridItems holds every element that rebuilds remove and width changes shift.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelviMex;
using PelviMex.SystemInformation;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using zalnono;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.interfaces;
using meldanix.models.datetime;
using meldanix.models.properties;
using wpfview.models.properties;
using wpfview.views.pages.sysinfo;
using PelviMex.View;
using PelviMex.Actions;
using DateTime = System.DateTime;
using AlertType = zalnono.AlertType;

namespace wpfview.views.pages.performanceandhistory
{
    public partial class ScanReportTimeline
    {
        /// <summary>
        /// Category choices for InitHistoryLogs; AddCategory maps each one to a localized name and
        /// a history log type.
        /// </summary>
        public enum Categories
        {
            DefaultScan,
            HardwareTests,
            SystemChanges,
            CriticalEvents,
            Performance,
            RestorePoints,
            SoftwareHardwareChanges,
            Optimizations
        }

        /// <summary>
        /// When true, the fixed row map in GetCategoryHistoryLogRowIndex moves system changes,
        /// critical events and restore points down one row to make room for the optimizations row.
        /// </summary>
        public bool OptimizationLogIncluded { get; set; }

        /// <summary>
        /// Count of visible day columns. It starts at 15 to match the columns the constructor adds,
        /// then AddDays raises or lowers it as the control's width changes.
        /// </summary>
        private int NumberOfDays = 15;

        /// <summary>
        /// Pre-caches day data off the UI thread; the page buttons cancel it before moving Today.
        /// </summary>
        private readonly BackgroundWorker backgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
        /// <summary>
        /// One-shot debounce timer for resizes: SetTimelineWidth restarts it until the width stays
        /// the same across one 300 ms interval.
        /// </summary>
        private readonly Timer updateTime = new Timer(300) { AutoReset = false };

        /// <summary>
        /// Row band styles alternate by row parity; the header style stays null unless the page
        /// style is HistoryReport.
        /// </summary>
        private readonly Style OddColorStyle;
        private readonly Style EvenColorStyle;
        private readonly Style HeaderColorStyle;

        /// <summary>
        /// Icon for each day state; Clear maps to null, so empty cells show no image.
        /// </summary>
        private readonly Dictionary<DayState, System.Windows.Media.ImageSource> dayStateToImageMap;
        /// <summary>
        /// Logs in the order they were added; the cells of the log at position i go in grid row i +
        /// 2.
        /// </summary>
        private readonly List<CategoryHistoryLog> historyLogs;

        /// <summary>
        /// Pixel width of a day column and the size of each cell label.
        /// </summary>
        private const int cellSize = 22;

        /// <summary>
        /// Newest day that has a non-clear cell in the default scan row, recorded while cells are
        /// built and used by ShowLastScanResults.
        /// </summary>
        private DateTime LastDefaultScan = DateTimeUtility.GetMinUtcDateTime();
        
        /// <summary>
        /// Grid position of the selected cell; 0 means nothing is selected, because row 0 and
        /// column 0 never hold day cells.
        /// </summary>
        private int selectedRow;
        private int selectedColumn;
        /// <summary>
        /// Reusable highlight borders; they are added to the grid on first use and moved between
        /// cells after that.
        /// </summary>
        private readonly Border selectedColumnHighlight;
        private readonly Border selectedRowHighlight;
        private readonly Border selectedItemHighlight;
        private readonly Border hoverColumnHighlight;
        private readonly Border hoverRowHighlight;
        private readonly Border hoverItemHighlight;

        /// <summary>
        /// Every element that SetupGrid removes and ShiftGridElements moves: day headers, cell
        /// backgrounds, cells and the highlight borders. Category labels and row bands are not
        /// tracked here.
        /// </summary>
        private readonly List<UIElement> gridItems;

        private DateTime today;

        /// <summary>
        /// Last day shown in the timeline, kept with its time of day; the visible window is the
        /// NumberOfDays days ending on its date.
        /// </summary>
        private DateTime Today 
        {
            get
            {
                return today;
            }

            set
            {
                // An equal value returns early, so nothing is reloaded or rebuilt.
                if (today == value)
                    return;

                // Computed against the old date. A time-only change reloads the logs but keeps the
                // current cells.
                bool dayChange = today.Date != value.Date;
                // A date later than the calendar today is clamped to the current time, so Next
                // never pages into the future.
                today = value.Date > DateTime.Today ? DateTime.Now : value;
                if (dayChange)
                {
                    // Next is enabled only while the last visible day is not today. Previous stays
                    // enabled while the first visible day is still after firstDate; with 15 days
                    // and Today on the 20th, the first visible day is the 6th.
                    NextButton.IsEnabled = today.Date != DateTime.Today;
                    PreviousButton.IsEnabled = today.Date.AddDays(1 - NumberOfDays) > firstDate.Date;
                }

                // Runs on every change, so the logs cover the new window before SetupGrid asks
                // them for day states.
                UpdateHistoryLogs();

                if (!dayChange)
                    return;

                // Passes true, which also clears the detail panel, because the old selection is no
                // longer in view.
                SetupGrid(true);
                UpdateMonthText(MainController.Instance.ViewController.CurrentFormFactor.HorizontalFormFactor == FormFactorUnit.Normal);
            }
        }

        /// <summary>
        /// Earliest day the Previous button can reach: the first application run, moved earlier by
        /// any crash or restore point older than it.
        /// </summary>
        private DateTime firstDate;

        private static readonly ILog Log = PelviMex.Core.Instance.GetLogger(typeof(ScanReportTimeline));
        /// <summary>
        /// Static, so every instance of this page reads from the same event store.
        /// </summary>
        private static readonly EventDataStore eventDataStore = new EventDataStore();
        /// <summary>
        /// System information snapshot written by the save button; it is created only for the
        /// configured customer checked in the constructor.
        /// </summary>
        private SysinfoContent sc;

        /// <summary>
        /// Control width last sampled by the debounce timer; a rebuild waits until two samples in a
        /// row match.
        /// </summary>
        private double currentWidth;
        /// <summary>
        /// Natural width of the label column plus padding, recorded once before the column becomes
        /// star-sized. It stays 0 until that column has been measured.
        /// </summary>
        private double firstColumnOriginalWidth;
        /// <summary>
        /// Net day columns added since the last full rebuild; UpdateTimeline rebuilds only when it
        /// is positive.
        /// </summary>
        private int columnChange;
        /// <summary>
        /// Extra horizontal space counted in the width sums: 10 in HistoryReport style and 0
        /// otherwise.
        /// </summary>
        private readonly int padding;
        /// <summary>
        /// Set after the first InitHistoryLogs call, so later calls do not add category labels a
        /// second time.
        /// </summary>
        private bool constructed;

        /// <summary>
        /// First rows given to the hardware-tests and critical-events logs, so ShowLastScanResults
        /// and ShowBsod know which row to select; 0 means not yet set.
        /// </summary>
        private int DefaultScanRow;
        private int LastScanColumn;
        private int BsodRow;

        /// <summary>
        /// Day of the current selection; UpdateTimeline clears the selection once this day falls
        /// out of the visible window.
        /// </summary>
        private DateTime selectedDay;

        /// <summary>
        /// Applies one of two page styles, adds 14 day columns on top of the markup's columns,
        /// prepares the highlight borders, legend, icons and firstDate, and hooks load and unload.
        /// Categories are not added here.
        /// </summary>
        public ScanReportTimeline()
        {
            InitializeComponent();
            AddTag(NextButton, SubpageUpdates.Subpage); 
            AddTag(PreviousButton, SubpageUpdates.Subpage);

            OddColorStyle = UIElementHelper.FindResource("TableRowBorderAlt") as Style;
            EvenColorStyle = UIElementHelper.FindResource("TableRowBorder") as Style;

            selectedRowHighlight = new AccessibleBorder { Style = UIElementHelper.FindResource("SelectedCellHighlight") as Style };
            selectedColumnHighlight = new AccessibleBorder { Style = UIElementHelper.FindResource("SelectedCellHighlight") as Style };
            selectedItemHighlight = new AccessibleBorder { Style = UIElementHelper.FindResource("SelectedCellHighlight") as Style };
            hoverRowHighlight = new AccessibleBorder { Style = UIElementHelper.FindResource("HoveredCellHighlight") as Style };
            hoverColumnHighlight = new AccessibleBorder { Style = UIElementHelper.FindResource("HoveredCellHighlight") as Style };
            hoverItemHighlight = new AccessibleBorder { Style = UIElementHelper.FindResource("HoveredCellHighlight") as Style };

            // HistoryReport style drops the outer border styles, uses emphasis header styles and
            // adds padding; any other style turns the page buttons into bare arrow buttons.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.HistoryReport)
            {
                BackgroundBorder.Style = null;
                ContentBorder.Style = null;
                HeaderColorStyle = UIElementHelper.FindResource("EmphasisBorderOuter") as Style;
                InnerHeader.Style = UIElementHelper.FindResource("EmphasisBorderInner") as Style;

                BackgroundBorder.Padding = new Thickness(5, 0, 5, 5);

                padding = 10;

                firstRow.Style = null;
                
                legendScriptlet.Padding = new Thickness(0, 0, 0, 10);
                firstRow.Padding = new Thickness(10);
                Legend.Margin = new Thickness(10, 10, 10, 0);
                legend.Margin = new Thickness(5, 10, 5, 0);
                ContentBorder.Margin = new Thickness(0, 10, 0, 0);
                ContentBorder.Padding = new Thickness(0, 0, 0, 10);
                monthTextBlock.FontSize = 12;
                monthTextBlock.Style = UIElementHelper.FindResource("HistoryHeaderText") as Style;
            }
            else
            {
                monthTextBlock.FontWeight = FontWeights.Regular;
                PreviousButton.Content = NextButton.Content = null;
                NextButton.Padding = PreviousButton.Padding = new Thickness(0);

                NextButton.Style = UIElementHelper.FindResource("ButtonArrowRight") as Style;
                PreviousButton.Style = UIElementHelper.FindResource("ButtonArrowLeft") as Style;
            }

            // Starts at 1 because NumberOfDays counts the day columns and the markup already
            // supplies one column.
            for (int i = 1; i < NumberOfDays; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(cellSize, GridUnitType.Pixel) });
            }

            Header.Style = HeaderColorStyle;
            // The header panel spans every column except the last.
            Grid.SetColumnSpan(HeaderPanel, grid.ColumnDefinitions.Count - 1);

            dayStateToImageMap = new Dictionary<DayState, System.Windows.Media.ImageSource>();
            historyLogs = new List<CategoryHistoryLog>();
            gridItems = new List<UIElement>();

            // Resize debounce: the timer fires on a timer thread, and UpdateTimeline switches back
            // to the UI thread itself.
            backgroundWorker.DoWork += PreCacheData;
            updateTime.Elapsed += delegate { SetTimelineWidth(); };
            // Must run before the first Today assignment, because the setter uses firstDate to
            // enable Previous.
            SetFirstDate();

            NextButton.ToolTip = MeldanixLocalization.GetString("next");
            PreviousButton.ToolTip = MeldanixLocalization.GetString("previous");
            InitImageStateMap();
            InitLegend();

            // Only for one configured customer: adds a Save button to the legend header that
            // writes a system information snapshot.
            if (PelviMex.Core.Instance.Configuration.Customer == "veldarex")
            {
                sc = new SysinfoContent();
                var SaveButton = new AccessibleButton
                {
                    Content = MeldanixLocalization.GetString("TestResultsPage.save"),
                    HorizontalAlignment = HorizontalAlignment.Right,
                    VerticalAlignment = VerticalAlignment.Center,
                    Margin = new Thickness(0),
                    ToolTip = MeldanixLocalization.GetString("SystemInformation.saveButton.toolTip"),
                    Name = "SaveButton"
                };
                SaveButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("SaveSysinfoReport", SubpageUpdates.Subpage)), SaveButton);
                SaveButton.Click += saveButton_Click;
                LegendHeader.Children.Add(SaveButton);
                Grid.SetColumn(SaveButton, 1);
                firstRow.Padding = new Thickness(10, 3, 10, 5);
            }
            // FormFactorChanged is subscribed in Loaded and unsubscribed in Unloaded, so a page
            // that is loaded again does not keep a second handler.
            Loaded += ScanReportTimeline_Loaded;
            Unloaded += ScanReportTimeline_Unloaded;
        }

        private void ScanReportTimeline_Unloaded(object sender, RoutedEventArgs e)
        {
            MainController.Instance.ViewController.FormFactorChanged -= OnFormFactorChanged;
        }

        /// <summary>
        /// Runs the button's tagged navigation action, then saves the snapshot held in sc.
        /// </summary>
        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            SaveSysinfoUtil.Save(sc);
        }


        /// <summary>
        /// Starts from the first application run, or the current time when that timestamp is 0. It
        /// then takes the earliest of that, every application crash, OS crash and unexpected
        /// shutdown alert, and every restore point creation time.
        /// </summary>
        private void SetFirstDate()
        {
            firstDate = eventDataStore.firstApplicationRun().getUnixTimeStamp() == 0 ? DateTime.Now : eventDataStore.firstApplicationRun().ToSystemDateTime();

            var alerts = eventDataStore.alerts();
            for (uint i = 0; i < alerts.size(); i++)
            {
                var alert = alerts.get(i);
                if (alert.type().operatorEquals(AlertType.APPLICATION_CRASH()) || alert.type().operatorEquals(AlertType.OS_CRASH()) || alert.type().operatorEquals(AlertType.OS_UNEXPECTED_SHUTDOWN()))
                {
                    var time = alert.timeStamp().ToSystemDateTime();
                    if (time < firstDate)
                        firstDate = time;
                }
            }

            // Devices without the creation-time property, or whose value does not parse with US
            // culture, are skipped.
            foreach (var device in asapicsharp.getDevices(DeviceCapability.SystemRestorePoint()))
            {
                var created = device?.property("SystemRestorePoint_CreationTime");
                if (created == null)
                    continue;

                DateTime rpTime;
                if (!DateTimeParser.TryParseDateWithUSCulture(created.value().toString(), out rpTime))
                    continue;
                if (rpTime < firstDate)
                    firstDate = rpTime;
            }
        }

        /// <summary>
        /// Tags the element with a subpage action named after the element, which
        /// ExecuteActionOfTaggedElement runs on click.
        /// </summary>
        private static void AddTag(FrameworkElement element, SubpageUpdates updates)
        {
            element.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(element.Name, updates)), element);
        }

        /// <summary>
        /// Both branches set the same minimum width; only the month label format changes, with
        /// abbreviated months when the horizontal form factor is Normal.
        /// </summary>
        private void OnFormFactorChanged(object sender, FormFactorChangedEventArgs e)
        {
            if ( MainController.Instance.ViewController.CurrentFormFactor.HorizontalFormFactor == FormFactorUnit.Normal )
            {
                NextButton.MinWidth = PreviousButton.MinWidth = 32;
                UpdateMonthText(true);
            }
            else
            {
                NextButton.MinWidth = PreviousButton.MinWidth = 32;
                UpdateMonthText(false);
            }
        }

        /// <summary>
        /// Runs the resize logic once with real measurements, starts the debounce timer and gives
        /// keyboard focus to the Previous button.
        /// </summary>
        private void ScanReportTimeline_Loaded(object sender, RoutedEventArgs e)
        {
            PadFirstColumnWithStar();
            AddDays();

            currentWidth = controlGrid.ActualWidth;
            updateTime.Start();

            // A disabled button cannot take keyboard focus, so Previous is enabled just long
            // enough to focus it and then set back to its old state.
            var oldEnabledState = PreviousButton.IsEnabled;
            PreviousButton.IsEnabled = true;
            Keyboard.Focus(PreviousButton);
            PreviousButton.IsEnabled = oldEnabledState;

            // Form factor changes are followed only in HistoryReport style; the direct call
            // applies the current form factor at once.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() != PageStyle.HistoryReport)
                return;

            MainController.Instance.ViewController.FormFactorChanged += OnFormFactorChanged;

            OnFormFactorChanged(null, null);
        }

        /// <summary>
        /// Called on the timer thread when the 300 ms debounce ends. A width that changed since the
        /// last sample restarts the wait; a stable width goes on to UpdateTimeline.
        /// </summary>
        private void SetTimelineWidth()
        {
            if (currentWidth != controlGrid.ActualWidth)
            {
                currentWidth = controlGrid.ActualWidth;
                updateTime.Start();
            }
            else
            {
                UpdateTimeline();
            }
        }

        private void UpdateTimeline()
        {
            // Timer callbacks arrive off the UI thread, so the method queues itself on the main
            // controller and returns.
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(UpdateTimeline);
                return;
            }

            // Columns added by AddDays already have cells, but the logs were loaded for the
            // narrower range, so the logs are reloaded and the cells rebuilt. Drops in columns
            // leave columnChange negative and cause no rebuild.
            if (columnChange > 0)
            {
                UpdateHistoryLogs();
                SetupGrid(false);
                columnChange = 0;
            }

            // A selected day older than Today minus NumberOfDays has left the visible window, so
            // its highlights and detail panel are removed and the selection is reset to 0.
            // Otherwise the highlights are placed again at the stored cell.
            if (Today.AddDays(-NumberOfDays) > selectedDay.Date)
            {
                gridItems.Remove(selectedItemHighlight);
                gridItems.Remove(selectedRowHighlight);
                gridItems.Remove(selectedColumnHighlight);
                grid.Children.Remove(selectedItemHighlight);
                grid.Children.Remove(selectedRowHighlight);
                grid.Children.Remove(selectedColumnHighlight);
                innercontent.Children.Clear();
                selectedDay = DateTimeUtility.GetMinUtcDateTime();

                selectedRow = 0;
                selectedColumn = 0;
                return;
            }
            HighlightSelectedDay(selectedRow, selectedColumn);
        }

        /// <summary>
        /// Adds or drops day columns at once, then leaves the reload to the debounce timer.
        /// </summary>
        private void controlGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            PadFirstColumnWithStar();
            AddDays();
            updateTime.Start();
        }

        /// <summary>
        /// Records the label column's natural width one time only, after layout has given it a
        /// size, then makes it star-sized so it takes the leftover space. AddDays uses the recorded
        /// width instead of the stretched one.
        /// </summary>
        private void PadFirstColumnWithStar()
        {
            if (firstColumnOriginalWidth < .1 && grid.ColumnDefinitions[0].ActualWidth > .1)
            {
                firstColumnOriginalWidth = grid.ColumnDefinitions[0].ActualWidth + padding;
                grid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
            }
        }

        /// <summary>
        /// Compares the width the day columns need with the control's width and adds or drops whole
        /// day columns at the oldest end, so Today stays in the last column.
        /// </summary>
        private void AddDays()
        {
            // The star column's actual width is replaced by its recorded natural width; otherwise
            // the stretched column would hide the free space.
            double currentGridWidth = grid.ColumnDefinitions.Sum(column => column.ActualWidth);
            currentGridWidth += padding;
            if (firstColumnOriginalWidth > .1)
            {
                currentGridWidth -= grid.ColumnDefinitions[0].ActualWidth;
                currentGridWidth += firstColumnOriginalWidth;
            }
            // Exact equality means the columns already fit, so nothing changes.
            if (currentGridWidth == controlGrid.ActualWidth)
                return;

            // Growing: each full 22 pixels of free space gives one more day. For example, 70 spare
            // pixels add 3 columns and leave 4 pixels unused.
            if (controlGrid.ActualWidth > currentGridWidth)
            {
                var extraSpace = controlGrid.ActualWidth - currentGridWidth;
                var extraDays = 0;
                while (extraSpace >= cellSize)
                {
                    extraDays++;
                    extraSpace -= cellSize;
                    columnChange++;
                    // New columns are inserted at index 1, left of the existing days, so the new
                    // columns are older days.
                    grid.ColumnDefinitions.Insert(1, new ColumnDefinition { Width = new GridLength(cellSize, GridUnitType.Pixel) });
                }
                NumberOfDays += extraDays;
                // Moves the existing cells right by the number of new columns before the new cells
                // are placed in columns 1 onward.
                ShiftGridElements(extraDays);

                for (var i = extraDays - 1; i >= 0; i--)
                {
                    // Builds the added days oldest first. With 15 days growing by 3 to 18, i = 2
                    // puts Today minus 17 days in column 1, and i = 0 puts Today minus 15 days in
                    // column 3, next to the former column 1 (Today minus 14 days, now in column
                    // 4).
                    var day = Today - new TimeSpan(i + NumberOfDays - extraDays, 0, 0, 0);

                    const int columnIndex = 1;
                    var rowIndex = extraDays - i;

                    AddGridItem(columnIndex, rowIndex, day.Day.ToString());

                    var index = 2;
                    foreach (var historyLog in historyLogs)
                    {
                        AddGridItem(index++, extraDays - i, day, historyLog.GetDayState(day), historyLog.GetToolTip(day));
                    }
                }
            }
            else
            {
                // Shrinking: drops one column per 22 pixels of overflow, rounding up so the grid
                // fits. For example, a 30-pixel overflow drops 2 columns. The count check never
                // removes the label column.
                double extraSpace = currentGridWidth - controlGrid.ActualWidth;
                int extraDays = 0;
                while (extraSpace > 0 && grid.ColumnDefinitions.Count > 1)
                {
                    extraSpace -= cellSize;
                    columnChange--;
                    extraDays++;
                    grid.ColumnDefinitions.RemoveAt(1);
                }
                // Removes the tracked items in the dropped columns (the oldest days), then shifts
                // the rest left. Items in column 0 are kept.
                var runoff = new List<UIElement>();
                foreach (var child in gridItems.Select(child => new { child, column = Grid.GetColumn(child) })
                    .Where(a => a.column > 0 && a.column <= extraDays).Select(a => a.child))
                {
                    runoff.Add(child);
                    grid.Children.Remove(child);
                }
                runoff.ForEach(child => gridItems.Remove(child));
                runoff.Clear();

                NumberOfDays -= extraDays;
                ShiftGridElements(-extraDays);
            }

            UpdateMonthText(MainController.Instance.ViewController.CurrentFormFactor.HorizontalFormFactor == FormFactorUnit.Normal);
            // The visible range has changed, so the month label, the Previous button state and the
            // header span are refreshed.
            PreviousButton.IsEnabled = Today.Date.AddDays(1 - NumberOfDays) > firstDate.Date;
            if (grid.ColumnDefinitions.Count > 1)
                Grid.SetColumnSpan(HeaderPanel, grid.ColumnDefinitions.Count - 1);
        }

        /// <summary>
        /// Moves every tracked item outside the label column by shift columns. The selected column
        /// and the last-scan column move as well, unless they are 0 (unset).
        /// </summary>
        private void ShiftGridElements(int shift)
        {
            foreach (var child in gridItems)
            {
                var column = Grid.GetColumn(child);
                if (column != 0)
                {
                    Grid.SetColumn(child, column + shift);
                }
            }

            if (selectedColumn != 0)
            {
                selectedColumn += shift;
            }

            if (LastScanColumn != 0)
            {
                LastScanColumn += shift;
            }
        }

        /// <summary>
        /// Builds the localized name and log for one category and registers it. For restore points
        /// it also subscribes to added and removed events so single cells can be redrawn.
        /// </summary>
        private void AddCategory(Categories category)
        {
            string name = null;
            CategoryHistoryLog log = null;
            switch (category)
            {
                case Categories.DefaultScan:
                    name = MeldanixLocalization.GetString("Category.hardware.scan");
                    log = new HardwareTestsHistoryLog(name, null, AppSetting.DEFAULT_SCRIPT_NAME.StringValue);
                    break;

                case Categories.HardwareTests:
                    name = AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.SystemHistory ? MeldanixLocalization.GetString("Category.system.scans") : MeldanixLocalization.GetString("Category.hardware.scan");
                    log = new HardwareTestsHistoryLog(name);
                    break;

                case Categories.Optimizations:
                    name = MeldanixLocalization.GetString("Category.optimizations");
                    log = new OptimizationsHistoryLog(name);
                    break;

                case Categories.SoftwareHardwareChanges:
                    name = MeldanixLocalization.GetString("Category.system.changes");
                    log = new SoftwareHardwareChangesHistoryLog(name);
                    break;

                case Categories.CriticalEvents:
                    name = MeldanixLocalization.GetString("Category.critical.events");
                    log = new CriticalEventsHistoryLog(name);
                    break;

                case Categories.Performance:
                    name = MeldanixLocalization.GetString("Category.performance");
                    log = new PerformanceHistoryLog(name);
                    break;

                case Categories.RestorePoints:
                    name = MeldanixLocalization.GetString("Category.restore.points");
                    var restorePointLog = new RestorePointsHistoryLog(name);
                    restorePointLog.RestorePointAdded += restorePointAdded;
                    restorePointLog.RestorePointRemoved += restorePointRemoved;
                    log = restorePointLog;
                    break;

                case Categories.SystemChanges:
                    name = MeldanixLocalization.GetString("Category.system.changes");
                    log = new SystemChangesHistoryLog(name);
                    break;
            }

            // A value outside the listed cases leaves both null, so nothing is added.
            if (log == null || name == null)
                return;
            AddCategory(name, log);
        }

        private int GetCategoryHistoryLogRowIndex(CategoryHistoryLog log)
        {
            return GetCategoryHistoryLogRowIndex(log.GetType());
        }

        /// <summary>
        /// Fixed row for each log type, checked by exact type. Hardware tests, used by both
        /// DefaultScan and HardwareTests, take row 2; the following rows move down one when
        /// OptimizationLogIncluded is true. Any other type gets the last row definition. SetupGrid
        /// places cells by list order from row 2, so labels and cells line up only when the
        /// category list follows this order.
        /// </summary>
        private int GetCategoryHistoryLogRowIndex(Type categoryHistoryLogType)
        {
            int optimization = OptimizationLogIncluded ? 1 : 0;
            if (categoryHistoryLogType == typeof(HardwareTestsHistoryLog))
                return 2;
            if (categoryHistoryLogType == typeof(OptimizationsHistoryLog))
                return 3;
            if (categoryHistoryLogType == typeof(SystemChangesHistoryLog))
                return 3 + optimization;
            if (categoryHistoryLogType == typeof(CriticalEventsHistoryLog))
                return 4 + optimization;
            if (categoryHistoryLogType == typeof(RestorePointsHistoryLog))
                return 5 + optimization;
            return grid.RowDefinitions.Count - 1;
        }

        /// <summary>
        /// Adds the log and draws its row band; records the first hardware-tests and
        /// critical-events rows; on the first build it also adds the row's text label.
        /// </summary>
        private void AddCategory(string title, CategoryHistoryLog log)
        {
            historyLogs.Add(log);
            int index = GetCategoryHistoryLogRowIndex(log);

            // Bands alternate by how many logs exist: the first, third and so on use the odd
            // style.
            var gridItem = new AccessibleBorder { Style = historyLogs.Count % 2 == 1 ? OddColorStyle : EvenColorStyle };
            grid.Children.Add(gridItem);
            Grid.SetRow(gridItem, index);
            Panel.SetZIndex(gridItem, -2);

            if (log is HardwareTestsHistoryLog && DefaultScanRow == 0)
            {
                DefaultScanRow = index;
            }

            if (log is CriticalEventsHistoryLog && BsodRow == 0)
            {
                BsodRow = index;
            }

            // Labels from the first build are kept, so later rebuilds only add the log and its row
            // band.
            if (constructed)
                return;
            TextBlock text = new AccessibleTextBlock
            {
                FontWeight = FontWeights.Regular,
                Padding = new Thickness(legendScriptlet.Padding.Left, 1, 5, 1),
                TextTrimming = TextTrimming.CharacterEllipsis,
                VerticalAlignment = VerticalAlignment.Center,
                Text = title,
                ToolTip = title
            };
            // In SystemHistory style the label width is capped by a configuration value, or 238
            // when that value does not parse as an integer.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.SystemHistory)
            {
                string maxTextWidth = PelviMex.Core.Instance.Configuration.GetAlternateSetting("cui", "ui.systemhistory.maxlabelwidth");
                int maxWidth;
                if (!int.TryParse(maxTextWidth, out maxWidth))
                {
                    Log.Debug("Failed to parse ui.systemhistory.maxlabelwidth: " + maxTextWidth);
                    maxWidth = 238;
                }
                text.MaxWidth = maxWidth;
            }
            grid.Children.Add(text);
            Grid.SetRow(text, index);
            Panel.SetZIndex(text, 1);
        }

        /// <summary>
        /// Row 2 maps to the first log; header, label and out-of-range rows give an empty string.
        /// </summary>
        private string GetCategoryName(int row)
        {
            var i = row - 2;
            if (i >= 0 && i < historyLogs.Count())
            {
                return historyLogs[i].LocalizedName;
            }
            return "";
        }

        /// <summary>
        /// Legend and accessibility text for a state; Clear and any state not listed give an empty
        /// string.
        /// </summary>
        private static string GetDayStateString(DayState ds)
        {
            switch (ds)
            {
                case DayState.Information:
                    return MeldanixLocalization.GetString("profilerlog.legend.information");
                case DayState.Healthy:
                    return MeldanixLocalization.GetString("profilerlog.legend.healthy");
                case DayState.Medium:
                    return MeldanixLocalization.GetString("profilerlog.legend.warning");
                case DayState.Critical:
                    return MeldanixLocalization.GetString("profilerlog.legend.critical");
                case DayState.TestIgnored:
                    return MeldanixLocalization.GetString("profilerlog.legend.testCancelled");
                case DayState.TestInterrupted:
                    return MeldanixLocalization.GetString("profilerlog.legend.testInterrupted");
                default://clear
                    return "";
            }
        }

        /// <summary>
        /// Sets the help text and link, then lays out six states in a three-row grid: icons in
        /// columns 0 and 2, with their labels in the column to the right.
        /// </summary>
        private void InitLegend()
        {
            helpTextBlock.Text = MeldanixLocalization.GetString("profilerlog.helpText");
            LegendLink.Inlines.Add(MeldanixLocalization.GetString("profilerlog.legend.link"));
            LegendLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("LegendLink", SubpageUpdates.Subpage)), LegendLink);
            LegendLink.Click += LegendLink_Click;
            
            for (int i = 0; i < 3; i++)
                legend.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

            AddLegendEntry(DayState.Information, GetDayStateString(DayState.Information), 0, 0);
            AddLegendEntry(DayState.Healthy, GetDayStateString(DayState.Healthy), 1, 0);
            AddLegendEntry(DayState.Medium, GetDayStateString(DayState.Medium), 2, 0);
            AddLegendEntry(DayState.Critical, GetDayStateString(DayState.Critical), 0, 2);
            AddLegendEntry(DayState.TestIgnored, GetDayStateString(DayState.TestIgnored), 1, 2);
            AddLegendEntry(DayState.TestInterrupted, GetDayStateString(DayState.TestInterrupted), 2, 2);
        }

        /// <summary>
        /// Runs the link's tagged action, then toggles the legend and swaps the right and down
        /// arrow indicators.
        /// </summary>
        private void LegendLink_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            if (Legend.IsVisible)
            {
                Legend.Visibility = Visibility.Collapsed;
                arrowright.Visibility = Visibility.Visible;
                arrowdown.Visibility = Visibility.Collapsed;
            }
            else
            {
                Legend.Visibility = Visibility.Visible;
                arrowright.Visibility = Visibility.Collapsed;
                arrowdown.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// The state must have an entry in dayStateToImageMap or the dictionary lookup throws;
        /// InitImageStateMap covers every state used here.
        /// </summary>
        private void AddLegendEntry(DayState dayState, string text, int row, int column)
        {
            var img = new Image
            {
                Source = dayStateToImageMap[dayState],
                Height = 18,
                Width = 18,
                Margin = new Thickness(5)
            };
            if (MeldanixLocalization.IsRTLLanguage)
                img.FlowDirection = FlowDirection.RightToLeft;

            TextBlock label = new AccessibleTextBlock
            {
                Text = text,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(5),
                SnapsToDevicePixels = true,
                TextTrimming = TextTrimming.CharacterEllipsis
            };

            Grid.SetColumn(img, column);
            Grid.SetRow(img, row);
            legend.Children.Add(img);

            Grid.SetColumn(label, column + 1);
            Grid.SetRow(label, row);
            legend.Children.Add(label);
        }

        /// <summary>
        /// Pages back by whole windows until the last diagnostic scan is visible, then forces a
        /// selection of the default scan row at the recorded last-scan column. Returns when no scan
        /// result exists.
        /// </summary>
        public void ShowLastScanResults()
        {
            var hardware = Core.Instance.SystemInformation.Hardware;
            var lastDiagnosticScan = hardware.LastDiagnosticResult();
            if (lastDiagnosticScan == null)
                return;

            var daysSinceScan = Today - lastDiagnosticScan.TimeStamp.Date;
            // Integer division rounds down to whole pages. With 15 days and a scan 20 days ago, 20
            // / 15 * 15 = 15, so Today moves back 15 days and the scan is 5 days before the new
            // last day.
            Today = Today.AddDays(-daysSinceScan.Days / NumberOfDays * NumberOfDays);
            OnGridItemClick(DefaultScanRow, LastScanColumn, LastDefaultScan, true);
        }

        /// <summary>
        /// Pages back by whole windows like ShowLastScanResults, then selects the critical-events
        /// row at the timestamp's column.
        /// </summary>
        public void ShowBsod(DateTime timestamp)
        {
            var daysSinceBsod = Today - timestamp.Date;
            Today = Today.AddDays(-daysSinceBsod.Days / NumberOfDays * NumberOfDays);
            daysSinceBsod = Today - timestamp.Date;
            // Today sits in column NumberOfDays, so a day d days earlier is in column NumberOfDays
            // - d. With 15 days and an event 20 days ago, Today moves back 15, leaving d = 5, so
            // the column is 10.
            OnGridItemClick(BsodRow, NumberOfDays - daysSinceBsod.Days, timestamp.Date, true);
        }

        /// <summary>
        /// Writes each month touched by the visible window, joined by slashes; small chooses
        /// abbreviated month names.
        /// </summary>
        private void UpdateMonthText(bool small)
        {
            string text = "";
            var minDate = (Today.AddDays(1 - NumberOfDays)).Date;
            DateTime curDate = minDate;

            // Steps one month at a time from the first visible day. The month check keeps Today's
            // month when the step lands past Today's day: from the 25th to the 8th of the next
            // month, the second step reaches the 25th of that month, which is past the 8th but
            // still in Today's month.
            while (curDate <= Today.Date || curDate.Month == Today.Month)
            {
                if (curDate != minDate)
                {
                    text += " / ";
                }
                // When the culture's year-month pattern has a comma, the short format gets one
                // too.
                if (small)
                {
                    string format = "MMM yyyy";
                    if (curDate.ToString("y").Contains(","))
                    {
                        format = "MMM, yyyy";
                    }

                    text += curDate.ToString(format);
                }
                else
                {
                    text += curDate.ToString("y");
                }
                curDate = curDate.AddMonths(1);
            }
            monthTextBlock.Text = text;
        }

        /// <summary>
        /// Replaces the category list and moves Today to the current time. On a new date this
        /// rebuilds the whole grid; on the same date it only reloads the logs.
        /// </summary>
        public void InitHistoryLogs(List<Categories> categories)
        {
            historyLogs.Clear();
            categories.ForEach(AddCategory);
            if (!constructed)
            {
                constructed = true;
            }
            Today = DateTime.Now;
        }

        /// <summary>
        /// Ignored tests and ignored scriptlets share the same image.
        /// </summary>
        private void InitImageStateMap()
        {
            dayStateToImageMap.Add(DayState.Clear, null);
            dayStateToImageMap.Add(DayState.Information, ImageManager.GetImage("historyreport\\history_report_blue"));
            dayStateToImageMap.Add(DayState.Critical, ImageManager.GetImage("historyreport\\history_report_red"));
            dayStateToImageMap.Add(DayState.Healthy, ImageManager.GetImage("historyreport\\history_report_green"));
            dayStateToImageMap.Add(DayState.Medium, ImageManager.GetImage("historyreport\\history_report_yellow"));
            dayStateToImageMap.Add(DayState.TestIgnored, ImageManager.GetImage("historyreport\\history_report_gray"));
            dayStateToImageMap.Add(DayState.TestInterrupted, ImageManager.GetImage("historyreport\\history_report_black"));
            dayStateToImageMap.Add(DayState.ScriptletIgnored, ImageManager.GetImage("historyreport\\history_report_gray"));
        }

        /// <summary>
        /// Loads every log for the visible window, from the start of the first day to the last
        /// millisecond of Today's date. Pre-caching starts 100 ms later.
        /// </summary>
        private void UpdateHistoryLogs()
        {
            var startDate = (Today.AddDays(1 - NumberOfDays)).Date;
            var endDate = Today.Date.AddDays(1).AddMilliseconds(-1);
            
            historyLogs.ForEach(x => x.UpdateLogs(eventDataStore, startDate, endDate));

            // A new one-shot timer per call; RunBackgroundWorker restarts it every 100 ms until
            // the worker is free, so calls that overlap queue up instead of failing while the
            // worker is busy.
            var backgroundWorkerEvent = new Timer(100) { AutoReset = false };
            backgroundWorkerEvent.Elapsed += delegate { RunBackgroundWorker(backgroundWorkerEvent); };
            backgroundWorkerEvent.Start();
        }

        private void RunBackgroundWorker(Timer t)
        {
            // The lock stops two timers from seeing the worker idle together and both starting it.
            lock (backgroundWorker)
            {
                if (backgroundWorker.IsBusy)
                {
                    t.Start();
                }
                else
                {
                    t.Stop();
                    backgroundWorker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Removes every tracked element, including highlight borders, then draws the day header
        /// row and one cell per log per day. Today goes in column NumberOfDays and the oldest day
        /// in column 1.
        /// </summary>
        private void SetupGrid(bool clearContents)
        {
            foreach (var child in gridItems)
            {
                grid.Children.Remove(child);
            }
            gridItems.Clear();

            if (clearContents)
            {
                innercontent.Children.Clear();
            }

            for (var i = NumberOfDays - 1; i >= 0; i--)
            {
                var day = Today - new TimeSpan(i, 0, 0, 0);

                const int columnIndex = 1;
                var rowIndex = NumberOfDays - i;

                // The constant 1 is passed as the row argument, so day numbers go in header row 1
                // and the day's position becomes its column.
                AddGridItem(columnIndex, rowIndex, day.Day.ToString());

                var index = 2;
                foreach (var historyLog in historyLogs)
                {
                    AddGridItem(index++, NumberOfDays - i, day, historyLog.GetDayState(day), historyLog.GetToolTip(day));
                }
            }
        }


        /// <summary>
        /// Runs on the worker thread. It takes the log list, Today and the day count on the UI
        /// thread, then pre-caches each non-clear day, oldest first.
        /// </summary>
        private void PreCacheData(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;
            List<CategoryHistoryLog> logs = null;
            DateTime todaySnapshot = default(DateTime);
            int numberOfDays = 0;
            // Taking a snapshot on the dispatcher stops a page change or resize during the loop
            // from changing the list or range being walked.
            Dispatcher.Invoke(new Action(() =>
            {
                logs = historyLogs.ToList();
                todaySnapshot = Today;
                numberOfDays = NumberOfDays;
            }));
            for (var i = numberOfDays - 1; i >= 0; i--)
            {
                var day = todaySnapshot - new TimeSpan(i, 0, 0, 0);

                foreach (var log in logs)
                {
                    // Checked before each log, so a page change stops the work quickly and marks
                    // it as cancelled.
                    if (worker != null && worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    if (log.GetDayState(day) != DayState.Clear)
                        log.PreCacheDay(day, worker);
                }
            }
        }

        /// <summary>
        /// Header cell: a centered text block over a background border, both tracked so rebuilds
        /// remove them.
        /// </summary>
        private void AddGridItem(int row, int column, string text)
        {
            var tileText = new AccessibleTextBlock
            {
                Text = text,
                HorizontalAlignment = HorizontalAlignment.Center,
                FontWeight = FontWeights.Regular,
                Padding = new Thickness(0, 3, 0, 1)
            };

            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.HistoryReport)
                tileText.Style = UIElementHelper.FindResource("HistoryHeaderText") as Style;

            AddGridItemImp(row, column);
            grid.Children.Add(tileText);
            Grid.SetRow(tileText, row);
            Grid.SetColumn(tileText, column);
            Panel.SetZIndex(tileText, 1);
            gridItems.Add(tileText);
        }

        /// <summary>
        /// Builds one clickable 22-pixel cell showing the state icon, replacing anything already at
        /// that row and column. Non-clear cells also get a tooltip, Enter and Space handling, a tab
        /// stop and spoken text.
        /// </summary>
        private void AddGridItem(int row, int column, DateTime day, DayState dayState, HistoryToolTip toolTip)
        {
            OverriddenAccessibleLabel l = new OverriddenAccessibleLabel();
            l.Width = cellSize;
            l.Height = cellSize;
            l.Padding = new Thickness(2);
        
            l.Content = new Image
                        {
                            Source = dayStateToImageMap[dayState],
                            Stretch = System.Windows.Media.Stretch.UniformToFill,
                            FlowDirection = MeldanixLocalization.IsRTLLanguage ? FlowDirection.RightToLeft : FlowDirection.LeftToRight
                        };
            // Only cells that have data show the hand cursor.
            l.Cursor = dayState == DayState.Clear ? Cursors.Arrow : Cursors.Hand;
            l.Focusable = true;
            // The name includes row, date and state, and becomes the name of the tagged subpage
            // action.
            l.Name = "GridItem_" + row + "_" + day.ToString("Mddyyyy") + "_" + dayState;
            l.FocusVisualStyle = UIElementHelper.FindResource("ButtonFocusStyle") as Style;

            l.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(l.Name, SubpageUpdates.Subpage)), l);
            // The row is captured when the cell is built, but the column is read when the event
            // fires, because ShiftGridElements moves cells after they are created.
            l.MouseLeftButtonUp += (a, b) => SelectGridItem(row, day, l);
            l.MouseEnter += (a, b) => OnGridItemHover(row, Grid.GetColumn(l));
            l.MouseLeave += l_MouseLeave;

            // Keeps the newest non-clear day of the default scan row, together with the column it
            // was drawn in.
            if (row == DefaultScanRow && day > LastDefaultScan && dayState != DayState.Clear)
            {
                LastDefaultScan = day;
                LastScanColumn = column;
            }

            if (dayState != DayState.Clear)
            {
                HistoryToolTip.AddToolTip(l, toolTip);
                l.KeyDown += (s, e) => SelectGridItem(row, day, e, l);

                KeyboardNavigation.SetIsTabStop(l, true);
                
                l.OverriddenContent = day.ToLongDateString() + ". " + GetCategoryName(row) +". " +GetDayStateString(dayState);
            }

            // Removes every child at this cell from the grid, highlights included; the hover and
            // selection methods add highlights back when they are missing.
            foreach (var child in grid.Children.Cast<UIElement>().Where(e => Grid.GetRow(e) == row && Grid.GetColumn(e) == column).ToArray())
            {
                grid.Children.Remove(child);
            }

            AddGridItemImp(row, column);
            grid.Children.Add(l);
            Grid.SetRow(l, row);
            Grid.SetColumn(l, column);
            Panel.SetZIndex(l, 1);
            gridItems.Add(l);
        }

        /// <summary>
        /// Keyboard selection reacts only to Enter and Space.
        /// </summary>
        private void SelectGridItem(int row, DateTime day, KeyEventArgs e, OverriddenAccessibleLabel l)
        {
            if (e.Key != Key.Return && e.Key != Key.Space)
                return;

            ElementTagHelper.ExecuteActionOfTaggedElement(l);
            OnGridItemClick(row, Grid.GetColumn(l), day, false);
        }

        private void SelectGridItem(int row, DateTime day, OverriddenAccessibleLabel l)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(l);
            OnGridItemClick(row, Grid.GetColumn(l), day, false);
        }

        /// <summary>
        /// Hides the hover highlights but leaves them in the grid, ready for the next hover.
        /// </summary>
        private void l_MouseLeave(object sender, MouseEventArgs e)
        {
            hoverRowHighlight.Visibility = Visibility.Hidden;
            hoverColumnHighlight.Visibility = Visibility.Hidden;
            hoverItemHighlight.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Background border for a cell: odd rows use the even style, and row 1 uses the header
        /// style in HistoryReport style. Z-index -2 keeps it under highlights (-1) and cells (1).
        /// </summary>
        private void AddGridItemImp(int row, int column)
        {
            var gridItem = new AccessibleBorder { Style = (row % 2 == 1) ? EvenColorStyle : OddColorStyle };

            if (row == 1)
                gridItem.Style = (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.HistoryReport) ? HeaderColorStyle : OddColorStyle;

            Grid.SetRow(gridItem, row);
            Grid.SetColumn(gridItem, column);
            Panel.SetZIndex(gridItem, -2);

            grid.Children.Add(gridItem);
            gridItems.Add(gridItem);
        }

        /// <summary>
        /// Adds the three hover borders to the grid and to the tracked list when they are missing,
        /// then places them on the label column of the row, the header row of the column, and the
        /// cell.
        /// </summary>
        private void OnGridItemHover(int row, int column)
        {
            if (!grid.Children.Contains(hoverItemHighlight))
            {
                Panel.SetZIndex(hoverItemHighlight, -1);
                grid.Children.Add(hoverItemHighlight);
            }
            if (!gridItems.Contains(hoverItemHighlight))
            {
                gridItems.Add(hoverItemHighlight);
            }

            if (!grid.Children.Contains(hoverColumnHighlight))
            {
                Panel.SetZIndex(hoverColumnHighlight, -1);
                grid.Children.Add(hoverColumnHighlight);
            }
            if (!gridItems.Contains(hoverColumnHighlight))
            {
                gridItems.Add(hoverColumnHighlight);
            }

            if (!grid.Children.Contains(hoverRowHighlight))
            {
                Panel.SetZIndex(hoverRowHighlight, -1);
                grid.Children.Add(hoverRowHighlight);
            }
            if (!gridItems.Contains(hoverRowHighlight))
            {
                gridItems.Add(hoverRowHighlight);
            }

            hoverRowHighlight.Visibility = Visibility.Visible;
            hoverColumnHighlight.Visibility = Visibility.Visible;
            hoverItemHighlight.Visibility = Visibility.Visible;

            Grid.SetRow(hoverRowHighlight, row);
            Grid.SetColumn(hoverRowHighlight, 0);
            Grid.SetRow(hoverColumnHighlight, 1);
            Grid.SetColumn(hoverColumnHighlight, column);
            Grid.SetRow(hoverItemHighlight, row);
            Grid.SetColumn(hoverItemHighlight, column);
        }

        /// <summary>
        /// Selects a cell and fills the detail panel. Clicks on the header row, on the label
        /// column, or on the already selected cell are ignored unless forceReselect is set.
        /// </summary>
        private void OnGridItemClick(int row, int column, DateTime day, bool forceReselect)
        {
            if (!forceReselect && (row < 2 || column == 0 || (row == selectedRow && column == selectedColumn)))
                return;

            if (innercontent == null)
                return;

            selectedDay = day;
            MainController.Instance.ViewController.SetCursor(CursorTypes.Wait);
            innercontent.Children.Clear();
            ContentBorder.Visibility = Visibility.Visible;
            Legend.Visibility = Visibility.Collapsed;
            arrowright.Visibility = Visibility.Visible;
            arrowdown.Visibility = Visibility.Collapsed;

            HighlightSelectedDay(row, column);
            // The pre-increment makes the log at list position row - 2 match, so row 4 fills the
            // panel with the third log's entries for that day.
            var index = 1;
            foreach (var child in historyLogs.Where(log => ++index == row).SelectMany(log => log.GetHistoryEntries(day).OfType<UIElement>()))
            {
                innercontent.Children.Add(child);
            }

            MainController.Instance.ViewController.SetCursor(CursorTypes.Arrow);
        }

        /// <summary>
        /// Adds the selection borders when they are missing, places them on the row label, the
        /// column header and the cell, and stores the selection.
        /// </summary>
        private void HighlightSelectedDay(int row, int column)
        {
            if (!grid.Children.Contains(selectedItemHighlight))
            {
                // A very high z-index keeps the selected-cell border above cells and hover
                // borders.
                Panel.SetZIndex(selectedItemHighlight, 6000);
                grid.Children.Add(selectedItemHighlight);
            }
            if (!gridItems.Contains(selectedItemHighlight))
            {
                gridItems.Add(selectedItemHighlight);
            }

            if (!grid.Children.Contains(selectedColumnHighlight))
            {
                grid.Children.Add(selectedColumnHighlight);
            }
            if (!gridItems.Contains(selectedColumnHighlight))
            {
                gridItems.Add(selectedColumnHighlight);
            }

            if (!grid.Children.Contains(selectedRowHighlight))
            {
                grid.Children.Add(selectedRowHighlight);
            }
            if (!gridItems.Contains(selectedRowHighlight))
            {
                gridItems.Add(selectedRowHighlight);
            }

            Grid.SetRow(selectedColumnHighlight, 1);
            Grid.SetColumn(selectedColumnHighlight, column);
            selectedColumn = column;
            Grid.SetRow(selectedRowHighlight, row);
            Grid.SetColumn(selectedRowHighlight, 0);
            selectedRow = row;

            Grid.SetRow(selectedItemHighlight, selectedRow);
            Grid.SetColumn(selectedItemHighlight, selectedColumn);
        }

        /// <summary>
        /// Cancels pre-caching, moves back one window through the Today setter (which rebuilds the
        /// grid and clears the details), then clears the selection.
        /// </summary>
        private void PreviousButton_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            if (backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();
            }
            Today = Today.AddDays(-NumberOfDays);
            selectedColumn = 0;
            selectedRow = 0;
            selectedDay = DateTimeUtility.GetMinUtcDateTime();
        }

        /// <summary>
        /// Same as Previous but forward; the setter clamps any date past today to the current time.
        /// </summary>
        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            if (backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();
            }
            Today = Today.AddDays(NumberOfDays);
            selectedColumn = 0;
            selectedRow = 0;
            selectedDay = DateTimeUtility.GetMinUtcDateTime();
        }

        /// <summary>
        /// Keeps the timeline current. On the same date it refreshes today's cells at most once
        /// every 10 seconds; otherwise it jumps to the current date only when that date is within
        /// NumberOfDays after the last shown day, so an older page stays in place.
        /// </summary>
        public void UpdateToday()
        {
            var now = DateTime.Now;
            if (Today.Date == now.Date)
            {
                if (Today.AddSeconds(10) < now)
                {
                    int index = 2;
                    bool addedItem = false;
                    int newIndex = 2;
                    foreach (var historyLog in historyLogs)
                    {
                        if (historyLog.UpdateTodaysLogs(eventDataStore, Today, now))
                        {
                            var dayState = historyLog.GetDayState(now);
                            newIndex = index;
                            AddGridItem(newIndex, NumberOfDays, now, dayState, historyLog.GetToolTip(now));
                            addedItem = true;
                        }
                        index++;
                    }

                    if (addedItem)
                    {
                        OnGridItemClick(newIndex, NumberOfDays, now, true);
                    }
                    // Same date, so the setter only reloads the logs, and the 10-second interval
                    // restarts from now.
                    Today = now;
                }
            }
            else if (Today.Date.AddDays(NumberOfDays) > now.Date)
            {
                // The date differs, so the setter rebuilds the grid around the current date.
                Today = now;
            }
            // Refreshes the snapshot that the Save button writes, for the configured customer
            // only.
            if (PelviMex.Core.Instance.Configuration.Customer == "veldarex")
            {
                sc = new SysinfoContent();
            }
        }

        /// <summary>
        /// Redraws one restore-point cell after a removal: Clear when UpdatedDayState is true,
        /// otherwise the ignored state. The details are refreshed if that cell is selected.
        /// </summary>
        private void restorePointRemoved(object sender, RestorePointsHistoryLog.RestorePointEventArgs e)
        {
            var index = GetCategoryHistoryLogRowIndex(typeof(RestorePointsHistoryLog));

            for (var i = 0; i < gridItems.Count; i++)
            {
                // DayIndex plus one gives the grid column, since column 0 holds labels. Only the
                // first matching tracked item is removed, and the selection border is skipped.
                if (Grid.GetColumn(gridItems[i]) == e.DayIndex + 1 && Grid.GetRow(gridItems[i]) == index && gridItems[i] != selectedItemHighlight)
                {
                    grid.Children.Remove(gridItems[i]);
                    gridItems.RemoveAt(i);
                    break;
                }
            }

            // The tooltip comes from the last log in the list.
            AddGridItem(index, e.DayIndex + 1, e.RestorePoint.Time.Date, e.UpdatedDayState ? DayState.Clear : DayState.TestIgnored, historyLogs[historyLogs.Count - 1].GetToolTip(e.RestorePoint.Time.Date));

            if (selectedRow == index && selectedColumn == e.DayIndex + 1)
                OnGridItemClick(selectedRow, selectedColumn, e.RestorePoint.Time.Date, true);          
        }

        /// <summary>
        /// Redraws one restore-point cell as Information after a restore point is added, and
        /// refreshes the details if that cell is selected.
        /// </summary>
        private void restorePointAdded(object sender, RestorePointsHistoryLog.RestorePointEventArgs e)
        {
            var index = GetCategoryHistoryLogRowIndex(typeof(RestorePointsHistoryLog));

            for (var i = 0; i < gridItems.Count; i++)
            {
                if (Grid.GetColumn(gridItems[i]) == e.DayIndex + 1 && Grid.GetRow(gridItems[i]) == index && gridItems[i] != selectedItemHighlight)
                {
                    grid.Children.Remove(gridItems[i]);
                    gridItems.RemoveAt(i);
                    break;
                }
            }

            // The tooltip comes from the last log in the list, as in restorePointRemoved.
            AddGridItem(index, e.DayIndex + 1, e.RestorePoint.Time.Date, DayState.Information, historyLogs[historyLogs.Count - 1].GetToolTip(e.RestorePoint.Time.Date));

            if (selectedRow == index && selectedColumn == e.DayIndex + 1)
                OnGridItemClick(selectedRow, selectedColumn, e.RestorePoint.Time.Date, true);
        }

    }
}
