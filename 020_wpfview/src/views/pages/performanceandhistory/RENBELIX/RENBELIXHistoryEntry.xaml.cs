/*
 * Builds one history entry at runtime from a category and a data object. The entry can be a
 * hardware test script run, a critical event, a restore point, an optimization, a startup program
 * or service summary, or a software or hardware change set. The constructors test the category and
 * the runtime type of the data and call one Initialize method, which fills Title with text and
 * links and fills the content grid with generated rows. Rows are placed by appending an
 * Auto-height row and using the old row count as the new child's index. Script-run entries also
 * keep a run-test link whose enabled state follows AppRefreshManager. Their details are toggled by
 * pressing and releasing the mouse on the title.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Linq;
using PelviMex;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.DataStore;
using PelviMex.GAPI;
using PelviMex.Utilities.SystemInformation;
using PelviMex.Utilities.Tracking;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using zalnono;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.models.datetime;
using meldanix.models.externaltools;
using meldanix.models.script;
using wpfview.models.script;
using meldanix.models.properties;
using meldanix.models.systemhistory;
using meldanix.models.eventdatastore;
using System.Windows.Controls.Primitives;

using Category = wpfview.views.pages.performanceandhistory.Category;
using Color = PelviMex.View.Color;

namespace wpfview.views.pages.performanceandhistory.RENBELIX
{
    /// <summary>
    /// Interaction logic for RENBELIXHistoryEntry.xaml
    /// </summary>
    public partial class RENBELIXHistoryEntry : UserControl, IHistoryEntry
    {
        /// <summary>
        /// Assigned only by InitializeScriptRun. AppRefreshManager_RefreshStateChanged reads it,
        /// and that handler is subscribed only on the script-run path.
        /// </summary>
        private Hyperlink _runTestHyperLink = null;

        /// <summary>
        /// Set by a mouse press on a title inline and cleared on mouse leave or after the release
        /// is handled. The details toggle only when the press and the release both land on the
        /// title.
        /// </summary>
        private bool clickInProgress = false;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public RENBELIXHistoryEntry()
        {
            // Every other constructor chains here through this(), so Title and content exist
            // before any Initialize method writes to them.
            this.InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="historyCategory">Type of data being added</param>
        /// <param name="data">The data being added</param>
        public RENBELIXHistoryEntry(Category historyCategory, object data)
            : this()
        {
            // Dispatches on the category, then checks the data type. A category whose data has the
            // wrong type leaves the entry empty and throws no error.
            switch (historyCategory)
            {
                case Category.HardwareTests:
                    {
                        if (data is zalnono.ScriptLog)
                        {
                            this.InitializeScriptRun((zalnono.ScriptLog)data);
                        }
                        break;
                    }

                case Category.CriticalEvents:
                    {
                        if (data is CriticalEventsHistoryLog.CriticalEvent)
                        {
                            this.InitializeCriticalEvent((CriticalEventsHistoryLog.CriticalEvent)data);
                        }
                        break;
                    }

                case Category.RestorePoints:
                    {
                        if (data is RestorePointsHistoryLog.SystemRestorePoint)
                        {
                            this.InitializeRestorePoint((RestorePointsHistoryLog.SystemRestorePoint)data);
                        }
                        break;
                    }

                case Category.Optimizations:
                    {
                        // Uses an as-cast and a null check, which matches the is-test and cast
                        // used by the other cases.
                        OptimizationsHistoryLog.Optimization optimization = data as OptimizationsHistoryLog.Optimization;
                        if (optimization != null)
                        {
                            this.InitializeOptimization(optimization);
                        }
                        break;
                    }

                // Performance and SoftwareHardwareChanges reach the default case here, because
                // they need the extra subtype given to the three-argument constructor.
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="historyCategory">Type of data being added</param>
        /// <param name="data">The data being added</param>
        /// <param name="type">The Subtype of Change data: Performance for Startup Entries or Services</param>
        public RENBELIXHistoryEntry(Category historyCategory, object data, System.Enum type)
            : this()
        {
            // Both categories take the same change dictionary and differ only in how the enum
            // subtype is typed. If the subtype enum does not match the category, nothing is built.
            if (historyCategory == Category.Performance)
            {
                if (data is Dictionary<ChangeType, List<Change>> && type is PerformanceCategory)
                {
                    this.InitializePerformance((Dictionary<ChangeType, List<Change>>)data, (PerformanceCategory)type);
                }
            }
            else if (historyCategory == Category.SoftwareHardwareChanges)
            {
                if (data is Dictionary<ChangeType, List<Change>> && type is SystemChangeType)
                {
                    this.InitializeSystemChanges((Dictionary<ChangeType, List<Change>>)data, (SystemChangeType)type);
                }
            }
        }

        /// <summary>
        /// Adds a row to the given grid
        /// </summary>
        public static void AddRow(Grid grid)
        {
            // Auto height lets each row size to its content. A row whose only child is collapsed
            // takes no space. Callers read RowDefinitions.Count before calling this to get the new
            // row's index.
            grid.RowDefinitions.Add(new RowDefinition
                                    {
                                        Height = new GridLength(1, GridUnitType.Auto)
                                    });
        }

        /// <summary>
        /// Creates a new text block
        /// </summary>
        /// <param name="text">the text of the block</param>
        /// <param name="alignment">the alignment</param>
        /// <param name="bold">boolean if bold</param>
        /// <param name="isDate">boolean if date</param>
        /// <returns> the created text block</returns>
        private static AccessibleTextBlock CreateTextBlock(string text, HorizontalAlignment alignment, bool bold, bool isDate)
        {
            // Bold blocks have no left margin, so headers sit flush left and plain values are
            // indented by 5. Date blocks neither wrap nor trim, so a time is never cut off. Other
            // text wraps and is ellipsized when it overflows.
            AccessibleTextBlock block = new AccessibleTextBlock
                                        {
                                            Text = text,
                                            HorizontalAlignment = alignment,
                                            VerticalAlignment = VerticalAlignment.Center,
                                            Margin = bold ? new Thickness(0, 2, 5, 2) : new Thickness(5, 2, 5, 2),
                                            TextWrapping = isDate ? TextWrapping.NoWrap : TextWrapping.Wrap,
                                            TextTrimming = isDate ? TextTrimming.None : TextTrimming.CharacterEllipsis,
                                            FontWeight = bold ? FontWeights.Bold : FontWeights.Normal
                                        };

            return block;
        }

        /// <summary>
        /// Creates a new text block
        /// </summary>
        /// <param name="text">the text of the block</param>
        /// <param name="alignment">the alignment</param>
        /// <param name="bold">boolean if bold</param>
        /// <returns> the created text block</returns>
        private static AccessibleTextBlock CreateTextBlock(string text, HorizontalAlignment alignment, bool bold)
        {
            // Shorthand for the common case of text that is not a date, so it wraps and is
            // trimmed.
            return CreateTextBlock(text, alignment, bold, false);
        }

        /// <summary>
        /// Initializes the Script Run entry
        /// </summary>
        /// <param name="log">the log</param>
        private void InitializeScriptRun(zalnono.ScriptLog log)
        {
            // make the title
            string scriptString = ScriptUtility.GetScriptNameQualifier(log.name());
            // Kept so that, after the layout is built, the details can be collapsed unless the run
            // failed.
            TestResult testResult = log.result();

            // The title is built from the device, the script name, a hyphen, the colored result
            // and the local timestamp. Every piece gets a hand cursor to show that it can be
            // clicked.
            Run deviceRun = new Run(ScriptUtility.GetDeviceFromScriptLog(log));
            Run scriptRun = new Run(scriptString);
            Run hyphenRun = new Run(" - ");

            Title.Inlines.Add(new Span(deviceRun) { Cursor = Cursors.Hand });
            // The script name uses the lighter-weight font from the theme assembly's font folder,
            // which sets it apart from the device name.
            Title.Inlines.Add(new Span(scriptRun) 
                                                { 
                                                    Cursor = Cursors.Hand, 
                                                    FontFamily = new FontFamily(new Uri("pack://application:,,,/PelviMex.Themes.Renbelix;component/Fonts/"), "./#Museo Sans For Torritix 300")
                                                }
                            );
            Title.Inlines.Add(new Span(hyphenRun) { Cursor = Cursors.Hand });

            // The same result value gives both the result text and its color, so the two always
            // match.
            Span resultSpan = new Span(new Run(TestResultUtility.GetTestResultString(log.result())));
            var colors = TestResultUtility.GetColorFromTestResult(log.result());
            resultSpan.Style = DocumentHelper.GetStyleForColorSpan(new Color(colors.R, colors.G, colors.B));
            resultSpan.Cursor = Cursors.Hand;
            Title.Inlines.Add(resultSpan);

            // Converts the log timestamp to a system DateTime and then to local time. The string
            // uses the default DateTime format of the current culture.
            Title.Inlines.Add(new Span(new Run("  -  " + ZalnonoDateTimeUtility.ToSystemDateTime(log.timeStamp()).ToLocalTime())) { Cursor = Cursors.Hand });
            
            // Create a grid for the content
            // Gotta work around the fact that this is all done at runtime
            RowDefinition row = new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) };
            // Adds a row to the existing content grid and nests a new grid in row 1 of it. After
            // content is reassigned to the nested grid, every later reference to content,
            // including the visibility toggle, affects only the nested grid.
            this.content.RowDefinitions.Add(row);

            var contentGrid = new Grid();
            this.content.Children.Add(contentGrid);
            Grid.SetRow(contentGrid, 1);
            
            // From here on, content means the nested grid. TagAsExpanderHeader and the mouse-up
            // handler read and toggle the visibility of this grid.
            this.content = contentGrid;

            // Three star columns in the ratio 2 : 1.5 : 0.7. Every child added below spans all of
            // them.
            this.content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            this.content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) });
            this.content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(.7, GridUnitType.Star) });

            // Append software scan results, if the default script was run
            if (ScriptUtility.IsDefaultScript(log.script().name()))
            {
                // Software scan rows are added only for the default script. The log's Unix
                // timestamp is the lower bound, so only sessions from this run onward are
                // considered. They appear above the hardware header.
                this.AddSoftwareScans(log.timeStamp().getUnixTimeStamp());
            }

            // Add "Hardware scans" header
            var hardwareScans = CreateTextBlock(MeldanixLocalization.GetString("hardwarescans.title"), HorizontalAlignment.Left, true);
            hardwareScans.FontFamily = new FontFamily(new Uri("pack://application:,,,/PelviMex.Themes.Renbelix;component/Fonts/"), "./#Museo Sans For Torritix 700");
            hardwareScans.Margin = new Thickness(20,5,0,0);
            // The row count read before AddRow is the new row's index. With no software scan rows,
            // the header lands in row 0.
            var nextRow = this.content.RowDefinitions.Count;
            AddRow(this.content);
            Grid.SetRow(hardwareScans, nextRow);
            Grid.SetColumn(hardwareScans, 0);
            Grid.SetColumnSpan(hardwareScans, this.content.ColumnDefinitions.Count);
            this.content.Children.Add(hardwareScans);

            // Put test runs in per-device lists
            var deviceTestRuns = new Dictionary<string, List<TestRunLog>>(); 
            // Groups the test runs by device GUID so each device gets one hardware entry, whatever
            // order the runs are stored in.
            for (uint testIndex = 0; testIndex < log.testRunLogCount(); ++testIndex)
            {
                var testRun = log.testRunLogAtIndex(testIndex);
                var deviceId = testRun.deviceGuid();
                if (!deviceTestRuns.ContainsKey(deviceId))
                {
                    deviceTestRuns.Add(deviceId, new List<TestRunLog>());
                }
                deviceTestRuns[deviceId].Add(testRun);
            }

            // Create device-grouped history
            var details = new Dictionary<string, RENBELIXHistoryHardwareEntry>();
            foreach (var kvp in deviceTestRuns)
            {
                var runs = kvp.Value;            
                // Each device's runs go to their own hardware entry control, indented 20 to line
                // up under the header, and each entry takes one full-width row.
                var hardwareEntry = new RENBELIXHistoryHardwareEntry(runs)
                {
                    Margin = new Thickness(20, 0, 0, 0)
                };
                details.Add(kvp.Key, hardwareEntry);
                
                // add it into the layout
                nextRow = this.content.RowDefinitions.Count;
                AddRow(this.content);
                Grid.SetRow(hardwareEntry, nextRow);
                Grid.SetColumn(hardwareEntry, 0);
                Grid.SetColumnSpan(hardwareEntry, this.content.ColumnDefinitions.Count);
                this.content.Children.Add(hardwareEntry);
            }
            
            // The link's tag wraps the rerun action from ScanHistoryUtil, and the click runs that
            // tagged action. The link starts enabled only when the app refresh has completed.
            _runTestHyperLink = new AccessibleHyperlink();
            _runTestHyperLink.Inlines.Add(MeldanixLocalization.GetString("AbstractDevicePage.runTest"));
            _runTestHyperLink.Name = "RunTest";
            _runTestHyperLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(ScanHistoryUtil.GetRunScriptAction(log)), _runTestHyperLink);
            _runTestHyperLink.Click += (a, b) => { ElementTagHelper.ExecuteActionOfTaggedElement(_runTestHyperLink); };
            _runTestHyperLink.IsEnabled = (AppRefreshManager.State == AppRefreshManager.UpdateState.RefreshUpdateComplete);

            // Only the inlines already in the title get the toggle handlers and the expander tag.
            // The run-test link is added afterwards, so clicking it does not expand or collapse
            // the details.
            foreach (Inline inline in Title.Inlines)
            {
                inline.MouseLeftButtonDown += this.titleSpan_MouseLeftButtonDown;
                inline.MouseLeftButtonUp += this.titleSpan_MouseLeftButtonUp;
                inline.MouseLeave += this.titleSpan_MouseLeave;

                this.TagAsExpanderHeader(inline);
            }

            // tack on the run again action if we can
            Title.Inlines.Add("    ");
            // A plain-string spacer goes before the link. It carries no tag, so the re-tagging
            // query in the mouse-up handler skips it.
            Title.Inlines.Add(_runTestHyperLink);

            // Collapse the detailed results if no error occurred
            if (!testResult.operatorEquals(TestResult.FAIL()))
            {
                // Failed runs stay expanded so their details show at once. Passing and other
                // results start collapsed.
                this.content.Visibility = Visibility.Collapsed;
            }

            // Removing the handler before adding it stops repeated Loaded events from stacking
            // duplicate subscriptions. Removal works with a new delegate because delegates compare
            // equal by target and method. The immediate call syncs the link with the current
            // refresh state.
            this.Loaded += (a, b) =>
                {
                    AppRefreshManager.RefreshStateChanged -= new ExecuteOperationDelegate(this.AppRefreshManager_RefreshStateChanged);
                    AppRefreshManager.RefreshStateChanged += new ExecuteOperationDelegate(this.AppRefreshManager_RefreshStateChanged);
                    this.AppRefreshManager_RefreshStateChanged();
                };
            // The static event would otherwise keep a reference to this control after it leaves
            // the visual tree. Loaded subscribes again if the control comes back.
            this.Unloaded += (a, b) => { AppRefreshManager.RefreshStateChanged -= new ExecuteOperationDelegate(this.AppRefreshManager_RefreshStateChanged); };
        }

        /// <summary>
        /// Adds a software header and one row per diagnostic that has a result. It adds nothing at
        /// all when there are no sessions, no matching session, or no diagnostics with results.
        /// </summary>
        private void AddSoftwareScans(long lowerBoundaryTimestamp)
        {
            // Fetches the software diagnostic sessions from the data store, starting at the given
            // Unix timestamp. The second argument is passed as null.
            var session = PelviMex.Core.Instance.DataStore.SoftwareDiagnostic.GetSessions(lowerBoundaryTimestamp, null);
            // When no session exists, the method returns before adding the header, so no empty
            // software section appears.
            if (session.Count == 0)
            {
                return;
            }

            // Find the earliest scan run since the given time
            ISession lastScan = session.FirstOrDefault(x => x.SessionId == session.Min(y => y.SessionId));

            // Get the session's Diagnostics that have a result
            if (lastScan == null)
            {
                // The lookup above picks the session whose SessionId equals the smallest SessionId
                // in the list.
                return;
            }

            // Keeps only diagnostics whose Result is neither empty nor the literal "None". For
            // example, results of "", "None" and "Issue" leave just the "Issue" diagnostic.
            var diagnostics = lastScan.GetRunTransaction(false)
                .GetDiagnostics()
                .Where(x =>
                    !string.IsNullOrEmpty(x.Result)
                    && x.Result != "None")
                .ToList();
            // The header is added only after filtering, so it never appears without entries under
            // it.
            if (diagnostics.Count == 0)
            {
                return;
            }

            // The software header uses the heavier 700 font weight and a 20 indent, matching the
            // hardware header added afterwards.
            var softwareScans = CreateTextBlock(MeldanixLocalization.GetString("softwarescans.title"), HorizontalAlignment.Left, true);
            softwareScans.FontFamily = new FontFamily(new Uri("pack://application:,,,/PelviMex.Themes.Renbelix;component/Fonts/"), "./#Museo Sans For Torritix 700");
            softwareScans.Margin = new Thickness(20, 0, 0, 0);
            var nextRow = this.content.RowDefinitions.Count;
            AddRow(this.content);
            Grid.SetRow(softwareScans, nextRow);
            Grid.SetColumn(softwareScans, 0);
            Grid.SetColumnSpan(softwareScans, this.content.ColumnDefinitions.Count);
            this.content.Children.Add(softwareScans);
            // Each diagnostic gets its own full-width row below the header, in the order the
            // transaction returned them.
            foreach (var diagnostic in diagnostics)
            {
                var entry = new RENBELIXHistorySoftwareEntry(diagnostic)
                {
                    Margin = new Thickness(20, 0, 0, 0)
                };
                nextRow = this.content.RowDefinitions.Count;
                AddRow(this.content);
                Grid.SetRow(entry, nextRow);
                Grid.SetColumn(entry, 0);
                Grid.SetColumnSpan(entry, this.content.ColumnDefinitions.Count);
                this.content.Children.Add(entry);
            }
        }

        /// <summary> 
        /// Refresh state changed delegate 
        /// </summary>
        private void AppRefreshManager_RefreshStateChanged()
        {
            // The refresh event can be raised off the UI thread. In that case the handler queues
            // itself on MainController and returns, and the control is updated only on the second,
            // UI-thread pass.
            if (meldanix.controllers.MainController.Instance.InvokeRequired)
            {
                meldanix.controllers.MainController.Instance.QueueAsynchronousProcess(new ExecuteOperationDelegate(AppRefreshManager_RefreshStateChanged));
                return;
            }

            // The link is enabled only while the refresh state is RefreshUpdateComplete, so a
            // rerun cannot start during a refresh.
            this._runTestHyperLink.IsEnabled = (AppRefreshManager.UpdateState.RefreshUpdateComplete == AppRefreshManager.State);
        }

        /// <summary>
        /// Tags the inline as an expander header
        /// </summary>
        /// <param name="inline">the inline</param>
        private void TagAsExpanderHeader(FrameworkContentElement inline)
        {
            // The name records the action a click would take. Visible content gives
            // "DetailedResults_Collapse" and hidden content gives "DetailedResults_Expand". The
            // tag wraps a SubpageSimple action built from that name.
            inline.Name = "DetailedResults_" + (this.content.Visibility == Visibility.Visible ? "Collapse" : "Expand");
            inline.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(inline.Name, SubpageUpdates.ExpandableHistory, "")), inline);
        }

        /// <summary>
        /// Mouse move away from title
        /// </summary>
        /// <param name="sender">the send inline</param>
        /// <param name="e">the event args</param>
        private void titleSpan_MouseLeave(object sender, MouseEventArgs e)
        {
            // Moving off the inline cancels the pending press, so a release elsewhere does not
            // toggle the details.
            this.clickInProgress = false;
        }

        /// <summary>
        /// Titles the title mouse left button up.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseButtonEventArgs"/> instance containing the event data.</param>
        private void titleSpan_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Ignores a release that has no matching press on the title, such as a drag that
            // started outside it.
            if (!this.clickInProgress)
            {
                return;
            }
            // The tagged action runs before the toggle, so it uses the name set for the state
            // before the click.
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            // Flips the nested grid between Visible and Collapsed. The title itself always stays
            // visible.
            this.content.Visibility = (this.content.Visibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible);
            this.clickInProgress = false;

            // find the collapse/expand parts
            foreach (var inline in from inline in Title.Inlines
                                   let action = ElementTagHelper.IActionFromTaggedElement(inline) 
                                   where action is SubpageSimple select inline)
            {
                // Only inlines whose tag holds a SubpageSimple action are renamed, which are the
                // ones tagged by TagAsExpanderHeader. Their names now describe the next click for
                // the new visibility.
                this.TagAsExpanderHeader(inline);
            }
        }

        /// <summary>
        /// Handles the MouseleftButtonDown event of the inline
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the args</param>
        private void titleSpan_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.clickInProgress = true;
        }

        /// <summary>
        /// Initializes a system change entry
        /// </summary>
        /// <param name="changes">the changes</param>
        /// <param name="systemChangeType">the change type</param>
        private void InitializeSystemChanges(IDictionary<ChangeType,List<Change>> changes, SystemChangeType systemChangeType)
        {
            // Two star columns in the ratio 1 : 2. The Title and every block added here span both
            // columns.
            this.Title.Style = UIElementHelper.FindResource("AddOnHeaderText") as Style;
            this.content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            this.content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });

            bool isSoftware = (systemChangeType == SystemChangeType.Software);
            // The Software subtype picks the software texts. Any other subtype uses the hardware
            // texts.
            this.Title.Text = isSoftware ? MeldanixLocalization.GetString("profilerlog.softwareChanges") : MeldanixLocalization.GetString("profilerlog.hardwareChanges");
            Grid.SetColumnSpan(this.Title, 2);

            // The link opens the installed-programs tool for software or the device manager for
            // hardware, through the action in its tag.
            Hyperlink runProcedureLink = new AccessibleHyperlink();
            runProcedureLink.Inlines.Add(isSoftware ? MeldanixLocalization.GetString("profilerlog.addRemovePrograms") : MeldanixLocalization.GetString("profilerlog.addRemoveHardware"));
            runProcedureLink.Name = isSoftware ? "AddRemovePrograms" : "AddRemoveHardware";
            runProcedureLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(isSoftware ? ExternalToolsUtility.INSTALLED_PROGRAMS : ExternalToolsUtility.DEVICE_MANAGER), runProcedureLink);
            runProcedureLink.Click += (a, b) => { ElementTagHelper.ExecuteActionOfTaggedElement(runProcedureLink); };

            // If no changes exist
            if (changes == null || (changes[ChangeType.Added].Count == 0 && changes[ChangeType.Removed].Count == 0 && changes[ChangeType.Changed].Count == 0))
            {
                AccessibleTextBlock noChanges;
                // No changes: one row is appended and the message goes at the last index, Count -
                // 1. The link is appended inside the message block instead of the title. The
                // dictionary is expected to hold Added, Removed and Changed keys, and a Dictionary
                // throws KeyNotFoundException if one is missing.
                this.content.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

                noChanges = CreateTextBlock(MeldanixLocalization.GetString("profilerlog.noChanges"), HorizontalAlignment.Left, true); //"No changes were noted for this test."
                Grid.SetColumnSpan(noChanges, 2);
                Grid.SetRow(noChanges, this.content.RowDefinitions.Count - 1);
                this.content.Children.Add(noChanges);
                noChanges.Inlines.Add("    ");
                noChanges.Inlines.Add(runProcedureLink);
            }
            else
            {
                // When changes exist, the link sits on the title line instead.
                this.Title.Inlines.Add("    ");
                this.Title.Inlines.Add(runProcedureLink);
                // Collects the USB and card-reader blocks that AddSystemChange hides. The checkbox
                // lambdas capture this list, so blocks added after the checkbox is created are
                // still toggled.
                var usbDevices = new List<AccessibleTextBlock>();

                if (!isSoftware)
                {
                    // Only hardware entries get the checkbox. It starts unchecked, which matches
                    // the USB blocks starting collapsed.
                    var checkbox = new CheckBox()
                                        {
                                            Content = MeldanixLocalization.GetString("profilerlog.showUSBDevices"),
                                            IsChecked = false,
                                            Margin = new Thickness(0, 0, 0, 5),
                                            Name = "ShowUSBDevicesCheckBox"
                                        };
                    this.content.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
                    Grid.SetRow(checkbox, this.content.RowDefinitions.Count - 1);
                    Grid.SetColumnSpan(checkbox, 2);
                    this.content.Children.Add(checkbox);
                    // The checkbox is tagged before its handlers are attached, so both handlers
                    // can run its tagged action.
                    TagElement(checkbox);

                    checkbox.Checked += (a, b) => MakeTextBlocksVisible(checkbox, usbDevices);
                    checkbox.Unchecked += (a, b) => CollapseTextBlocks(checkbox, usbDevices);
                }

                // Adds the "Added" header row. The header goes at Count - 1, the row just
                // appended.
                this.content.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
                AccessibleTextBlock addedTitle = CreateTextBlock(isSoftware ? MeldanixLocalization.GetString("profilerlog.programsAdded") : MeldanixLocalization.GetString("profilerlog.hardwareAdded"), HorizontalAlignment.Left, true); //"Programs Added:" : "Hardware Added:"
                addedTitle.Style = UIElementHelper.FindResource("HeaderText") as Style;
                Grid.SetRow(addedTitle, this.content.RowDefinitions.Count - 1);
                Grid.SetColumnSpan(addedTitle, 2);
                this.content.Children.Add(addedTitle);
                // Reading Count after the header row exists gives the index of the first item row.
                // For example, with 3 rows and the header at row 2, the items start at row 3.
                var addedRow = this.content.RowDefinitions.Count;

                // At least one row is reserved so the "none" placeholder has a place. For example,
                // 0 added reserves 1 row and 4 added reserves 4.
                var numRowsNeeded = Math.Max(changes[ChangeType.Added].Count, 1);
                for (var i = 0; i < numRowsNeeded; i++)
                {
                    AddRow(this.content);
                }

                // AddSystemChanges fills exactly the rows reserved above, starting at addedRow.
                AddSystemChanges(isSoftware, changes[ChangeType.Added], this.content, addedRow, usbDevices);

                // The Removed section repeats the Added layout: a header row, then at least one
                // reserved item row.
                this.content.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) }); //"Programs Removed:" : "Hardware Removed:"
                AccessibleTextBlock removedTitle = CreateTextBlock(isSoftware ? MeldanixLocalization.GetString("profilerlog.programsRemoved") : MeldanixLocalization.GetString("profilerlog.hardwareRemoved"), HorizontalAlignment.Left, true); 
                removedTitle.Style = UIElementHelper.FindResource("HeaderText") as Style;
                Grid.SetRow(removedTitle, this.content.RowDefinitions.Count - 1);
                Grid.SetColumnSpan(removedTitle, 2);
                this.content.Children.Add(removedTitle);
                var removedRow = this.content.RowDefinitions.Count;

                numRowsNeeded = Math.Max(changes[ChangeType.Removed].Count, 1);
                for (var i = 0; i < numRowsNeeded; i++)
                {
                    AddRow(this.content);
                }

                AddSystemChanges(isSoftware, changes[ChangeType.Removed], this.content, removedRow, usbDevices);

                // The Changed section is built only when it has entries, so it never shows a
                // "none" placeholder.
                if (changes[ChangeType.Changed].Count > 0)
                {
                    this.content.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
                    // changedRow is one past the header's row, so the header goes at changedRow -
                    // 1 and the first item at changedRow.
                    int changedRow = this.content.RowDefinitions.Count;

                    AccessibleTextBlock changedTitle = CreateTextBlock(isSoftware ? MeldanixLocalization.GetString("profilerlog.programsChanged") : MeldanixLocalization.GetString("profilerlog.hardwareChanged"), HorizontalAlignment.Left, true); //"Programs Changed:" : "Hardware Changed:"
                    changedTitle.Style = UIElementHelper.FindResource("HeaderText") as Style;
                    Grid.SetRow(changedTitle, changedRow - 1);
                    Grid.SetColumnSpan(changedTitle, 2);
                    this.content.Children.Add(changedTitle);

                    numRowsNeeded = Math.Max(changes[ChangeType.Changed].Count, 1);
                    for (var i = 0; i < numRowsNeeded; i++)
                    {
                        AddRow(this.content);
                    }

                    // The post-increment gives each change the next reserved row. For example,
                    // with changedRow 10 and two changes, they land in rows 10 and 11.
                    foreach (var change in changes[ChangeType.Changed])
                    {
                        AddSystemChange(isSoftware, change, this.content, changedRow++, usbDevices);
                    }
                }
            }
        }

        /// <summary>
        /// Show USB Devices Check Box uncheck event
        /// </summary>
        /// <param name="cb">Sending Check Box</param>
        /// <param name="usbDevices">Usb Device List</param>
        private static void CollapseTextBlocks(CheckBox cb, List<AccessibleTextBlock> usbDevices)
        {
            // Runs the checkbox's tagged action and then hides every collected USB and card-reader
            // block. Their Auto rows shrink to nothing.
            ElementTagHelper.ExecuteActionOfTaggedElement(cb);
            foreach (var aTextBlock in usbDevices)
            {
                aTextBlock.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Show USB Devices Check Box check event
        /// </summary>
        /// <param name="cb">Sending Check Box</param>
        /// <param name="usbDevices">Usb Device List</param>
        private static void MakeTextBlocksVisible(CheckBox cb, List<AccessibleTextBlock> usbDevices)
        {
            // Mirrors CollapseTextBlocks: runs the tagged action and then shows every collected
            // block.
            ElementTagHelper.ExecuteActionOfTaggedElement(cb);
            foreach (var aTextBlock in usbDevices)
            {
                aTextBlock.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Creates an ElementTagWithAction from the fe checkbox and tags it onto the fe
        /// </summary>
        private static void TagElement(FrameworkElement element)
        {
            // Tags the element with a SubpageSimple action built from its Name, so the Name must
            // be set before this is called.
            element.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(element.Name, SubpageUpdates.ExpandableHistory, "")), element);
        }

        /// <summary>
        /// Adds a list of system changes to the given element
        /// </summary>
        /// <param name="isSoftware">is it software? wouldn't otherwise vary</param>
        /// <param name="changes">the changes</param>
        /// <param name="element">the element</param>
        /// <param name="row">the row</param>
        private static void AddSystemChanges(bool isSoftware, IList<Change> changes, Panel element, int row, List<AccessibleTextBlock> usbDevices)
        {
            // Items fill rows row through row + Count - 1, which the caller has already reserved.
            // An empty list puts a single "none" block in row instead.
            if (changes.Count > 0)
            {
                for (int i = 0; i < changes.Count; i++)
                {
                    AddSystemChange(isSoftware, changes[i], element, row + i, usbDevices);
                }
            }
            else
            {
                AccessibleTextBlock none = CreateTextBlock(MeldanixLocalization.GetString("profilerlog.none"), HorizontalAlignment.Left, false);
                Grid.SetRow(none, row);
                Grid.SetColumnSpan(none, 2);
                element.Children.Add(none);
            }
        }

        /// <summary>
        /// Adds a system change to the given element
        /// </summary>
        /// <param name="isSoftware">is it software? wouldn't otherwise vary</param>
        /// <param name="change">the change</param>
        /// <param name="element">the panel</param>
        /// <param name="row">the row for it</param>
        private static void AddSystemChange(bool isSoftware, Change change, Panel element, int row, List<AccessibleTextBlock> usbDevices)
        {
            // Software rows show DeviceName and hardware rows show DeviceType. Each block spans
            // both columns and gets a tooltip built from the change.
            AccessibleTextBlock programName = CreateTextBlock(isSoftware ? change.DeviceName : change.DeviceType, HorizontalAlignment.Left, false);
            HistoryToolTip.AddToolTip(programName, change, isSoftware);
            Grid.SetRow(programName, row);
            Grid.SetColumnSpan(programName, 2);
            element.Children.Add(programName);

            // Add it to the list if it is a added or removed usb device
            var changeTypeToLowerInvariant = change.DeviceType.ToLowerInvariant();
            // DeviceType is lowercased before the software check, so it must be non-null for
            // software changes too. Only hardware types equal to "usb" or "card reader", compared
            // case-insensitively, are collected and hidden.
            if (isSoftware || (changeTypeToLowerInvariant != "usb" && changeTypeToLowerInvariant != "card reader"))
            {
                return;
            }
            usbDevices.Add(programName);
            // Starts hidden to match the unchecked Show USB Devices checkbox. Its reserved Auto
            // row collapses to zero height.
            programName.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Inits a CE entry
        /// </summary>
        /// <param name="ce">the ce</param>
        private void InitializeCriticalEvent(CriticalEventsHistoryLog.CriticalEvent ce)
        {
            // make the title
            Title.Text = ScanHistoryUtil.GetAlertTitle(ce.Type);

            // Adds one row and places the message in row 1, below whatever already sits in row 0.
            AddRow(this.content);

            AccessibleTextBlock messageBlock = CreateTextBlock(ce.Message, HorizontalAlignment.Left, false);
            this.content.Children.Add(messageBlock);
            Grid.SetRow(messageBlock, 1);
        }

        /// <summary>
        /// initializes the optimization
        /// </summary>
        /// <param name="optimization">the optimization</param>
        private void InitializeOptimization(OptimizationsHistoryLog.Optimization optimization)
        {
            // Optimizations are always shown as complete, colored with the app's pass color.
            Span completedSpan = new Span(new Run(MeldanixLocalization.GetString("optimizations.status.complete")));
            var colors = AppSetting.COLORS_TESTRESULT_PASS.ColorValue;
            completedSpan.Style = DocumentHelper.GetStyleForColorSpan(new Color(colors.R, colors.G, colors.B));

            AccessibleTextBlock hyphenSpan = new AccessibleTextBlock
            {
                Text = " - ",
                HorizontalAlignment = HorizontalAlignment.Left,
            };

            // The date uses the invariant culture, so its format does not depend on the user's
            // locale. The text blocks added to Inlines are hosted inline within the title.
            AccessibleTextBlock dateSpan = new AccessibleTextBlock
            {
                Text = optimization.Date.ToString(CultureInfo.InvariantCulture),
                HorizontalAlignment = HorizontalAlignment.Left,
            };

            AccessibleTextBlock spaceSpan = new AccessibleTextBlock
            {
                Text = "  ",
                HorizontalAlignment = HorizontalAlignment.Left,
            };

            Hyperlink optimizeLink = new AccessibleHyperlink();
            optimizeLink.Inlines.Add(MeldanixLocalization.GetString("optimizations.link.optimize"));
            optimizeLink.Name = "OptimizeNowLink";
            // Unlike the other links, this one has no action tag. The click sends a click-tracking
            // XML record, then launches the agent with "Launch" and the configured language.
            optimizeLink.Click += (sender, click) =>
                {
                    PelviMex.Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(new ClickTrack(sender as DependencyObject).ToXml("click").ToString()));
                    PelviMex.Core.Instance.StateManager.SupportAssistAgentManager.LaunchWithArguments(new object[] { "Launch", PelviMex.Core.Instance.Configuration.Language });
                };

            Title.Inlines.Add(completedSpan);
            Title.Inlines.Add(hyphenSpan);
            Title.Inlines.Add(dateSpan);
            Title.Inlines.Add(spaceSpan);
            Title.Inlines.Add(optimizeLink);
        }

        /// <summary>
        /// Inits a performance entry
        /// </summary>
        /// <param name="data">the data</param>
        /// <param name="perfCategory">the category</param>
        private void InitializePerformance(IDictionary<ChangeType, List<Change>> data, PerformanceCategory perfCategory)
        {
            // Stays empty for subtypes other than StartupPrograms and Services, which leaves the
            // link with no text.
            string title = "";
            this.Title.Style = UIElementHelper.FindResource("AddOnHeaderText") as Style;
            switch (perfCategory)
            {
                case PerformanceCategory.StartupPrograms:
                    {
                        title = MeldanixLocalization.GetString("profilerlog.manageStartupPrograms");
                        this.Title.Text = MeldanixLocalization.GetString("profilerlog.startupPrograms");
                        break;
                    }

                case PerformanceCategory.Services:
                    {
                        this.Title.Text = MeldanixLocalization.GetString("profilerlog.services");
                        title = MeldanixLocalization.GetString("profilerlog.manageServices");
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

            // Startup programs count only added and removed entries. Services also count changed
            // entries, and this total sets how many item rows are reserved.
            var changeCount = data[ChangeType.Added].Count + data[ChangeType.Removed].Count;
            if (perfCategory == PerformanceCategory.Services)
            {
                changeCount += data[ChangeType.Changed].Count;
            }

            Hyperlink fixLink = new AccessibleHyperlink();
            fixLink.Inlines.Add(title);
            // Any subtype other than Services gets the startup-programs link name and tool.
            fixLink.Name = perfCategory == PerformanceCategory.Services ? "Services" : "StartupPrograms";
            fixLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(perfCategory == PerformanceCategory.Services ? ExternalToolsUtility.Services : ExternalToolsUtility.StartupPrograms), fixLink);
            fixLink.Click += (a, b) => { ElementTagHelper.ExecuteActionOfTaggedElement(fixLink); };

            // With no counted changes, the message and its link go into one block in row 1, and no
            // columns are added.
            if (changeCount == 0)
            {
                // "No changes were noted for this test."   
                AccessibleTextBlock noChanges = CreateTextBlock(MeldanixLocalization.GetString("profilerlog.noChanges"), System.Windows.HorizontalAlignment.Left, true);
                AddRow(this.content);
                this.content.Children.Add(noChanges);
                Grid.SetRow(noChanges, 1);
                noChanges.Inlines.Add("    ");
                noChanges.Inlines.Add(fixLink);
            }
            else
            {
                this.Title.Inlines.Add("    ");
                this.Title.Inlines.Add(fixLink);
                // Two star columns in the ratio 1 : 2: the name goes in column 0 and the status in
                // column 1.
                this.content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                this.content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
                Grid.SetColumnSpan(this.Title, 2);

                if (perfCategory == PerformanceCategory.StartupPrograms)
                {
                    // The header goes at Count - 1. The item rows that follow start at the
                    // hard-coded index 2, which assumes the header lands in row 1.
                    AddRow(this.content);

                    AccessibleTextBlock programName = CreateTextBlock(MeldanixLocalization.GetString("profilerlog.programName"), HorizontalAlignment.Left, true);
                    programName.Style = UIElementHelper.FindResource("HeaderText") as Style;
                    Grid.SetColumnSpan(programName, 2);
                    Grid.SetRow(programName, this.content.RowDefinitions.Count - 1);
                    this.content.Children.Add(programName);

                    for (int i = 0; i < changeCount; i++)
                    {
                        AddRow(this.content);
                    }

                    // Added entries fill rows first and removed entries continue where they stop.
                    // For example, 2 added and 1 removed fill rows 2 and 3, then row 4.
                    int row = 2;
                    row = AddStartupProcess(data[ChangeType.Added], this.content, row);
                    AddStartupProcess(data[ChangeType.Removed], this.content, row);
                }
                else if (perfCategory == PerformanceCategory.Services)
                {
                    AddRow(this.content);

                    AccessibleTextBlock serviceName = CreateTextBlock(MeldanixLocalization.GetString("profilerlog.serviceName"), HorizontalAlignment.Left, true);
                    serviceName.Style = UIElementHelper.FindResource("HeaderText") as Style;
                    Grid.SetColumnSpan(serviceName, 2);
                    Grid.SetRow(serviceName, this.content.RowDefinitions.Count - 1);
                    this.content.Children.Add(serviceName);

                    for (int i = 0; i < changeCount; i++)
                    {
                        AddRow(this.content);
                    }

                    int row = 2;
                    // Services are listed in the order added, changed, removed. Each call returns
                    // the next free row for the following list.
                    row = AddServices(data[ChangeType.Added], this.content, row);
                    row = AddServices(data[ChangeType.Changed], this.content, row);
                    AddServices(data[ChangeType.Removed], this.content, row);
                }
            }
        }

        /// <summary>
        /// Adds a list of startup processes
        /// </summary>
        /// <param name="list">the processes</param>
        /// <param name="element">the element to add them to</param>
        /// <param name="row">the starting row</param>
        private static int AddStartupProcess(IEnumerable<Change> list, Panel element, int row)
        {
            // Each change writes its name in column 0 and a status in column 1 of the same row.
            // The method returns the row after the last one used.
            foreach (Change aChange in list)
            {
                AccessibleTextBlock name = CreateTextBlock(aChange.DeviceName, HorizontalAlignment.Left, false);
                Grid.SetRow(name, row);
                Grid.SetColumn(name, 0);
                element.Children.Add(name);

                // Any change type other than Added is shown as removed.
                name = CreateTextBlock(aChange.ChangeType == ChangeType.Added ? MeldanixLocalization.GetString("profilerlog.device.added") : MeldanixLocalization.GetString("profilerlog.device.removed"), HorizontalAlignment.Left, false);
                Grid.SetRow(name, row);
                Grid.SetColumn(name, 1);
                element.Children.Add(name);

                row++;
            }

            return row;
        }

        /// <summary>
        /// Adds a list of service changes to the given element
        /// </summary>
        /// <param name="list">the list</param>
        /// <param name="element">the element</param>
        /// <param name="row">the starting row</param>
        private static int AddServices(IEnumerable<Change> list, Panel element, int row)
        {
            foreach (Change aChange in list)
            {
                AccessibleTextBlock name = CreateTextBlock(aChange.DeviceName, HorizontalAlignment.Left, false);
                Grid.SetRow(name, row);
                Grid.SetColumn(name, 0);
                element.Children.Add(name);
                // A tooltip is added only when the ServiceDescription property exists and is not
                // empty.
                if (aChange.Properties.ContainsKey("ServiceDescription") && !string.IsNullOrEmpty(aChange.Properties["ServiceDescription"].Value))
                {
                    HistoryToolTip.AddToolTip(name, aChange.Properties["ServiceDescription"].Value);
                }

                string changeTypeString = "";

                switch (aChange.ChangeType)
                {
                    case ChangeType.Added:
                        {
                            // New services show the "new" text followed by the startup type, when
                            // that property is present.
                            changeTypeString = MeldanixLocalization.GetString("profilerlog.service.new");
                            if (aChange.Properties.ContainsKey("ServiceStartupType"))
                            {
                                changeTypeString += " " + aChange.Properties["ServiceStartupType"].Value;
                            }
                            break;
                        }
                    case ChangeType.Changed:
                        {
                            // Each property change fills the description template by replacing
                            // {oldvalue} and {newvalue}, and the results are joined with ", ". For
                            // example, two changes give "desc1, desc2".
                            for (int i = 0; i < aChange.PropertyChanges.Count; ++i)
                            {
                                if (i > 0)
                                {
                                    changeTypeString += ", ";
                                }

                                changeTypeString += MeldanixLocalization.GetString("profilerlog.change.description")
                                    .Replace("{oldvalue}", aChange.PropertyChanges[i].OldValue.toString())
                                    .Replace("{newvalue}", aChange.PropertyChanges[i].NewValue.toString());
                            }

                            break;
                        }
                    case ChangeType.Removed:
                        {
                            changeTypeString = MeldanixLocalization.GetString("profilerlog.device.removed");
                            break;
                        }
                }

                // A change type not handled by the switch leaves the status text empty.
                name = CreateTextBlock(changeTypeString, HorizontalAlignment.Left, false);
                Grid.SetRow(name, row);
                Grid.SetColumn(name, 1);
                element.Children.Add(name);

                row++;
            }

            return row;
        }

        /// <summary>
        /// Creates a restore point entry
        /// </summary>
        /// <param name="log">the log</param>
        private void InitializeRestorePoint(RestorePointsHistoryLog.SystemRestorePoint log)
        {
            //title
            Title.Text = MeldanixLocalization.GetString("profilerlog.restorePoint");
            // The columns are 0.5 : 1, so the time column gets one third of the width.
            var timeColumnWidth = 0.5;

            this.content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(timeColumnWidth, GridUnitType.Star) });
            this.content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // Add 2 rows
            AddRow(this.content);
            // Headers go in row 1 and values in row 2, below whatever sits in row 0.
            AddRow(this.content);

            // Add the row 1
            AccessibleTextBlock timeHeader = CreateTextBlock(MeldanixLocalization.GetString("profilerlog.time"), HorizontalAlignment.Left, true);//"Time:"
            Grid.SetColumn(timeHeader, 0);
            Grid.SetRow(timeHeader, 1);
            this.content.Children.Add(timeHeader);
            AccessibleTextBlock descriptionHeader = CreateTextBlock(MeldanixLocalization.GetString("profilerlog.description"), HorizontalAlignment.Left, true);//"Description:"
            Grid.SetColumn(descriptionHeader, 1);
            Grid.SetRow(descriptionHeader, 1);
            this.content.Children.Add(descriptionHeader);

            // Add row 2
            AccessibleTextBlock timeBlock = CreateTextBlock(log.Time.ToString("t"), HorizontalAlignment.Left, false, true);
            // The "t" format is the current culture's short time pattern. The date flag keeps it
            // from wrapping or being trimmed.
            Grid.SetColumn(timeBlock, 0);
            Grid.SetRow(timeBlock, 2);
            this.content.Children.Add(timeBlock);
            AccessibleTextBlock descriptionBlock = CreateTextBlock(log.Description, HorizontalAlignment.Left, false);
            Grid.SetColumn(descriptionBlock, 1);
            Grid.SetRow(descriptionBlock, 2);
            this.content.Children.Add(descriptionBlock);
            
            Hyperlink fixLink = new AccessibleHyperlink();
            fixLink.Inlines.Add(MeldanixLocalization.GetString("profilerlog.systemRestore")); //"System Restore"
            fixLink.Name = "SystemRestore";
            // The link starts the system restore wizard through its tagged action and sits on the
            // title line after a spacer.
            fixLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(ExternalToolsUtility.MicrosoftSystemRestoreWizard), fixLink);
            fixLink.Click += (a, b) => { ElementTagHelper.ExecuteActionOfTaggedElement(fixLink); };

            Title.Inlines.Add("    ");
            Title.Inlines.Add(fixLink);
        }
    }
}
