/*
 * Settings pane with one checkbox bound by hand to the SystemTrayEnabled setting in the core data
 * store. Toggling the box raises SavableUpdated with Savable, the comparison between the box and
 * the stored value. Reset reloads the box from the store and Save writes it back. The constructor
 * calls Reset after attaching the handlers, so the initial load can itself raise SavableUpdated
 * with Savable false.
 */
namespace wpfview.views.pages.settings
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using meldanix.controllers;
    using PelviMex.View;
    using PelviMex.Utilities.Ui.Presentation.Helpers;

    /// <summary>
    /// Interaction logic for ShowNotificationsSettingsPane.xaml
    /// </summary>
    public partial class ShowNotificationsSettingsPane : UserControl, IApplicationSettingPane
    {
        public ShowNotificationsSettingsPane()
        {
            this.InitializeComponent();
            this.Name = "ShowNotifications";
            this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Primary);

            this.showNotificationsCbxText.Text = meldanix.models.properties.MeldanixLocalization.GetString("show.notifications");
            this.showNotificationsText.Text = meldanix.models.properties.MeldanixLocalization.GetString("show.notifications.explanation");

            // Both directions share one handler, because Savable is recomputed either way.
            this.ShowNotificationsCheckBox.Checked += this.ShowNotificationsCbxChecked;
            this.ShowNotificationsCheckBox.Unchecked += this.ShowNotificationsCbxChecked;

            this.Reset();
        }

        private void ShowNotificationsCbxChecked(object sender, RoutedEventArgs e)
        {
            this.OnSaveableUpdated(new SavableUpdateEventArgs(this.Savable));
        }

        public void Reset()
        {
            // Tracking on the box is paused around the assignment from the store, then started
            // again under the name ShowNotificationsCheckBox.
            TrackingHelper.PauseTracking(ShowNotificationsCheckBox);
            ShowNotificationsCheckBox.IsChecked = MainController.Instance.Core.DataStore.Settings.SystemTrayEnabled;
            TrackingHelper.TrackElement(ShowNotificationsCheckBox, "ShowNotificationsCheckBox");
        }

        /// <summary>
        /// This compares a bool? with a bool, so a null box counts as changed.
        /// </summary>
        public bool Savable => ShowNotificationsCheckBox.IsChecked != MainController.Instance.Core.DataStore.Settings.SystemTrayEnabled;

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        public void Save()
        {
            // A null box leaves the stored setting untouched.
            if (!ShowNotificationsCheckBox.IsChecked.HasValue) return;

            MainController.Instance.Core.DataStore.Settings.SystemTrayEnabled = ShowNotificationsCheckBox.IsChecked.Value;
        }

        public void ScrollToSection(string name)
        {
            // Not needed
        }

        private void OnSaveableUpdated(SavableUpdateEventArgs e)
        {
            // Does nothing when no handler is subscribed.
            if (this.SavableUpdated != null)
            {
                this.SavableUpdated(this, e);
            }
        }

    }
}
