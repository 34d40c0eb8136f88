/*
 * Backs a single checkbox with the stored ShowToolbarOnLaunch setting: Reset loads it, Savable
 * reports whether the box differs from it, and Save writes it back, saving a null box as false.
 * Unlike the other panes, the check handlers are attached before Reset, so the initial load can
 * reach OnCheckChanged, though nothing has subscribed to SavableUpdated at that point.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using meldanix.controllers;
using PelviMex.View;
using PelviMex.Utilities.Ui.Presentation.Helpers;

namespace wpfview.views.pages.settings
{
    public partial class ShowToolbarOnLaunchSettingsPane : UserControl, IApplicationSettingPane
    {
        public ShowToolbarOnLaunchSettingsPane()
        {
            InitializeComponent();
            Name = "ShowToolbarOnLaunch";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.HasKeyAction);

            CheckBoxText.Text = meldanix.models.properties.MeldanixLocalization.GetString("settings.toolbaronlaunch.checkbox");
            Text.Text = meldanix.models.properties.MeldanixLocalization.GetString("settings.toolbaronlaunch.text");

            CheckBox.Checked += OnCheckChanged;
            CheckBox.Unchecked += OnCheckChanged;

            Reset();
        }

        private void OnCheckChanged(object sender, RoutedEventArgs e)
        {
            OnSaveableUpdated(new SavableUpdateEventArgs(Savable));
        }

        public void Reset()
        {
            // Tracking on the checkbox is paused around the programmatic load and set up again
            // afterwards under the name "CheckBox".
            TrackingHelper.PauseTracking(CheckBox);

            CheckBox.IsChecked = MainController.Instance.Core.DataStore.Settings.ShowToolbarOnLaunch;

            TrackingHelper.TrackElement(CheckBox, "CheckBox");
        }

        public bool Savable
        {
            get { return CheckBox.IsChecked != MainController.Instance.Core.DataStore.Settings.ShowToolbarOnLaunch; }
        }

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        public void Save()
        {
            // GetValueOrDefault turns an indeterminate box into false.
            MainController.Instance.Core.DataStore.Settings.ShowToolbarOnLaunch = CheckBox.IsChecked.GetValueOrDefault();
        }

        public void ScrollToSection(string name)
        {
        }

        private void OnSaveableUpdated(SavableUpdateEventArgs e)
        {
            if (SavableUpdated != null) SavableUpdated(this, e);
        }
    }
}
