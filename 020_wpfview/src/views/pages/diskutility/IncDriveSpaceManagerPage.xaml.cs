using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Media;
using meldanix.apps.diskutilityapp;
using meldanix.apps.diskutilityapp.PieChart;
using meldanix.apps.diskutilityapp.TreeMap;
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.controllers.actions.pagenav;
using meldanix.helpers.Utilities;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.views.custom.utilities;
using PelviMex.Actions;
using PelviMex.CustomControls;
using PelviMex.Utilities.Ui;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using wpfview.controllers.actions;
using wpfview.models.properties;

namespace wpfview.views.pages.diskutility
{
    /// <summary>
    ///     Disk Space Manager page in the wpf view of MELDANIX
    /// </summary>
    public partial class IncDriveSpaceManagerPage : UserControl, IDisposable
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(IncDriveSpaceManagerPage));

        /// <summary>
        /// The diHelper for retrieving information about a given drive
        /// </summary>
        private readonly DriveInfoHelper diHelper = new DriveInfoHelper();

        /// <summary>
        /// Chart to display File Categories
        /// </summary>
        private readonly PieChartControl PieChart;

        /// <summary>
        /// The treemap
        /// </summary>
        private readonly Treemap HostedTreeMap;

        /// <summary>
        /// List of files on disk
        /// </summary>
        private FileListView FileList;

        /// <summary>
        /// The drive to select
        /// </summary>
        private readonly string driveToSelect;

        /// <summary>
        /// Timer to update the current file read
        /// </summary>
        private readonly System.Timers.Timer currentFileTimer;

        /// <summary>
        /// The small pie height
        /// </summary>
        private const int SmallPieHeight = 50;

        /// <summary>
        /// The full pie height
        /// </summary>
        private const int FullPieHeight = 160;

        /// <summary>
        /// Factor by which the progress shall be reduced to fit in 32 bits.
        /// </summary>
        private int progressFactor = 1;

        /// <summary>
        /// The scan info provider
        /// </summary>
        private DriveInfoProvider ScanInfo = new DriveInfoProvider();

        /// <summary>
        /// Initializes a new instance of the <see cref="IncDriveSpaceManagerPage" /> class.
        /// </summary>
        public IncDriveSpaceManagerPage(string selectDrive)
        {
            InitializeComponent();
            MainController.Instance.ViewController.SetLayoutRequirement(new LayoutRequirement() { NeedsLinkPanelHidden = false, NeedsSubLinkPanelHidden = false });
            driveToSelect = selectDrive;
            Name = "DriveSpaceManager";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.TopLevelContent);

            ContentGrid.Margin = DrivePartitions.Margin = StartButton.Margin = SettingsButton.Margin = ProgressBar.Margin = new Thickness(10);
            PieHost.Margin = new Thickness(0, 0, 0, 10);
            TreeGrid.Margin = new Thickness(10, 0, 10, 10);
            SettingsButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowDSMSettings()), SettingsButton);
            ViewSetting.Tag = ElementTagHelper.CreateFromElement(ViewSetting, UIElementSignificance.TopLevelContent);
            ViewSetting.Items.Add(CreateViewItem("drivespace.statistics.pagetitle"));
            ViewSetting.Items.Add(CreateViewItem("drivespace.treeview.pagetitle"));
            ViewSetting.SelectedIndex = MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerPieView ? 0 : 1;
            SettingsButton.ToolTip = MeldanixLocalization.GetString("drivespace.pie.settings");
            ToolTipService.SetShowOnDisabled(SettingsButton, true);
            ContentGrid.Children.Remove(DSMTitle);
            ContentGrid.Children.Remove(DSMInfo);
            PieGrid.Children.Remove(ViewSwitch);
            currentFileTimer = new System.Timers.Timer(200) { AutoReset = true };
            currentFileTimer.Elapsed += currentFileTimer_Elapsed;
            ZoomInImage.Background = new ImageBrush(ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage(@"dsm\zoom_in"));
            ZoomOutImage.Background = new ImageBrush(ImageManagerBase<ImageSource, ImageManagerFactory>.GetImage(@"dsm\zoom_out"));
            ZoomInImage.ToolTip = new StyledToolTip(ZoomInImage) { Content = MeldanixLocalization.GetString("drivespace.zoomin.tooltip") };
            ZoomOutImage.ToolTip = new StyledToolTip(ZoomOutImage) { Content = MeldanixLocalization.GetString("drivespace.zoomout.tooltip") };
            ZoomLabel.Text = MeldanixLocalization.GetString("drivespace.zoom");
            // Create pie control
            PieChart = new PieChartControl();
            PieHost.Child = PieChart;
            PieHost.Visibility = Visibility.Collapsed;
            MouseHook.HookRec(PieChart);

            // Create tree map control
            HostedTreeMap = new Treemap();
            TreeMapHost.Child = HostedTreeMap;
            MouseHook.HookRec(HostedTreeMap);

            InitializeStatistics();

            DrivePartitions.IsEditable = false;
            // Dummy NEW behavior to opening the subpage
            TagElementWithDummyAction(DrivePartitions);
            // Dummy NEW behavior to scanning the drives
            TagElementWithDummyAction(StartButton);
            TagElementWithDummyAction(ZoomInImage);
            TagElementWithDummyAction(ZoomOutImage);
            MainController.Instance.Core.DataStore.Settings.RegisterForDriveSpaceManagerViewChanged(SetView);
            OutlineBorder.Style = null; // avoid border around full content
            SetView(); // set the view to the desired one
            Loaded += IncDriveSpaceManagerPage_Loaded;
        }

        /// <summary>
        /// Creates the view item.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        private static object CreateViewItem(string key)
        {
            var textblock = new TextBlock() { Text = MeldanixLocalization.GetString(key), Name = NameUtility.GetValidName(MeldanixLocalization.GetStringInLang(key, "en")) };
            TagElementWithDummyAction(textblock);
            return textblock;
        }

        /// <summary>
        /// Currents the file timer_ elapsed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Timers.ElapsedEventArgs" /> instance containing the event data.</param>
        private void currentFileTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            DriveInfoHelper.UpdateCurrentDirectory(ProgressBar);
        }

        /// <summary>
        /// Handles the Loaded event of the IncDriveSpaceManagerPage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void IncDriveSpaceManagerPage_Loaded(object sender, RoutedEventArgs e)
        {
            Loaded -= IncDriveSpaceManagerPage_Loaded;
            Keyboard.Focus(StartButton);
            Scan();
        }

        /// <summary>
        /// Tags the element with dummy action.
        /// </summary>
        /// <param name="element">The element.</param>
        private static void TagElementWithDummyAction(FrameworkElement element)
        {
            element.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(element.Name, SubpageUpdates.DriveSpaceManager, "")), element);
        }

        /// <summary>
        /// Sets the view.
        /// </summary>
        private void SetView()
        {
            DriveInfoHelper.SetView(PieGrid, TreeGrid, HostedTreeMap, OutlineBorder, FileList, ScanInfo.IsScanning);
            SettingsButton.Visibility = MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerPieView ? Visibility.Visible : Visibility.Hidden;
        }

        #region Pie Statistics

        /// <summary>
        /// Creates content for the Chart view
        /// </summary>
        private void InitializeStatistics()
        {
            DrivePartitions.Items.Clear();
            DrivePartitions.IsEnabled = false; // prevent combo box selection event

            FileList = new FileListView(null, ScanInfo) { Margin = new Thickness(0, 10, 0, 0) };
            ContentGrid.Children.Add(FileList);
            Grid.SetRow(FileList, 3);

            ScanInfo.RegisterForDriveUpdates(OnDriveAdded, OnDriveRemoved);

            ScanInfo.RegisterForScanUpdates(
                //start
                StartScan,
                //progress
                ScanProgress,
                //end
                () => DriveInfoHelper.UpdateOnScanStop(ProgressBar, FileList, DrivePartitions, StartButton, currentFileTimer));

            ProgressBar.Visibility = Visibility.Collapsed;

            // set properties of pie chart
            PieChart.BackColor = System.Drawing.Color.Transparent;

            PieChart.Font = new SmartFont(SmartFontSize.Min12_0, SmartFontFamily.Verdana).Font;
            PieChart.LeftMargin = 80 * UtilDPIFactor.getDPIFactor();
            PieChart.RightMargin = 80 * UtilDPIFactor.getDPIFactor();
            PieChart.TopMargin = 20 * UtilDPIFactor.getDPIFactor();
            PieChart.BottomMargin = 20 * UtilDPIFactor.getDPIFactor();
            PieChart.Scale(new SizeF(UtilDPIFactor.getDPIFactor(), UtilDPIFactor.getDPIFactor()));
            PieChart.SliceRelativeHeight = 0.2f;
            PieChart.EdgeLineWidth = 1;
            PieChart.EdgeColorType = EdgeColorType.PieColorDarker;
            PieChart.Size = new System.Drawing.Size(600, FullPieHeight);
            PieChart.ToolTips = null;

            PieChart.TabStop = true;
            PieChart.TabIndex = 0;
            PieChart.AccessibleName = "File Categories Chart";
            PieChart.Name = "File Categories Chart";
            PieChart.OnSliceSelected += pieChart_SliceSelected;
            PieChart.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            PieChart.MinimumSize = new System.Drawing.Size(0, FullPieHeight);
            PieHost.PreviewKeyDown += PieHost_PreviewKeyDown;
        }

        /// <summary>
        /// Called when a drive is added.
        /// </summary>
        /// <param name="drive">The drive.</param>
        private void OnDriveAdded(DriveInfo drive)
        {
            DriveInfoHelper.AddDrive(drive, DrivePartitions, driveToSelect, ScanInfo.IsScanning);
        }

        /// <summary>
        /// Called when a drive is removed.
        /// </summary>
        /// <param name="drive">The drive.</param>
        private void OnDriveRemoved(DriveInfo drive)
        {
            DriveInfoHelper.RemoveDrive(drive, DrivePartitions);
        }

        /// <summary>
        /// Start Scanning.
        /// </summary>
        private void Scan()
        {
            if (DrivePartitions.SelectedItem == null)
            {
                return;
            }

            var drive = ((DriveInfoWrapper)DrivePartitions.SelectedItem).Drive;

            ScanInfo.Scan(drive);

            currentFileTimer.Start();
        }

        /// <summary>
        /// Slice Selected
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void pieChart_SliceSelected(object sender, EventArgs e)
        {
            var data = PieChart.GetSelectedSliceData() as CategoryData;
            if (data == null)
            {
                return;
            }
            PieHost.Name = "PieChart_" + NameUtility.GetValidName(data.NameKey);
            PieHost.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(PieHost.Name, SubpageUpdates.DriveSpaceManager, "")), PieHost);
            ElementTagHelper.ExecuteActionOfTaggedElement(PieHost);

            if (!FileList.CheckCategory(data.NameKey))
            {
                return;
            }

            FileList.UpdateListView(data);

            // Collapse Pie view when selected from keyboard
            if (System.Windows.Application.Current.MainWindow.ActualHeight < 500)
            {
                AnimatePieCollapse();
            }
        }

        /// <summary>
        /// Disable left/right arrow clicks for the Control because Windows Forms Integration generats them
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs" /> instance containing the event data.</param>
        private static void PieHost_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left || e.Key == Key.Right)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Start Scan here
        /// </summary>
        private void StartScan()
        {
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(StartScan);
                return;
            }

            var drive = DrivePartitions.SelectedItem as DriveInfoWrapper;
            if (drive != null)
            {
                try
                {
                    var driveUsed = drive.Drive.TotalSize - drive.Drive.TotalFreeSpace;
                    progressFactor = 1;
                    while (driveUsed >> progressFactor > int.MaxValue)
                    {
                        progressFactor++;
                    }
                    ProgressBar.Maximum = (int)(driveUsed >> progressFactor);
                }
                catch (Exception exception)
                {
                    ProgressBar.Maximum = 100;
                    LOG.Debug("Drive " + drive.Drive.Name + " threw an exception on access: " + exception);
                }
            }

            DrivePartitions.IsEnabled = false;

            PieChart.SelectedIndex = -1; // deselect
            StartButton.Content = MeldanixLocalization.GetString("drivespace.scanstop");
            ProgressBar.Minimum = 0;
            ProgressBar.Value = 0;
            ProgressBar.Visibility = Visibility.Visible;

            // Always show chart view
            DriveInfoHelper.ShowFileList(FileList, false);
            HostedTreeMap.Visible = true;
            TreeMapHost.Visibility = Visibility.Visible;

            ProgressBar.ToolTip = null;
            PieChart.Visible = true;
            FileList.Clear();
        }

        /// <summary>
        /// Callback for notifying GUI of progress
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ScanProgress(object sender, EventArgs e)
        {
            var catorizer = sender as DriveInfoCategorizer;

            if (catorizer == null)
            {
                return;
            }

            FileList.Clear();

            // try to display progress bar
            var rootDetails = catorizer.GetRootFolderData();
            if (rootDetails != null)
            {
                diHelper.UpdateFileCount(rootDetails.FileCount);
                diHelper.SetDriveInfoToolTip(DrivePartitions);
                var sizeStep = (int)(rootDetails.Size >> progressFactor);
                if (sizeStep >= 0)
                {
                    UpdateProgress(sizeStep);
                }
            }

            // make a copy of the data
            var content = new List<ISliceData>();
            content.AddRange(catorizer.categoryData.ToArray());

            UpdatePie(content);
            UpdateTree(catorizer.folderData, catorizer.Drive.RootDirectory.FullName);
        }

        /// <summary>
        /// Updates the tree.
        /// </summary>
        /// <param name="cache">The cache.</param>
        /// <param name="root">The root.</param>
        private void UpdateTree(Dictionary<string, DirectoryDetail> cache, string root)
        {
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(() => UpdateTree(cache, root));
                return;
            }
            HostedTreeMap.Model = new DiskTreemapEntry(cache, root);
            HostedTreeMap.Visible = true;
            TreeMapHost.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Updates the progress.
        /// </summary>
        /// <param name="value">The value.</param>
        private void UpdateProgress(double value)
        {
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(() => UpdateProgress(value));
                return;
            }
            ProgressBar.Value = Math.Min(value, ProgressBar.Maximum);
        }

        /// <summary>
        /// Updates the pie.
        /// </summary>
        /// <param name="data">The data.</param>
        private void UpdatePie(IEnumerable<ISliceData> data)
        {
            PieChart.UpdateValues(data);
            ShowHost();
        }

        /// <summary>
        /// Shows the host.
        /// </summary>
        private void ShowHost()
        {
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(ShowHost);
                return;
            }
            PieHost.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            if (MainController.Instance.DiskScannerManager.IsScanningInternal)
            {
                //Stop the scanning.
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

            ScanInfo.UnregisterForDriveUpdates(OnDriveAdded, OnDriveRemoved);
            ScanInfo.Dispose();
            ScanInfo = null;

            //remove symbol and event handler from pie
            PieChart.Dispose();
            PieHost.Child = null;
            PieHost.Dispose();
            HostedTreeMap.Dispose();
            TreeMapHost.Child = null;
            TreeMapHost.Dispose();

            ZoomInImage.Background = null;
            ZoomOutImage.Background = null;

            currentFileTimer.Stop();
            currentFileTimer.Elapsed -= currentFileTimer_Elapsed;
            currentFileTimer.Dispose();

            MainController.Instance.Core.DataStore.Settings.UnregisterForDriveSpaceManagerViewChanged(SetView);

            // Pie chart samplers sometime cannot be disposed correctly, so we force garbage collecting here on unload
            GC.Collect();
        }

        /// <summary>
        /// Handles the Click event of the StartButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void StartButton_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            Scan();
        }

        /// <summary>
        /// Handles the SelectionChanged event of the DrivePartitions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.SelectionChangedEventArgs" /> instance containing the event data.</param>
        private void DrivePartitions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //execute new action OBJECT
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            //clear also listview if exists
            FileList.Clear();
            PieChart.SelectedIndex = -1;

            var wrapper = (DriveInfoWrapper)DrivePartitions.SelectedItem;
            if (wrapper == null)
            {
                return;
            }

            var drive = wrapper.Drive;

            diHelper.SetDriveDisplayText(drive, DrivePartitions);

            ScanInfo.ChangeActiveDrive(drive);
        }

        /// <summary>
        /// Sets the margin for the pie chart if the host has gotten too wide
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.SizeChangedEventArgs"/> instance containing the event data.</param>
        private void PieHost_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (PieHost.ActualWidth > 630)
            {
                PieChart.LeftMargin = (float)(PieHost.ActualWidth - 470) / 2 * UtilDPIFactor.getDPIFactor();
                PieChart.RightMargin = (float)(PieHost.ActualWidth - 470) / 2 * UtilDPIFactor.getDPIFactor();
            }
            else
            {
                PieChart.LeftMargin = 80 * UtilDPIFactor.getDPIFactor();
                PieChart.RightMargin = 80 * UtilDPIFactor.getDPIFactor();
            }
        }

        /// <summary>
        /// Handles the Click event of the SettingsButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void SettingsButton_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        /// <summary>
        /// Handles the Click event of the ZoomInImage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void ZoomInImage_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            HostedTreeMap.Zoom(120, System.Drawing.Point.Empty);
        }

        /// <summary>
        /// Handles the Click event of the ZoomOutImage control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void ZoomOutImage_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            HostedTreeMap.Zoom(-120, System.Drawing.Point.Empty);
        }

        /// <summary>
        /// Handles collapsing/Expanding the pies
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs" /> instance containing the event data.</param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (PieHost.Height > SmallPieHeight)
            {
                AnimatePieCollapse();
                ViewSwitch.Style = UIElementHelper.FindResource("ButtonArrowDown") as Style;
            }
            else
            {
                AnimatePieExpand();
                ViewSwitch.Style = UIElementHelper.FindResource("ButtonArrowUp") as Style;
            }
        }

        /// <summary>
        /// Animates the expansion of the pie
        /// </summary>
        private void AnimatePieExpand()
        {
            var heightAnimation = new System.Windows.Media.Animation.DoubleAnimation(FullPieHeight, new Duration(new TimeSpan(0, 0, 0, 0, 500)));
            PieHost.BeginAnimation(HeightProperty, heightAnimation);
        }

        /// <summary>
        /// Animates the collapse of the pie
        /// </summary>
        private void AnimatePieCollapse()
        {
            var heightAnimation = new System.Windows.Media.Animation.DoubleAnimation(SmallPieHeight, new Duration(new TimeSpan(0, 0, 0, 0, 500)));
            PieHost.BeginAnimation(HeightProperty, heightAnimation);
        }
        #endregion

        /// <summary>
        /// Handles the SelectionChanged event of the VIewSetting control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void ViewSetting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(ViewSetting.SelectedItem);
            if (ViewSetting.SelectedItem is TextBlock)
            {
                ViewSetting.ToolTip = (ViewSetting.SelectedItem as TextBlock).Text;
            }
            MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerPieView = ViewSetting.SelectedIndex == 0;
        }
    }
}
