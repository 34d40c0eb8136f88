/*
 * Shows one checkbox bound to a registry-backed flag that allows automatic application updates.
 * Savable is true while the checkbox differs from the stored value, and each checkbox event
 * reports that state to the settings page through SavableUpdated. Save writes the checkbox to the
 * registry setting, and Reset copies the stored value back into the checkbox.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Controls;
using meldanix.models.properties;
using PelviMex.View;
using System.Windows;
using meldanix.controllers.actions;
using meldanix.controllers.actions.pagenav;
using PelviMex.Actions;
using PelviMex.GAPI;
using meldanix.controllers;

namespace wpfview.views.pages.settings
{
    public partial class IncApplicationUpdatesSettingPane : UserControl, IApplicationSettingPane
    {
        public IncApplicationUpdatesSettingPane()
        {
            InitializeComponent();
            Name = "ApplicationUpdate";
            Tag = ElementTagHelper.CreateFromElement(this);

            //Set the Checkbox Initial Values
            enableUpdatesDescription.Text = MeldanixLocalization.GetString("settings.ApplicationUpdate.Description");
            enableUpdatesCheckboxText.Text = MeldanixLocalization.GetString("settings.ApplicationUpdate.EnableText");
            // Starts equal to the stored value, so Savable is false until the user changes the
            // checkbox.
            enableUpdatesCheckbox.IsChecked = UpdatesEnabledSetting;

            enableUpdatesCheckbox.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("EnableCheckBox", SubpageUpdates.Reload, "")), enableUpdatesCheckbox);
        }

        private void checkbox_Checked(object sender, RoutedEventArgs e)
        {
            // The tag action runs first, then the page is told whether the checkbox now differs
            // from the stored value.
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            OnSaveableUpdated(new SavableUpdateEventArgs(Savable));
        }

        public bool Savable
        {
            get 
            {
                // This compares a nullable bool with a bool, so an indeterminate (null) checkbox
                // always counts as a change.
                return enableUpdatesCheckbox.IsChecked != UpdatesEnabledSetting;
            }
        }

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        private void OnSaveableUpdated(SavableUpdateEventArgs e)
        {
            // The handler is copied to a local first, so the null check and the call use the same
            // delegate.
            var handler = SavableUpdated;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// An indeterminate checkbox is stored as false. Afterwards Savable is false only if the
        /// checkbox held true or false.
        /// </summary>
        public void Save()
        {
            //set the Actual Reg Value
            UpdatesEnabledSetting = enableUpdatesCheckbox.IsChecked.GetValueOrDefault();
        }

        public void Reset()
        {
            enableUpdatesCheckbox.IsChecked = UpdatesEnabledSetting;   
        }

        /// <summary>
        /// Each read and write goes straight to the registry setting with no cache, so Savable
        /// always compares against the current stored value.
        /// </summary>
        private static bool UpdatesEnabledSetting
        {
            get
            {
                return RegistrySetting.USER_ALLOWS_AUTOMATIC_APPLICATION_UPDATES.BoolValue;
            }
            set
            {
                RegistrySetting.USER_ALLOWS_AUTOMATIC_APPLICATION_UPDATES.BoolValue = value;
            }
        }

        /// <summary>
        /// Empty, because this pane has only one section.
        /// </summary>
        public void ScrollToSection(string name)
        {
            
        }
    }
}
