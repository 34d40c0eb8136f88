/*
 * Builds a settings page from a configured list of pane names, stacks the chosen panes in a panel
 * and keeps them in a list that drives the Save and Reset buttons. Each pane reports through
 * SavableUpdated whether it has unsaved changes, and the page enables both buttons while any pane
 * reports Savable. Save writes only the panes with changes, and Reset restores every pane, each
 * under a wait cursor. The internet-access pane a page creates is published through a static
 * property until that page is disposed. The file also holds a TextBlock whose accessible name can
 * be replaced by a separate string.
 */
using PelviMex.GAPI;
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.tonopah;
using meldanix.interfaces;
using meldanix.models.properties;
using PelviMex.Actions;
using PelviMex.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel.Dispatcher;
using PelviMex.Utilities.Ui.Presentation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

namespace wpfview.views.pages.settings
{
    public partial class IncApplicationSettingsPage : UserControl, IDisposable
    {
        /// <summary>
        /// Static, so it is shared by every page instance and holds the pane from whichever page
        /// most recently created one.
        /// </summary>
        private static IncInternetAccessSettingPane internetAccessSettingPane;

        /// <summary>
        /// Every pane must be added to the panes list before the loop at the end, because only that
        /// loop subscribes to SavableUpdated and sets the initial button state.
        /// </summary>
        public IncApplicationSettingsPage()
        {
            InitializeComponent();

            Name = "SettingsPage";
            // These tags carry actions that the click handlers run through
            // ExecuteActionOfTaggedElement before they save or reset.
            Tag = ElementTagHelper.CreateFromElement(this);
            SaveButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Save", SubpageUpdates.Reload, "")), SaveButton);
            ResetButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("Reset", SubpageUpdates.Reload, "")), ResetButton);

            // Initialize the controls
            disclaimerLabel.Text = MeldanixLocalization.GetString("settings.InstructionsText");

            grid.Margin = new Thickness(10);
            SaveButton.Content = MeldanixLocalization.GetString("TestResultsPage.save");
            ResetButton.Content = MeldanixLocalization.GetString("reset");

            // Panes are matched by case-sensitive substring with string.Contains, so any name
            // inside a longer word also matches. If the value is null, no pane is added and the
            // loop below never enables the buttons.
            var enabledPanes = AppSetting.SETTINGS_ENABLED_PANES.StringValue;

            // The order of these checks is the order of the panes on screen and the order in which
            // they are saved and reset; this first pane gets a top margin of 3 and the later ones
            // 20.
            if (enabledPanes != null && enabledPanes.Contains("BackgroundMon"))
            {
                var backgroundScanSettingsPane = new IncBackgroundScanSettingPane() { Margin = new Thickness(3, 3, 3, 3) };
                SettingsPanel.Children.Add(backgroundScanSettingsPane);
                panes.Add(backgroundScanSettingsPane);
            }

            // At most one internet-access pane is created. When "Tonopah" is listed,
            // "InternetAccess" is ignored because of the else-if. For example,
            // "Tonopah,InternetAccess" with GlobalDisplayContent true yields only the Tonopah
            // pane, and with it false only the internet-access pane.
            if (enabledPanes != null && enabledPanes.Contains("Tonopah"))
            {
                if (TonopahSettings.Get.GlobalDisplayContent)
                {
                    var IncTonopahSettingsPane = new IncTonopahSettingsPane() { Margin = new Thickness(3, 20, 3, 3) };
                    SettingsPanel.Children.Add(IncTonopahSettingsPane);
                    panes.Add(IncTonopahSettingsPane);
                }
                else
                { 
                    var incInternetSettingPane = new IncInternetAccessSettingPane { Margin = new Thickness(3, 20, 3, 3) };
                    // Publishes this instance through the static accessor so other code can reach
                    // it; Dispose clears it again.
                    internetAccessSettingPane = incInternetSettingPane;
                    SettingsPanel.Children.Add(incInternetSettingPane);
                    panes.Add(incInternetSettingPane);
                }
            }
            else if (enabledPanes != null && enabledPanes.Contains("InternetAccess"))
            {
                var incInternetSettingPane = new IncInternetAccessSettingPane{ Margin = new Thickness(3, 20, 3, 3) };
                internetAccessSettingPane = incInternetSettingPane;
                SettingsPanel.Children.Add(incInternetSettingPane);
                panes.Add(incInternetSettingPane);
            }

