/*
 * Builds one section of the advanced system information view. A section has a navigation button
 * with a status icon, a grid of device blocks, and optional detail rows toggled by a button, and
 * the class adds static helpers that put tool links into any grid. Blocks come in through
 * AddDeviceBlock. UpdateStatus then folds their statuses into one icon on the navigator, hopping
 * onto the controller's thread when needed. Rows marked as details start collapsed and flip
 * together on each ShowDetailsButton click. Tool hyperlinks go into a static list shared by every
 * SectionBlock, so enabling or disabling any section changes all of them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using PelviMex.Actions;
using PelviMex.CustomControls;
using PelviMex.View;

using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.views.pages.sysinfo.webbrowsercontent;
using meldanix.models.properties;

using wpfview.controllers.actions.pagenav;
using wpfview.views.pages.testing.scriptconfirmation;
using PelviMex.AddOn;

namespace wpfview.views.pages.sysinfo
{
    public partial class SectionBlock
    {
        /// <summary>
        /// AddDeviceBlock fills this list and also places each block in ContentGrid. UpdateStatus
        /// and SetEnabled walk the list.
        /// </summary>
        public readonly List<DeviceBlock> deviceBlocks = new List<DeviceBlock>();
        /// <summary>
        /// Only the titled constructor creates the navigator. With the parameterless constructor it
        /// stays null, and GetNavigationItem returns null.
        /// </summary>
        private readonly NavigationButtonWithStatus navigator = null;
        

        public SectionBlock()
        {
            this.InitializeComponent();

            this.Margin = new Thickness(0, 5, 0, 0);
            this.Focusable = true;
            this.FocusVisualStyle = PelviMex.Utilities.Ui.Presentation.Helpers.UIElementHelper.FindResource("ButtonFocusStyle") as Style;

            ShowDetailsButton.Content = MeldanixLocalization.GetString("sysinfo.showdetails");
            // The button's action opens the SectionDetails subpage. The click handler runs that
            // action before it toggles the detail rows.
            ShowDetailsButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(
                new SubpageSimple("SectionDetails", SubpageUpdates.AdvancedSystemInformation, "SectionDetails")
            ), ShowDetailsButton);

            // The handler is static and updates the shared pageLinks, not anything that belongs to
            // this instance.
            this.IsEnabledChanged += new DependencyPropertyChangedEventHandler(SectionBlock_IsEnabledChanged);

        }

        public SectionBlock(string title, string description, string trackName) : this()
        {
            // trackName is passed through GetValidName for both names, and the section's name adds
            // a Section_ prefix.
            this.Name = "Section_" + PelviMex.Utilities.Ui.NameUtility.GetValidName(trackName);
            navigator = new NavigationButtonWithStatus();
            navigator.Name = PelviMex.Utilities.Ui.NameUtility.GetValidName(trackName);
            navigator.Style = PelviMex.Utilities.Ui.Presentation.Helpers.UIElementHelper.FindResource("StatusNavigationItem") as Style;
            // The navigator shows no icon until UpdateStatus runs, and a null description is shown
            // as empty text.
            navigator.StatusImageSource = null;
            navigator.Initialize(title, (description ?? ""));

            // Clicking the navigator opens the advanced system information page for this section's
            // title.
            navigator.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(
                    new ShowAdvancedSystemInformationPage(title)
                ),
                navigator
            );
        }

        /// <summary>
        /// Static list of the hyperlinks added by AddToolBlock since a parent grid was last found
        /// empty, no matter which SectionBlock instance is involved.
        /// </summary>
        static readonly List<Hyperlink> pageLinks = new List<Hyperlink>();

        private static void SectionBlock_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            bool enabled = Convert.ToBoolean(e.NewValue);

            pageLinks.ForEach(
                delegate(Hyperlink link)
                {
                    link.IsEnabled = enabled;
                }
            );         
        }



        public void UpdateStatus()
        {
            // Any Failed or Critical block gives Critical, and Warning only replaces None. So
            // Warning then Failed gives Critical, and Failed then Warning stays Critical. With no
            // blocks, or only other statuses, the result becomes Passed.
            ActionItemStatus overallStatus = ActionItemStatus.None;
            foreach (DeviceBlock block in deviceBlocks)
            {
                if (block.Status == ActionItemStatus.Failed || block.Status == ActionItemStatus.Critical)
                    overallStatus = ActionItemStatus.Critical;
                else if (block.Status == ActionItemStatus.Warning && overallStatus == ActionItemStatus.None)
                    overallStatus = ActionItemStatus.Warning;
            }
            if (overallStatus == ActionItemStatus.None)
                overallStatus = ActionItemStatus.Passed;

            UpdateStatusInternal(overallStatus);
        }
        private void UpdateStatusInternal(ActionItemStatus status)
        {
            // The status may be computed on a worker thread, so the icon change is re-queued until
            // InvokeRequired is false.
            if (MainController.Instance.InvokeRequired)
            {
                MainController.Instance.QueueAsynchronousProcess(
                    delegate()
                    {
                        UpdateStatusInternal(status);
                    }
                );
                return;
            }

            switch (status)
            {
                case ActionItemStatus.Warning:
                    navigator.StatusImageSource = DeviceBlock.warningImage;
                    break;
                case ActionItemStatus.Critical:
                    navigator.StatusImageSource = DeviceBlock.criticalImage;
                    break;
                // Passed and every other status clear the icon, so only Warning and Critical show
                // one.
                default:
                    navigator.StatusImageSource = null;
                    break;
            }
        }

        public NavigationButton GetNavigationItem()
        {
            return navigator;
        }

        public void AddDeviceBlock(DeviceBlock block)
        {
            deviceBlocks.Add(block);
            // The list feeds status and enabling, and ContentGrid shows the block on screen.
            DeviceInfoTable.AddChild(block, ContentGrid);
        }


        public static void AddToolBlock(string name, string description, string trackingName, IAction action, Grid parent)
        {
            // An empty parent marks a fresh tool grid. The shared link list is reset and a
            // localized tools header row is placed at row 0 first.
            if (parent.Children.Count == 0)
            {
                pageLinks.Clear();
                DeviceInfoTable.AddDeviceRow(0, MeldanixLocalization.GetAlternateString("scriptlets", "alerts.passwords.text.tools"), null, parent);
            }

            // Each tool adds two children: a header line that holds the hyperlink, followed by its
            // description.
            TextBlock toolHeader = DeviceInfoTable.CreateBlock("", 20, null, FontWeights.Regular, null, "");
            toolHeader.Margin = new Thickness(20, 5, 5, 0);

            Hyperlink hyperlink = new PelviMex.Utilities.Ui.Presentation.AccessibleHyperlink();
            hyperlink.Name = trackingName;
            hyperlink.Inlines.Add(name);
            hyperlink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(action), hyperlink);
            // A click runs the action stored in the hyperlink's Tag through ElementTagHelper.
            hyperlink.Click += new RoutedEventHandler(link_Click);
            toolHeader.Inlines.Add(hyperlink);
            pageLinks.Add(hyperlink);

            DeviceInfoTable.AddChild(toolHeader, parent);

            TextBlock toolDescription = DeviceInfoTable.CreateBlock(description, 40, null, FontWeights.Regular, null, "");
            toolDescription.Margin = new Thickness(20, 0, 5, 8);

            DeviceInfoTable.AddChild(toolDescription, parent);
        }
        private static void link_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        public void SetEnabled(bool enabled)
        {
            foreach (DeviceBlock block in deviceBlocks)
            {
                block.SetEnabled(enabled);
            }

            // With no detail rows, the toggle button is disabled and collapsed whatever the value
            // of enabled.
            if (details.Count > 0)
            {
                ShowDetailsButton.IsEnabled = enabled;
            }
            else
            {
                ShowDetailsButton.IsEnabled = false;
                ShowDetailsButton.Visibility = Visibility.Collapsed;
            }

        }

        private void ShowDetailsButton_Click(object sender, RoutedEventArgs e)
        {
            // The tagged subpage action runs on every click, whether the rows are being shown or
            // hidden.
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            if (detailsAreVisible)
            {
                foreach (UIElement element in details)
                {
                    element.Visibility = Visibility.Collapsed;
                }
                detailsAreVisible = false;
                ShowDetailsButton.Content = MeldanixLocalization.GetString("sysinfo.showdetails");
            }
            else
            {
                foreach (UIElement element in details)
                {
                    element.Visibility = Visibility.Visible;
                }
                detailsAreVisible = true;
                ShowDetailsButton.Content = MeldanixLocalization.GetString("sysinfo.hidedetails");
            }
        }

        /// <summary>
        /// All detail rows share this one flag, which flips on each click.
        /// </summary>
        private bool detailsAreVisible = false;
        private readonly List<UIElement> details = new List<UIElement>();
        internal void MarkAsDetail(UIElement detail)
        {
            details.Add(detail);
            // Rows added while details are hidden start collapsed. Rows added while details are
            // shown keep their own visibility.
            if (!detailsAreVisible)
                detail.Visibility = Visibility.Collapsed;
        }
    }
}
