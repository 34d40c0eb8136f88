/*
 * Settings pane holding one checkbox for toolbar visibility, which is read from and written to
 * ToolbarHelper. The checkbox starts at the current visibility. Its checked handler reports the
 * recomputed Savable value to listeners such as the settings page, and Save or Reset then applies
 * or discards the choice.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PelviMex.View;
using meldanix.models.properties;
using meldanix.controllers.actions.pagenav;
using PelviMex.Actions;
using meldanix.controllers;
using meldanix.helpers;
using meldanix.helpers.Utilities;

namespace wpfview.views.pages.settings
{
    #region EnableToolbarSettingPane

    /// <summary>
    /// Interaction logic for JALDALIXEnableToolbarSettingPane.xaml
    /// </summary>
    public partial class JALDALIXEnableToolbarSettingPane : UserControl, IApplicationSettingPane
    {
        public JALDALIXEnableToolbarSettingPane()
        {
            InitializeComponent();
            this.Name = "Toolbar";
            this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Significant);
            updatesDescription.Text = MeldanixLocalization.GetString("settings.EnableToolbar.Description");
            enableCheckboxText.Text = MeldanixLocalization.GetString("settings.EnableToolbar.Title");
            enableCheckbox.IsChecked = ToolbarHelper.IsToolbarVisible();
            enableCheckbox.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("EnableCheckBox", SubpageUpdates.TextChange)), enableCheckbox);
        }

        private void enableCheckbox_Checked(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            OnSaveableUpdated(new SavableUpdateEventArgs(Savable));
        }

        public bool Savable
        {
            get
            {
                var input = enableCheckbox.IsChecked;
                var savable = ToolbarHelper.IsToolbarVisible();
                // IsChecked is nullable, and the pane is savable when it differs from the current
                // visibility or is indeterminate. For example, checked with the toolbar hidden
                // gives true != false, so the result is true; checked with the toolbar shown gives
                // false.
                return (input != savable) || (input == null);
            }
        }

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        /// <summary>
        /// The null check skips raising the event when no listener has subscribed.
        /// </summary>
        protected void OnSaveableUpdated(SavableUpdateEventArgs e)
        {
            if (SavableUpdated != null)
            {
                SavableUpdated(this, e);
            }
        }

        public void Save()
        {
            // An indeterminate checkbox counts as false here.
            var settingValue = enableCheckbox.IsChecked.GetValueOrDefault();
            var visible = ToolbarHelper.IsToolbarVisible();
            // Data is submitted only when the value really changes, with the new value and its
            // negation as the old value. SetToolbarVisible below runs in either case.
            if (visible != settingValue)
            {
                MainController.Instance.Core.DataRedistributor.SubmitData(new PelviMex.AddOn.UserSettingData("ToolbarEnabled", settingValue, !settingValue));
            }
            ToolbarHelper.SetToolbarVisible(settingValue);
        }

        public void Reset()
        {
            enableCheckbox.IsChecked = ToolbarHelper.IsToolbarVisible();
        }

        public void ScrollToSection(string name) { }
    }

    #endregion EnableToolbarSettingPane
}
