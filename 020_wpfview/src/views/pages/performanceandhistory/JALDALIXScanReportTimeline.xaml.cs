/*
 * Shows a 26-day grid of history icons, one row per category log, plus a details pane that lists
 * the entries for the clicked day and category. Setting the Today property drives the rest: it
 * reloads each log for the window ending on that day, rebuilds the grid cells and the month
 * caption, and schedules background pre-caching of the days that are not empty. The previous and
 * next buttons move the window by 26 days. UpdateToday refreshes today's column and moves the
 * window forward once midnight passes. Restore-point events from the last log redraw single cells
 * in the last row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using zalnono;
using meldanix.models.datetime;
using meldanix.models.properties;
using wpfview.models.properties;
using DateTime = System.DateTime;

namespace wpfview.views.pages.performanceandhistory
{
	/// <summary>
	/// Interaction logic for JALDALIXScanReportTimeline.xaml
	/// </summary>

	public partial class JALDALIXScanReportTimeline : UserControl
	{
		public enum Category
		{
			HardwareTests,
			SystemChanges,
			CriticalEvents,
			Performance,
			RestorePoints,
		}

		/// <summary>
		/// Day states from the logs are cast straight to this enum, so the order of its members
		/// sets the numeric values that those results must match.
		/// </summary>
		public enum DayState
		{
			Clear,
			ScriptletIgnored,
			Information,
			Healthy,
			TestIgnored,
			TestInterrupted,
			Medium,
			Critical,
		}

		/// <summary>
		/// These alternate by grid row in AddGridItemImp: odd rows get EvenColorStyle and even rows
		/// get OddColorStyle.
		/// </summary>
		public Style OddColorStyle;
		public Style EvenColorStyle;

		Dictionary<DayState, ImageSource> dayStateToImageMap;
		List<CategoryHistoryLog> historyLogs;
		/// <summary>
		/// Runs PreCacheData. UpdateHistoryLogs starts it after a delay, and the paging buttons
		/// cancel it before they move the window.
		/// </summary>
		BackgroundWorker backgroundWorker = new BackgroundWorker() { WorkerSupportsCancellation = true };

		/// <summary>
		/// Width of the visible window. The literal 25 used elsewhere is NumberOfDays - 1, the
		/// offset of the first shown day.
		/// </summary>
		const int NumberOfDays = 26;
		const int cellSize = 22;

		/// <summary>
		/// Zero means nothing is selected. OnGridItemClick uses a zero row or column to know that
		/// its highlight borders are not in the grid yet and must be added.
		/// </summary>
		int selectedRow = 0;
		int selectedColumn = 0;
		Border selectedColumnHighlight;
		Border selectedRowHighlight;
		Border selectedItemHighlight;

		/// <summary>
		/// Holds every element that code adds to the grid, including the highlight borders.
		/// SetupGrid removes exactly these, so children defined in markup, such as the category
		/// labels, stay in place.
		/// </summary>
		List<UIElement> gridItems;

		DateTime today;
		/// <summary>
		/// End of the shown window. A date after the current day is clamped to DateTime.Now. Any
		/// change reloads the logs. Only a change of calendar date rebuilds the grid, updates the
		/// month caption and sets the paging buttons.
		/// </summary>
		private DateTime Today
		{
			get
			{
				return today;
			}
			set
			{
				if(today != value)
				{
					// The field starts as default(DateTime), so the first assignment from the
					// constructor always counts as a date change and builds the grid.
					bool dateChanged = (this.today.Date != value.Date);
					this.today = (value.Date > System.DateTime.Today) ? System.DateTime.Now : value;
					if(dateChanged)
					{
						NextButton.IsEnabled = !this.today.Date.Equals(System.DateTime.Today);

						// Example: if the first run was on day 0 and Today is day 30, then 30 - 26
						// = 4 > 0 and the button is enabled. At day 26 the result is 0 > 0, so it
						// is disabled, because the earlier window would end on or before the first
						// run.
						PreviousButton.IsEnabled = this.today.Date.AddDays(-NumberOfDays).Date.Ticks > this.firstDate.Date.Ticks;
					}

					UpdateHistoryLogs();
					if(dateChanged)
					{
						SetupGrid();
						UpdateMonthText();
					}
				}
			}
		}

		DateTime firstDate;

		/// <summary>
		/// Static, so every instance of this control shares one store.
		/// </summary>
		private static EventDataStore eventDataStore = new EventDataStore();

		public JALDALIXScanReportTimeline()
		{
			InitializeComponent();

			
			OddColorStyle = FindResource("LightBlueBorder") as Style;
			EvenColorStyle = FindResource("LightLightBlueBorder") as Style;

			dayStateToImageMap = new Dictionary<DayState, ImageSource>();
			historyLogs = new List<CategoryHistoryLog>();
			gridItems = new List<UIElement>();

			backgroundWorker.DoWork += new DoWorkEventHandler(PreCacheData);

			expandAllLabel.Content = meldanix.models.properties.MeldanixLocalization.GetString("SystemInformation.expandAllDetails");
			collapseAllLabel.Content = meldanix.models.properties.MeldanixLocalization.GetString("SystemInformation.collapseAllDetails");
		

			// A timestamp of zero means no first run has been recorded, so paging back is bounded
			// by the present moment.
			if (eventDataStore.firstApplicationRun().getUnixTimeStamp() == 0)
			{
				firstDate = System.DateTime.Now;
			}
			else{
        		firstDate = ZalnonoDateTimeUtility.ToSystemDateTime(eventDataStore.firstApplicationRun());}

			NextButton.ToolTip = meldanix.models.properties.MeldanixLocalization.GetString("next");
			PreviousButton.ToolTip = meldanix.models.properties.MeldanixLocalization.GetString("previous");

			// The order matters here. firstDate, the history logs and the image map must exist
			// before Today is set, because the setter reads firstDate and iterates historyLogs.
			// InitLegend also looks up images in the map.
			InitHistoryLogs();
			InitImageStateMap();
			InitLegend();
			LocalizeGrid();
			Today = System.DateTime.Now;

			selectedColumnHighlight = new PelviMex.Utilities.Ui.Presentation.AccessibleBorder() { Style = FindResource("SelectedColumnHighlight") as Style };
			selectedRowHighlight = new PelviMex.Utilities.Ui.Presentation.AccessibleBorder() { Style = FindResource("SelectedColumnHighlight") as Style };
			selectedItemHighlight = new PelviMex.Utilities.Ui.Presentation.AccessibleBorder() { Style = FindResource("SelectedColumnHighlight") as Style };

			var scrollBarVisibilityPropertyWatcher = DependencyPropertyDescriptor.FromProperty(ScrollViewer.ComputedVerticalScrollBarVisibilityProperty, typeof(ScrollViewer));
			if(scrollBarVisibilityPropertyWatcher != null)
			{
				// Keeps the history entries clear of the vertical scrollbar: a right margin of 5
				// while the bar is visible and 0 when it is hidden.
				scrollBarVisibilityPropertyWatcher.AddValueChanged(scrollViewer, delegate {
					foreach(UIElement uiElement in content.Children)
					{
						if(uiElement is JALDALIXExpandableHistoryEntry)
						(uiElement as JALDALIXExpandableHistoryEntry).SetRightMargin(scrollViewer.ComputedVerticalScrollBarVisibility == Visibility.Visible ? 5 : 0);
					}
				});
			}
		}

		private void LocalizeGrid()
		{
			tbScheduledHardware.ToolTip = tbScheduledHardware.Text = meldanix.models.properties.MeldanixLocalization.GetString("Category.hardware.scan");
			tbCritical.ToolTip = tbCritical.Text = meldanix.models.properties.MeldanixLocalization.GetString("Category.critical.events");
			tbHardware.ToolTip = tbHardware.Text = meldanix.models.properties.MeldanixLocalization.GetString("Category.hardware.tests");
			tbPerformance.ToolTip = tbPerformance.Text = meldanix.models.properties.MeldanixLocalization.GetString("Category.performance");
			tbRestore.ToolTip = tbRestore.Text = meldanix.models.properties.MeldanixLocalization.GetString("Category.restore.points");
			tbSystem.ToolTip = tbSystem.Text = meldanix.models.properties.MeldanixLocalization.GetString("Category.system.changes");
		}

		/// <summary>
		/// Grid row 2 is the first category row, so row 2 maps to historyLogs[0]. Row 1, the
		/// day-number header, and any row past the last log get an empty name.
		/// </summary>
		private string GetCategoryName(int row)
		{
			int index = row - 2;
			if(index >= 0 && index < historyLogs.Count())
			{
				return historyLogs[index].LocalizedName;
			}
			else return "";
		}

		/// <summary>
		/// Clear and ScriptletIgnored fall through to an empty string.
		/// </summary>
		private string GetDayStateString(DayState ds)
		{
			switch(ds)
			{
			case DayState.Information: return meldanix.models.properties.MeldanixLocalization.GetString("profilerlog.legend.information");
			case DayState.Healthy: return meldanix.models.properties.MeldanixLocalization.GetString("profilerlog.legend.healthy");
			case DayState.Medium: return meldanix.models.properties.MeldanixLocalization.GetString("profilerlog.legend.warning");
			case DayState.Critical: return meldanix.models.properties.MeldanixLocalization.GetString("profilerlog.legend.critical");
			case DayState.TestIgnored: return meldanix.models.properties.MeldanixLocalization.GetString("profilerlog.legend.testCancelled");
			case DayState.TestInterrupted: return meldanix.models.properties.MeldanixLocalization.GetString("profilerlog.legend.testInterrupted");
			default:
				return "";
			}
		}

		private void InitLegend()
		{
			helpTextBlock.Text = meldanix.models.properties.MeldanixLocalization.GetString("profilerlog.helpText");
			// Lays out the legend as two columns of three, with each icon in column 0 or 2 and its
			// text in the column to the right.
			const int legendRowCount = 3;
			for(int i = 0; i < legendRowCount; i++)
			{
				JALDALIXExpandableHistoryEntry.AddGradientRow(legend, i, i == legendRowCount -1);
			}
			AddLegendEntry(DayState.Information, GetDayStateString(DayState.Information), 0, 0);
			AddLegendEntry(DayState.Healthy, GetDayStateString(DayState.Healthy), 1, 0);
			AddLegendEntry(DayState.Medium, GetDayStateString(DayState.Medium), 2, 0);
			AddLegendEntry(DayState.Critical, GetDayStateString(DayState.Critical), 0, 2);
			AddLegendEntry(DayState.TestIgnored, GetDayStateString(DayState.TestIgnored), 1, 2);
			AddLegendEntry(DayState.TestInterrupted, GetDayStateString(DayState.TestInterrupted), 2, 2);
		}

		private void AddLegendEntry(DayState dayState, string text, int row, int column)
		{
			// Indexes dayStateToImageMap, so InitImageStateMap must already have run, or a missing
			// key throws.
			Image image = new Image() { Source = dayStateToImageMap[dayState], Height = 18, Width = 18, Margin = new Thickness(5), Focusable = true };
			Grid.SetColumn(image, column);
			Grid.SetRow(image, row);
			legend.Children.Add(image);
			TextBlock tb = new TextBlock() { Text = text, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(5,5,100,5), SnapsToDevicePixels = true};
			Grid.SetColumn(tb, column + 1);
			Grid.SetRow(tb, row);;
			legend.Children.Add(tb);
		}

		/// <summary>
		/// Builds a caption with one culture-formatted year-month ("y") per calendar month in the
		/// window. Example: if Today is the 10th, the window starts on the 15th of the month
		/// before. The next step is the 15th of the current month, which is past Today but still in
		/// Today's month, so it is included. The step after leaves the month and the loop stops,
		/// giving "previous / current".
		/// </summary>
		private void UpdateMonthText()
		{
			string result = "";

			DateTime firstTime = Today.Date.AddDays(-25);
			for(DateTime d = firstTime; d <= Today.Date || d.Month == Today.Month; d = d.AddMonths(1))
			{
				if(d != firstTime)
				{
					result += " / ";
				}
				result += d.ToString("y");
			}
			monthTextBlock.Text = result;
		}

		/// <summary>
		/// Row order in the grid follows this list. The restore-points log must stay last, because
		/// its event handlers use historyLogs.Last() and the grid's last row.
		/// </summary>
		private void InitHistoryLogs()
		{
			historyLogs.Clear();
			historyLogs.Add(new HardwareTestsHistoryLog(meldanix.models.properties.MeldanixLocalization.GetString("Category.hardware.scan"), null, "hardwarescan"));
			historyLogs.Add(new HardwareTestsHistoryLog(meldanix.models.properties.MeldanixLocalization.GetString("Category.hardware.tests"), "hardwarescan", null));
			historyLogs.Add(new SystemChangesHistoryLog(meldanix.models.properties.MeldanixLocalization.GetString("Category.system.changes")));
			historyLogs.Add(new CriticalEventsHistoryLog(meldanix.models.properties.MeldanixLocalization.GetString("Category.critical.events")));
			historyLogs.Add(new PerformanceHistoryLog(meldanix.models.properties.MeldanixLocalization.GetString("Category.performance")));
			var restorePointsHistoryLog = new RestorePointsHistoryLog(meldanix.models.properties.MeldanixLocalization.GetString("Category.restore.points"));
			restorePointsHistoryLog.RestorePointAdded += restorePointAdded;
			restorePointsHistoryLog.RestorePointRemoved += restorePointRemoved;
			historyLogs.Add(restorePointsHistoryLog);
		}

		private void InitImageStateMap()
		{
			// Clear maps to null, so empty days show no image. TestIgnored and ScriptletIgnored
			// share the gray icon.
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
		/// Reloads each log for the 26 days that end at Today, then starts pre-caching through a
		/// one-shot timer.
		/// </summary>
		private void UpdateHistoryLogs()
		{
			DateTime start = Today.AddDays(-25).Date;

			foreach(CategoryHistoryLog log in historyLogs)
			{
				log.UpdateLogs(eventDataStore, start, Today);
			}

			const double delayTime = 100;
			// AutoReset is false, so the timer fires once. While the worker is still busy, for
			// example after a cancellation that has not finished, it restarts and retries every
			// 100 ms until RunWorkerAsync can be called.
			System.Timers.Timer timer = new System.Timers.Timer(delayTime);
			timer.AutoReset = false;

			timer.Elapsed += delegate (object sender, System.Timers.ElapsedEventArgs e)
			{
				// Timers from several UpdateHistoryLogs calls may fire together. The lock keeps
				// two of them from both seeing IsBusy false and calling RunWorkerAsync twice,
				// which throws on a busy worker.
				lock (backgroundWorker)
				{
					if (backgroundWorker.IsBusy)
					{
						timer.Start();
					}
					else
					{
						timer.Stop();
						backgroundWorker.RunWorkerAsync();
					}
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Removes the earlier cells and highlights and resets the details pane to the legend
		/// alone. It then adds, for each of the 26 days, a day-number cell in row 1 and one state
		/// cell per log in rows 2 and below.
		/// </summary>
		private void SetupGrid()
		{
			foreach(UIElement e in gridItems)
			{
				grid.Children.Remove(e);
			}
			gridItems.Clear();

			if(!content.Children.Contains(legendScriptlet))
			{
				content.Children.Clear();
				content.Children.Add(legendScriptlet);
			}

			expandCollapsePanel.Visibility = Visibility.Collapsed;
			// i runs from 25 to 0, so the column NumberOfDays - i runs from 1 to 26. The oldest
			// day sits in column 1 and Today in column 26.
			for(int i = NumberOfDays -1; i >= 0; i--)
			{
				DateTime day = Today - new TimeSpan(i, 0, 0, 0);
				AddGridItem(1, NumberOfDays - i, day, day.Day.ToString(), false, HorizontalAlignment.Center);
				int row = 2;
				foreach(CategoryHistoryLog log in historyLogs)
				{
					AddGridItem(row++, NumberOfDays - i, day, (DayState)log.GetDayState(day), log.GetToolTip(day));
				}
			}
		}

		/// <summary>
		/// Walks the same days and logs as SetupGrid. It checks for cancellation before each log,
		/// so a page change stops it quickly, and it pre-caches only the days whose state is not
		/// Clear.
		/// </summary>
		private void PreCacheData(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;
			for(int i = NumberOfDays -1; i >= 0; i--)
			{
				DateTime day = Today - new TimeSpan(i, 0, 0, 0);
				foreach(CategoryHistoryLog log in historyLogs)
				{
					if(worker.CancellationPending)
					{
						e.Cancel = true;
						return;
					}

					DayState dayState = (DayState)log.GetDayState(day);
					if (dayState != DayState.Clear)
					{
						log.PreCacheDay(day, worker);
					}
				}
			}
		}
		

		private void AddGridItem(int row, int column, DateTime day, string text, bool bold, HorizontalAlignment ha)
		{
            TextBlock contents = new TextBlock() { Text = text, HorizontalAlignment = ha, FontWeight = bold ? FontWeights.Bold : FontWeights.Normal, Padding = new Thickness(5, 1, 5, 1) };
			AddGridItemImp(row, column, contents);
		}

		/// <summary>
		/// Every cell handles mouse clicks. Only cells that are not Clear get a tooltip, keyboard
		/// activation, a tab stop and spoken text made of "long date. category. state".
		/// </summary>
		private void AddGridItem(int row, int column, DateTime day, DayState dayState, HistoryToolTip toolTip)
		{
			OverriddenAccessibleLabel contents = new OverriddenAccessibleLabel() { Width = cellSize, Height = cellSize, Padding = new Thickness(2), Content = new Image() { Source = dayStateToImageMap[dayState] , Stretch = Stretch.UniformToFill }, Cursor = (dayState == DayState.Clear) ? Cursors.Arrow : Cursors.Hand, Focusable = true};
			contents.MouseLeftButtonUp += delegate (object sender, MouseButtonEventArgs e)
			{
				OnGridItemClick(row, column, day, false);
			};

			if(dayState != DayState.Clear)
			{
				HistoryToolTip.AddToolTip(contents, toolTip);
				contents.KeyDown += delegate (object sender, KeyEventArgs e)
				{
					if(e.Key == Key.Return || e.Key == Key.Space)
					{
						OnGridItemClick(row, column, day, false);
					}
				};
				KeyboardNavigation.SetIsTabStop(contents, true);
				contents.OverriddenContent = day.ToLongDateString() + ". " + GetCategoryName(row) + ". " + GetDayStateString(dayState);
			}

			AddGridItemImp(row, column, contents);
		}

		/// <summary>
		/// CornerRadius order is top-left, top-right, bottom-right, bottom-left. A corner is
		/// rounded by 5 only on a cell at the matching outer edge of the grid, such as column 0 in
		/// row 1 for the top-left corner.
		/// </summary>
		private void AddGridItemImp(int row, int column, UIElement child)
		{
			bool cLeft = column == 0;
			bool cRight = column == grid.ColumnDefinitions.Count - 1;
			bool rTop = row == 1;
			bool rBottom = row == grid.RowDefinitions.Count - 1;
			Border border = new PelviMex.Utilities.Ui.Presentation.AccessibleBorder() { Style = row%2 == 1 ? EvenColorStyle : OddColorStyle, Child = child, CornerRadius = new CornerRadius(cLeft && rTop ? 5 : 0, 0, cRight && rBottom ? 5 : 0, cLeft && rBottom ? 5 : 0) };
			Grid.SetRow(border, row);
			Grid.SetColumn(border, column);
			grid.Children.Add(border);
			gridItems.Add(border);
		}

		/// <summary>
		/// Unless forceReselect is set, it ignores the header row, the label column and a repeat
		/// click on the selected cell. Otherwise it moves the highlights and fills the details pane
		/// with the entries that the matching log returns for that day.
		/// </summary>
		private void OnGridItemClick(int row, int column, DateTime day, bool forceReselect)
		{
			meldanix.controllers.MainController.Instance.Core.DataRedistributor.SubmitData("Click,GridItemClick:PerfApp:mainUI");
			if(!forceReselect)
			{
				if(row < 2 || column == 0 || row == selectedRow && column == selectedColumn)
				{
					return;
				}
			}

			if(content == null)
			{
				return;
			}

			meldanix.controllers.MainController.Instance.ViewController.SetCursor(meldanix.interfaces.CursorTypes.SPINNING);
			content.Children.Clear();
			scrollViewer.ScrollToTop();

			// A zero column means a reset or rebuild has taken the highlights out of the grid.
			// Adding them to gridItems as well lets the next SetupGrid remove them again.
			if(selectedColumn == 0)
			{
				// The large Z index keeps the cell highlight above the cells that are drawn later.
				Panel.SetZIndex(selectedItemHighlight, 6000);
				grid.Children.Add(selectedColumnHighlight);
				grid.Children.Add(selectedItemHighlight);
				gridItems.Add(selectedItemHighlight);
				gridItems.Add(selectedColumnHighlight);
			}

			if(selectedRow < 2)
			{
				grid.Children.Add(selectedRowHighlight);
				gridItems.Add(selectedRowHighlight);
			}

			if(selectedColumn != column)
			{
				Grid.SetRow(selectedColumnHighlight, 1);
				Grid.SetColumn(selectedColumnHighlight, column);

				selectedColumn = column;
			}
			if(selectedRow != row)
			{
				Grid.SetRow(selectedRowHighlight, row);
				Grid.SetColumn(selectedRowHighlight, 0);

				selectedRow = row;
			}
			Grid.SetRow(selectedItemHighlight, selectedRow);
			Grid.SetColumn(selectedItemHighlight, selectedColumn);

			// categoryRow is incremented before the test, so the first log matches row 2, as
			// GetCategoryName assumes.
			int categoryRow = 1;
			Visibility expandCollapseVisibility = Visibility.Collapsed;
			foreach(CategoryHistoryLog log in historyLogs)
			{
				if(++categoryRow == row)
				{
					foreach(JALDALIXExpandableHistoryEntry s in log.GetHistoryEntries(day))
					{
						content.Children.Add(s);
						// The expand/collapse panel is shown only if at least one entry has an
						// enabled expander.
						if(s.expander.IsEnabled)
						{
							expandCollapseVisibility = Visibility.Visible;
						}
					}
					break;
				}
			}

			expandCollapsePanel.Visibility = expandCollapseVisibility;
			meldanix.controllers.MainController.Instance.ViewController.SetCursor(meldanix.interfaces.CursorTypes.NORMAL);
		}

		
		private void PreviousButton_Click(object sender, RoutedEventArgs e)
		{
			meldanix.controllers.MainController.Instance.Core.DataRedistributor.SubmitData("Click,PreviousButton:PerfApp:mainUI");
			if(backgroundWorker.IsBusy)
			{
				backgroundWorker.CancelAsync();
			}
			// The selection is reset after Today is set, because SetupGrid has removed the
			// highlight borders and a zero column makes the next click add them again.
			Today = Today.AddDays(-NumberOfDays);
			selectedColumn = 0;
			selectedRow = 0;
		}

		private void NextButton_Click(object sender, RoutedEventArgs e)
		{
			meldanix.controllers.MainController.Instance.Core.DataRedistributor.SubmitData("Click,NextButton:PerfApp:mainUI");
			if(backgroundWorker.IsBusy)
			{
				backgroundWorker.CancelAsync();
			}
			// Moving past the current day is clamped by the Today setter, which also disables this
			// button once the window ends today.
			Today = Today.AddDays(NumberOfDays);
			selectedColumn = 0;
			selectedRow = 0;
		}

		private void expandAll(object sender, MouseButtonEventArgs e)
		{
			meldanix.controllers.MainController.Instance.Core.DataRedistributor.SubmitData("Click,ExpandAll:PerfApp:mainUI");
			foreach(UIElement element in content.Children)
			{
				if(element is JALDALIXExpandableHistoryEntry)
				{
					(element as JALDALIXExpandableHistoryEntry).expander.IsExpanded = true;
				}
			}
		}

		private void collapseAll(object sender, MouseButtonEventArgs e)
		{
			meldanix.controllers.MainController.Instance.Core.DataRedistributor.SubmitData("Click,CollapseAll:PerfApp:mainUI");
			foreach(UIElement element in content.Children)
			{
				if(element is JALDALIXExpandableHistoryEntry)
				{
					(element as JALDALIXExpandableHistoryEntry).expander.IsExpanded = false;
				}
			}
		}

		/// <summary>
		/// Call this periodically. While the window ends today and more than 10 seconds have
		/// passed, it asks each log for new entries, redraws the changed cells in column 26 and
		/// reselects the last changed row. When the date has moved on and the old end is less than
		/// 26 days back, it jumps the window to now.
		/// </summary>
		public void UpdateToday()
		{
			DateTime now = DateTime.Now;

			if(Today.Date == now.Date)
			{
				if(Today.AddSeconds(10) < now)
				{
					int row = 2;
					bool changed = false;
					int resultRow = row;
					foreach(CategoryHistoryLog log in historyLogs)
					{
						if(log.UpdateTodaysLogs(eventDataStore, Today, now))
						{
							DayState dayState = (DayState)log.GetDayState(now);
							resultRow = row;
							AddGridItem(resultRow, NumberOfDays, now, dayState, log.GetToolTip(now));
							changed = true;
						}
						row++;
					}

					if(changed)
					{
						OnGridItemClick(resultRow, NumberOfDays, now, true);
					}

					// The date is unchanged, so this only reloads the logs and starts pre-caching
					// again, without rebuilding the grid.
					Today = now;
				}
			}
			else if(Today.Date.AddDays(NumberOfDays) > now.Date)
			{
				Today = now;
				selectedColumn = 0;
				selectedRow = 0;
			}
		}

		private void expandAllLabel_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.Key == Key.Return)
			{
				// The mouse handlers ignore their arguments, so passing null is allowed.
				expandAll(null, null);
			}
		}

		private void collapseAllLabel_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.Key == Key.Return)
			{
				collapseAll(null, null);
			}
		}

		/// <summary>
		/// Replaces the restore-points cell for the day at DayIndex, which sits in column DayIndex
		/// + 1 of the last row. The cell highlight is skipped because it may occupy the same grid
		/// position. The new cell is Clear when e.UpdatedDayState is set and Information otherwise.
		/// </summary>
		private void restorePointRemoved(object sender, RestorePointsHistoryLog.RestorePointEventArgs e)
		{
			for(int i = 0; i < gridItems.Count; i++)
			{
				if(Grid.GetColumn(gridItems[i]) == e.DayIndex + 1 && Grid.GetRow(gridItems[i]) == grid.RowDefinitions.Count - 1 && gridItems[i] != selectedItemHighlight)
				{
					grid.Children.Remove(gridItems[i]);
					gridItems.RemoveAt(i);
					break;
				}
			}
			AddGridItem(grid.RowDefinitions.Count - 1, e.DayIndex + 1, e.RestorePoint.Time.Date, e.UpdatedDayState ? DayState.Clear : DayState.Information, historyLogs.Last().GetToolTip(e.RestorePoint.Time.Date));
			// A forced reselect refreshes the details pane if the changed cell is the one
			// selected.
			if(selectedRow == grid.RowDefinitions.Count - 1 && selectedColumn == e.DayIndex + 1)
			{
				OnGridItemClick(selectedRow, selectedColumn, e.RestorePoint.Time.Date, true);
			}
		}

		/// <summary>
		/// Same replacement as restorePointRemoved, except that the new cell is always Information.
		/// </summary>
		private void restorePointAdded(object sender, RestorePointsHistoryLog.RestorePointEventArgs e)
		{
			for(int i = 0; i < gridItems.Count; i++)
			{
				if(Grid.GetColumn(gridItems[i]) == e.DayIndex + 1 && Grid.GetRow(gridItems[i]) == grid.RowDefinitions.Count - 1 && gridItems[i] != selectedItemHighlight)
				{
					grid.Children.Remove(gridItems[i]);
					gridItems.RemoveAt(i);
					break;
				}
			}
			AddGridItem(grid.RowDefinitions.Count - 1, e.DayIndex + 1, e.RestorePoint.Time.Date, DayState.Information, historyLogs.Last().GetToolTip(e.RestorePoint.Time.Date));
			if(selectedRow == grid.RowDefinitions.Count - 1 && selectedColumn == e.DayIndex + 1)
			{
				OnGridItemClick(selectedRow, selectedColumn, e.RestorePoint.Time.Date, true);
			}
		}
	}
}
