/*
 * Provides a settings pane with one checkbox bound to toolbar visibility through ToolbarHelper.
 * The box starts from the current visibility, and Savable is true while it differs from that
 * state. Save submits a UserSettingData record only when visibility actually changes, then applies
 * the chosen state. Reset re-reads the current visibility into the box.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using meldanix.helpers.Utilities;
using meldanix.models.properties;
using PelviMex.AddOn;
using PelviMex.View;
using PelviMex.Utilities.Ui.Presentation.Helpers;

namespace wpfview.views.pages.settings
{
    /// <summary>
    /// Interaction logic for IncEnableToolbarSettingPane.xaml
    /// </summary>
    public partial class IncEnableToolbarSettingPane : UserControl, IApplicationSettingPane
    {

        public IncEnableToolbarSettingPane()
        {
            this.InitializeComponent();
            this.Name = "Toolbar";
            this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.High);
            updatesDescription.Text = MeldanixLocalization.GetString("settings.EnableToolbar.Description");
            enableCheckboxText.Text = MeldanixLocalization.GetString("settings.EnableToolbar.Title");
            enableCheckbox.IsChecked = ToolbarHelper.IsToolbarVisible();
            // The tag carries a SubpageSimple action, which the checked handler runs through
            // ExecuteActionOfTaggedElement.
            enableCheckbox.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(
                    new meldanix.controllers.actions.pagenav.SubpageSimple("EnableCheckBox",
                        PelviMex.Actions.SubpageUpdates.PerformAction, "")), enableCheckbox);
        }

        /// <summary>
        /// Runs the checkbox's tagged action first, then reports whether the box now differs from
        /// the toolbar's current visibility.
        /// </summary>
        private void enableCheckbox_Checked(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            OnSaveableUpdated(new SavableUpdateEventArgs(Savable));
        }

        #region IApplicationSettingPane Members

        public bool Savable
        {
            // Compares a nullable bool with a bool, so an indeterminate (null) box never equals a
            // visibility and counts as savable.
            get { return enableCheckbox.IsChecked != ToolbarHelper.IsToolbarVisible(); }
        }

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        private void OnSaveableUpdated(SavableUpdateEventArgs e)
        {
            if (SavableUpdated != null)
            {
                SavableUpdated(this, e);
            }
        }

        public void Save()
        {
            // An indeterminate box is treated as unchecked, meaning hide the toolbar.
            var shouldShowToolbar = enableCheckbox.IsChecked.GetValueOrDefault();
            if (ToolbarHelper.IsToolbarVisible() != shouldShowToolbar)
            {
                // The third argument is the negation of the second; hiding the toolbar submits
                // ("ToolbarEnabled", false, true).
                meldanix.controllers.MainController.Instance.Core.DataRedistributor.SubmitData(
                    new UserSettingData("ToolbarEnabled", shouldShowToolbar,
                                        !shouldShowToolbar));
            }
            // Visibility is applied even when unchanged; only the data submission depends on a
            // change.
            ToolbarHelper.SetToolbarVisible(shouldShowToolbar);
        }

        public void Reset()
        {
            enableCheckbox.IsChecked = ToolbarHelper.IsToolbarVisible();
        }

        #endregion

        public void ScrollToSection(string name)
        {
         
        }
    }
}
