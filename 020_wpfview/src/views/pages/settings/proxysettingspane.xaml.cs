/*
 * Provides a settings pane that mirrors the core data store's ProxyInfo in a use-default checkbox
 * and in host, port, username and password fields. Reset copies the stored values into the
 * controls and then refreshes. Savable compares every control against the stored values. Save
 * writes them back, switches to system settings when the server text cannot be parsed as a URI,
 * and then calls SettingsChanged. OnCheckChanged enables the manual fields only while the
 * use-default box is unchecked, and it also reports Savable.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using PelviMex;
using PelviMex.Actions;
using PelviMex.DataStore;
using PelviMex.View;
using meldanix.controllers.actions.pagenav;
using meldanix.models.properties;

namespace wpfview.views.pages.settings
{
    /// <summary>
    /// Interaction logic for proxysettingspane.xaml
    /// </summary>
    public partial class ProxySettingsPane : UserControl, IApplicationSettingPane
    {

        public ProxySettingsPane()
        {
            this.InitializeComponent();

            this.Name = "Proxy";
            this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.High);
            // The checkbox tag carries a SubpageSimple action that OnCheckChanged runs whenever
            // the box is toggled by the user.
            UseDefaultCheckBox.Tag = ElementTagHelper.CreateFromElement(
                    new ElementTagWithAction(
                        new SubpageSimple(
                            "UseDefaultProxyCheckbox",
                            SubpageUpdates.PerformAction, ""
                        )
                    ),
                    UseDefaultCheckBox
                );

            UseDefaultText.Text = MeldanixLocalization.GetString("settings.proxy.use-default");
            UseDefaultDescription.Text = MeldanixLocalization.GetString("settings.proxy.use-default.description");
            HostLabel.Text = MeldanixLocalization.GetString("settings.proxy.host");
            PortLabel.Text = MeldanixLocalization.GetString("settings.proxy.port");
            UsernameLabel.Text = MeldanixLocalization.GetString("settings.proxy.username");
            PasswordLabel.Text = MeldanixLocalization.GetString("settings.proxy.password");

            // Fills the controls from the stored settings and sets the initial enabled state of
            // the manual fields.
            Reset();
        }

        public bool Savable
        {
            get
            {
                IProxyInfo proxyInfo = Core.Instance.DataStore.Settings.ProxyInfo;
                // Any single difference makes the pane savable; the port is compared as text, so a
                // stored 8080 against typed "08080" counts as changed even though ToInt would
                // store 8080.
                return !(proxyInfo.UseSystemSettings == UseDefaultCheckBox.IsChecked.GetValueOrDefault(false) &&
                         proxyInfo.Server == Host.Text &&
                         proxyInfo.Port.ToString() == Port.Text &&
                         proxyInfo.Username == Username.Text &&
                         proxyInfo.EncryptedPassword == Password.Password);
            }
        }

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        public void Save()
        {
            IProxyInfo settings = Core.Instance.DataStore.Settings.ProxyInfo;
            settings.UseSystemSettings = UseDefaultCheckBox.IsChecked.GetValueOrDefault(false);
            settings.Server = Host.Text;
            // Text that does not parse becomes port 0.
            settings.Port = ToInt(Port.Text);
            settings.Username = Username.Text;
            // The password box content goes into EncryptedPassword unchanged, and Reset loads that
            // same property back into the box.
            settings.EncryptedPassword = Password.Password;

            // fall back to the system settings if the server specified is not valid
            if (!(settings.UseSystemSettings || settings.DirectConnection))
            {
                // Skipped when system settings or a direct connection are in use; the Uri is built
                // only to see whether it throws.
                try
                {
                    new Uri(settings.Server, UriKind.RelativeOrAbsolute);
                }
                catch (UriFormatException)
                {
                    settings.UseSystemSettings = true;
                }
            }

            // Called once, after all fields and any fallback have been written.
            settings.SettingsChanged();
        }

        /// <summary>Convert a string to an integer, text that does not convert becomes zero.</summary>
        /// <param name="text">The string to convert.</param>
        /// <returns>The value of the string or zero if it does not convert.</returns>
        private static Int32 ToInt(String text)
        {
            // For example, "8080" gives 8080, while "", "80a" or "99999999999" (too large for
            // Int32) each give 0.
            return Int32.TryParse(text, out int i) ? i : 0;
        }

        public void Reset()
        {
            IProxyInfo settings = Core.Instance.DataStore.Settings.ProxyInfo;
            UseDefaultCheckBox.IsChecked = settings.UseSystemSettings;
            Host.Text = settings.Server;
            Port.Text = settings.Port.ToString();
            Password.Password = settings.EncryptedPassword;
            Username.Text = settings.Username;

            // A null sender skips the tagged action, so Reset only refreshes the enabled state and
            // Savable.
            OnCheckChanged(null, null);
        }

        public void ScrollToSection(string name)
        {
        }

        private void OnCheckChanged(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            }

            // A null check state counts as unchecked, so the manual fields stay enabled.
            ManualSettings.IsEnabled = !UseDefaultCheckBox.IsChecked.GetValueOrDefault(false);
            if (SavableUpdated != null)
            {
                SavableUpdated(this, new SavableUpdateEventArgs(Savable));
            }
        }
    }
}
