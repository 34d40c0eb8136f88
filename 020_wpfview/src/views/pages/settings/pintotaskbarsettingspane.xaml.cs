/*
 * Settings pane with one checkbox that mirrors whether the application shortcut is pinned to the
 * taskbar. Checking or unchecking the box raises SavableUpdated with Savable, which is true while
 * the box differs from the current pinned state. Save writes the box to Taskbar.IsShortcutPinned,
 * and Reset reloads the box from it.
 */
namespace wpfview.views.pages.settings
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using meldanix.helpers.Utilities;
    using PelviMex.View;

    /// <summary>
    /// Interaction logic for PinToTaskbarSettingPane.xaml
    /// </summary>
    public partial class PinToTaskbarSettingPane : UserControl, IApplicationSettingPane
    {
        public PinToTaskbarSettingPane()
        {
            this.InitializeComponent();
            this.Name = "PinToTaskbar";

            this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.Primary);

            this.pinToTaskbarCbxText.Text = meldanix.models.properties.MeldanixLocalization.GetString("pin.to.taskbar");
            this.pinToTaskbarText.Text =
                meldanix.models.properties.MeldanixLocalization.GetString("pin.to.taskbar.explanation");

            // Set before the handlers are attached, so this first load raises no SavableUpdated.
            this.pinToTaskbarCbx.IsChecked = Taskbar.IsShortcutPinned;
            this.pinToTaskbarCbx.Checked += this.PinToTaskbarCbx_Checked;
            // Both directions share one handler, because Savable is recomputed either way.
            this.pinToTaskbarCbx.Unchecked += this.PinToTaskbarCbx_Checked;

            // Assigns the same value again; WPF raises Checked or Unchecked only on a change, so
            // no event fires.
            this.Reset();
        }

        private void PinToTaskbarCbx_Checked(object sender, RoutedEventArgs e)
        {
            this.OnSaveableUpdated(new SavableUpdateEventArgs(this.Savable));
        }

        private void OnSaveableUpdated(SavableUpdateEventArgs savableUpdateEventArgs)
        {
            if (this.SavableUpdated != null)
            {
                this.SavableUpdated(this, savableUpdateEventArgs);
            }
        }

        public void Reset()
        {
            this.pinToTaskbarCbx.IsChecked = Taskbar.IsShortcutPinned;
        }

        public bool Savable
        {
            get
            {
                // IsChecked is bool?, so a null box counts as differing from the pinned state.
                return this.pinToTaskbarCbx.IsChecked != Taskbar.IsShortcutPinned;
            }
        }

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        public void Save()
        {   
            // A null box is saved as unpinned.
            Taskbar.IsShortcutPinned = this.pinToTaskbarCbx.IsChecked.GetValueOrDefault(false);
        }

        public void ScrollToSection(string name)
        {   
            // Not needed
        }

    }
}
