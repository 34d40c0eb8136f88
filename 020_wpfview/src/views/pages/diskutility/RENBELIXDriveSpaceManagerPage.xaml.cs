/*
 * Shows how a chosen drive's used space is split up, as a category graph, a hosted WinForms
 * treemap and a file list, and lets the user start or stop a scan, switch drives and zoom the
 * treemap. The constructor builds the graph, treemap and file list, gives the DriveInfoProvider
 * callbacks for drive changes and scan updates, and hooks the view setting. The Loaded handler
 * then starts the first scan of whatever drive is selected. StartScan sizes the progress bar,
 * ScanProgress turns each DriveInfoCategorizer snapshot into progress, graph and treemap updates,
 * and handlers that may run off the UI thread re-queue themselves through MainController. Dispose
 * stops or clears the disk scanner and releases the callbacks, hosted controls and timer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using meldanix.apps.diskutilityapp;
using meldanix.apps.diskutilityapp.TreeMap;
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.controllers.actions.pagenav;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.views.custom.utilities;
using PelviMex.CustomControls;
using PelviMex.View;
using PelviMex.Actions;
using wpfview.controllers.actions;
using wpfview.models.properties;
using File = System.IO.File;
using MouseEventHandler = System.Windows.Forms.MouseEventHandler;
using oldpelvimex = meldanix;
using PelviMex.Utilities.Ui;
using System.Windows.Forms.Integration;
using System.Drawing;
using PelviMex.Utilities;
using System.Timers;
using Application = System.Windows.Application;
using Color = System.Windows.Media.Color;
using Cursor = System.Windows.Input.Cursor;
using Cursors = System.Windows.Input.Cursors;


namespace wpfview.views.pages.diskutility
{
	public partial class RENBELIXDriveSpaceManagerPage : UserControl, IDisposable
	{
		static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(RENBELIXDriveSpaceManagerPage));

        /// <summary>
        /// Instance helper kept for the file count and drive tooltip it tracks across progress
        /// updates; the other DriveInfoHelper calls here are static.
        /// </summary>
        readonly DriveInfoHelper diHelper = new DriveInfoHelper();

        private Controls.CategoryGraph Graph;
        readonly Treemap HostedTreeMap;
        FileListView FileList;

        private DriveInfoProvider ScanInfo = new DriveInfoProvider();
        private readonly String driveToSelect;
        /// <summary>
        /// Auto-resetting 200 ms timer that refreshes the current-directory text on the progress
        /// bar. Scan starts it and the scan-stop callback is handed it. System.Timers.Timer raises
        /// Elapsed on a thread-pool thread, not on the UI thread.
        /// </summary>
        readonly System.Timers.Timer currentFileTimer;

		public RENBELIXDriveSpaceManagerPage(String selectDrive)
        {
            InitializeComponent();

            MainController.Instance.ViewController.SetLayoutRequirement(new LayoutRequirement { NeedsLinkPanelHidden = false, NeedsSubLinkPanelHidden = false });

            driveToSelect = selectDrive;

			Name = "DriveSpaceManager";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.EntryToNewDataModel);

            DSMTitle.Text = MeldanixLocalization.GetString("DiskUtilityPage.title");
            // The view selector and settings button are taken out of the grid, so the view follows
            // the stored setting registered further down.
            InnerContentGrid.Children.Remove(ViewSetting);
            InnerContentGrid.Children.Remove(SettingsButton);
            DrivePartitions.Margin = new Thickness(0, 3, 0, 3);

            currentFileTimer = new Timer(200) { AutoReset = true };
            currentFileTimer.Elapsed += currentFileTimer_Elapsed;

            ZoomInImage.Background = new ImageBrush(ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage("dsm\\zoom_in"));
            ZoomOutImage.Background = new ImageBrush(ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage("dsm\\zoom_out"));
            ZoomInImage.ToolTip = new StyledToolTip(ZoomInImage) { Content = MeldanixLocalization.GetString("drivespace.zoomin.tooltip") };
            ZoomOutImage.ToolTip = new StyledToolTip(ZoomOutImage) { Content = MeldanixLocalization.GetString("drivespace.zoomout.tooltip") };
            ZoomLabel.Text = MeldanixLocalization.GetString("drivespace.zoom");

            Graph = new Controls.CategoryGraph(new List<CategoryData>());
            Graph.SetBarHeight(15);

            GraphHost.Children.Add(Graph);
            // The graph stays hidden until StartScan or ShowHost makes it visible.
            GraphHost.Visibility = Visibility.Hidden;

            HostedTreeMap = new Treemap();

            TreeMapHost.Child = HostedTreeMap;

            MouseHook.HookRec(HostedTreeMap);
            // Must run after Graph is created, because InitializeStatistics names the graph and
            // subscribes to its slice selection.
            InitializeStatistics();
            DrivePartitions.IsEditable = false;

            // Each of these gets a SubpageSimple action with no change, so
            // ExecuteActionOfTaggedElement in the click and selection handlers has an action to
            // run.
            TagElementWithDummyAction(DrivePartitions);
            TagElementWithDummyAction(StartButton);
            TagElementWithDummyAction(ZoomInImage);
            TagElementWithDummyAction(ZoomOutImage);

            // Registering and then calling SetView once makes the first layout match the stored
            // setting without waiting for a change.
            MainController.Instance.Core.DataStore.Settings.RegisterForDriveSpaceManagerViewChanged(SetView);
            SetView();

            Loaded += RENBELIXDriveSpaceManagerPage_Loaded;
        }

        void RENBELIXDriveSpaceManagerPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Unhooked at once, so the automatic scan runs only on the first load and not each
            // time the page is loaded again.
            Loaded -= RENBELIXDriveSpaceManagerPage_Loaded;

            Keyboard.Focus(StartButton);
            // Scan returns without doing anything if OnDriveAdded has not yet selected a drive.
            Scan();
        }

        static void TagElementWithDummyAction(FrameworkElement element)
        {
            element.Tag =
                ElementTagHelper.CreateFromElement(
                    new ElementTagWithAction(
                        new SubpageSimple(element.Name, SubpageUpdates.NoChange, "")), element);
        }

		#region UI stuff

        void currentFileTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            DriveInfoHelper.UpdateCurrentDirectory(ProgressBar);
        }

        void SetView()
        {
            // The scanning flag is passed so the helper can lay out the pie and tree grids for a
            // scan that is already running.
            DriveInfoHelper.SetView(PieGrid, TreeGrid, HostedTreeMap, OutlineBorder, FileList, ScanInfo.IsScanning);
            // A true DriveSpaceManagerPieView picks the file-type caption, and false picks the
            // folders caption.
            DSMInfo.Text = MeldanixLocalization.GetString(MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerPieView ? "drivespace.text.filetype" : "drivespace.text.folders");
        }

        void InitializeStatistics()
		{
			// The drive box starts empty and disabled. StartScan disables it as well, and the
			// scan-stop callback is given the box and the start button.
			DrivePartitions.Items.Clear();
            DrivePartitions.IsEnabled = false;

            // The file list is created here and placed in row 3 of ContentGrid. It shares ScanInfo
            // with the page.
            FileList = new FileListView(null, ScanInfo) { Margin = new Thickness(0, 10, 0, 0) };
            ContentGrid.Children.Add(FileList);
            Grid.SetRow(FileList, 3);

            ScanInfo.RegisterForDriveUpdates(OnDriveAdded, OnDriveRemoved);

            // The provider receives three callbacks: StartScan, ScanProgress, and a lambda that
            // hands the progress bar, file list, drive box, start button and timer to the helper
            // when scanning stops.
            ScanInfo.RegisterForScanUpdates(StartScan, ScanProgress, () => DriveInfoHelper.UpdateOnScanStop(ProgressBar, FileList, DrivePartitions, StartButton, currentFileTimer) );
			ProgressBar.Visibility = Visibility.Hidden;

            Graph.Name = "FileCategoriesChart";
            Graph.OnSliceSelected += pieChart_SliceSelected;
		}

        void OnDriveAdded(DriveInfo drive)
        {
            DriveInfoHelper.AddDrive(drive, DrivePartitions, driveToSelect, ScanInfo.IsScanning);
        }

        void OnDriveRemoved(DriveInfo drive)
        {
            DriveInfoHelper.RemoveDrive(drive, DrivePartitions);
        }

        /// <summary>
        /// Does nothing if no drive is selected. Otherwise it asks the provider to scan the
        /// selected drive and starts the directory timer.
        /// </summary>
        void Scan()
        {
            if (DrivePartitions.SelectedItem == null)
            {
                return;
            }
            var selectedPartition = ((DriveInfoWrapper)DrivePartitions.SelectedItem).Drive;
            ScanInfo.Scan(selectedPartition);
            currentFileTimer.Start();
        }

		/// <summary>
		/// Triggered when slice of pie is clicked
		/// </summary>
		private void pieChart_SliceSelected(object sender, EventArgs e)
        {
            var data = Graph.GetSelectedSliceData() as CategoryData;
            if (data == null)
            {
                return;
            }

            // The graph is renamed per category so the subpage action it triggers carries the
            // slice's name. GetValidName turns the category key into a usable element name.
            Graph.Name = "FileCategoriesChart_" + NameUtility.GetValidName(data.NameKey);
            Graph.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(Graph.Name, SubpageUpdates.NoChange, "")), Graph);
            ElementTagHelper.ExecuteActionOfTaggedElement(Graph);

            // The list only switches to the slice's files when the file list accepts that
            // category.
            if (FileList.CheckCategory(data.NameKey))
            {
                FileList.UpdateListView(data);
            }
        }

		#endregion UI stuff

		#region Updating Data

        void StartScan()
        {
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(StartScan);
                return;
            }

            // The progress bar takes int values, so used bytes are shifted right until they fit.
            // For example, 500,000,000,000 used bytes need a shift of 8: 500,000,000,000 >> 8 is
            // about 1,953,125,000, which is below Int32.MaxValue, while a shift of 7 is not. The
            // shift starts at 1, so even small drives are halved.
            int currentShift = 1;
            DriveInfoWrapper selectedDriveWrapper = DrivePartitions.SelectedItem as DriveInfoWrapper;
            if (selectedDriveWrapper != null)
            {
                try
                {
                    // Used space is total size minus free space, because the scan's progress is
                    // measured in bytes found.
                    long driveTotalSize = selectedDriveWrapper.Drive.TotalSize - selectedDriveWrapper.Drive.TotalFreeSpace;

                    while ((driveTotalSize >> currentShift) > Int32.MaxValue)
                    {
                        currentShift++;
                    }

                    progressFactor = currentShift;
                    ProgressBar.Maximum = (int)(driveTotalSize >> currentShift);
                }
                catch (Exception ex)
                {
                    ProgressBar.Maximum = 100;
                    LOG.Debug("Drive " + selectedDriveWrapper.Drive.Name + " threw an exception on access: " + ex);
                }
            }

            DrivePartitions.IsEnabled = false;

            StartButton.Content = MeldanixLocalization.GetString("drivespace.scanstop");

            ProgressBar.Minimum = 0;
            ProgressBar.Value = 0;
            ProgressBar.Visibility = Visibility.Visible;
            // The file list is hidden and the treemap shown during the scan. Graph and list are
            // reset so results from an earlier drive do not mix in.
            DriveInfoHelper.ShowFileList(FileList, false);
            HostedTreeMap.Visible = true;
            TreeMapHost.Visibility = Visibility.Visible;
            ProgressBar.ToolTip = null;

			GraphHost.Visibility = Visibility.Visible;

			Graph.Reset();
			FileList.Clear();
        }

        /// <summary>
        /// Shift shared by StartScan and ScanProgress, so progress values use the same scale as
        /// ProgressBar.Maximum.
        /// </summary>
        int progressFactor = 1;
		private void ScanProgress(object sender, EventArgs e)
        {
            // Any sender that is not a DriveInfoCategorizer is ignored.
            var categorizer = sender as DriveInfoCategorizer;

            if (categorizer == null)
            {
                return;
            }

            // The list is cleared on every progress tick, because the category data it showed is
            // being replaced.
            FileList.Clear();

			var details = categorizer.GetRootFolderData();

            if (details != null)
            {
                diHelper.UpdateFileCount(details.FileCount);
                diHelper.SetDriveInfoToolTip(DrivePartitions);

                // Scanned bytes are scaled by the same shift as the maximum. The cast to int keeps
                // only the low 32 bits, so a negative result is skipped, and UpdateProgress also
                // clamps values to the maximum.
                int value = (int)(details.Size >> progressFactor);
                if (value >= 0)
                {
                    UpdateProgress(value);
                }
            }

            UpdatePie(categorizer.categoryData.AsReadOnly());
            // The treemap is rebuilt from the categorizer's folder dictionary, rooted at the
            // scanned drive's root path.
            UpdateTree(categorizer.folderData, categorizer.Drive.RootDirectory.FullName);
        }

        private void UpdateTree(Dictionary<string, DirectoryDetail> cache, string root)
        {
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(() => UpdateTree(cache, root));
                return;
            }

            // Each update replaces the whole model instead of patching the old one.
            HostedTreeMap.Model = new DiskTreemapEntry(cache, root);
            HostedTreeMap.Visible = true;
            TreeMapHost.Visibility = Visibility.Visible;
        }

		/// <summary>
		/// This can be from a different thread, and not the one which has created this object
		/// </summary>
		private void UpdateProgress(double value)
        {
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(() => UpdateProgress(value));
                return;
            }

            // Clamped so a scan that finds more bytes than the starting estimate cannot push the
            // value past the maximum.
            ProgressBar.Value = Math.Min(value, ProgressBar.Maximum);
        }

        private void UpdatePie(IEnumerable<CategoryData> data)
        {
            Graph.UpdateValues(data);
            // UpdateValues runs on the caller's thread. Only ShowHost re-queues itself to the UI
            // thread.
            ShowHost();
        }


        private void ShowHost()
        {
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(ShowHost);
                return;
            }
            GraphHost.Visibility = Visibility.Visible;
        }

        #endregion Updating Data

        public void Dispose()
        {
            // A scan still running is stopped. Otherwise the scanner's saved observer data is
            // cleared.
            if(MainController.Instance.DiskScannerManager.IsScanningInternal)
            {
                MainController.Instance.DiskScannerManager.Stop();
            }
            else
            {
                MainController.Instance.DiskScannerManager.ClearObserverData();
            }

            if (FileList != null)
            {
                FileList.Dispose();
                FileList = null;
            }

            // Drive callbacks are removed before the provider is disposed, and ScanInfo is set to
            // null afterwards.
            ScanInfo.UnregisterForDriveUpdates(OnDriveAdded, OnDriveRemoved);
            ScanInfo.Dispose();
            ScanInfo = null;

            GraphHost.Children.Clear();
            Graph.Dispose();
            Graph = null;
            HostedTreeMap.Dispose();
            // The WinForms child is detached from its host before the host is disposed.
            TreeMapHost.Child = null;
            TreeMapHost.Dispose();
            ZoomInImage.Background = null;
            ZoomOutImage.Background = null;

            // The timer is stopped before its handler is removed, so no tick runs against controls
            // that are being torn down.
            currentFileTimer.Stop();
            currentFileTimer.Elapsed -= currentFileTimer_Elapsed;
            currentFileTimer.Dispose();
            MainController.Instance.Core.DataStore.Settings.UnregisterForDriveSpaceManagerViewChanged(SetView);
            System.GC.Collect();
        }

        private void StartButton_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            Scan();
        }

        private void DrivePartitions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            // The list is cleared before the null check, so it empties even when the selection is
            // cleared.
            FileList.Clear();

            var drive = (DriveInfoWrapper)DrivePartitions.SelectedItem;
            if (drive == null)
            {
                return;
            }

            var selectedDrive = drive.Drive;
            diHelper.SetDriveDisplayText(selectedDrive, DrivePartitions);
            // The provider is only told about the new active drive. A new scan needs the start
            // button or Scan.
            ScanInfo.ChangeActiveDrive(selectedDrive);
        }

        private void SettingsButton_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        private void ZoomInImage_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            // 120 is one standard mouse-wheel notch. It zooms in around the treemap's origin
            // point, and -120 below zooms out.
            HostedTreeMap.Zoom(120, System.Drawing.Point.Empty);
        }

        private void ZoomOutImage_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            HostedTreeMap.Zoom(-120, System.Drawing.Point.Empty);
        }

        private void ViewSetting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(ViewSetting.SelectedItem);
            if (ViewSetting.SelectedItem is TextBlock)
            {
                // Only a TextBlock item has text to copy into the tooltip.
                ViewSetting.ToolTip = ((TextBlock)ViewSetting.SelectedItem).Text;
            }

            // Index 0 means the pie view. Changing this setting calls SetView back through the
            // registration made in the constructor.
            MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerPieView = ViewSetting.SelectedIndex == 0;
        }
    }
}
