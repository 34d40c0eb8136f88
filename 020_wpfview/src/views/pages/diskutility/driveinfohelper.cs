/*
 * Manages the drive picker, tooltips and view layout of a disk space page. Static methods add and
 * remove drives in a ComboBox and decide which one is selected. They also switch between the pie
 * view and the tree view according to a setting, and reset the controls when a scan stops. Most
 * methods that touch controls check whether they are on the UI thread and, if not, queue the same
 * call again and return. An instance fetches its localized labels once, stores per-drive values
 * that SetDriveDisplayText fills, and shows them when SetDriveInfoToolTip rebuilds the tooltip.
 */
using System;
using System.Linq;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using meldanix.apps.diskutilityapp;
using meldanix.controllers;
using meldanix.interfaces;
using meldanix.models.properties;
using PelviMex;
using PelviMex.CustomControls;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;

namespace wpfview.views.pages.diskutility
{
	public class DriveInfoHelper
	{
	    private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(DriveInfoHelper)); 
	    
	    /// <summary>
	    /// Localized label texts, read once in the constructor and reused for every tooltip.
	    /// </summary>
	    private readonly string diskSpace;
		private readonly string usedSpace;
		private readonly string freeSpace;
		private readonly string fileSystem;
		private readonly string filesScanned;
		/// <summary>
		/// Per-drive values; they are replaced each time SetDriveDisplayText runs.
		/// </summary>
		private string diskSpaceValue;
		private string usedSpaceValue;
		private string freeSpaceValue;
		private string fileSystemValue;
		private string filesScannedValue;
		
		public DriveInfoHelper()
		{
		    diskSpace = MeldanixLocalization.GetString("drivespace.diskspace");
		    usedSpace = MeldanixLocalization.GetString("drivespace.usedspace");
		    freeSpace = MeldanixLocalization.GetString("drivespace.freespace");
		    fileSystem = MeldanixLocalization.GetString("drivespace.filesystem");
		    filesScanned = MeldanixLocalization.GetString("drivespace.filescanned");
		}
		

		#region add/remove drive
		
		public static void AddDrive(DriveInfo di, ComboBox partitions, string driveToSelect, bool isScanning)
		{
			// The re-queued call runs later, so the caller cannot assume the drive has been added
			// when this method returns.
			if (MainController.Instance.InvokeRequired)
			{
				MainController.Instance.QueueAsynchronousProcess
					(delegate { AddDrive(di, partitions, driveToSelect, isScanning); });
				return;
			}

			// Reading VolumeLabel can throw for a drive that is not ready. Any exception here
			// skips the drive entirely, so it never appears in the list.
			try
			{
			    LOG.Debug("Adding drive " + di.Name + " with volume label" + di.VolumeLabel);
			}
			catch (Exception e)
			{
			    LOG.Debug("Drive " + di.Name + " threw an exception on access: " + e);
                LOG.Debug("Not adding unreachable drive...");
                return;
            }

			var dv = new DriveInfoWrapper(di);
			partitions.Items.Add(dv);

			var sdv = partitions.SelectedItem as DriveInfoWrapper;
			if (sdv != null)
			{
				var sdi = sdv.Drive;
				// If the current selection already matches the requested drive, it is kept. This
				// is a prefix match, so "D" matches "D:\".
				if (!string.IsNullOrEmpty(driveToSelect) && sdi.Name.StartsWith(driveToSelect))
				{
				    if (partitions.Items.Count > 1 && !isScanning) partitions.IsEnabled = true;
				    return;
				}

				// Priority order: the requested drive, then the drive holding
				// Environment.SystemDirectory ("C:\Windows\system32" starts with "C:\"), then a
				// fixed drive replacing a selected non-fixed one.
				if (!string.IsNullOrEmpty(driveToSelect) && di.Name.StartsWith(driveToSelect))
				{
					partitions.SelectedItem = dv;
				}
				else if (Environment.SystemDirectory.StartsWith(di.Name))
				{
					partitions.SelectedItem = dv;
				}
				else if (sdi.DriveType != DriveType.Fixed && di.DriveType == DriveType.Fixed)
				{
					partitions.SelectedItem = dv;
				}
			}
			else if (di.DriveType == DriveType.Fixed)
			{
				partitions.SelectedItem = dv;
			}

			// The list is enabled only with two or more entries and no scan running. This method
			// never disables it.
			if (partitions.Items.Count > 1 && !isScanning) partitions.IsEnabled = true;
		}

