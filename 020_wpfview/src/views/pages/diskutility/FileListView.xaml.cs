/*
 * Shows the files of one disk-space category in a sortable GridView list, or a text description in
 * its place for categories that have no file list. UpdateListView starts a BackgroundWorker that
 * cuts the category's files into arrays of up to 2000 entries. Each array is posted to the list's
 * dispatcher at Background priority, where AddFile builds the row items. Each new load first
 * cancels the previous worker, and every queued chunk checks its own worker's cancel flag, so rows
 * from an old load are not added. Right-click, Enter and double-click on a row open a context menu
 * or open the file through the controller's action manager. CheckCategory decides whether a
 * category gets the file list (returns true) or a description (returns false).
 */
#region

using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using PelviMex.Actions;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using meldanix.apps.diskutilityapp;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.interfaces;
using meldanix.models.externaltools;
using meldanix.models.properties;
using PelviMex;
using PelviMex.View;
using Params = meldanix.models.properties.Params;

#endregion

namespace wpfview.views.pages.diskutility
{
    /// <summary>
    /// Interaction logic for FileListView.xaml
    /// </summary>
    public partial class FileListView : UserControl, IDisposable
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof (FileListView));
        /// <summary>
        /// Worker loading the current category. It is replaced, after a cancel request, on every
        /// UpdateListView call, and CheckCategory cancels it too.
        /// </summary>
        private BackgroundWorker worker;
        /// <summary>
        /// Drive size source, read only by the "Free space" branch of CheckCategory. Only the
        /// two-argument constructor sets it.
        /// </summary>
        private readonly DriveInfoProvider scanInfo;
        /// <summary>
        /// Header of the column that is sorted now. FileList_Click compares against it to decide
        /// between starting a new sort and flipping the direction. It is also used to remove the
        /// arrow template from the old header.
        /// </summary>
        private GridViewColumnHeader _lastHeaderClicked;
        /// <summary>
        /// Direction last applied by FileList_Click; a repeated click on the same header flips it.
        /// </summary>
        private ListSortDirection _lastDirection = ListSortDirection.Descending;

        /// <summary>
        /// Builds the control for the current page style. Super drops the list's style. Other
        /// styles copy the global GridViewColumnHeader style and add a localized sort tooltip to
        /// it. Standard also restyles the category description block.
        /// </summary>
        public FileListView()
        {
            InitializeComponent();
            Name = "FileList";
            Tag = PelviMex.View.ElementTagHelper.CreateFromElement(this, UIElementSignificance.Container);

            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Super)
            {
                FileList.Style = null;
            }
            else
            {
                // The derived style below is applied only when the base header style resource is
                // found; otherwise the headers keep their default container style.
                var style = UIElementHelper.FindResource(typeof (GridViewColumnHeader)) as Style;
                if (style != null)
                {
                    // The new Style is based on the found one, so every setter it has is kept and
                    // only the ToolTip setter is added.
                    var newStyle = new Style(style.TargetType, style)
                                       {
                                           Setters =
                                               {
                                                   new Setter
                                                       {
                                                           Property = ToolTipProperty,
                                                           Value =
                                                               MeldanixLocalization.GetString(
                                                                   "drivespace.file.sort.column.tip")
                                                       }
                                               }
                                       };
                    GridViewList.ColumnHeaderContainerStyle = newStyle;
                }
            }

            // Header captions are localized in code, so the header text depends on the current
            // language at construction time.
            ExtensionColumnHeader.Text = MeldanixLocalization.GetString("drivespace.colname.type");
            NameColumnHeader.Text = MeldanixLocalization.GetString("drivespace.colname.name");
            DirectoryColumnHeader.Text = MeldanixLocalization.GetString("drivespace.colname.folder");
            LastChangeDateColumnHeader.Text = MeldanixLocalization.GetString("drivespace.colname.date");
            SizeHeader.Text = MeldanixLocalization.GetString("drivespace.colname.filesize");

            // Each header shows its full text as a tooltip when a narrow column trims it.
            TextBlockUtility.AddTooltipIfTrimmedOnChanged(ExtensionColumnHeader);
            TextBlockUtility.AddTooltipIfTrimmedOnChanged(NameColumnHeader);
            TextBlockUtility.AddTooltipIfTrimmedOnChanged(DirectoryColumnHeader);
            TextBlockUtility.AddTooltipIfTrimmedOnChanged(LastChangeDateColumnHeader);
            TextBlockUtility.AddTooltipIfTrimmedOnChanged(SizeHeader);

            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Standard)
            {
                StaticCategoryDescription.Style = UIElementHelper.FindResource(typeof (PelviMex.Utilities.Ui.Presentation.AccessibleTextBlock)) as Style;
            }
        }

        /// <summary>
        /// Constructor used with data: it stores the drive info and starts loading the category's
        /// files at once.
        /// </summary>
        public FileListView(CategoryData category, DriveInfoProvider scanInfo)
            : this()
        {
            this.scanInfo = scanInfo;
            UpdateListView(category);
        }

        /// <summary>
        /// Restarts the list for a new category: it cancels any running load, empties the rows,
        /// resets the sort state and starts a new worker with the category as its argument.
        /// </summary>
        public void UpdateListView(CategoryData category)
        {
            if (worker != null)
            {
                // Worker currently running, send cancel signal
                if (!worker.CancellationPending)
                {
                    // Only send cancel if it hasn't been done already
                    worker.CancelAsync();
                }
                // The old worker is disposed right after the cancel request and may still be
                // running. Its pending chunks are dropped because AddFile checks the cancel flag
                // of the worker that produced them.
                worker.Dispose();
            }

            // Rows are cleared on the calling thread before the new worker starts, so the list is
            // empty until the first chunk arrives.
            FileList.Items.Clear();

            if (_lastHeaderClicked != null)
            {
                // Clear the previous sorted column's arrow indicator
                _lastHeaderClicked.Column.HeaderTemplate = null;
            }
            _lastHeaderClicked = null;
            // Resetting to Descending has no effect on the next click, because a header that
            // differs from _lastHeaderClicked, including the first one after a reset, always sorts
            // Ascending.
            _lastDirection = ListSortDirection.Descending;

            // No RunWorkerCompleted handler is attached; the UI rows are added only by the chunks
            // that DoWork posts.
            worker = new BackgroundWorker
                         {
                             WorkerSupportsCancellation = true,
                             WorkerReportsProgress = true
                         };
            worker.DoWork += worker_DoWork;
            worker.RunWorkerAsync(category);
        }

        /// <summary>
        /// Runs on a worker thread and fills arrays sized from NumberFiles. When index reaches
        /// 1999, a full array of 2000 is posted and a new array is made for the remaining count.
        /// Example with 4500 files: the first post leaves 2500 and a new 2000 array; the second
        /// leaves 500 and a 500 array. The loop ends with those 500 filled, and the last post sends
        /// them. With exactly 4000 files the last array has length 0, and that post adds nothing.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var w = sender as BackgroundWorker;
            var arg = e.Argument as CategoryData;
            var index = -1;

            if (arg == null)
            {
                return;
            }

            var totalfiles = arg.NumberFiles;

            // The first array holds at most 2000 files; smaller categories get an array of exactly
            // NumberFiles.
            var newList = arg.NumberFiles >= 2000 ? new FileData[2000] : new FileData[arg.NumberFiles];

            // The lambda captures this worker, so each posted chunk later tests the cancel flag of
            // the load that produced it, not the current one.
            var fileUpdate = new AddFileToListDelegate(list => AddFile(w, list));

            foreach (var file in arg.Files)
            {
                if (w != null && w.CancellationPending)
                {
                    break;
                }

                index++;
                newList[index] = file;

                // Each post hands over the filled array and the loop keeps no reference to it, so
                // the UI thread reads an array that the worker no longer writes.
                if (index == 1999)
                {
                    totalfiles -= index + 1;
                    index = -1;
                    FileList.Items.Dispatcher.BeginInvoke(DispatcherPriority.Background, fileUpdate, newList);
                    // totalfiles now counts files not yet posted; it sets the size of the next
                    // array in the same way as the first one.
                    newList = totalfiles >= 2000 ? new FileData[2000] : new FileData[totalfiles];
                }
            }

            // After a cancel the partial last chunk is not posted.
            if (w != null && !w.CancellationPending)
            {
                FileList.Items.Dispatcher.BeginInvoke(DispatcherPriority.Background, fileUpdate, newList);
            }
        }

        /// <summary>
        /// Delegate type used to post one chunk of files to the dispatcher via BeginInvoke.
        /// </summary>
        private delegate void AddFileToListDelegate(FileData[] files);

        /// <summary>
        /// Runs on the UI thread for one posted chunk. It wraps each FileData in a
        /// FileInfoListViewItem that carries copies of the fields used for display, sorting and
        /// opening, and attaches the row's input handlers.
        /// </summary>
        private void AddFile(BackgroundWorker w, FileData[] list)
        {
            if (w != null && w.CancellationPending)
            {
                // Cancel was called, so abort
                return;
            }

            foreach (var item in list)
            {
                var listItem = new FileInfoListViewItem
                                   {
                                       Content = item,
                                       FileName = item.Name,
                                       DisplayName = item.DisplayName,
                                       FileExtension = item.Extension,
                                       FileFolder = item.Directory,
                                       FileAccessDate = item.LastChangeDate,
                                       FileSizeNumeric = item.Size,
                                       Name = "ListItem"
                                   };

                // Each row gets an action tag named "ListItem". lvi_MouseDoubleClick runs that
                // action before opening the file.
                listItem.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(listItem.Name, SubpageUpdates.FULL, "")), listItem);

                // Handlers are attached per row, so each row opens its own file or menu.
                listItem.MouseDoubleClick += lvi_MouseDoubleClick;
                listItem.PreviewMouseRightButtonDown += lvi_MouseRightButtonDown;
                listItem.KeyDown += lvi_KeyDown;

                FileList.Items.Add(listItem);
            }
        }

        /// <summary>
        /// Enter on a focused row opens the same context menu as a right-click, placed under the
        /// row instead of at the pointer.
        /// </summary>
        private static void lvi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Enter)
                return;

            var file = sender as FileInfoListViewItem;
            if (file != null)
                OpenMenu(file, true);
        }

        /// <summary>
        /// The menu opens on the preview right-button-down; the event is not marked handled here.
        /// </summary>
        private static void lvi_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            var file = sender as FileInfoListViewItem;
            if (file != null)
                OpenMenu(file, false);
        }

        /// <summary>
        /// Builds a new two-item context menu on each call: open the file, or open its folder. The
        /// menu's resources come from a theme dictionary chosen by page style; any other style gets
        /// no dictionary. Flow direction follows the UI language.
        /// </summary>
        private static void OpenMenu(FileInfoListViewItem fileItem, bool fromKeyboard)
        {
            var fileMenu = new ContextMenu();
            fileMenu.Name = "DriveSpaceManagerFileList";
            switch (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>())
            {
                case PageStyle.Standard:
                {
                    fileMenu.Resources = new ResourceDictionary
                                             {
                                                 Source = new Uri("pack://application:,,,/PelviMex.Themes.Renbelix;component/MenuItem.xaml", UriKind.RelativeOrAbsolute)
                                             };
                    break;
                }
                case PageStyle.Super:
                {
                    fileMenu.Resources = new ResourceDictionary
                                             {
                                                 Source = new Uri("pack://application:,,,/PelviMex.Themes.Inc;component/ContextMenu.xaml", UriKind.RelativeOrAbsolute)
                                             };
                    break;
                }
            }
            fileMenu.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(fileMenu, UIElementSignificance.Container);
            fileMenu.FlowDirection = MeldanixLocalization.IsRTLLanguage ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;

            var fileMenuItem = new MenuItem
            {
                Name = "OpenFileMenuItem",
                Header = MeldanixLocalization.GetString("DiskTool.menu.open"),
            };


            fileMenuItem.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(fileMenuItem.Name, SubpageUpdates.FULL, "")), fileMenuItem);
            // The file path is the folder and name joined with a backslash; the folder item passes
            // the folder alone, marked as a directory.
            fileMenuItem.Click += (a, b) => OpenFile(fileItem.FileFolder + "\\" + fileItem.FileName, fileMenuItem, false);
            // Both items swallow the right-button-up, so it does not reach the elements beneath
            // the menu.
            fileMenuItem.PreviewMouseRightButtonUp += item_PreviewMouseRightButtonUp;
            fileMenu.Items.Add(fileMenuItem);

            var folderMenuItem = new MenuItem
                                     {
                                         Name = "OpenFolderMenuItem",
                                         Header = MeldanixLocalization.GetString("DiskTool.menu.openfolder")
                                     };

            folderMenuItem.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(folderMenuItem.Name, SubpageUpdates.FULL, "")), folderMenuItem);
            folderMenuItem.Click += (a, b) => OpenFile(fileItem.FileFolder, folderMenuItem, true);
            folderMenuItem.PreviewMouseRightButtonUp += item_PreviewMouseRightButtonUp;
            fileMenu.Items.Add(folderMenuItem);

            // From the keyboard there is no useful mouse point, so the menu is placed below the
            // row; from the mouse it opens at the pointer.
            if (fromKeyboard)
            {
                fileMenu.Placement = PlacementMode.Bottom;
                fileMenu.PlacementTarget = fileItem;
            }
            else
            {
                fileMenu.Placement = PlacementMode.MousePoint;
            }

            fileMenu.IsOpen = true;
        }

        /// <summary>
        /// Runs the menu item's tagged action first, then does the same existence check and open as
        /// a double-click.
        /// </summary>
        private static void OpenFile(string fileItem, MenuItem fileOrFolderMenuItem, bool isDirectory)
        {
            PelviMex.View.ElementTagHelper.ExecuteActionOfTaggedElement(fileOrFolderMenuItem);
            OpenFile(fileItem, isDirectory);
        }

        private static void item_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Mark the mouse up as handled so it is not passed on
            // to the containers beneath the context menu.
            e.Handled = true;
        }

        /// <summary>
        /// The row's tagged action runs before the sender is checked, so it also runs when the
        /// sender is not a FileInfoListViewItem.
        /// </summary>
        private static void lvi_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            PelviMex.View.ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            var listItem = sender as FileInfoListViewItem;
            if (listItem == null)
                return;

            var filepath = listItem.FileFolder + "\\" + listItem.FileName;
            OpenFile(filepath, false);
        }

        /// <summary>
        /// Opens a path only when it exists as the kind asked for (folder or file) and shows an
        /// "invalid file" message otherwise. A PathTooLongException is logged and turned into an
        /// error message; any other exception goes on to the caller.
        /// </summary>
        private static void OpenFile(string name, bool isDirectory)
        {
            try
            {
                // A directory path is checked with DirectoryInfo and a file path with FileInfo, so
                // a folder path given as a file reads as missing.
                if (isDirectory ? new DirectoryInfo(name).Exists : new FileInfo(name).Exists)
                {
                    MainController.Instance.ActionManager.Execute(ExternalToolsUtility.EXPLORE_FILE(name));
                }
                else
                {
                    MainController.Instance.ViewController.ShowMessageBox(MeldanixLocalization.GetString("drivespace.file.invalid"),
                                                                          MeldanixLocalization.GetString("drivespace.file.invalid.info"));
                }
            
            }
            catch ( PathTooLongException pathTooLongException)
            {
                LOG.Info( "Swallowed exception: " + pathTooLongException );
                MainController.Instance.ViewController.ShowMessageBox(MeldanixLocalization.GetString("drivespace.open.file.error.text"));
            }
        }

        /// <summary>
        /// Column header click handler for the list. Every click is reported to the data
        /// redistributor first, even one that then returns early.
        /// </summary>
        private void FileList_Click(object sender, RoutedEventArgs e)
        {
            MainController.Instance.Core.DataRedistributor.SubmitData(
                "Click,SortFeature:FileView:PieChart:DiskManager:mainUI");

            var headerClicked = e.OriginalSource as GridViewColumnHeader;

            ListSortDirection direction;
            // Clicks that come from a non-header element or from the padding header after the last
            // column do not sort.
            if ((headerClicked == null) || (headerClicked.Role == GridViewColumnHeaderRole.Padding))
            {
                return;
            }
            // A header other than the last one clicked starts Ascending; the same header again
            // flips the stored direction.
            if (headerClicked != _lastHeaderClicked)
            {
                direction = ListSortDirection.Ascending;
            }
            else
            {
                direction = _lastDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
            }

            // The sort property name comes from the Tag of a TaggedGridViewColumn, otherwise from
            // the column's header string. The name is resolved against the row items in
            // FileList.Items.
            var column = headerClicked.Column as TaggedGridViewColumn;
            var header = column != null ? column.Tag : headerClicked.Column.Header as string;

            // Sort runs before the arrow template is set, so the arrow follows the direction that
            // was just applied.
            Sort(header, direction);

            if (direction == ListSortDirection.Ascending)
            {
                headerClicked.Column.HeaderTemplate = Resources["HeaderTemplateArrowUp"] as DataTemplate;
            }
            else
            {
                headerClicked.Column.HeaderTemplate = Resources["HeaderTemplateArrowDown"] as DataTemplate;
            }

            // Remove arrow from previously sorted header
            if ((_lastHeaderClicked != null) && (_lastHeaderClicked != headerClicked))
            {
                // When the same header is clicked again, its template is swapped, not removed.
                _lastHeaderClicked.Column.HeaderTemplate = null;
            }


            // Both fields are stored only after sorting, so the next click compares against this
            // header and direction.
            _lastHeaderClicked = headerClicked;
            _lastDirection = direction;
        }

        /// <summary>
        /// Keeps one sort key only: the old descriptions are cleared before the new one is added,
        /// so sorts never chain. Refresh reapplies the view at once.
        /// </summary>
        private void Sort(string sortBy, ListSortDirection direction)
        {
            FileList.Items.SortDescriptions.Clear();
            var sortDescription = new SortDescription(sortBy, direction);
            FileList.Items.SortDescriptions.Add(sortDescription);
            FileList.Items.Refresh();
        }


        /// <summary>
        /// Resets the control to an empty, visible list with the description hidden and its text
        /// removed. When called off the UI thread, it queues itself through the view controller and
        /// returns without changes.
        /// </summary>
        internal void Clear()
        {
            if (MainController.Instance.ViewController.InvokeRequired)
            {
                MainController.Instance.ViewController.QueueAsynchronousProcess(() => Clear());
                return;
            }
            FileList.Items.Clear();
            FileList.Visibility = Visibility.Visible;
            StaticCategoryDescriptionContainer.Visibility = Visibility.Collapsed;

            TextField.Inlines.Clear();

            // Every inline except TextField is removed, which includes the spacing Run and
            // ProgramsLink that DescribeCategory adds. The list is copied first because the inline
            // collection cannot change while it is enumerated.
            var removeList = ((TextBlock) StaticCategoryDescription).Inlines.Where(
                c => c != TextField).ToList();

            foreach (var i in removeList)
            {
                ((TextBlock) StaticCategoryDescription).Inlines.Remove(i);
            }

            removeList.Clear();
        }

        /// <summary>
        /// Stops any running load and empties the list, then maps the category name to a key. Known
        /// non-file categories show a description and return false. Any other key clears the view
        /// and returns true, with no load started here.
        /// </summary>
        internal bool CheckCategory(string check)
        {
            if (worker != null)
            {
                // Worker currently running, send cancel signal
                if (!worker.CancellationPending)
                {
                    // Only send cancel if it hasn't been done already
                    worker.CancelAsync();
                }

                worker.Dispose();
            }

            FileList.Items.Clear();

            switch (MainController.Instance.Core.DataStore.Settings.DriveSpaceManagerInfo.GetCategoryNameKey(check))
            {
                case "Programs":
                    DescribeCategory(MeldanixLocalization.GetString("drivespace.pie.category.programs.detail"), true, false);
                    return false;
                case "Windows":
                    DescribeCategory(MeldanixLocalization.GetString("drivespace.pie.category.windows.detail"), false, false);
                    return false;
                case "Unscanned":
                    DescribeCategory(MeldanixLocalization.GetString("drivespace.pie.category.unscanned.detail"), false, false);
                    return false;
                case "Free space":
                    // The first parameter is the free space as a size string; the second is free
                    // divided by total, formatted as a percent. For example, 25 GB free of 100 GB
                    // gives 0.25, shown as about 25%. The division is in float, so a zero total
                    // gives NaN or infinity, not an exception.
                    DescribeCategory(MeldanixLocalization.GetString("drivespace.pie.category.freespace.detail",
                                                               new Params
                                                                   {
                                                                       {
                                                                           "percentage",
                                                                           SizeFormatter.SizeToString(
                                                                               scanInfo.DriveFreeSpace(),
                                                                               1)
                                                                           },
                                                                       {
                                                                           "TotalMemory",
                                                                           ((float) scanInfo.DriveFreeSpace()/
                                                                            (float) scanInfo.DriveTotalSize())
                                                                               .ToString("P")
                                                                           }
                                                                   }), false, false);

                    return false;
                case "Backups":
                    DescribeCategory(MeldanixLocalization.GetString("drivespace.pie.category.backup.detail"), false, true);
                    return false;
                // A key with no match, including a null one, falls through here.
                default:
                    Clear();
                    return true;
            }
        }

        /// <summary>
        /// Hides the list and shows the description text. For Programs it also fills ProgramsLink
        /// with the localized add/remove text and tags it with the installed-programs action. For
        /// Backups it adds the link with its text cleared.
        /// </summary>
        private void DescribeCategory(string description, bool isPrograms, bool isBackups)
        {
            Clear();
            FileList.Visibility = Visibility.Collapsed;
            StaticCategoryDescriptionContainer.Visibility = Visibility.Visible;
            TextField.Inlines.Add(description);
            if (isPrograms)
            {
                var text = MeldanixLocalization.GetString("drivespace.pie.category.addremove");
                ProgramsLink.Inlines.Clear();
                ProgramsLink.Inlines.Add(text);
                ProgramsLink.Name = "AddRemoveProgramsLink";
                ProgramsLink.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new ElementTagWithActionAndStringKey(ExternalToolsUtility.INSTALLED_PROGRAMS, "Add/Remove Programs"), ProgramsLink);

                // The Contains check keeps the space and link from being added twice when this
                // runs more than once without a Clear that has taken effect.
                if (!((TextBlock) StaticCategoryDescription).Inlines.Contains(ProgramsLink))
                {
                    ((TextBlock) StaticCategoryDescription).Inlines.Add(new Run(" "));
                    ((TextBlock) StaticCategoryDescription).Inlines.Add(ProgramsLink);
                }
            }
            if (isBackups)
            {
                ProgramsLink.Inlines.Clear();

                if (!((TextBlock) StaticCategoryDescription).Inlines.Contains(ProgramsLink))
                {
                    ((TextBlock) StaticCategoryDescription).Inlines.Add(new Run(" "));
                    ((TextBlock) StaticCategoryDescription).Inlines.Add(ProgramsLink);
                }
            }
        }

        #region Link Handling    

        /// <summary>
        /// The link's behavior is whatever action its tag holds, set in DescribeCategory.
        /// </summary>
        private void ExternalLink_Click(object sender, RoutedEventArgs e)
        {
            PelviMex.View.ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }
        #endregion

        /// <summary>
        /// Cancels the worker only while it is busy and then disposes it. Posted chunks still on
        /// the dispatcher see the cancel flag and skip.
        /// </summary>
        public void Dispose()
        {
            if (worker == null)
            {
                return;
            }

            if (worker.IsBusy)
            {
                worker.CancelAsync();
            }

            worker.Dispose();
        }

        /// <summary>
        /// Spreads the list width, minus 25 units, over the columns at 10/10/20/40/20 percent,
        /// summing to 100. Example: an ActualWidth of 825 leaves 800, giving 80, 80, 160, 320 and
        /// 160.
        /// </summary>
        private void FileList_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ExtensionColumn.Width = (FileList.ActualWidth - 25)*.10;
            Size.Width = (FileList.ActualWidth - 25)*.10;
            NameColumn.Width = (FileList.ActualWidth - 25)*.20;
            DirectoryColumn.Width = (FileList.ActualWidth - 25)*.40;
            LastChangeDateColumn.Width = (FileList.ActualWidth - 25)*.20;
        }
    }

    /// <summary>
    /// GridViewColumn with a string Tag that FileList_Click uses as the sort property name.
    /// </summary>
    public class TaggedGridViewColumn : GridViewColumn
    {
        public string Tag
        {
            get { return (string) GetValue(TagProperty); }
            set { SetValue(TagProperty, value); }
        }

        /// <summary>
        /// Stored as a string dependency property with a null default, so it can be set from XAML.
        /// </summary>
        private static readonly DependencyProperty TagProperty =
            DependencyProperty.Register("Tag", typeof (string), typeof (TaggedGridViewColumn), new UIPropertyMetadata(null));
    }

    /// <summary>
    /// List row that carries a file's display values as dependency properties, plus its name and
    /// folder, which the open handlers read back.
    /// </summary>
    public class FileInfoListViewItem : ListViewItem
    {
        /// <summary>
        /// Registered under the name "DisplayName"; the DisplayName setter writes to it.
        /// </summary>
        private static readonly DependencyProperty FileNameProperty =
            DependencyProperty.Register("DisplayName", typeof (string), typeof (FileInfoListViewItem), new UIPropertyMetadata(null));

        private static readonly DependencyProperty FileExtensionProperty =
            DependencyProperty.Register("FileExtension", typeof (string), typeof (FileInfoListViewItem), new UIPropertyMetadata(null));

        private static readonly DependencyProperty FileSizeNumericProperty =
            DependencyProperty.Register("FileSizeNumeric", typeof (long), typeof (FileInfoListViewItem), new UIPropertyMetadata(null));

        private static readonly DependencyProperty FileFolderProperty =
            DependencyProperty.Register("FileFolder", typeof (string),
                                        typeof (FileInfoListViewItem), new UIPropertyMetadata(null));

        private static readonly DependencyProperty FileAccessDateProperty =
            DependencyProperty.Register("FileAccessDate", typeof (DateTime), typeof (FileInfoListViewItem),
                                        new UIPropertyMetadata(null));

        /// <summary>
        /// Most of these properties can only be set; their values are read through the dependency
        /// property system, not through C# getters.
        /// </summary>
        public string DisplayName
        {
            set { SetValue(FileNameProperty, value); }
        }

        public string FileExtension
        {
            set { SetValue(FileExtensionProperty, value); }
        }

        public long FileSizeNumeric
        {
            set { SetValue(FileSizeNumericProperty, value); }
        }

        /// <summary>
        /// The only readable dependency property here; the open handlers build paths from it.
        /// </summary>
        public string FileFolder
        {
            get { return (string) GetValue(FileFolderProperty); }
            set { SetValue(FileFolderProperty, value); }
        }

        public DateTime FileAccessDate
        {
            set { SetValue(FileAccessDateProperty, value); }
        }

        /// <summary>
        /// Plain field, not a dependency property; it is set from FileData.Name and joined to
        /// FileFolder when a file is opened.
        /// </summary>
        public string FileName;
    }
}
