/*
 * Settings pane with a single checkbox that mirrors the DISKSCANNER_CACHING_ALLOW registry
 * setting. The constructor and Reset load the box from the setting, Savable compares the box with
 * the stored value, and Save writes the box back.
 */
using System;
using System.Windows;
using PelviMex.View;
using meldanix.models.properties;

using PelviMex.Actions;
using PelviMex.GAPI;

using meldanix.controllers.actions.pagenav;

namespace wpfview.views.pages.settings {
    /// <summary>
    /// Interaction logic for IncDiskCacheSettingPane.xaml
    /// </summary>
    public partial class IncDiskCacheSettingPane : IApplicationSettingPane {
        public IncDiskCacheSettingPane() {
            InitializeComponent();

            Name = "DiskCache";
            Tag = ElementTagHelper.CreateFromElement( this, UIElementSignificance.PageInitializer );

            diskscanDescription.Text = MeldanixLocalization.GetString( "settings.DriveScanner.Description" );
            enableCheckboxText.Text = MeldanixLocalization.GetString( "settings.DriveScanner.EnableText" );

            enableCheckbox.IsChecked = RegistrySetting.DISKSCANNER_CACHING_ALLOW.BoolValue;
            enableCheckbox.Tag = ElementTagHelper.CreateFromElement( new ElementTagWithAction( new SubpageSimple( "EnableCheckBox" ) ), enableCheckbox );
        }

        /// <summary>
        /// Runs the tagged action and tells listeners whether the box now differs from the stored
        /// setting.
        /// </summary>
        private void enableCheckbox_Checked( object sender, RoutedEventArgs e ) {
            ElementTagHelper.ExecuteActionOfTaggedElement( sender );

            OnSaveableUpdated( new SavableUpdateEventArgs( Savable ) );
        }

        public bool Savable {
            // A nullable bool is compared with a bool here, so a null check state differs from
            // either stored value and always counts as savable.
            get { return enableCheckbox.IsChecked != RegistrySetting.DISKSCANNER_CACHING_ALLOW.BoolValue; }
        }

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;
        private void OnSaveableUpdated( SavableUpdateEventArgs e ) {
            if ( SavableUpdated != null )
                SavableUpdated( this, e );
        }

        public void Save() {
            // A null check state is written as false.
            RegistrySetting.DISKSCANNER_CACHING_ALLOW.BoolValue = enableCheckbox.IsChecked.HasValue && enableCheckbox.IsChecked.Value;
        }

        public void Reset() {
            // Reloading the stored value discards an unsaved change.
            enableCheckbox.IsChecked = RegistrySetting.DISKSCANNER_CACHING_ALLOW.BoolValue;
        }


        public void ScrollToSection( string name ) {
        }
    }
}