		public static void RemoveDrive(DriveInfo di, ComboBox partitions)
		{
			if (MainController.Instance.InvokeRequired)
			{
				MainController.Instance.QueueAsynchronousProcess
					(delegate { RemoveDrive(di, partitions); });
				return;
			}

			var sdv = partitions.SelectedItem as DriveInfoWrapper;

			// When the selected drive is being removed, selection moves to the first other entry.
			// If no other entry exists, the old selection is kept.
			if (sdv != null && sdv.Drive.Name == di.Name)
			{
				partitions.SelectedItem =
				    partitions.Items.Cast<DriveInfoWrapper>().Where(diwv => diwv.Drive.Name != di.Name).FirstOrDefault() ??
				    partitions.SelectedItem;
			}

			var dv = partitions.Items.Cast<DriveInfoWrapper>().Where(diw => diw.Drive.Name == di.Name).ToList().FirstOrDefault();

			// Only the first entry with a matching Name is removed.
			if (dv != null) partitions.Items.Remove(dv);

			// With two or more entries left, the enabled state and selection stay as they are.
			if (partitions.Items.Count > 1) return;

			// With one entry left and none selected, that entry is selected; the list is then
			// disabled, even when it is empty.
			if (partitions.SelectedItem == null && partitions.Items.Count > 0) partitions.SelectedIndex = 0;

			partitions.IsEnabled = false;
		}
		
		#endregion

		#region set items text

		public void SetDriveDisplayText(DriveInfo drive, ComboBox partitions)
		{
			// This method checks the thread through ViewController, while the others in this class
			// use MainController.
			if (MainController.Instance.ViewController.InvokeRequired)
			{
				MainController.Instance.ViewController.QueueAsynchronousProcess
					(delegate { SetDriveDisplayText(drive, partitions); });
				return;
			}

			try
			{
				diskSpaceValue = SizeFormatter.SizeToString(drive.TotalSize, 1);
				// Used space is total minus TotalFreeSpace. For example, 500 GB total and 120 GB
				// free gives 380 GB used.
				usedSpaceValue = SizeFormatter.SizeToString(drive.TotalSize - drive.TotalFreeSpace, 1);
				freeSpaceValue = SizeFormatter.SizeToString(drive.TotalFreeSpace, 1);
				fileSystemValue = drive.DriveFormat;
			}
			catch (Exception e)
			{
			    // Any failure replaces all four values with the same "not available" text.
			    diskSpaceValue = usedSpaceValue = freeSpaceValue = fileSystemValue = MeldanixLocalization.GetString("label.not-available");
			    LOG.Debug("Drive " + drive.Name + " threw an exception on access: " + e);
			}
			// The scanned-file count is cleared for the newly shown drive.
			filesScannedValue = "";

			SetDriveInfoToolTip(partitions);
		}

		public void SetDriveInfoToolTip(ComboBox partitions)
		{
			if (MainController.Instance.InvokeRequired)
			{
				MainController.Instance.QueueAsynchronousProcess
					(delegate { SetDriveInfoToolTip(partitions); });
				return;
			}

			// A new tooltip is built on each call. The first line is the selected item converted
			// to a string.
			partitions.ToolTip = new StyledToolTip(partitions)
			{
				Content = partitions.SelectedItem + "\n" +
				          diskSpace + ": " + diskSpaceValue + "\n" +
				          usedSpace + ": " + usedSpaceValue + "\n" +
				          freeSpace + ": " + freeSpaceValue + "\n" +
				          fileSystem + ": " + fileSystemValue + "\n" +
						  filesScanned + ": " + filesScannedValue
			};
		}

