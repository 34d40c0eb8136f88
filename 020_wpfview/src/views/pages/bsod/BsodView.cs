/*
 * Builds one expandable entry for a crash record. Its title shows the first occurrence's local
 * time in the current UI culture, plus a localized note with the latest time and the count when
 * the crash recurred. Its body lists the record's tasks, highest priority first, each in a
 * TaskView on its own grid row. Each TaskView's completion event rechecks every task against the
 * occurrence at currentBsodInView, and once all are done the entry is struck through, greyed,
 * collapsed and disabled. Title clicks and expansions submit tracking data, and a details link
 * opens the history page at that occurrence's time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.SystemInformation;
using PelviMex.Utilities.Ui;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using meldanix.models.properties;
using PelviMex.Utilities.Tracking;
using PelviMex.View;

namespace wpfview.views.pages.bsod
{
    public partial class BsodView
    {



        private readonly IBsod bsod;
        /// <summary>
        /// Index into Occurences of the occurrence whose timestamp drives task completion checks
        /// and the details link; the constructor sets it to 0.
        /// </summary>
        private readonly int currentBsodInView;

        private BsodView()
        {
            InitializeComponent();
        }

        public BsodView(IBsod bsod)
            : this()
        {
            this.bsod = bsod;

            // First() throws on an empty sequence, so the record must have at least one
            // occurrence; "first" here means enumeration order, not the earliest timestamp.
            var firstOccurrenceLocalTime = bsod.Occurences.First().Timestamp.ToLocalTime();
            currentBsodInView = 0;
            var occurrenceCount = bsod.Occurences.Count();

            var expanderTitle = firstOccurrenceLocalTime.ToString("f", CultureInfo.CurrentUICulture);
            var expanderSubTitle = bsod.Cause;

            if (occurrenceCount > 1)
            {
                // The latest occurrence is found by sorting descending, so unlike the title's time
                // it does not depend on enumeration order.
                DateTime mostRecentOccurrenceLocalTime = bsod.Occurences.OrderByDescending(x => x.Timestamp).ToList().First().Timestamp.ToLocalTime();

                switch (occurrenceCount)
                {
                    case 2:
                        expanderTitle += " " + MeldanixLocalization.GetString("bsod.occured.twice").Replace("{time}", mostRecentOccurrenceLocalTime.ToString("f", CultureInfo.CurrentUICulture));
                        break;
                    case 3:
                        expanderTitle += " " + MeldanixLocalization.GetString("bsod.occured.three.times").Replace("{time}", mostRecentOccurrenceLocalTime.ToString("f", CultureInfo.CurrentUICulture));
                        break;
                    default:
                        // For four or more occurrences, {otherTimes} gets the count minus 2, e.g.
                        // 5 occurrences gives 3, since the first and latest are already shown as
                        // times.
                        expanderTitle += " " + MeldanixLocalization.GetString("bsod.occured.many.times")
                            .Replace("{time}", mostRecentOccurrenceLocalTime.ToString("f", CultureInfo.CurrentUICulture))
                            .Replace("{otherTimes}", (occurrenceCount - 2).ToString(CultureInfo.CurrentUICulture));
                        break;
                }
            }

            // Classic style uses 14pt title and details text with tighter margins; the other style
            // uses a 16pt bold title.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CLASSIC_UI)
			{
				ExpanderTitle.FontSize = DetailsBlock.FontSize = 14;
				DetailsBlock.Margin = new Thickness(0, 0, 10, 0);
				taskGrid.Margin = new Thickness(0, 10, 10, 10);
			}
			else
			{
				ExpanderTitle.FontSize = 16;
				ExpanderTitle.FontWeight = FontWeights.Bold;
			}

            var expanderTitleLink = new AccessibleHyperlink();
		    expanderTitleLink.Inlines.Add(expanderTitle);
            // The element name is derived from bsod.Key through NameUtility so it stays a valid
            // element name.
            Name = "BsodExpander_" + PelviMex.Utilities.Ui.NameUtility.GetValidName(bsod.Key);
            
            //Track clicking and viewing events in here too, so mouse/keyboard shortcuts are accounted for
            expanderTitleLink.Click += expanderTitleLink_Click;
            
            ExpanderTitle.Inlines.Add(expanderTitleLink);
            ExpanderSubTitle.Text = expanderSubTitle;

            ExpanderSubTitle2.Text = MeldanixLocalization.GetString("bsod.complete.tasks");

            DetailsLink.Inlines.Add(MeldanixLocalization.GetString("detailedInformation"));
            TroubleShootText.Inlines.Add(new Run(MeldanixLocalization.GetString("bsod.troubleshooting.steps")));
            // Ascending OrderBy followed by Reverse yields descending priority; tasks with equal
            // priority come out in the reverse of their original order.
            List<ITask> tasks = bsod.Tasks.OrderBy(task => task.Priority).Reverse().ToList();

            var j = 0;
            foreach (var task in tasks)
            {
                // Each task gets a new auto-height row, so Count - 1 is that task's row index.
                taskGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

                var taskView = new TaskView(task, firstOccurrenceLocalTime, bsod.Key);
                taskView.TaskCompleted += ChildTaskView_Clicked;

                if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CLASSIC_UI)  taskView.FontSize = 14;
                else taskView.FontSize = 13.3;

                Grid.SetRow(taskView, taskGrid.RowDefinitions.Count - 1);

                var justBorder = new AccessibleBorder();
                // Only odd rows get a styled border, giving alternating row backgrounds; even rows
                // still get an unstyled border.
                if (j % 2 == 1)
                {

                    justBorder.Style = (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CLASSIC_UI) ? UIElementHelper.FindResource("TableRowBorderWhite") as Style : UIElementHelper.FindResource("TableRowBorderAlt") as Style;
                    

                }
                Grid.SetColumnSpan(justBorder, 2);
                Grid.SetRow(justBorder, taskGrid.RowDefinitions.Count - 1);
                // The border is added before the TaskView so it is drawn beneath it in the same
                // cell.
                taskGrid.Children.Add(justBorder);


                taskGrid.Children.Add(taskView);
                j++;
            }

            // The action captures the occurrence time now, so the link's target is fixed when the
            // view is built.
            DetailsLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(PelviMex.Core.Instance.ActionFactory.CreateShowPerformanceAndConfigurationHistoryPage(bsod.Occurences.ElementAt(currentBsodInView).Timestamp.ToLocalTime())), DetailsLink);
           
            // Template parts such as the arrow can only be found after the expander has loaded.
            BsodExpander.Loaded += BsodExpanderOnLoaded;
        }

        private void BsodExpanderOnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            var elements =
               VisualTreeHelperUtility.GetElementsInTemplate<Path>((DependencyObject)BsodExpander)
                                      .Where(x => x.Name == "arrow")
                                      .ToList();

            // Adjusts layout only when exactly one Path named "arrow" exists in the template and
            // its parent is a Grid; otherwise nothing changes.
            if (elements.Count != 1 || !(elements[0].Parent is Grid)) return;

            var grid = elements[0].Parent as Grid;
            // Shrinks the arrow's grid by the heights of both subtitle blocks and pins it to the
            // top, keeping the arrow level with the title line.
            grid.Height = grid.ActualHeight - ExpanderSubTitle.ActualHeight - ExpanderSubTitle2.ActualHeight;
            grid.VerticalAlignment = VerticalAlignment.Top;
        }

        private void expanderTitleLink_Click(object sender, RoutedEventArgs e)
        {
            // The title link toggles the expander itself and then submits a click record.
            BsodExpander.IsExpanded = !BsodExpander.IsExpanded;

            //Track these clicks.
            PelviMex.Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ClickTrack(this).ToXml("click").ToString()));
        }

        /// <summary>
        /// Gets triggered when a child TaskView gets clicked. This method checks if all tasks are complete. If TRUE, then mark this BSODExpander as completed, else leave it intact.
        /// </summary>
        private void ChildTaskView_Clicked()
        {
            if (!AreAllTasksComplete())
                return;

            // Reached only when every task is complete; disabling the expander also blocks
            // reopening it.
            ExpanderTitle.TextDecorations = TextDecorations.Strikethrough;
            ExpanderTitle.Style = UIElementHelper.FindResource("DarkGreyTextStyle") as Style;
            BsodExpander.IsEnabled = false;
            BsodExpander.IsExpanded = false;
        }

        /// <summary>
        /// Checks whether all Tasks inside this BSODExpander are marked as completed.
        /// </summary>
        /// <returns>TRUE if all Tasks are complete.</returns>
        private bool AreAllTasksComplete()
        {
            // Passes the raw occurrence timestamp, not the local time; with no tasks at all, All
            // returns true.
            return bsod.Tasks.All(task => task.CompletionTime(bsod.Occurences.ElementAt(currentBsodInView).Timestamp).HasValue);
        }

        void Expander_Expanded(object sender, RoutedEventArgs e)
        {
            // Runs on every expansion, so each opening records a view on the model and submits a
            // view track.
            bsod.RecordView();
            
            PelviMex.Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ViewTrack(this).ToXml("view").ToString()));
        }

        void DetailsLink_Click(object sender, RoutedEventArgs e)
        {
            // Runs the action stored in the link's Tag by the constructor.
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }
    }
}
