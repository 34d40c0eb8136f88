/*
 * Builds the page shown while a script runs. It holds hardware test rows grouped under one panel
 * per device, plus a section of software diagnostic rows, and it reports progress, elapsed time
 * and status text. Callers must add a device with AddDeviceToPanel before adding that device's
 * tests, because AddTestRunSpecToPanel drops rows whose device has no group. Rows are collected in
 * a shared list. Each new section, and AddTestDataComplete, runs duplicate-name fixing on that
 * batch and then clears it. After the template is applied, the header moves into the layout grid
 * and the outer scroll viewer is set so this page's own scroller handles vertical scrolling.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelviMex.AddOn;
using PelviMex.Utilities.AddOn.SoftwareDiagnostics;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using zalnono;
using meldanix.controllers;
using meldanix.interfaces;
using meldanix.models;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.test;
using meldanix.views.pages.testing.scriptrunning;
using PelviMex;
using System;
using wpfview.controllers.actions;
using wpfview.views.pages.pccheckup;

namespace wpfview.views.pages.testing.scriptrunning.RENBELIX
{
    /// <summary>
    /// Interaction logic for RENBELIXScriptRunningPage.xaml
    /// </summary>
    public partial class RENBELIXScriptRunningPage : UserControl, IScriptRunningPage
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(RENBELIXScriptRunningPage));
        /// <summary>
        /// Set only by the container constructor. It stays null if just the parameterless
        /// constructor runs, and the results navigation passes it on as it is.
        /// </summary>
        private readonly UIScriptContainer _uiScriptContainer;
        /// <summary>
        /// Holds only the rows added since the last duplicate-name pass. The list is cleared after
        /// every pass.
        /// </summary>
        private readonly List<ITestNameHolder> _testNameHolders = new List<ITestNameHolder>();
        /// <summary>
        /// Keyed by device guid, so each device has exactly one group.
        /// </summary>
        private readonly Dictionary<string, RENBELIXTestRunDeviceGroup> _renbelixTestRunDeviceGroups = new Dictionary<string, RENBELIXTestRunDeviceGroup>();
        private IEnumerable<ISoftwareDiag> _swDiagsContainer;
        /// <summary>
        /// Counts the hardware test rows actually added. SetPercentComplete uses this count to
        /// weight hardware progress against software progress.
        /// </summary>
        private int _hwDiags = 0;
        public RENBELIXScriptRunningPage()
        {
            InitializeComponent();
            Name = "ScriptRunningPage";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.ControlElements);

            // Sets focus to the cancel button when the page is loaded.
            Loaded += (a, b) => cancelButton.Focus();
            // Shows a zero elapsed time until the first SetElapsedTime call.
            SetElapsedTime(new TimeSpan(0));
            // Mouse moves over the inner scroller are forwarded to the parent scroll viewer.
            RENBELIXScriptRunningPageScroller.MouseMove += new MouseEventHandler(ScrollUtility.PropagateMouseMoveToParentScrollViewer);
        }
       
        /// <summary>
        /// Chains to the parameterless constructor first, so the components exist before testLabel
        /// is used.
        /// </summary>
        public RENBELIXScriptRunningPage(UIScriptContainer container) : this()
        {

            LOG.Debug("Entering: RENBELIXScriptRunningPage");
            this._uiScriptContainer = container;
            // The label is set here only for scripts with parallel tests. Otherwise it stays as it
            // is until ProgressMessage writes the running test's name.
            if(ScriptUtility.ScriptHasParallelTests(container.Script))
            {
                testLabel.Text = ScriptUtility.GetDescription(container.Script);
            }

            LOG.Debug("Exiting: RENBELIXScriptRunningPage");
            testLabel.AddTooltipIfTrimmedOnChanged();
        }

        public void AddSoftwareDiags(IEnumerable<ISoftwareDiag> diags)
        {
            // The header goes in first so the software rows appear below it. Adding it also runs
            // duplicate-name fixing for any rows collected before it.
            AddSWDiagToPanel();
            _swDiagsContainer = diags;
            foreach (ISoftwareDiag swDiag in this._swDiagsContainer)
            {
                // Each diagnostic's message is marked as viewed through the action manager before
                // its row is added.
                Core.Instance.ActionManager.Execute(Core.Instance.ActionFactory.CreateSetMessageViewed(new StringsToIContextUniqueIdentification(swDiag.Id, null), true));
                AddSWDiagRunSpecToPanel(swDiag);
            }
           
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            PCCheckupUserControlStyleUtility.UpdateTemplateElements(
                this,
                MeldanixLocalization.GetString("AbstractTestRunningPage.testing"),
                MeldanixLocalization.GetString("AbstractTestRunningPage.testing"));

            // The header moves only when the template holds PCCLayoutGrid and headerGrid still
            // sits in a StackPanel. If the template is applied again, headerGrid's parent is
            // already a Grid, so the move is skipped.
            Grid layoutGrid = this.Template.FindName("PCCLayoutGrid", this) as Grid;
            if(layoutGrid != null)
            {
                StackPanel parent = headerGrid.Parent as StackPanel;
                if(parent != null)
                {
                    parent.Children.Remove(headerGrid);
                    layoutGrid.Children.Add(headerGrid);
                    Grid.SetRow(headerGrid, 1);
                    Grid.SetColumn(headerGrid, 0);
                }
            }
            // Called after the header move, once the page sits inside its layout and the parent
            // scroll viewer can be found.
            UseLocalScroller();

            //workaround to remove extra 'description' text box that is shown in the null script runner in CA-41610
            AccessibleTextBlock descLabel = this.Template.FindName("Description", this) as AccessibleTextBlock;
            // The Description block is removed from its Grid parent. The method returns early if
            // the block or that parent is missing.
            if(descLabel == null)
            {
                return;
            }
            Grid labelParent = descLabel.Parent as Grid; 
            if(labelParent == null)
            {
                return;
            }
            labelParent.Children.Remove(descLabel);
            return;
            
        }

        /// <summary>
        /// Remove the dual scroll issue and replace top level scroll summary
        /// </summary>
        private void UseLocalScroller()
        {
            TouchCapableScrollViewer parent = GetLayoutScrollViewer();
            if(parent == null)
            {
                return;
            }
            // Vertical scrolling moves to this page's own scroller and horizontal scrolling to the
            // outer viewer, so the two viewers never scroll the same axis.
            parent.VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Disabled;
            parent.HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto;
            RENBELIXScriptRunningPageScroller.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
            Grid layoutGrid = LogicalTreeHelper.GetParent(this) as Grid;
            if(layoutGrid == null)
            {
                return;
            }
            // In WPF a NaN width means automatic sizing, so the layout grid drops any fixed width
            // and sizes itself.
            layoutGrid.Width = Double.NaN;
        }

        public Button CancelButton
        {
            get { return cancelButton; }
        }

        public void AddScriptDescription(string description)
        {
            // do nothing
        }
        

        /// <summary>
        /// Add a test group name to the view
        /// </summary>
        /// <param name="description"> the name of the test group</param>
        public void AddDescriptionToPanel(string description)
        {
            //If AccessibleTextBlock is not used instead of TextBlock, it shows up blank on NVDA
            AccessibleTextBlock descriptionText = new AccessibleTextBlock();
            descriptionText.Text = description;
            descriptionText.VerticalAlignment = VerticalAlignment.Center;
            descriptionText.HorizontalAlignment = HorizontalAlignment.Left;
            descriptionText.FontWeight = FontWeights.Regular;
            descriptionText.TextTrimming = TextTrimming.CharacterEllipsis;
            // HeaderText is looked up at run time. If the resource is missing, the cast gives null
            // and the default style applies.
            descriptionText.Style = UIElementHelper.FindResource("HeaderText") as Style;
            descriptionText.Margin = new Thickness(0, 12, 0, 2);
            testPanel.Children.Add(descriptionText);
        }

        public void AddDeviceToPanel(Device device)
        { 
            // A repeated device guid is ignored, and the first group created for that device is
            // kept.
            if(_renbelixTestRunDeviceGroups.ContainsKey(device.guid()))
            {
                return;
            }
            RENBELIXTestRunDeviceGroup group = new RENBELIXTestRunDeviceGroup(device.deviceType().localizedDescription() + " - " + device.name());
            _renbelixTestRunDeviceGroups.Add(device.guid(), group); 
            testPanel.Children.Add(group);

            // The rows collected so far belong to earlier sections, so their duplicate names are
            // fixed before this device's rows start a new batch.
            TestUtility.FixTestNamesWhenDuplicates(_testNameHolders);
            _testNameHolders.Clear();
        }

        /// <summary>
        /// this is the SoftwareScans
        /// </summary>
        private void AddSWDiagToPanel()
        {
            //If AccessibleTextBlock is not used instead of TextBlock, it shows up blank on NVDA
            AccessibleTextBlock descriptionText = new AccessibleTextBlock();
            descriptionText.Text = MeldanixLocalization.GetString("softwarescans.title");
            descriptionText.VerticalAlignment = VerticalAlignment.Center;
            descriptionText.HorizontalAlignment = HorizontalAlignment.Left;
            descriptionText.FontWeight = FontWeights.Regular;
            descriptionText.TextTrimming = TextTrimming.CharacterEllipsis;
            descriptionText.Style = UIElementHelper.FindResource("HeaderText") as Style;
            descriptionText.Margin = new Thickness(0, 12, 0, 2);
            descriptionText.AddTooltipIfTrimmedOnChanged();
            testPanel.Children.Add(descriptionText);
            TestUtility.FixTestNamesWhenDuplicates(_testNameHolders);
            _testNameHolders.Clear();
        }
        //another creation function
        public void AddTestRunSpecToPanel(TestRunSpec trs, bool alt, uint passes,
            TestRunSummaryDialog testRunSummaryDialog, uint testIndexInScript)
        {
            // A test whose device has no group is dropped and not counted in _hwDiags, so it has
            // no weight in progress.
            if(!_renbelixTestRunDeviceGroups.ContainsKey(trs.device().guid()))
            {
                return;
            }
            RENBELIXTestRunDeviceGroup group = _renbelixTestRunDeviceGroups[trs.device().guid()];
            RENBELIXTestRunRow row = new RENBELIXTestRunRow(trs, passes, testIndexInScript) { TestRunSummaryDialog = testRunSummaryDialog };
            row.Margin = new Thickness(0, 2, 0, 2);
            group.AddTest(row);
            _testNameHolders.Add(row);
            ++_hwDiags;
        }

        private void AddSWDiagRunSpecToPanel(ISoftwareDiag swDiag)
        {
            DSCSWDiagRow row = new DSCSWDiagRow(swDiag) { Margin = new Thickness(0, 2, 0, 2) };
            testPanel.Children.Add(row);
            // Software rows are added straight to testPanel, not to a device group, and take part
            // in the next duplicate-name pass.
            _testNameHolders.Add(row);
        }

        public void AddSoftwareScansSection(string title, StackPanel softwareScansStackPanel)
        {
            AddDescriptionToPanel(title);
            testPanel.Children.Add(softwareScansStackPanel);
        }

        public void AddTestDataComplete()
        {
            TestUtility.FixTestNamesWhenDuplicates(_testNameHolders);
            _testNameHolders.Clear();
        }
         /// <summary>
        /// Passes a script reference to the TestRunSpecControl class
        /// </summary>
        /// <param name="script">Script running currently</param>
        public void PassScriptRef(Script script)
        {
            // The script is stored in a static field on RENBELIXTestRunRow, so every row shares
            // the last script passed in.
            RENBELIXTestRunRow.script = script;
        }

        public void SetPercentComplete(uint percentComplete)
        {
            percentProgress.IsIndeterminate = false;
            // Hardware progress counts as a share of _hwDiags units, added to the software
            // enumerator's units. For example, 50 percent with 4 hardware rows, a software
            // numerator of 1 and a denominator of 2 gives 2 + 1 = 3 out of 6, which is 50.
            double numerator = ((double)percentComplete * _hwDiags) / 100 + SoftwareDiagnosticEnumerator.Instance.ProgressNumerator;
            int denominator = SoftwareDiagnosticEnumerator.Instance.ProgressDenominator + _hwDiags;
            // The denominator is below 1 only when there are no hardware rows and no software
            // units. The bar then shows 0 rather than dividing by zero.
            if (denominator < 1)
            {
                percentProgress.Value = 0;
            }
            else
            {
                percentProgress.Value = (numerator / denominator) * 100;
            }
        }

        public uint GetPercentComplete()
        {
            // The cast to uint drops the fraction, so a value of 49.9 reads back as 49.
            return (uint)percentProgress.Value;
        }

        /// <summary>
        /// Updates the UI with messages passed along from each Test Suite.
        /// </summary>
        /// <param name="progressMessage">Message from the test indicating where we are in the execution</param>
        /// <param name="deviceTested">The device being tested that should be reflected in the message</param>
        /// <param name="testRunning">The test currently running that should be reflected in the message</param>
        public void ProgressMessage(string progressMessage, Device deviceTested, Test testRunning)
        {
            // Params is used as a string dictionary, and the DeviceType entry fills that
            // placeholder in the localized Analyzing title.
            Dictionary<string, string> replacementTextDictionary = new Params();
            replacementTextDictionary.Add("DeviceType", deviceTested.deviceType().localizedDescription());
            // find title and update its text
            AccessibleTextBlock titleTextBlock = this.Template.FindName("Title", this) as AccessibleTextBlock;
            if (titleTextBlock != null)  // if the title was found
            {
                titleTextBlock.Text = MeldanixLocalization.GetString("TestRunningPage.Analyzing", replacementTextDictionary);
            }
            testLabel.Text = testRunning.localizedName();
        }

        public void SetElapsedTime(TimeSpan elapsed)
        {
            // The elapsed time uses TimeSpan's default format, so 65 seconds shows as 00:01:05.
            elapsedLabel.Text = String.Format("{0}: {1}", MeldanixLocalization.GetString("TestRunningPage.elapsedTime"), elapsed);
        }

        /// <summary>
        /// Hides the test panel and shows the results panel when all tests complete
        /// </summary>
        public void GotoResultsPage()
        {
            ScrollScrollerToTop();
            MainController.Instance.ActionManager.ExecuteWithoutTracking(WpfActionFactory.Get.CreateShowScriptResultPage(_uiScriptContainer));
        }

        public void GotoResultsPage(Dictionary<string, object> arguments)
        {
            ScrollScrollerToTop();
            // Dictionary.Add throws if the caller's arguments already hold a "container" key.
            arguments.Add("container", _uiScriptContainer);
            MainController.Instance.ActionManager.ExecuteWithoutTracking(WpfActionFactory.Get.CreateShowScriptResultPage(arguments));
        }

        private void ScrollScrollerToTop()
        {
            TouchCapableScrollViewer scroller = null;

            // Walks up the logical tree to the nearest TouchCapableScrollViewer. If none is found,
            // nothing is scrolled.
            DependencyObject currentParent = this;
            do
            {
                currentParent = LogicalTreeHelper.GetParent(currentParent);
                if (currentParent != null)
                {
                    scroller = currentParent as TouchCapableScrollViewer;
                }
            } while (currentParent != null && scroller == null);

            if (scroller != null)
            {
                scroller.ScrollToTop();
            }
        }

        public void SetCurrentPass(uint currentPass, uint totalPasses)
        {
            //do nothing
        }

        public void InteractiveTestsRunning(bool interactiveRunning)
        {
            // Do nothing
        }

        /// <summary>
        /// Get the scrollViewer in the layout xaml
        /// </summary>
        /// <returns></returns>
        private TouchCapableScrollViewer GetLayoutScrollViewer()
        {
            TouchCapableScrollViewer scroller = null;

            // Walks up the logical tree in the same way as ScrollScrollerToTop, and returns null
            // when no TouchCapableScrollViewer encloses the page.
            DependencyObject currentParent = this;
            do
            {
                currentParent = LogicalTreeHelper.GetParent(currentParent);
                if (currentParent != null)
                {
                    scroller = currentParent as TouchCapableScrollViewer;
                }
            } while (currentParent != null && scroller == null);
            return scroller;
        }
    }
}