		public void UpdateFileCount(int count)
		{
			// "N0" gives whole numbers with culture group separators, for example 12345 becomes
			// "12,345" in English cultures. It appears only on the next tooltip rebuild.
			filesScannedValue = count.ToString("N0");
		}

		#endregion

		#region view methods
        
		public static void SetView(UIElement pieGrid, UIElement treeGrid, System.Windows.Forms.Control treeMap,
			UIElement border, FileListView fileList, bool isScanning)
		{
			// In pie mode the border spans one row and the file list appears only when no scan is
			// running. In tree mode the border spans two rows and the file list is always hidden.
			if (MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerPieView)
			{
				pieGrid.Visibility = Visibility.Visible;
				pieGrid.IsEnabled = true;
				treeGrid.Visibility = Visibility.Collapsed;
				treeGrid.IsEnabled = false;
				treeMap.Visible = false;
				Grid.SetRowSpan(border, 1);

				if (!isScanning)
				{
					ShowFileList(fileList, true);
				}
			}
			else
			{
				pieGrid.Visibility = Visibility.Collapsed;
				pieGrid.IsEnabled = false;
				treeGrid.Visibility = Visibility.Visible;
				treeGrid.IsEnabled = true;
				treeMap.Visible = true;
				Grid.SetRowSpan(border, 2);
				ShowFileList(fileList, false);
			}
		}

		public static void ShowFileList(FileListView fileList, bool show)
		{
			// The list is visible only when the pie setting is on and show is true.
			if (!MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerPieView || !show)
			{
				fileList.Visibility = Visibility.Collapsed;
				fileList.IsEnabled = false;
			}
			else
			{
				fileList.Visibility = Visibility.Visible;
				fileList.IsEnabled = true;
			}
		}
		
		#endregion
		
		#region stop scanning

		public static void UpdateOnScanStop(ProgressBar progressBar, FileListView fileList, ComboBox partitions,
			AccessibleButton startButton, System.Timers.Timer timer)
		{
			if (MainController.Instance.InvokeRequired)
			{
				MainController.Instance.QueueAsynchronousProcess
					(delegate { UpdateOnScanStop(progressBar, fileList, partitions, startButton, timer); });
				return;
			}

			progressBar.Visibility = Visibility.Collapsed;
			startButton.Content = MeldanixLocalization.GetString("drivespace.scanstart");

			if (fileList != null) ShowFileList(fileList, true);

			// The list is re-enabled only when there is more than one drive to choose from.
			if (partitions.Items.Count > 1) partitions.IsEnabled = true;

			timer.Stop();
		}
		
		#endregion
		
		#region current directory

		public static void UpdateCurrentDirectory(ProgressBar progressBar)
		{
		    var dir = MainController.Instance.DiskScannerManager.ProgressData;

            // An empty progress value leaves the existing tooltip unchanged.
            if (string.IsNullOrEmpty(dir)) return;

            var cdir = MeldanixLocalization.GetString("drivespace.currentdir") + ": " + dir;

            // The update is posted to the progress bar's own Dispatcher, so this method can be
            // called from any thread.
            progressBar.Dispatcher.BeginInvoke(
				System.Windows.Threading.DispatcherPriority.Normal, new SendOrPostCallback(
					delegate { SetProgressBarToolTip(progressBar, cdir); }
					   ), null
								 );
		}

		private static void SetProgressBarToolTip(ProgressBar progressBar, string s)
		{
			progressBar.ToolTip = new StyledToolTip(progressBar) {Content = s};
		}
		
		#endregion
	}

    /// <summary>
    /// Ignores the element and returns the localized string for the given key.
    /// </summary>
    public class BasicTooltipContentProvider : ITooltipContentProvider
    {
        public object GetToolTipContent(FrameworkElement element, string localizationKey)
        {
            return PelviMex.Core.Instance.Localization.GetString(localizationKey);
        }
    }
}
