/*
 * Application settings page that builds a column of setting panes from a configured list. It keeps
 * its Save and Reset buttons enabled only while some pane reports unsaved changes, and it can
 * scroll a requested pane into view once loaded. The parameterless constructor adds each pane to
 * both SettingsPanel and the panes list and subscribes to that pane's SavableUpdated event. The
 * button handlers and that event handler then walk the same list. Back, Save, Reset and the
 * privacy link carry element tags, and ExecuteActionOfTaggedElement runs the action attached to
 * the clicked element.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using meldanix.controllers;
using PelviMex;
using meldanix.controllers.actions.pagenav;
using meldanix.models.properties;
using meldanix.controllers.actions.utility;
using meldanix.views;
using PelviMex.View;
using PelviMex.Utilities.Ui.Presentation;
using System.Windows.Automation.Peers;
using meldanix.interfaces;
using PelviMex.Actions;
using wpfview.controllers.actions.pagenav;

namespace wpfview.views.pages.settings
{
    /// <summary>
    /// CheckBox whose screen-reader name can be replaced. With OverriddenContent null the stock
    /// peer is used. Otherwise a CheckBox peer keeps the control type and toggle behaviour but
    /// reports OverriddenContent as its name.
    /// </summary>
    internal class OverriddenAccessibleCheckBox : CheckBox
    {
        public string OverriddenContent { get; set; }
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            if (OverriddenContent == null)
                return base.OnCreateAutomationPeer();
            else
                return new OverriddenAccessibleCheckBoxAutomationPeer(this);
        }

        private class OverriddenAccessibleCheckBoxAutomationPeer : CheckBoxAutomationPeer
        {
            private OverriddenAccessibleCheckBox OverriddenAccessibleCheckBox;

            public OverriddenAccessibleCheckBoxAutomationPeer(OverriddenAccessibleCheckBox OverriddenAccessibleCB) : base(OverriddenAccessibleCB)
            {
                OverriddenAccessibleCheckBox = OverriddenAccessibleCB;
            }

            protected override string GetNameCore()
            {
                return OverriddenAccessibleCheckBox.OverriddenContent;
            }
        }
    }

    /// <summary>
    /// Interaction logic for JALDALIXApplicationSettingsPage.xaml
    /// </summary>
    public partial class JALDALIXApplicationSettingsPage : UserControl, IDisposable
    {
        /// <summary>
        /// Type of the pane to scroll to. Only the constructor that takes an entry point sets it,
        /// so it stays null otherwise.
        /// </summary>
        Type entry;
        /// <summary>
        /// Chains to the parameterless constructor first, so all panes already exist when the
        /// Loaded handler is hooked up.
        /// </summary>
        public JALDALIXApplicationSettingsPage(Type entryPoint) : this()
        {
            entry = entryPoint;
            Loaded += JALDALIXApplicationSettingsPage_Loaded;
        }

        void JALDALIXApplicationSettingsPage_Loaded(object sender, RoutedEventArgs e)
        {
            // Compares exact runtime types, so a subclass of the requested type does not match.
            // Every matching pane is brought into view in list order, and with a null entry
            // nothing matches.
            foreach (Control item in panes)
            {
                if (item.GetType().Equals(entry))
                {
                    item.BringIntoView();
                }
            }
        }

        /// <summary>
        /// Holds the panes in the order they were added, which is also their order in
        /// SettingsPanel. The Save, Reset and savable checks all iterate this list.
        /// </summary>
        List<IApplicationSettingPane> panes = new List<IApplicationSettingPane>(); 

        public JALDALIXApplicationSettingsPage()
        {
            InitializeComponent();
            Name = "SettingsPage";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Significant);
            BackButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new GoBackInHistoryAction()), BackButton);
            SaveButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Save", SubpageUpdates.TextChange)), SaveButton);
            ResetButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Reset", SubpageUpdates.TextChange)), ResetButton);

            this.disclaimerLabel.Text = MeldanixLocalization.GetString("settings.InstructionsText");
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Spyglass)
            {
                //build the privacy policy link using a tag but replace the link action with showing the privacy policy in the settings ui
                var link = new Hyperlink(new Run(MeldanixLocalization.GetString("PrivacyNotice.menuitem")));
                link.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowPrivacyNotice(true)), link);
                // The link reuses BackButton_Click because that handler only runs the action
                // stored in the sender's tag. Here that action is ShowPrivacyNotice(true), not
                // going back.
                link.Click += BackButton_Click;

                disclaimerLabel.Inlines.Add(new Run(" "));
                disclaimerLabel.Inlines.Add(link);
            }

            BackButtonText.Text = MeldanixLocalization.GetString("back");
            PageName.Text = MainController.Instance.ActionManager.CurrentAction.HeaderString;

            SaveButtonText.Text = MeldanixLocalization.GetString("TestResultsPage.save");
            ResetButtonText.Text = MeldanixLocalization.GetString("reset");
            
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Toast)
            {
                BackButton.Visibility = Visibility.Collapsed;
                PageName.Visibility = Visibility.Collapsed;
            }

            // Panes are chosen by a substring test on this string, so a pane appears if its name
            // occurs anywhere in the value. A null value adds no panes and leaves both buttons in
            // their XAML state.
            var enabledPanes = AppSetting.SETTINGS_ENABLED_PANES.StringValue;

            if (enabledPanes != null
                && enabledPanes.Contains("BackgroundMon"))
            {
                var jaldalix1 = new JALDALIXBackgroundScanSettingPane();
                // BackgroundMon gets a top margin of 3 and every other pane gets 20, so this pane
                // sits closest to the top when it is enabled.
                jaldalix1.Margin = new Thickness(3, 3, 3, 3);
                SettingsPanel.Children.Add(jaldalix1);
                panes.Add(jaldalix1);
            }
            if (enabledPanes != null
                && enabledPanes.Contains("Tonopah"))
            {
                // When Tonopah is listed, the global display flag picks either the Tonopah pane or
                // the internet-access pane. Because of the else-if below, InternetAccess is
                // checked only when Tonopah is absent, so at most one of these panes appears.
                if (meldanix.controllers.tonopah.TonopahSettings.Get.GlobalDisplayContent)
                {
                    var jaldalix = new JALDALIXTonopahSettingsPane();
                    jaldalix.Margin = new Thickness(3, 20, 3, 3);
                    SettingsPanel.Children.Add(jaldalix);
                    panes.Add(jaldalix);
                }
                else
                {
                    var jaldalix2 = new JALDALIXInternetAccessSettingPane();
                    jaldalix2.Margin = new Thickness(3, 20, 3, 3);
                    SettingsPanel.Children.Add(jaldalix2);
                    panes.Add(jaldalix2);
                }
            }
            else if (enabledPanes != null
                && enabledPanes.Contains("InternetAccess"))
            {
                var jaldalix3 = new JALDALIXInternetAccessSettingPane();
                jaldalix3.Margin = new Thickness(3, 20, 3, 3);
                SettingsPanel.Children.Add(jaldalix3);
                panes.Add(jaldalix3);
            }

            if (enabledPanes != null
                && enabledPanes.Contains("DriveScanner"))
            {
                var jaldalix = new JALDALIXDiskCacheSettingPane();
                jaldalix.Margin = new Thickness(3, 20, 3, 3);
                SettingsPanel.Children.Add(jaldalix);
                panes.Add(jaldalix);
            }
            if (enabledPanes != null
                && enabledPanes.Contains("ApplicationUpdates"))
            {
                var jaldalix = new JALDALIXApplicationUpdatesSettingPane();
                jaldalix.Margin = new Thickness(3, 20, 3, 3);
                SettingsPanel.Children.Add(jaldalix);
                panes.Add(jaldalix);
            }
            if (enabledPanes != null
                && enabledPanes.Contains("EnableToolbar"))
            {
                var jaldalix = new JALDALIXEnableToolbarSettingPane();
                jaldalix.Margin = new Thickness(3, 20, 3, 3);
                SettingsPanel.Children.Add(jaldalix);
                panes.Add(jaldalix);
            }
            if (enabledPanes != null
                && enabledPanes.Contains("ShowNotifications"))
            {
                var jaldalix4 = new ShowNotificationsSettingsPane();
                jaldalix4.Margin = new Thickness(3, 20, 3, 3);
                SettingsPanel.Children.Add(jaldalix4);
                panes.Add(jaldalix4);
            }
            // This pane also requires IsWindows7 to be true on the customization manager, whatever
            // the configured list says.
            if (enabledPanes != null
                && enabledPanes.Contains("PinToTaskbar")
                && MainController.Instance.CustomizationManager.IsWindows7)
            {
                var jaldalix = new PinToTaskbarSettingPane();
                jaldalix.Margin = new Thickness(3, 20, 3, 3);
                SettingsPanel.Children.Add(jaldalix);
                panes.Add(jaldalix);
            }
            if (enabledPanes != null
                && enabledPanes.Contains("ResetIgnoredWarnings"))
            {
                var jaldalix = new IgnoredItemsSettingPane();
                jaldalix.Margin = new Thickness(3, 20, 3, 3);
                SettingsPanel.Children.Add(jaldalix);
                panes.Add(jaldalix);
            }
            if (enabledPanes != null
                && enabledPanes.Contains("TrackUsageData"))
            {
                var jaldalix = new TrackUsageDataSettingsPane();
                jaldalix.Margin = new Thickness(3, 20, 3, 3);
                SettingsPanel.Children.Add(jaldalix);
                panes.Add(jaldalix);
            }
            // Sets the initial button state. Any pane that is already savable enables both
            // buttons; otherwise they keep whatever the XAML set.
            foreach (var pane in panes)
            {
                pane.SavableUpdated += ChildSavableUpdated;
                if (pane.Savable)
                {
                    {
                        SaveButton.IsEnabled = true;
                        ResetButton.IsEnabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the state from every pane instead of using the event argument. Both buttons
        /// are disabled, then re-enabled at the first savable pane, where the loop is left. For
        /// example, with pane A savable and pane B not, an event from B still leaves the buttons
        /// enabled.
        /// </summary>
        private void ChildSavableUpdated(object sender, SavableUpdateEventArgs e)
        {
            SaveButton.IsEnabled = false;
            ResetButton.IsEnabled = false;
            foreach (var pane in panes)
            {
                if (pane.Savable)
                {
                    SaveButton.IsEnabled = true;
                    ResetButton.IsEnabled = true;
                    return;
                }
            }
        }

        public void Dispose()
        {
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            // The hand cursor is shown while the save loop runs and is replaced by the arrow once
            // the loop ends.
            MainController.Instance.ViewController.SetCursor(CursorTypes.hand);
            SaveButton.IsEnabled = false;
            ResetButton.IsEnabled = false;
            // Only panes with pending changes are saved. A pane that still reports Savable after
            // its Save re-enables both buttons.
            foreach (var pane in panes)
            {
                if (pane.Savable)
                {
                    pane.Save();
                    if (pane.Savable)
                    {
                        SaveButton.IsEnabled = true;
                        ResetButton.IsEnabled = true;
                    }
                }
            }
            MainController.Instance.ViewController.SetCursor(CursorTypes.arrow);
        }

        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            MainController.Instance.ViewController.SetCursor(CursorTypes.hand);
            SaveButton.IsEnabled = false;
            ResetButton.IsEnabled = false;
            // Unlike Save, Reset is called on every pane, savable or not. The buttons end up
            // enabled if any pane is still savable afterwards.
            foreach (var pane in panes)
            {
                
                pane.Reset();
                if (pane.Savable)
                {
                    SaveButton.IsEnabled = true;
                    ResetButton.IsEnabled = true;
                }
            }
            MainController.Instance.ViewController.SetCursor(CursorTypes.arrow);
        }
    }
}
