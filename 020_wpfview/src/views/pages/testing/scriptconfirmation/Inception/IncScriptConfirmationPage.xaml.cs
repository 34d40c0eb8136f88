/*
 * A WPF page that works as the landing, progress and results view for diagnostic scripts. The
 * constructor sets up localized script buttons whose tags carry a script path, and keeps them
 * disabled until the system-information goal calls Completed. Completed turns the categorizer tree
 * into category grids of IncTestingRow controls and fills testRowMapping, keyed by device guid. A
 * button click loads the tagged script, applies the selected pass count and hands it to the
 * script-running page. As an IScriptRunningPage this page then takes SetRunningScript,
 * AddTestRunSpecToPanel, progress updates and GotoResultsPage, and ChangeState switches among
 * three grids. The finished script is kept in previousScriptRun for the log dialog and the save
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using zalnono;
using meldanix;
using meldanix.controllers;
using meldanix.interfaces;
using meldanix.models.categorizer;
using meldanix.models.device;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.views.pages.testing.scriptrunning;
using meldanix.helpers.Utilities;
using PelviMex;
using PelviMex.Actions;
using PelviMex.Utilities.IO;
using PelviMex.Utilities.SystemInformation;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using wpfview.controllers.actions.pagenav;
using wpfview.models.properties;
using wpfview.models.script;
using wpfview.views.pages.testing.scriptrunning;
using wpfview.views.pages.testing.scriptresult.RENBELIX;
using wpfview.views.windows.main;
using Color = System.Windows.Media.Color;
using DateTime = System.DateTime;

namespace wpfview.views.pages.testing.scriptconfirmation.Inception
{
    public partial class IncScriptConfirmationPage : UserControl, IScriptRunningPage, ICachedPage
    {
        /// <summary>
        /// Shared logger, used here for missing script files, uncategorized devices and suppressed
        /// log clicks in service mode.
        /// </summary>
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof (IncScriptConfirmationPage));

        //indicates that we should show log and history buttons in full report mode
        private readonly bool showLogsAndHistory = Core.Instance.Configuration.Customer != "melletix";
        /// <summary>
        /// show save button to allow user to save the current test results in any browser
        /// </summary>
        private readonly bool showSaveButton = AppSetting.SHOW_SAVE_BUTTON_ON_RESULTS_PAGE.BoolValue;


        /// <summary>
        /// Opacity given to script buttons while they are disabled; Completed sets it back to 1
        /// when it enables them.
        /// </summary>
        private const double DisabledButtonOpacity = 0.2;
        /// <summary>
        /// Device guid to display row. Several guids can point at one row when a category's script
        /// covers several devices. The first mapping for a guid is kept, because additions are
        /// guarded by ContainsKey or happen only for unmapped guids.
        /// </summary>
        private readonly Dictionary<string, IncTestingRow> testRowMapping = new Dictionary<string, IncTestingRow>();
        /// <summary>
        /// Script of the current run, set in SetRunningScript and cleared in GotoResultsPage; rows
        /// receive it through SetTestRunSpec.
        /// </summary>
        private Script currentlyRunningScript;
        /// <summary>
        /// Last finished script, read by the test log dialog and the save handler; null until
        /// GotoResultsPage has run once.
        /// </summary>
        private Script previousScriptRun;

        /// <summary>
        /// Guids reported through AddDeviceToPanel, each stored once, emptied again by
        /// AddTestDataComplete.
        /// </summary>
        private readonly List<string> deviceCount = new List<string>();

        /// <summary>
        /// Created on first need in AddUnexpectedTestingRow to hold rows for devices that no
        /// category claimed.
        /// </summary>
        private Grid uncategorizedGrid;

        /// <summary>
        /// Builds all static UI text and tags up front. The script buttons stay disabled until
        /// system information has been gathered.
        /// </summary>
        public IncScriptConfirmationPage()
        {
            InitializeComponent();
            Name = "DiagnosticsPage";
            Tag = ElementTagHelper.CreateFromElement(this);

            //localization
            systemTestsLabel.Text = MeldanixLocalization.GetString("system.tests");
            // Re-checks trimming on every size change, so the label gets a tooltip only while its
            // text is cut off.
            systemTestsLabel.SizeChanged +=
                (a, b) => TextBlockUtility.AddTooltipIfTrimmedOnChanged(systemTestsLabel);

            //scripts

            quickCheckImage.Source = ImageManager.GetImage("inc\\quick_test");

            // Cleared first so the hyperlink holds only the localized text and not any inline
            // content set in XAML.
            quickCheckLink.Inlines.Clear();
            quickCheckLink.Inlines.Add(MeldanixLocalization.GetString("inception.quickscan"));

            QuickCheckButton.ToolTip = MeldanixLocalization.GetString("SystemTests.quick-check.tooltip");
            // The quick test path comes from the "quick.test.script" configuration setting; an
            // empty result makes the click handler return after running the tag action.
            TagScriptButton(QuickCheckButton, Core.Instance.Configuration.GetSetting("quick.test.script"));

            // check for FULL_TEST button
            if (AppSetting.SHOW_FULL_TEST_BUTTON.BoolValue)
            {
                //apply image and text
                fullTestImage.Source = ImageManager.GetImage("inc\\full_test");
                fullTestLink.Inlines.Clear();
                fullTestLink.Inlines.Add(MeldanixLocalization.GetString("inception.fullscan"));

                FullTestButton.ToolTip = MeldanixLocalization.GetString("SystemTests.full-test.tooltip");
                // Full test uses a fixed relative script path, checked with File.Exists only at
                // click time.
                TagScriptButton(FullTestButton, "scripts\\full.xml");
            }
            // check for ADVANCED button
            else if (AppSetting.SHOW_ADVANCED_TEST_BUTTON.BoolValue)
            {
                //apply image and text
                fullTestImage.Source = ImageManager.GetImage("inc\\full_test");
                fullTestLink.Inlines.Clear();
                fullTestLink.Inlines.Add(MeldanixLocalization.GetString("inception.advancedTest"));

                FullTestButton.ToolTip = MeldanixLocalization.GetString("SystemTests.advanced-test.tooltip");

                //there is a different advanced test for different customers, please see locale aware links in script page file
                MELDANIXLocale meldanixLocal = new MELDANIXLocale(meldanix.Language.nil(), Core.Instance.Configuration.Customer, Core.Instance.Configuration.Variant);
                // The advanced script path is looked up under "scripts" with base name
                // "advancedtest" and ".xml", using a locale built from the configured customer and
                // variant.
                string pathToAdvanceTest = MELDANIXLocale.getExistingLocaleBasedFile("scripts", "advancedtest", ".xml", meldanixLocal);

                // The advanced script reuses FullTestButton, so the full and advanced buttons
                // never both appear.
                TagScriptButton(this.FullTestButton, pathToAdvanceTest);
            }
            else
            {
                //remove button
                scriptGrid.Children.Remove(FullTestButton);
            }


            //apply stress image from config or default
            stressTestImage.Source = ImageManager.GetImage(Core.Instance.Configuration.GetSetting("stress.test.image"));
            // For one specific configured variant the stress image is narrowed to 60 units wide;
            // the comparison ignores case.
            if (Core.Instance.Configuration.Variant.ToLowerInvariant() == "tobii")
            {
                stressTestImage.Width = 60;
            }

            stressTestLink.Inlines.Clear();
            stressTestLink.Inlines.Add(MeldanixLocalization.GetString("inception.stressscan"));
            StressTestButton.ToolTip = MeldanixLocalization.GetString("SystemTests.stress-test.tooltip");
            TagScriptButton(this.StressTestButton, Core.Instance.Configuration.GetSetting("stress.test.script"));

            //detail header
            detailsLabel.Text = MeldanixLocalization.GetString("inception.deviceDetails");

            //loading message during enumeration
            enumerationProgressLabel.Text = MeldanixLocalization.GetString("inception.waitForEnumeration");
            // Larger font for the message shown while devices are being enumerated.
            enumerationProgressLabel.FontSize = 15;

            //initial state is disabled / enabled by askforsystem goal
            QuickCheckButton.IsEnabled = FullTestButton.IsEnabled = StressTestButton.IsEnabled = false;
            // All three script buttons start disabled at 0.2 opacity; Completed re-enables them
            // once the system-information goal is reached.
            QuickCheckButton.Opacity = FullTestButton.Opacity = StressTestButton.Opacity = DisabledButtonOpacity;

            //progress
            progress_testingLabel.Text = MeldanixLocalization.GetString("AbstractTestRunningPage.testing");

            //results
            if (showLogsAndHistory)
            {
                //set texts and tags
                ShowAllButton.Content = MeldanixLocalization.GetString("inception.showAll");
                // Each result button's tag wraps a subpage action named after the button. Show All
                // asks for a full rerender, while the log and save buttons ask for content-only
                // updates.
                ShowAllButton.Tag =
                    ElementTagHelper.CreateFromElement(
                        new ElementTagWithAction(Core.Instance.ActionFactory.CreateSubPageSimple(ShowAllButton.Name, SubpageUpdates.Rerender)), ShowAllButton);

                TestLogButton.Content = MeldanixLocalization.GetString("inception.testLog");
                TestLogButton.Tag =
                    ElementTagHelper.CreateFromElement(
                        new ElementTagWithAction(Core.Instance.ActionFactory.CreateSubPageSimple(TestLogButton.Name, SubpageUpdates.ContentOnly)), TestLogButton);

                ViewHistoryButton.Content = MeldanixLocalization.GetString("inception.testHistory");
                // History uses its own page action instead of a subpage action.
                ViewHistoryButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowPerformanceAndConfigurationHistoryPage()), ViewHistoryButton);

                // The save button gets its tag only when both flags are on; ToggleLogButtons also
                // checks showSaveButton before touching it.
                if (showSaveButton)
                {
                    SaveLogButton.Content = MeldanixLocalization.GetString("inception.saveLog");
                    SaveLogButton.Tag =
                        ElementTagHelper.CreateFromElement(
                        new ElementTagWithAction(Core.Instance.ActionFactory.CreateSubPageSimple(SaveLogButton.Name, SubpageUpdates.ContentOnly)), SaveLogButton);
                }
            }
            else
            {
                //just disable and hide
                ShowAllButton.IsEnabled = TestLogButton.IsEnabled = ViewHistoryButton.IsEnabled = false;
                // In this branch the save button is left as declared, and ToggleLogButtons is
                // never called because ChangeState checks showLogsAndHistory.
                ViewHistoryButton.Visibility = TestLogButton.Visibility = ShowAllButton.Visibility = Visibility.Collapsed;
            }

            
            // Offered pass counts. Index 0 selects 1 pass, which is also what a hidden dropdown
            // keeps.
            List<uint> numberPasses = new List<uint>() {1, 2, 5, 10, 20, 50, 100};
            foreach (int pass in numberPasses)
            {
                // Items must be boxed as uint, because OnScriptButtonClick unboxes SelectedItem
                // with (uint); a boxed int there would throw InvalidCastException.
                uint passCount = (uint)pass;
                this.passesDropdown.Items.Add(passCount);
            }
            this.passesDropdown.SelectedIndex = 0;
            if (AppSetting.SHOW_MULTIPASS_SELECTION.BoolValue)
            {
                passesLabel.Content = MeldanixLocalization.GetString("TestConfirmationPage.passcount.label");
                // A selection change runs the dropdown's tagged action. When multipass selection
                // is off the dropdown is hidden and disabled, so every run uses 1 pass.
                this.passesDropdown.SelectionChanged += OnSelectionChanged;
                passesDropdown.Tag = ElementTagHelper.CreateFromElement(
                            new ElementTagWithAction(Core.Instance.ActionFactory.CreateSubPageSimple(passesDropdown.Name, SubpageUpdates.ContentOnly)), passesDropdown);
            }
            else
            {
                passesDropdown.Visibility = Visibility.Collapsed;
                passesDropdown.IsEnabled = false;
                passesLabel.Visibility = Visibility.Collapsed;
            }

            

            // When this call returns true, Completed runs at once with the goal; otherwise it is
            // left to the subscription.
            if(GoalBase<SystemInformationGathered>.Instance.IfNotCompleteSubscribe(Completed))
            {
                Completed(GoalBase<SystemInformationGathered>.Instance);
            }

            // Margins of the progress and result grids follow the horizontal form factor.
            MainController.Instance.ViewController.FormFactorChanged += ViewController_FormFactorChanged;
        }

        /// <summary>
        /// Static because it only forwards the sender to the tag helper, which runs the action
        /// stored in the dropdown's tag.
        /// </summary>
        private static void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        /// <summary>
        /// The helper stores both a subpage action and the script path string, and
        /// OnScriptButtonClick reads both back from the tag. Each call adds another Click handler,
        /// so it should be called once per button.
        /// </summary>
        private void TagScriptButton(System.Windows.Controls.Primitives.ButtonBase button, string scriptPath)
        {
            ElementTagHelper helper = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateSubPageSimple(button.Name, SubpageUpdates.ContentOnly)), button);
            helper.AddTag(scriptPath);

            button.Tag = helper;
            button.Click += OnScriptButtonClick;
        }

        /// <summary>
        /// Runs the navigation action first, then the script, so the page changes even when the
        /// path is empty or the file is missing.
        /// </summary>
        private void OnScriptButtonClick(object sender, RoutedEventArgs e)
        {
            //let helper execute the tagged action (move to next page or whatever)
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            //open the script and start running it
            string scriptPath = ElementTagHelper.FromTaggedElement<string>(sender);

            //if there's no script, nothing to do
            if (string.IsNullOrEmpty(scriptPath))
            {
                // An empty or null path, for example an unset configuration setting, means nothing
                // runs after the tagged action.
                return;
            }

            //if the script is missing, nothing to run
            if (!File.Exists(scriptPath))
            {
                // A missing file is only logged; no message reaches the user.
                LOG.Error("Script file missing: " + scriptPath);
                return;
            }

            // A fresh Script is loaded for every click, so each run starts from the file and not
            // from earlier state.
            Script scriptFromXmlFile = new Script();
            scriptFromXmlFile.loadFromFile(scriptPath);
            
            // The pass count picked in the dropdown (1, 2, 5, 10, 20, 50 or 100) is applied before
            // the script is handed on.
            scriptFromXmlFile.setPasses((uint)passesDropdown.SelectedItem);

            // The script, wrapped for the UI, goes to the running-page action, which drives this
            // page through its IScriptRunningPage members.
            MainController.Instance.ActionManager.Execute(new ShowScriptRunningPage(new UIScriptContainer(scriptFromXmlFile)));
        }

        /// <summary>
        /// Single width uses margins 25/30 and double width uses 50/60 on both grids. Any other
        /// horizontal form factor throws.
        /// </summary>
        private void ViewController_FormFactorChanged(object sender, FormFactorChangedEventArgs e)
        {
            switch (e.FormFactor.HorizontalFormFactor)
            {
                case FormFactorUnit.Single:
                    progressGrid.Margin = resultGrid.Margin = new Thickness(25, 0, 30, 0);
                    break;

                case FormFactorUnit.Double:
                    progressGrid.Margin = resultGrid.Margin = new Thickness(50, 0, 60, 0);
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Can be called from the goal's thread, so it re-posts itself to the UI dispatcher before
        /// touching controls. It then rebuilds the category grids and enables the script buttons.
        /// </summary>
        private void Completed(IGoal goal)
        {
            //re-dispatch if this is called from a different thread
            if(!Dispatcher.CheckAccess())
            {
                // BeginInvoke queues the same method with the same goal; the return stops the work
                // from also running on the wrong thread.
                Dispatcher.BeginInvoke(new Action<IGoal>(Completed), goal);
                return;
            }
            // Clears the grids but not testRowMapping. On a second call, devices already mapped
            // get no new device row, while category rows are built again.
            contentPanel.Children.Clear();

            // Only CategoryNode entries at the top level become category grids; other node types
            // at that level are dropped by OfType.
            List<CategoryNode> topLevelCategoryNodes =
                CategorizerUtility.GetListOfTopLevelNodes().OfType<CategoryNode>().ToList();

            /* container for the CategoryNodes is stable across executions.  
             * However, each CategoryNode may not have a device or script. 
             * So, for display we transform the tree into IncTestRow objects for every device
             * and script that should be displayed   
             */
            foreach (CategoryNode categoryNode in topLevelCategoryNodes)
            {
                AddCategoryToContentGrid(categoryNode);
            }

            // Quick and full buttons are always enabled here; the stress button depends on the
            // variant check below.
            QuickCheckButton.IsEnabled = true;
            FullTestButton.IsEnabled = true;
            QuickCheckButton.Opacity = 1;
            FullTestButton.Opacity = 1;

            // For the specific variant, stress testing needs a BIOS serial starting with one of
            // the listed prefixes. It is compared in lower case, so "TDI15-X" passes. A null
            // serial becomes an empty string, matches no prefix and leaves the button disabled.
            if (Core.Instance.Configuration.Variant.ToLowerInvariant() == "tobii")
            {
                string[] validPrefixes = new string[] { "tis12-", "tis15-", "tdi12-", "tdi15-" };
                string serial = BiosInfoCache.Instance.SerialNumber()?.ToLowerInvariant() ?? "";
                bool isValidSerial = validPrefixes.Any(prefix => serial.StartsWith(prefix));

                if (!isValidSerial)
                {
                    StressTestButton.IsEnabled = false;
                    StressTestButton.Opacity = DisabledButtonOpacity;
                }
                else
                {
                    StressTestButton.IsEnabled = true;
                    StressTestButton.Opacity = 1;
                }
            }
            else
            {
                StressTestButton.IsEnabled = true;
                StressTestButton.Opacity = 1;
            }

        }

        /// <summary>
        /// Shows or hides the test log and save buttons and enables or disables them. The history
        /// button is only enabled or disabled and stays visible, and Show All is not touched.
        /// </summary>
        private void ToggleLogButtons(bool enabled)
        {
            TestLogButton.Visibility = enabled ? Visibility.Visible : Visibility.Collapsed;
            TestLogButton.IsEnabled = enabled;
            ViewHistoryButton.IsEnabled = enabled;
            if (showSaveButton)
            {
                SaveLogButton.Visibility = enabled ? Visibility.Visible : Visibility.Collapsed;
                SaveLogButton.IsEnabled = enabled;
            }
        }

        /// <summary>
        /// Builds one grid per top-level category. Each child device node that should be displayed
        /// and is not yet mapped gets its own row. Each displayable subcategory gets one row, which
        /// becomes the mapping target for every device in its script's test run specs.
        /// </summary>
        private void AddCategoryToContentGrid(CategoryNode categoryNode)
        {
            //make a grid for this category
            Grid categoryGrid = GetCategoryGrid(categoryNode.title(), categoryNode.icon());

            //add rows for the content

            foreach (ICategoryNode node in CategorizerUtility.GetListOfTopLevelNodes(categoryNode))
            {
                IncTestingRow row = null;

                DeviceNode devNode = node as DeviceNode;
                if (devNode != null)
                {
                    // A device already mapped, for example by an earlier subcategory script, gets
                    // no second row.
                    if (DeviceUtility.DisplayDevice(devNode.device()) && !testRowMapping.ContainsKey(devNode.device().guid()))
                    {
                        row = new IncTestingRow(devNode.device(), new ComboBoxWrapper(passesDropdown));

                        testRowMapping.Add(devNode.device().guid(), row);
                    }
                }
                CategoryNode subCategoryNode = node as CategoryNode;
                if (subCategoryNode != null && CategorizerUtility.IsCategoryNodeOkToDisplay(subCategoryNode))
                {
                    // The subcategory's script gives the device guids that should resolve to this
                    // row when specs arrive during a run.
                    Script script = subCategoryNode.script();

                    // One row stands for the whole subcategory, whatever number of devices its
                    // script covers.
                    row = new IncTestingRow(subCategoryNode, new ComboBoxWrapper(passesDropdown));

                    for (uint i = 0; i < script.testRunSpecCount(); i++)
                    {
                        string deviceGuid = script.testRunSpecAtIndex(i).device().guid();

                        if (!testRowMapping.ContainsKey(deviceGuid))
                        {
                            // Guids already mapped keep their earlier row, so a device shared by
                            // two scripts shows its results in the first row that claimed it.
                            testRowMapping.Add(deviceGuid, row);
                        }
                    }
                }

                //don't know what to do with this
                if (row == null)
                {
                    // Nodes that are neither a shown device nor a displayable subcategory add no
                    // row.
                    continue;
                }

                categoryGrid.Children.Add(row);
                // The row index is the definition count before this row's definition is added. The
                // header holds row 0, so the first content row goes to 1, the next to 2, and so
                // on.
                Grid.SetRow(row, categoryGrid.RowDefinitions.Count);
                Grid.SetColumn(row, 1);

                categoryGrid.RowDefinitions.Add(new RowDefinition(){Height = GridLength.Auto});
            }

            //fix for low row count categories so we don't stick the image in the top right corner

            if(categoryGrid.RowDefinitions.Count == 1)
            {
                //put in a filler row with text to say we don't have an options for this area
                Label noTestDescription = new Label()
                                              {
                                                  Content = MeldanixLocalization.GetString("AbstractDevicePage.noTestDescription")
                                              };
                // This filler is added only when the grid holds just the header row, so the
                // category still shows a line of text.
                noTestDescription.Margin = new Thickness(45, 0, 40, 0);
                noTestDescription.FontSize = 15;

                // Filler text sits in row 1, column 1, under the header.
                categoryGrid.Children.Add(noTestDescription);
                Grid.SetRow(noTestDescription, categoryGrid.RowDefinitions.Count);
                Grid.SetColumn(noTestDescription, 1);

                //add a border in the bottom so we can see what the area looks like even if 
                //it doesn't have any buttons

                AccessibleBorder border = new AccessibleBorder();

                // The border gets the same row index as the filler because no row definition is
                // added between them. The grid ends with two rows: header at 0, filler and border
                // at 1.
                categoryGrid.Children.Add(border);
                Grid.SetRow(border, categoryGrid.RowDefinitions.Count);
                Grid.SetColumn(border, 1);

                categoryGrid.RowDefinitions.Add(new RowDefinition(){Height = GridLength.Auto});
            }
            //add to panel 
            SetImageRowSpan(categoryGrid);

            // Category grids are appended in the order of topLevelCategoryNodes, which fixes the
            // order on screen.
            contentPanel.Children.Add(categoryGrid);
        }

        /// <summary>
        /// Two-column grid: column 0 sizes to its content, and column 1 takes the rest and holds
        /// the header and all rows. No Image is added, so SetImageRowSpan finds nothing to span in
        /// these grids.
        /// </summary>
        private static Grid GetCategoryGrid(string title, string imageName)
        {
            Grid categoryGrid = new Grid();

            categoryGrid.ColumnDefinitions.Add(new ColumnDefinition(){Width = GridLength.Auto});
            categoryGrid.ColumnDefinitions.Add(new ColumnDefinition(){Width = new GridLength(1, GridUnitType.Star)});

            // the heading of the category - just a label - no image 
			Label label = new Label
						  {
							  Content = title,
							  FontSize = 18,
							  FontWeight = FontWeights.Bold,
							  Margin = new Thickness(20, 5, 0, -5),
							  Foreground = new SolidColorBrush(Color.FromRgb(77, 77, 75)),
							  VerticalAlignment = VerticalAlignment.Bottom,
						  };


			categoryGrid.Children.Add(label);
            Grid.SetRow(label, categoryGrid.RowDefinitions.Count);
            Grid.SetColumn(label, 1);

            // The header's row definition is added after the label is placed at index 0, so the
            // grid starts with exactly one row.
            categoryGrid.RowDefinitions.Add(new RowDefinition(){Height = GridLength.Auto});
                        
            return categoryGrid;
        }

        /// <summary>
        /// Looks only at the first Image child of the grid; with no Image present the grid is left
        /// unchanged.
        /// </summary>
        private static void SetImageRowSpan(Grid categoryGrid)
        {
            // RowSpan can't be set past the number of rows in the grid, so set after
            // the rows are defined in the Grid.  Otherwise there will be a crash
            Image image = categoryGrid.Children.OfType<Image>().FirstOrDefault();
            if (image != null)
            {
                Grid.SetRowSpan(image, categoryGrid.RowDefinitions.Count);
            }
        }

        /// <summary>
        /// Landing shows scriptGrid, Testing shows progressGrid, Results shows resultGrid; exactly
        /// one of these is visible after ChangeState.
        /// </summary>
        internal enum State
        {
            Landing, Testing, Results
        }

        /// <summary>
        /// Collapses all three grids first so only the target's grid ends up visible. The dropdown
        /// and log buttons are then set for that state.
        /// </summary>
        internal void ChangeState(State target)
        {

            scriptGrid.Visibility = Visibility.Collapsed;
            progressGrid.Visibility = Visibility.Collapsed;
            resultGrid.Visibility = Visibility.Collapsed;

            switch (target)
            {
                case State.Landing:
                    systemTestsLabel.Text = MeldanixLocalization.GetString("system.tests");
                    // Restores the default heading, since AddScriptDescription may have replaced
                    // it during a run.
                    TextBlockUtility.AddTooltipIfTrimmedOnChanged(systemTestsLabel);

                    scriptGrid.Visibility = Visibility.Visible;
                    if (AppSetting.SHOW_MULTIPASS_SELECTION.BoolValue)
                    {
                        passesDropdown.IsEnabled = true;
                        passesLabel.Visibility = Visibility.Visible;
                        passesLabel.Content = MeldanixLocalization.GetString("TestConfirmationPage.passcount.label");
                    }
                    // Brings back every row and category grid that Testing collapsed.
                    ShowAllTestRows();
                    break;
                case State.Testing:
                    progressGrid.Visibility = Visibility.Visible;
                    if (AppSetting.SHOW_MULTIPASS_SELECTION.BoolValue)
                    {
                        // Pass count is locked during a run and unlocked again in Landing and
                        // Results.
                        passesDropdown.IsEnabled = false;
                    }


                    //disable log stuffs during execution for next time
                    if (showLogsAndHistory)
                    {
                        ToggleLogButtons(false);
                    }

                    //clear the lightbulb icons for previous results/running
                    HideAllTestRows();
                    break;
                case State.Results:
                    resultGrid.Visibility = Visibility.Visible;
                    if (AppSetting.SHOW_MULTIPASS_SELECTION.BoolValue)
                    {
                        passesDropdown.IsEnabled = true;
                        passesLabel.Visibility = Visibility.Visible;
                        passesLabel.Content = MeldanixLocalization.GetString("TestConfirmationPage.passcount.label");
                    }

                    //enable log stuffs afterwards
                    if (showLogsAndHistory)
                    {
                        ToggleLogButtons(true);
                    }

                    break;
                default:
                    // Any value outside the three enum members throws.
                    throw new ArgumentOutOfRangeException("target");
            }
        }

        private void ShowAllTestRows()
        {
            IEnumerable<IncTestingRow> allRows = GetAllTestingRows();
            foreach (IncTestingRow row in allRows)
            {
                row.Visibility = Visibility.Visible;
            }

            IEnumerable<Grid> allCategories = contentPanel.Children.OfType<Grid>();
            foreach (Grid categoryGrid in allCategories)
            {
                categoryGrid.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Assumes the row's parent is a UIElement, which holds for rows added directly to a
        /// category grid. A row without a parent would throw here.
        /// </summary>
        private static void ShowIndividualTestRow(FrameworkElement testingRow)
        {
            //show the row
            testingRow.Visibility = Visibility.Visible;
            //unhide the category also
            ((UIElement)testingRow.Parent).Visibility = Visibility.Visible;
        }

        private void HideAllTestRows()
        {
            // Collapses rows and category grids alike, including the uncategorized grid, since it
            // is also a Grid in contentPanel.
            IEnumerable<IncTestingRow> allRows = GetAllTestingRows();
            foreach (IncTestingRow row in allRows)
            {
                row.Visibility = Visibility.Collapsed;
            }

            IEnumerable<Grid> allCategories = contentPanel.Children.OfType<Grid>();
            foreach (Grid categoryGrid in allCategories)
            {
                categoryGrid.Visibility = Visibility.Collapsed;
            }
        }

        #region IScriptRunningPage
        public System.Windows.Controls.Button CancelButton
        {
            // Exposes the progress grid's cancel button to the running logic through the
            // interface.
            get { return progress_testCancelButton; }
        }

        System.Windows.Threading.Dispatcher IScriptRunningPage.Dispatcher
        {
            // Explicit implementation that returns the control's own dispatcher, so callers can
            // marshal work onto the UI thread.
            get { return Dispatcher; }
        }

        /// <summary>
        /// Must follow SetRunningScript: currentlyRunningScript is dereferenced for the result icon
        /// and name, and it is null after this method returns.
        /// </summary>
        public void GotoResultsPage()
        {
            //going to results page, re-enable all testing rows
            foreach (IncTestingRow row in GetAllTestingRows())
            {
                row.EnableAfterTesting();
            }

            result_image.Source = TestResultUtility.GetImage32FromTestResult(currentlyRunningScript.result());
            result_label.Text = currentlyRunningScript.result().localizedName();
            // Local time in the current culture's default format, shown as the result timestamp.
            result_time.Text = DateTime.Now.ToString();

            // The script is kept in previousScriptRun before the field is cleared, so the log
            // dialog and save handler can still reach the finished run.
            previousScriptRun = currentlyRunningScript;
            currentlyRunningScript = null;
            MainController.Instance.ActionManager.Execute(new ShowScriptResultPage(new UIScriptContainer(previousScriptRun)));
        }

        /// <summary>
        /// The arguments are ignored; this overload does the same as the parameterless one.
        /// </summary>
        public void GotoResultsPage(Dictionary<string, object> arguments)
        {
            GotoResultsPage();
        }

        /// <summary>
        /// With totalPasses 5 and currentPass 2 the label reads the testing text, a space, then the
        /// loopCount format filled with 2 and 5. A single pass shows only the testing text.
        /// </summary>
        public void SetCurrentPass(uint currentPass, uint totalPasses)
        {
            if (totalPasses > 1)
            {
                progress_testingLabel.Text = MeldanixLocalization.GetString("AbstractTestRunningPage.testing") + " " +
                                             string.Format(MeldanixLocalization.GetString("TestRunningPage.loopCount"),
                                                           currentPass, totalPasses);
            }
            else
            {
                progress_testingLabel.Text = MeldanixLocalization.GetString("AbstractTestRunningPage.testing");
            }
        }

        public void InteractiveTestsRunning(bool interactiveRunning)
        {
            // Cancel is blocked while interactive tests are running and allowed again once they
            // stop.
            this.progress_testCancelButton.IsEnabled = !interactiveRunning;
        }

        public void AddScriptDescription(string description)
        {
            // The script description replaces the heading until Landing restores the default text.
            systemTestsLabel.Text = description;
            TextBlockUtility.AddTooltipIfTrimmedOnChanged(systemTestsLabel);
        }

        public void AddDescriptionToPanel(string description)
        {
        }

        public void AddDeviceToPanel(Device device)
        {
            // A guid reported more than once is stored once.
            if (!deviceCount.Contains(device.guid()))
            {
                deviceCount.Add(device.guid());
            }
        }

        /// <summary>
        /// Uses the spec's device guid to find the row built in Completed, gives it the current
        /// script and spec, and reveals it with its category. Unknown devices are logged and get a
        /// row in the miscellaneous grid.
        /// </summary>
        public void AddTestRunSpecToPanel(TestRunSpec trs, bool alt, uint passes, TestRunSummaryDialog testRunSummaryDialog, uint testIndexInScript)
        {
            IncTestingRow row;
            if (testRowMapping.TryGetValue(trs.device().guid(), out row))
            {
                row.SetTestRunSpec(currentlyRunningScript, trs);
                ShowIndividualTestRow(row);
            }
            else
            {
                LOG.Error("Uncategorized device encountered, ensure categories are up to date");
                LOG.Error(String.Format("Type: {0} ({1})", trs.device().deviceType().toString(), trs.device().capabilities().toString()));
                LOG.Error("Guid: " + trs.device().guid());

                // Only reached when the guid is missing from testRowMapping, so the Add inside
                // cannot hit a duplicate key.
                AddUnexpectedTestingRow(trs);
            }
        }

        /// <summary>
        /// Creates the miscellaneous grid the first time it is needed and appends it after all
        /// category grids. Later unexpected devices reuse it.
        /// </summary>
        private void AddUnexpectedTestingRow(TestRunSpec trs)
        {
            if (uncategorizedGrid == null)
            {
                uncategorizedGrid = GetCategoryGrid(MeldanixLocalization.GetString("inception.miscCategory"), "");

                contentPanel.Children.Add(uncategorizedGrid);
            }

            IncTestingRow newRow = new IncTestingRow(trs.device(), new ComboBoxWrapper(passesDropdown));
            testRowMapping.Add(trs.device().guid(), newRow);

            // Disabled at once to match the rows SetRunningScript disabled at run start;
            // GotoResultsPage re-enables it with the others.
            newRow.DisableForTesting();
            newRow.SetTestRunSpec(currentlyRunningScript, trs);

            uncategorizedGrid.Children.Add(newRow);
            Grid.SetRow(newRow, uncategorizedGrid.RowDefinitions.Count);
            Grid.SetColumn(newRow, 1);

            // The row index was taken from the count before this definition, following the same
            // layout rule as AddCategoryToContentGrid.
            uncategorizedGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });

            // Called after the new row definition so any Image's RowSpan stays within the row
            // count.
            SetImageRowSpan(uncategorizedGrid);
        }

        public void AddTestDataComplete()
        {
            // Resets the per-run guid list once test data has been added.
            deviceCount.Clear();
        }

        public void PassScriptRef(Script script)
        {
        }


        public void SetPercentComplete(uint percentComplete)
        {
            // Text and bar show the same number, for example "42%" with the bar at 42.
            progress_testPercent.Text = percentComplete + "%";
            progress_testProgressBar.Value = percentComplete;
        }

        public uint GetPercentComplete()
        {
            // Reads the value back from the bar, truncating the double to uint.
            return (uint)progress_testProgressBar.Value;
        }

        public void SetElapsedTime(TimeSpan elapsed)
        {
            //if we ever had a timer we might do something here..
        }


        public void ProgressMessage(string progressMessage, Device deviceTested, Test testRunning)
        {
            //if we had a progress message, we might do something with it here..
        }


        /// <summary>
        /// Static factory through which the page is created.
        /// </summary>
        public static IPageFactory getPageFactory()
        {
            return new IncScriptConfirmationPageFactory();
        }

        public void HidePage()
        {

        }

        public void ShowPage()
        {

        }

        /// <summary>
        /// Collects rows that are direct children of grids placed directly in contentPanel, the
        /// uncategorized grid included. The query is lazy and re-reads the children on each
        /// enumeration.
        /// </summary>
        private IEnumerable<IncTestingRow> GetAllTestingRows()
        {

            return contentPanel.Children.OfType<Grid>().SelectMany(
                grid => grid.Children.OfType<IncTestingRow>());
        }

        #endregion

        #region dom copied from new dom base, probably not the best




        #region Copied from AbstractScriptConfirmationPage


        /// <summary>
        /// Must run before specs arrive, because AddTestRunSpecToPanel passes
        /// currentlyRunningScript to each row. Every row is disabled and progress reset to 0 for
        /// the new run.
        /// </summary>
        public void SetRunningScript(UIScriptContainer uiScriptContainer)
        {
            currentlyRunningScript = uiScriptContainer.Script;
            foreach (IncTestingRow row in GetAllTestingRows())
            {
                row.DisableForTesting();
            }
            SetPercentComplete(0);
        }



        #endregion

        #region Result page events

        /// <summary>
        /// Runs the Show All action, then returns to the landing state with every row visible
        /// again.
        /// </summary>
        private void ResultShowScriptsButtonClick(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            ChangeState(State.Landing);
        }

        /// <summary>
        /// In service mode the click is ignored before any action runs. Otherwise the main window
        /// is dimmed around the modal log dialog.
        /// </summary>
        private void Result_testLog_OnClick(object sender, RoutedEventArgs e)
        {
            if (Core.Instance.Configuration.HasCommandLineOption("service"))
            {
                LOG.Debug("Suppressing click of result test log because the UI is running in service mode");
                return;
            }

            ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            InceptionWindow parentWindow = global::System.Windows.Application.Current.MainWindow as InceptionWindow;

            if (parentWindow != null) parentWindow.ApplyDarkLayer();

            // ShowDialog blocks until the dialog closes, so the dark layer is removed only
            // afterwards. The dialog shows previousScriptRun.
            new RENBELIXDetailedTestLogDialog(previousScriptRun).ShowDialog();

            if (parentWindow != null) parentWindow.RemoveDarkLayer();
        }

        private void result_testHistory_Click(object sender, RoutedEventArgs e)
        {
            // History only runs the action stored in the button's tag.
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        /// <summary>
        /// Saves the last run's results either straight to the desktop or to a path the user
        /// chooses. HTML or plain text is picked from the file name's ending.
        /// </summary>
        private void SaveLogButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            //be bad and just let tag helper fetch a subpageupdates for us
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            string fileName;

            if (AppSetting.AUTOSAVE_FILE_LOCATION.StringValue == "Desktop")
            {
                string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                DateTime nowDateTime = DateTime.Now;
                // The desktop name is the script's base file name plus local date and time as
                // yyyyMMdd_HHmmss, always with a .txt extension.
                fileName =
                    $"{desktopPath}\\{ScriptUtility.GetBaseFileNameToSave(this.previousScriptRun, null)}_{nowDateTime:yyyyMMdd}_{nowDateTime:HHmmss}.txt";
                // The confirmation appears before the content is written, so it shows even if the
                // write later fails.
                MainController.Instance.ViewController.ShowMessageBox(
                    MeldanixLocalization.GetString("autoSaveConfirmation"),
                    MeldanixLocalization.GetString("TestResultsPage.save"));
            }
            else
            {
                //Had to add extensions for browsable html file. The content of the saved txt and html is same.
                string lastChoosenFileName = SaveFileDialogUtil.ShowDialog(
                            ScriptUtility.GetBaseFileNameToSave(this.previousScriptRun, null),
                            "html",
                            FileDialogFilterExtensions.GetTextAndHtmlExtensionsFilter());

                // An empty name from the dialog means the user cancelled, and nothing is written.
                if (string.IsNullOrEmpty(lastChoosenFileName)) //user cancel operation, stop processing
                {
                    return;
                }
                fileName = lastChoosenFileName;
            }

            //file type depends on where you are going to save the file html or txt
            //Search log from above created file will be HTML. Search log from below created file will use TXT as wrapper. 
            bool saveAsHTML = fileName.EndsWith("html");
            // The check is case-sensitive, so "report.html" is written as HTML while "report.HTML"
            // is written as text. The HTML formatter gets an empty software-diagnostics list.
            string content = saveAsHTML ?
                             new meldanix.views.custom.formatters.ScriptResultHtml(this.previousScriptRun,false,new List<PelviMex.AddOn.ISoftwareDiag>()).ToString() //all sw results
                             : new meldanix.views.custom.formatters.ScriptResultText(this.previousScriptRun).ToString();

            // Both formats are written with Encoding.Unicode.
            StreamWriterUtility.Write(content, true, fileName, false, Encoding.Unicode);
        }

        #endregion
        #endregion
    }
}
