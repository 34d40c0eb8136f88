/*
 * Hosts the application settings dialog, which fills its navigation bar and content area with
 * setting panes from add-ons in one category. LoadCategory waits for add-on metadata, then each
 * add-on passes through LoadAddOnPane's filters, and SetPane runs on the UI thread to register the
 * pane and add its navigation button. Checking a button shows that pane, and panes raise
 * SavableUpdated to enable OK. OK saves every pane, and Cancel prompts when any pane has unsaved
 * changes. Closing sets a flag so panes that arrive late are ignored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelviMex;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using PelviMex.AddOn;
using PelviMex.CustomControls;
using PelviMex.Loader;
using PelviMex.Utilities;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using meldanix.models.properties;
using PelviMex.Actions;

namespace wpfview.views.windows.dialogs
{
    public partial class SettingsDialog
    {
        #region Fields

        /// <summary>
        /// Panes keyed by Priority, so iteration and IndexOfValue follow priority order; a second
        /// pane with an equal Priority makes Add throw.
        /// </summary>
        private readonly SortedList<double, IApplicationSettingPane> settingsPanes = new SortedList<double, IApplicationSettingPane>();
        /// <summary>
        /// Same panes keyed by id.Name, which is also the Name of the pane's navigation button, so
        /// item_Checked can find the pane to show.
        /// </summary>
        private readonly Dictionary<string, PelviMex.View.IApplicationSettingPane> settingsPanesById = new Dictionary<string, PelviMex.View.IApplicationSettingPane>();
        /// <summary>
        /// Tab to select on load; when null, the first navigation button is selected instead.
        /// </summary>
        private readonly IProcessUniqueIdentification selectedTab;
        private bool isClosed;
        /// <summary>
        /// False in OK-only mode, where Escape does nothing and OK stays enabled on every
        /// SavableUpdated.
        /// </summary>
        private readonly bool isCancelAllowed;
        private readonly bool hideOtherTabs;
        /// <summary>
        /// Recomputed on each tab switch so that OK stays enabled for unsaved changes in panes that
        /// are not shown.
        /// </summary>
        private bool _isThereSavableInOtherTabs;

        #endregion

        #region Constructors

        /// <summary>
        /// Opens with no preselected tab or section, with both OK and Cancel, and with every tab
        /// listed.
        /// </summary>
        public SettingsDialog() : this(null, null, false, false) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SettingsDialog"/> class.
        /// </summary>
        /// <param name="openToTab">The settings tab the dialog should be opened to.</param>
        public SettingsDialog(IProcessUniqueIdentification openToTab, string scrollToSection, bool showOnlyOk, bool HideOtherTabs)
        {
            InitializeComponent();
            if (MeldanixLocalization.IsRTLLanguage) FlowDirection = FlowDirection.RightToLeft;
            Product.Text = MeldanixLocalization.GetString("title");
            SettingsText.Text = " " + MeldanixLocalization.GetString("CUIWindow.tablink.settings");
            Name = "SettingsWindow";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Significant);
            selectedTab = openToTab;
            // Saved before the pane loading below starts, because LoadAddOnPane and SetPane read
            // these fields.
            isCancelAllowed = !showOnlyOk;
            hideOtherTabs = HideOtherTabs;

            HelpLink.Inlines.Add(MeldanixLocalization.GetString("Help.title"));
            HelpLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(MainController.Instance.Core.ActionFactory.CreateShowHelpWindow()), HelpLink);
            if (hideOtherTabs)
            {
                HelpLinkWrapper.Visibility = Visibility.Collapsed;
                HelpLink.Focusable = false;
            }
            // OK-only mode hides Cancel and the close button, leaving OK as the only way to close
            // by button.
            if (showOnlyOk)
            {
                OkButton.Content = MeldanixLocalization.GetString("MessageBox.OK");
                CancelButton.Visibility = Visibility.Hidden;
                CloseButton.Visibility = Visibility.Collapsed;
            }
            else
            {
                OkButton.Content = MeldanixLocalization.GetString("bsod.troubleshooting.done");
                // Stays disabled until a pane reports a savable change through OnSavableUpdated.
                OkButton.IsEnabled = false;
                CancelButton.Content = MeldanixLocalization.GetString("MessageBox.CANCEL");
            }

            OkButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Ok", SubpageUpdates.ToggleUI, "")), OkButton);
            CancelButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Cancel", SubpageUpdates.ToggleUI, "")), CancelButton);
            CloseButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("CloseButton", SubpageUpdates.ToggleUI, "")), CloseButton);

            // Called after the fields above are set, because panes may be added synchronously
            // inside this call.
            LoadCategory("PelviMex.AddOns.Renbelix.Settings", scrollToSection);
            MainController.Instance.ViewController.FormFactorChanged += OnFormFactorChanged;
            SetSize(MainController.Instance.ViewController.CurrentFormFactor);
        }

        #endregion

        #region Methods

        private void OnFormFactorChanged(object sender, FormFactorChangedEventArgs e)
        {
            SetSize(e.FormFactor);
        }

        private void SetSize(FormFactor ff)
        {
            // A Normal horizontal form factor gives the narrow MinWidth, and any other gives
            // MaxWidth.
            Width = ff.HorizontalFormFactor == FormFactorUnit.Normal ? MinWidth : MaxWidth;
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Escape closes directly, without the unsaved-changes prompt that CancelButton_Click
            // shows.
            if (e.Key == Key.Escape && isCancelAllowed)
            {
                Close();
            }

            base.OnPreviewKeyDown(e);
        }

        private static void item_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        /// <summary>
        /// Swaps the content area to the pane whose id.Name matches the checked button and records
        /// whether other tabs hold unsaved changes.
        /// </summary>
        private void item_Checked(object sender, RoutedEventArgs e)
        {
            var button = sender as RadioButton;
            if (button == null)
                return;
            ContentHolder.Children.Clear();
            // Only the first match is added, because of the break.
            foreach (var d in settingsPanesById.Where(pair => pair.Key == button.Name))
            {
                ContentHolder.Children.Add(d.Value as UIElement);
                break;
            }

            _isThereSavableInOtherTabs = settingsPanesById.Where(pair => pair.Key != button.Name).Any(pair => pair.Value.Savable);
        }

        /// <summary>
        /// Loads the add-ons in the category once add-on metadata is ready and hands each add-on to
        /// LoadAddOnPane.
        /// </summary>
        private void LoadCategory(string viewCategoryId, string scrollToSection)
        {
            GoalEventHandler loadManagedElements = delegate
            {
                ViewCategoryLoader.LoadAddOnsInCategory(viewCategoryId, delegate (ITypeProvider addOn) { LoadAddOnPane(scrollToSection, addOn); }, true);
            };

            // The loader runs at once only when this call returns true.
            if (AddOnMetaDataLoaded.Instance.IfNotCompleteSubscribe(loadManagedElements))
                loadManagedElements(null);
        }

        /// <summary>
        /// Filters out add-ons that should not appear, then has SetPane run on the UI thread.
        /// </summary>
        private void LoadAddOnPane(string scrollToSection, ITypeProvider addOn)
        {
            IViewSettingPane viewSettingPane = addOn.ProvideType<IViewSettingPane>();
            var id = addOn.ProvideType<IContextUniqueIdentification>();

            // With hideOtherTabs and a selected tab, only the add-on whose Id matches the selected
            // tab is kept.
            if (viewSettingPane == null || selectedTab != null && id.Id != selectedTab.Id && hideOtherTabs)
                return;

            // Proxy and personalization panes are left out for an uncredentialed user in a
            // one-to-many environment.
            if (Core.Instance.Configuration.IsUncredentialedUserInOneToManyEnvironment())
                switch (id.Id)
                {
                    case "PelviMex.AddOns.Renbelix.Categories.Settings.ProxySettingsPaneAddOn":
                        return;
                    case "PelviMex.AddOns.Renbelix.Categories.Settings.PersonalizationSettingsPaneAddOn":
                        return;
                }

            // The account pane is shown only when the agent manager reports it is installed.
            if ((id.Id == "PelviMex.AddOns.Renbelix.Categories.Settings.MyAccountSettingsPaneAddOn") &&
                !Core.Instance.StateManager.SupportAssistAgentManager.IsInstalled)
            {
                return;
            }

            UITaskDelegate loadViewSettingsPane = delegate
            {
                SetPane(scrollToSection, viewSettingPane, id);
            };

            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
                Core.Instance.UISynchronization.QueueTask(loadViewSettingsPane);
            else
                loadViewSettingsPane();
        }

        /// <summary>
        /// Registers a pane in both collections, inserts its navigation button at the pane's
        /// priority position and reselects the target tab.
        /// </summary>
        private void SetPane(string scrollToSection, IViewSettingPane viewSettingPane, IContextUniqueIdentification id)
        {
            // A queued load may run after OnClosing, and this check keeps it from adding a pane to
            // the closed dialog.
            if (isClosed)
                return;
            PelviMex.View.IApplicationSettingPane pane = viewSettingPane.SettingsPane;
            // Called before the pane is shown, so it opens from its stored values.
            pane.Reset();

            settingsPanes.Add(viewSettingPane.Priority, pane);
            settingsPanesById.Add(id.Name, pane);
            // The pane's sorted position, for example 1 when panes with priorities 10 and 30 exist
            // and this one has 20, so the button lands between theirs.
            int index = settingsPanes.IndexOfValue(pane);
            var item = new NavigationButton
            {
                Name = id.Name,
                Title = viewSettingPane.Label,
                Style = UIElementHelper.FindResource("DialogNavigationItem") as Style,
                GroupName = "SettingsNavigation"
            };

            item.Click += item_Click;
            item.Checked += item_Checked;

            item.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(item.Name, SubpageUpdates.TrackingActions, "")), item, UIElementSignificance.Significant);
            NavigationStack.Children.Insert(index, item);

            pane.ScrollToSection(scrollToSection);
            pane.SavableUpdated += OnSavableUpdated;

            // Runs after every pane is added, so the selection is reapplied as panes arrive and
            // falls back to the first button until the target tab exists.
            var tabIndex = 0;
            if (selectedTab != null)
            {
                tabIndex = FindTabIndex(selectedTab.Id);
                tabIndex = tabIndex == -1 ? 0 : tabIndex;
            }

            var radioButton = NavigationStack.Children[tabIndex] as RadioButton;
            if (radioButton != null)
                radioButton.IsChecked = true;
        }

        /// <summary>
        /// Returns the position of the button whose Name is the id with an underscore added in
        /// front and each dot replaced by an underscore, or -1 when there is none.
        /// </summary>
        private int FindTabIndex(string idToFind)
        {
            lock (NavigationStack.Children)
            {
                // For example, an id "A.B" matches a button named "_A_B".
                var found = NavigationStack.Children.Cast<object>()
                    .Select(child => new { child, item = child as NavigationButton })
                    .Where(a => a.item.Name == "_" + idToFind.Replace(".", "_"))
                    .Select(a => a.child).FirstOrDefault();

                if (found != null)
                    return NavigationStack.Children.IndexOf(found as UIElement);
                return -1;
            }
        }

        private void OnSavableUpdated(object sender, SavableUpdateEventArgs e)
        {
            // OK is enabled in OK-only mode, or when another tab has savable changes, or when the
            // pane raising the event reports it is savable.
            OkButton.IsEnabled = !isCancelAllowed || _isThereSavableInOtherTabs || e.IsSavable;
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            isClosed = true;
            // Unsubscribes so that the view controller no longer calls into the closed window.
            MainController.Instance.ViewController.FormFactorChanged -= OnFormFactorChanged;
            ContentHolder.Children.Clear();
            base.OnClosing(e);
        }

        /// <summary>
        /// Handles the Click event of the CloseButton control.
        /// </summary>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            Close();
        }

        private void HelpLink_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }


        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            Save();
            Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {

            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            // When nothing is savable the dialog just closes; otherwise the user chooses Yes to
            // save, No or closing the box to discard, and Cancel leaves the dialog open.
            if (settingsPanes.Values.Any(settingsPane => settingsPane.Savable))
            {
                var result = MainController.Instance.ViewController.ShowMessageBox(MeldanixLocalization.GetString("save.changes.prompt"), MeldanixLocalization.GetString("label.change-settings"), MELDANIXMessageBoxOption.YesNoCancel);
                switch (result)
                {
                    case MELDANIXMessageBoxReturn.No:
                    case MELDANIXMessageBoxReturn.Close:
                        Reset();
                        Close();
                        break;
                    case MELDANIXMessageBoxReturn.Yes:
                        Save();
                        Close();
                        break;
                }
            }
            else
                Close();
        }

        /// <summary>
        /// Saves the panes in priority order, then disables OK until a new change is reported.
        /// </summary>
        private void Save()
        {
            foreach (IApplicationSettingPane settingsPane in settingsPanes.Values)
            {
                settingsPane.Save();
            }
            OkButton.IsEnabled = false;

        }

        /// <summary>
        /// Reverts the panes in priority order, discarding unsaved edits, and disables OK.
        /// </summary>
        private void Reset()
        {
            foreach (IApplicationSettingPane settingsPane in settingsPanes.Values)
            {
                settingsPane.Reset();
            }
            OkButton.IsEnabled = false;
        }

        #endregion

        /// <summary>
        /// Lets the user drag the window by this border.
        /// </summary>
        private void AccessibleBorder_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }
    }
}
