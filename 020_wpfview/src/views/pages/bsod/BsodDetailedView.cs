/*
 * Builds a detail page for one crash record. The constructor fills a two-column grid with label
 * and value rows for the crash's shared details and for one chosen occurrence, then adds one
 * TaskView per troubleshooting task. The value text blocks for the chosen occurrence are kept in
 * fields, so changeTime_Click can rewrite them in place when the user picks an earlier occurrence
 * from the same day. Links to earlier occurrences on other dates run an action instead.
 * UpdatePreviousInstances rebuilds the list of up to two earlier-occurrence links after each
 * change. When the page style is not ModernUi, margins are adjusted and a separator row follows
 * each detail row and each task row.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using PelviMex;
using PelviMex.Actions;
using PelviMex.SystemInformation;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using UserControl = System.Windows.Controls.UserControl;
using meldanix.models.properties;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers;
using wpfview.views.pages.performanceandhistory;

namespace wpfview.views.pages.bsod
{
    public partial class BsodDetailedView : UserControl, IHistoryEntry
    {
        private readonly IBsod bsod;
        /// <summary>
        /// The occurrence whose values are shown. changeTime_Click replaces it, and the
        /// earlier-occurrence links are computed relative to it.
        /// </summary>
        private IBsodOccurrence currentBsodInView;
        /// <summary>
        /// Holds the earlier-occurrence links; UpdatePreviousInstances clears and refills its
        /// inlines each time.
        /// </summary>
        private readonly TextBlock previousLinks;
        /// <summary>
        /// These value blocks are kept because they show per-occurrence data that changeTime_Click
        /// must rewrite in place.
        /// </summary>
        private readonly TextBlock currentDateText;
        private readonly TextBlock currentReportIdText;
        private readonly TextBlock currentParametersText;
        private readonly TextBlock currentDevice;
        private readonly TextBlock currentDriver;
        
        /// <summary>
        /// Only loads the XAML, sets the title and applies style-dependent margins; the private
        /// constructor runs it first through this().
        /// </summary>
        public BsodDetailedView()
        {
            InitializeComponent();
            this.Title.Text = MeldanixLocalization.GetString("bsod.title");

            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() != PageStyle.ModernUi)
            {
                DetailsContainer.Margin = TasksContainer.Margin = new Thickness(0, 0, 0, 0);
                Title.Margin = new Thickness(10, 3, 5, 3);
                DetailsTitle.Margin = TasksTitle.Margin = new Thickness(20, 3, 5, 3);
            }
        }

        /// <summary>
        /// First throws InvalidOperationException when no occurrence has exactly this timestamp, so
        /// the caller must pass a timestamp taken from bsod.Occurences.
        /// </summary>
        public BsodDetailedView(IBsod bsod, DateTime timestamp) : this(bsod, bsod.Occurences.First(o => o.Timestamp == timestamp))
        {
        }

        private BsodDetailedView(IBsod bsod, IBsodOccurrence bsodInView) : this()
        {
            this.bsod = bsod;
            currentBsodInView = bsodInView;
            DetailsTitle.Text = MeldanixLocalization.GetString("detailedInformation");
            
            AddDetailRow(MeldanixLocalization.GetString("bsod.label.cause"), GetValueOrUnknown(bsod.Cause));
            currentDateText = CreateValueTextBlock(currentBsodInView.Timestamp.ToLocalTime().ToString("f"));
            AddDetailRow(MeldanixLocalization.GetString("homepage.messages.date"), currentDateText);
            // The bug check code comes from the crash itself rather than the occurrence, so its
            // block is not kept for later updates.
            AddDetailRow(MeldanixLocalization.GetString("bsod.label.bugcheckcode"), bsod.BugCheck);
            currentParametersText = CreateValueTextBlock(currentBsodInView.BugCheckParameters);
            AddDetailRow(MeldanixLocalization.GetString("bsod.label.bugcheckparams"), currentParametersText);

            currentDriver = CreateValueTextBlock(currentBsodInView.Driver);
            AddDetailRow(MeldanixLocalization.GetString("bsod.label.driver"), currentDriver);

            // The driver version row exists only when the first occurrence has a version. Its
            // block is not stored, so switching occurrences leaves it unchanged.
            if (!string.IsNullOrEmpty(currentBsodInView.DriverVersion))
            {
                var driverVersion = CreateValueTextBlock(currentBsodInView.DriverVersion);
                AddDetailRow(MeldanixLocalization.GetString("bsod.label.driver.version"), driverVersion);
            }
            currentDevice = CreateValueTextBlock(currentBsodInView.Device);
            AddDetailRow(MeldanixLocalization.GetString("bsod.label.device"), currentDevice);

            currentReportIdText = CreateValueTextBlock(currentBsodInView.ReportId);
            AddDetailRow(MeldanixLocalization.GetString("bsod.label.reportid"), currentReportIdText);

            // Must be created before AddOccurencesLinks, because UpdatePreviousInstances writes
            // into it.
            previousLinks = new TextBlock() { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(5, 3, 5, 3) };
            AddOccurencesLinks();

            TasksTitle.Text = MeldanixLocalization.GetString("bsod.troubleshooting.steps");
            // Ascending order reversed puts the highest priority first; for example, priorities 1,
            // 3, 2 become 3, 2, 1.
            foreach (var task in bsod.Tasks.OrderBy(task => task.Priority).Reverse().ToList())
                AddTaskRow(task);            
        }

        /// <summary>
        /// Lists only occurrences earlier than the current one, in Occurences order. With four
        /// earlier ones the result is "A, B,..."; with none it is " - ".
        /// </summary>
        private void UpdatePreviousInstances()
        {
            var series = 0;
            previousLinks.Inlines.Clear();
            if (this.bsod.Occurences.Count() > 1)
                foreach (var occurrence in this.bsod.Occurences.Where(occurrence => occurrence.Timestamp < currentBsodInView.Timestamp))
                {
                    // The ellipsis is appended only when a third earlier occurrence exists.
                    if (series >= 2)
                    {
                        previousLinks.Inlines.Add(new Span(new Run(",...")));
                        break;
                    }

                    var link = new AccessibleHyperlink();
                    link.Inlines.Add(occurrence.Timestamp.ToLocalTime().ToString("f"));
                    // A comma goes before every link except the first.
                    if (previousLinks.Inlines.Count != 0)
                        previousLinks.Inlines.Add(new Span(new Run(", ")));

                    // A same-day occurrence switches the view in place. Its key is the local
                    // timestamp formatted with en-US culture, which changeTime_Click parses and
                    // compares as a string.
                    if (occurrence.Timestamp.Date == currentBsodInView.Timestamp.Date)
                    {
                        link.Tag = ElementTagHelper.CreateFromElement(
                            new ElementTagWithActionAndStringKey(new SubpageSimple("ChangeDate", SubpageUpdates.DetailTwo, ""), occurrence.Timestamp.ToLocalTime().ToString(new CultureInfo("en-US", false))),
                            link);
                        link.Click += changeTime_Click;
                    }
                    else
                    {
                        // An occurrence on another day gets an action that opens the performance
                        // and history page at that local time.
                        link.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateShowPerformanceAndConfigurationHistoryPage(occurrence.Timestamp.ToLocalTime())), link);
                        link.Click += link_Click;
                    }

                    previousLinks.Inlines.Add(link);
                    series++;
                }

            if (series == 0)
                previousLinks.Inlines.Add(new Span(new Run(" - ")));
        }

        /// <summary>
        /// Called once from the constructor; later refreshes rewrite previousLinks inside the same
        /// row.
        /// </summary>
        private void AddOccurencesLinks()
        {           
            UpdatePreviousInstances();
            AddDetailRow(MeldanixLocalization.GetString("bsod.previous.instances"), previousLinks);
        }

        /// <summary>
        /// Runs the link's tagged action first; if the key does not parse, it returns before
        /// anything else is updated.
        /// </summary>
        private void changeTime_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            DateTime bsodTime;
            if(!DateTimeParser.TryParseDateWithUSCulture(ElementTagHelper.MELDANIXStringKeyFromTaggedElement(sender), out bsodTime))
                return;

            // Each TaskView is told the new time even if no occurrence string matches below.
            TasksContainer.Children.OfType<TaskView>().ToList().ForEach(x => x.UpdateBsodInView(bsodTime));

            // Matches by the same en-US string used to build the key. The ?? keeps the previous
            // occurrence when nothing matches.
            currentBsodInView = this.bsod.Occurences.FirstOrDefault(bsodOccurrence => bsodOccurrence.Timestamp.ToLocalTime().ToString(new CultureInfo("en-US", false)) == ElementTagHelper.MELDANIXStringKeyFromTaggedElement(sender)) ?? currentBsodInView;
            if (currentBsodInView != null)
            {
                // GetValueOrUnknown gives the same fallback text the constructor used.
                currentDateText.Text = GetValueOrUnknown(currentBsodInView.Timestamp.ToLocalTime().ToString("f"));
                currentParametersText.Text = GetValueOrUnknown(currentBsodInView.BugCheckParameters);
                currentReportIdText.Text = GetValueOrUnknown(currentBsodInView.ReportId);
                currentDevice.Text = GetValueOrUnknown(currentBsodInView.Device);
                currentDriver.Text = GetValueOrUnknown(currentBsodInView.Driver);
            }

            // Rebuilt because which occurrences count as earlier depends on the new current
            // occurrence.
            UpdatePreviousInstances();

        }

        private static void link_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        /// <summary>
        /// Appends one row with the label in column 0 and the value in column 1. In non-ModernUi
        /// styles the label is indented and a separator row is added, so the grid grows by two rows
        /// per call.
        /// </summary>
        private void AddDetailRow(string label, UIElement value)
        {
            DetailsContainer.RowDefinitions.Add(new RowDefinition());

            var tb = new AccessibleTextBlock
                         {
                             TextWrapping = TextWrapping.Wrap,
                             Text = label,
                             Margin = new Thickness(5, 3, 5, 3),
                             Style = UIElementHelper.FindResource(typeof(AccessibleTextBlock)) as Style
                         };
            DetailsContainer.Children.Add(tb);
            // Count - 1 is the row just added above.
            Grid.SetRow(tb,DetailsContainer.RowDefinitions.Count -1);

            DetailsContainer.Children.Add(value);
            Grid.SetRow(value, DetailsContainer.RowDefinitions.Count -1);
            Grid.SetColumn(value, 1);

            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.ModernUi)
            {
                return;    
            }

            tb.Margin = new Thickness(30, 3, 5, 3);

            AddSeparator(DetailsContainer);
        }


        private void AddDetailRow(string label, string value)
        {
            TextBlock textBlock = CreateValueTextBlock(value);
            AddDetailRow(label, textBlock);
        }


        /// <summary>
        /// Each TaskView starts with the occurrence shown at construction time and the crash's key.
        /// </summary>
        private void AddTaskRow(ITask task)
        {
            TasksContainer.RowDefinitions.Add(new RowDefinition());
            var taskView = new TaskView(task, currentBsodInView.Timestamp, this.bsod.Key);
            TasksContainer.Children.Add(taskView);
            Grid.SetRow(taskView, TasksContainer.RowDefinitions.Count - 1);
            if(AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>()==PageStyle.ModernUi)
                return;
            taskView.Margin = new Thickness(1, 0, 0, 0);
            AddSeparator(TasksContainer);
        }

        /// <summary>
        /// Adds its own row, spanning every defined column, or only the default column when none
        /// are defined.
        /// </summary>
        private static void AddSeparator(Grid grid)
        {
            grid.RowDefinitions.Add(new RowDefinition());
            var separator = new AccessibleBorder();
            grid.Children.Add(separator);
            Grid.SetRow(separator, grid.RowDefinitions.Count - 1);
            if (grid.ColumnDefinitions.Count > 0)
                Grid.SetColumnSpan(separator, grid.ColumnDefinitions.Count);
        }

        private static TextBlock CreateValueTextBlock(string value)
        {
            return new AccessibleTextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                Margin = new Thickness(5, 3, 5, 3),
                Text = GetValueOrUnknown(value),
                Style = UIElementHelper.FindResource(typeof(AccessibleTextBlock)) as Style
            };
        }

        /// <summary>
        /// Null and empty both map to the localized unknown text.
        /// </summary>
        private static string GetValueOrUnknown(string value)
        {
            return string.IsNullOrEmpty(value) ? MeldanixLocalization.GetString("bsod.cause.unknown") : value;
        }
    }
}