            if (enabledPanes != null && enabledPanes.Contains("DriveScanner"))
            {
                var incDiskCacheSettingPane = new IncDiskCacheSettingPane { Margin = new Thickness(3, 20, 3, 3) };
                SettingsPanel.Children.Add(incDiskCacheSettingPane);
                panes.Add(incDiskCacheSettingPane);
            }

            if (enabledPanes != null && enabledPanes.Contains("ApplicationUpdates"))
            {
                var IncApplicationUpdatesSettingPane = new IncApplicationUpdatesSettingPane() { Margin = new Thickness(3, 20, 3, 3) };
                SettingsPanel.Children.Add(IncApplicationUpdatesSettingPane);
                panes.Add(IncApplicationUpdatesSettingPane);
            }

            if (enabledPanes != null && enabledPanes.Contains("EnableToolbar"))
            {
                var enableToolbarSettingPane = new IncEnableToolbarSettingPane() { Margin = new Thickness(3, 20, 3, 3) };
                SettingsPanel.Children.Add(enableToolbarSettingPane);
                panes.Add(enableToolbarSettingPane);
            }

            if (enabledPanes != null && enabledPanes.Contains("ShowNotifications"))
            {
                var showNotificationsSettingPane = new ShowNotificationsSettingsPane() { Margin = new Thickness(3, 20, 3, 3) };
                SettingsPanel.Children.Add(showNotificationsSettingPane);
                panes.Add(showNotificationsSettingPane);
            }

            if (enabledPanes != null && enabledPanes.Contains("ShowToolbarOnLaunch"))
            {
                var showToolbarOnLaunchSettingsPane = new ShowToolbarOnLaunchSettingsPane() { Margin = new Thickness(3, 20, 3, 3) };
                SettingsPanel.Children.Add(showToolbarOnLaunchSettingsPane);
                panes.Add(showToolbarOnLaunchSettingsPane);
            }

            // The taskbar pane also requires the customization manager to report Windows 7, so
            // listing it alone is not enough.
            if (enabledPanes != null && enabledPanes.Contains("PinToTaskbar") && MainController.Instance.CustomizationManager.IsWindows7)
            {
                var pinToTaskbarSettingPane = new PinToTaskbarSettingPane { Margin = new Thickness(3, 20, 3, 3) };
                SettingsPanel.Children.Add(pinToTaskbarSettingPane);
                panes.Add(pinToTaskbarSettingPane);
            }

            if (enabledPanes != null && enabledPanes.Contains("ResetIgnoredWarnings"))
            {
                var ignoredItemsSettingPane = new IgnoredItemsSettingPane() { Margin = new Thickness(3, 20, 3, 3) };
                SettingsPanel.Children.Add(ignoredItemsSettingPane);
                panes.Add(ignoredItemsSettingPane);
            }

            if (enabledPanes != null && enabledPanes.Contains("TrackUsageData"))
            {
                var TrackUsageDataSettingsPane = new TrackUsageDataSettingsPane() { Margin = new Thickness(3, 20, 3, 3) };
                SettingsPanel.Children.Add(TrackUsageDataSettingsPane);
                panes.Add(TrackUsageDataSettingsPane);
            }

            if (enabledPanes != null && enabledPanes.Contains("Proxy"))
            {
                var ProxySettingsPane = new ProxySettingsPane() { Margin = new Thickness(3, 20, 3, 3) };
                SettingsPanel.Children.Add(ProxySettingsPane);
                panes.Add(ProxySettingsPane);
            }

