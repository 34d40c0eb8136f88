/*
 * Settings pane with one checkbox for the nullable TrackUsageData setting, where an unset value is
 * treated as false. Reset loads the box with tracking paused. Savable compares box and setting as
 * plain booleans, and Save writes the box back. OnCheckChanged raises SavableUpdated with the
 * current Savable.
 */
namespace wpfview.views.pages.settings
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using meldanix.controllers;
    using PelviMex.View;
    using PelviMex.Utilities.Ui.Presentation.Helpers;

    public partial class TrackUsageDataSettingsPane : UserControl, IApplicationSettingPane
    {
        public TrackUsageDataSettingsPane()
        {
            this.InitializeComponent();
            this.Name = "TrackUsageData";
            this.Tag = ElementTagHelper.CreateFromElement(this,UIElementSignificance.Primary);

            EnableText.Text = meldanix.models.properties.MeldanixLocalization.GetString("settings.tracking.text.enable");
            Description.Text = meldanix.models.properties.MeldanixLocalization.GetString("settings.tracking.text.description");

            Reset();
        }

        public void Reset()
        {
            TrackingHelper.PauseTracking(EnableCheckBox);
            // An unset setting shows as unchecked.
            EnableCheckBox.IsChecked = MainController.Instance.Core.DataStore.Settings.TrackUsageData.GetValueOrDefault();
            // Tracking restarts under the name EnableCheckBox once the value is loaded.
            TrackingHelper.TrackElement(EnableCheckBox, "EnableCheckBox");
        }

        /// <summary>
        /// Null on either side reads as false, so an unset setting and an unchecked box count as
        /// equal and nothing is savable.
        /// </summary>
        public bool Savable => EnableCheckBox.IsChecked.GetValueOrDefault() != MainController.Instance.Core.DataStore.Settings.TrackUsageData.GetValueOrDefault();

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        public void Save()
        {
            // Always stores a concrete true or false, so saving replaces an unset value.
            MainController.Instance.Core.DataStore.Settings.TrackUsageData = EnableCheckBox.IsChecked.GetValueOrDefault();
        }

        public void ScrollToSection(string name)
        {
            // Not needed
        }

        private void OnCheckChanged(object sender, RoutedEventArgs e)
        {
            // Does nothing when no handler is subscribed.
            if (this.SavableUpdated != null) this.SavableUpdated(this, new SavableUpdateEventArgs(Savable));
        }
    }
}
