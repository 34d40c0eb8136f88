using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;

using PelviMex.View;
using PelviMex.Actions;
using meldanix.models.properties;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;

namespace wpfview.views.pages.settings
{
    /// <summary>
    /// Interaction logic for JALDALIXApplicationUpdatesSettingPane.xaml
    /// </summary>
    public partial class JALDALIXApplicationUpdatesSettingPane : UserControl, IApplicationSettingPane
    {
        #region Constructor and Methods
        public JALDALIXApplicationUpdatesSettingPane() : base()
        {
            InitializeComponent();

            Name = "ApplicationUpdate";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.MAJOR);

            enableUpdatesDescription.Text = MeldanixLocalization.GetString("settings.ApplicationUpdate.Description");
            enableUpdatesCheckboxText.Text = MeldanixLocalization.GetString("settings.ApplicationUpdate.EnableText");
            enableUpdatesCheckbox.IsChecked = UpdatesEnabledSetting;

            enableUpdatesCheckbox.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(
                    new SubpageSimple("EnableCheckBox", SubpageUpdates.TOGGLED, "")),
                    enableUpdatesCheckbox);
        }

        private void checkbox_Checked(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            OnSaveableUpdated(new SavableUpdateEventArgs(Savable));
        }
        #endregion

        #region IApplicationSettingPane implementation

        /// <summary>
        /// Indicates whether updates to the UI should be saved.
        /// </summary>
        public bool Savable
        {
            get
            {
                bool? value = enableUpdatesCheckbox.IsChecked;
                return value != UpdatesEnabledSetting || !value.HasValue;
            }
        }

        /// <summary>
        /// Fired when the <see cref="Savable"/> property is changed.
        /// </summary>
        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        /// <summary>
        /// Used internally to fire the SavableUpdated event.
        /// </summary>
        /// <param name="e"></param>
        protected void OnSaveableUpdated(SavableUpdateEventArgs e)
        {
            if (SavableUpdated != null)
            {
                SavableUpdated(this, e);
            }
        }

        /// <summary>
        /// Save the currect UI settings to the configuration system.
        /// </summary>
        public void Save()
        {
            UpdatesEnabledSetting = enableUpdatesCheckbox.IsChecked.GetValueOrDefault(false);
        }

        /// <summary>
        /// Reset the UI settings to those stored in the configuration system.
        /// </summary>
        public void Reset()
        {
            enableUpdatesCheckbox.IsChecked = UpdatesEnabledSetting;
        }

        private bool UpdatesEnabledSetting
        {
            get { return RegistrySetting.USER_ALLOWS_AUTOMATIC_APPLICATION_UPDATES.BoolValue; }
            set { RegistrySetting.USER_ALLOWS_AUTOMATIC_APPLICATION_UPDATES.BoolValue = value; }
        }

        public void ScrollToSection(string name)
        {
            //do nothing
        }
        #endregion
    }
}