            // Initialize the settings on the controls, and hook up to child SavableUpdated
            foreach (var pane in panes)
            {
                // A pane that already has changes at construction enables both buttons here,
                // without waiting for its first event.
                pane.SavableUpdated += ChildSavableUpdated;

                if (pane.Savable)
                {
                    SaveButton.IsEnabled = true;
                    ResetButton.IsEnabled = true;
                }
            }
        }
        /// <summary>
        /// Null until a page creates an internet-access pane, and null again after that page is
        /// disposed.
        /// </summary>
        public static IncInternetAccessSettingPane IncInternetAccessSettingPane => internetAccessSettingPane;

        /// <summary>
        /// The field initializer runs before the constructor body, so the list exists when the
        /// constructor adds panes to it.
        /// </summary>
        private readonly List<IApplicationSettingPane> panes = new List<IApplicationSettingPane>();

        /// <summary>
        /// The event arguments are ignored. The state is recomputed over all panes, so a pane that
        /// becomes clean leaves the buttons enabled while another pane still has changes.
        /// </summary>
        private void ChildSavableUpdated(object sender, SavableUpdateEventArgs e)
        {
            SaveButton.IsEnabled = false;
            ResetButton.IsEnabled = false;

            // When one savable changes, should we see if any others have too?
            if (panes.Any(pane => pane.Savable))
            {
                SaveButton.IsEnabled = true;
                ResetButton.IsEnabled = true;
            }
        }

        #region Implementation of IDisposable

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Unsubscribing lets the panes stop calling back into this page. The panes stay in the
            // panel and in the list.
            foreach (var pane in panes)
            {
                pane.SavableUpdated -= ChildSavableUpdated;
            }

            // Clears the static reference only if the pane came from this page, so disposing a
            // different page does not remove another page's pane.
            if (panes.Contains(internetAccessSettingPane))
            {
                internetAccessSettingPane = null;
            }
        }

        #endregion

        /// <summary>
        /// The buttons are disabled first and turned back on only if a pane still reports Savable
        /// after its Save, so a pane that keeps its changes keeps the buttons usable.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            //Cannot be null
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            MainController.Instance.ViewController.SetCursor(CursorTypes.Wait);
            SaveButton.IsEnabled = false;
            ResetButton.IsEnabled = false;
            
            // Only panes with changes are saved. For example, with three panes of which one is
            // Savable, Save runs once.
            foreach (var pane in panes.Where(pane => pane.Savable))
            {
                pane.Save();

                if (pane.Savable)
                {
                    SaveButton.IsEnabled = true;
                    ResetButton.IsEnabled = true;
                }
            }

            MainController.Instance.ViewController.SetCursor(CursorTypes.Normal);
        }

        /// <summary>
        /// Unlike Save, Reset calls every pane, including those without changes. The buttons are
        /// then enabled again if any pane is still Savable afterwards.
        /// </summary>
        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            //Cannot be null
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            MainController.Instance.ViewController.SetCursor(CursorTypes.Wait);
            SaveButton.IsEnabled = false;
            ResetButton.IsEnabled = false;
                    
            foreach (var pane in panes)
            {
                pane.Reset();
                if (pane.Savable)
                {
                    SaveButton.IsEnabled = true;
                    ResetButton.IsEnabled = true;
                }
            }

            MainController.Instance.ViewController.SetCursor(CursorTypes.Normal);
        }
    }

    /// <summary>   Overridden accessible text block. </summary>
    internal class OverriddenAccessibleTextBlock : TextBlock
    {
        /// <summary>   Sets the overridden content. </summary>
        ///
        /// <value> The content of the overridden. </value>
        public string OverriddenContent { private get; set; }

        /// <summary>   Creates and returns a System.Windows.Automation.Peers.AutomationPeer for this text block. </summary>
        ///
        /// <returns>   The new instance. </returns>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // The custom peer is used only when a replacement string has been set; otherwise the
            // standard TextBlock peer reports the visible text.
            if (OverriddenContent != null)
            {
                return new OverriddenAccessibleTextBlockAutomationPeer(this);
            }
            return base.OnCreateAutomationPeer();
        }

        /// <summary>   Accessible text block automation peer. </summary>
        ///
        /// <seealso cref="T:System.Windows.Automation.Peers.TextBlockAutomationPeer"/>
        private class OverriddenAccessibleTextBlockAutomationPeer : TextBlockAutomationPeer
        {
            /// <summary>
            /// Holds the typed owner so the peer can read OverriddenContent, whose getter is
            /// private but reachable from this nested class.
            /// </summary>
            private readonly OverriddenAccessibleTextBlock OverriddenAccessibleTextBlock;

            /// <summary>   Initializes a new instance of the OverriddenAccessibleTextBlockAutomationPeer class. </summary>
            ///
            /// <param name="overriddenAccessibleTB">   The overridden accessible textblock. </param>
            public OverriddenAccessibleTextBlockAutomationPeer(OverriddenAccessibleTextBlock overriddenAccessibleTB)
                : base(overriddenAccessibleTB)
            {
                OverriddenAccessibleTextBlock = overriddenAccessibleTB;
            }

            /// <summary>   Gets the name of the core. </summary>
            ///
            /// <returns>   The name of the core. </returns>
            protected override string GetNameCore()
            {
                // Screen readers and UI automation receive this string as the element's name in
                // place of the displayed text.
                return OverriddenAccessibleTextBlock.OverriddenContent;
            }
        }
    }
}
