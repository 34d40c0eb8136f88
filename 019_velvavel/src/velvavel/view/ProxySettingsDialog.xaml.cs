/*
 * A window centered on and owned by the controller's main window. It collects the proxy server,
 * port, username and password and hands them to DNA_SetProxy. A zero result closes it; any other
 * status leaves it open with the message from Actions.GetErrorMessage. Cancel closes it without
 * calling DNA_SetProxy.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using velvavel.controller;
using quamevan;

namespace velvavel.view
{
    /// <summary>
    /// Interaction logic for ProxySettingsDialog.xaml
    /// </summary>
    public partial class ProxySettingsDialog : Window
    {
        public ProxySettingsDialog()
        {
            this.InitializeComponent();

            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // The owner has to be set for CenterOwner to place the window relative to the main
            // window.
            Owner = Controller.Instance.MainWindow;

            Title = Controller.Instance.ResourceManager.GetString("button.proxy.settings");
            OKButton.Content = Controller.Instance.ResourceManager.GetString("button.ok");
            CancelButton.Content = Controller.Instance.ResourceManager.GetString("button.cancel");
            ProxyHeader.Text = Controller.Instance.ResourceManager.GetString("proxy.label");
            AuthenticationHeader.Text = Controller.Instance.ResourceManager.GetString("authentication.label");
            ServerLabel.Text = Controller.Instance.ResourceManager.GetString("server.label");
            PortLabel.Text = Controller.Instance.ResourceManager.GetString("port.label");
            UsernameLabel.Text = Controller.Instance.ResourceManager.GetString("username.label");
            PasswordLabel.Text = Controller.Instance.ResourceManager.GetString("password.label.text");

        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // Server, port and username are trimmed but the password is passed as typed. The port
            // goes as text, so no number check happens here.
            int result = DNA.DNA_SetProxy(ServerInput.Text.Trim(), PortInput.Text.Trim(), UsernameInput.Text.Trim(), PasswordInput.Password);
            if (result == 0)
            {
                Close();
            }
            else
            {
                ErrorMessage.Text = Actions.GetErrorMessage(result).Trim();
            }
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lets the user drag the window by its border. DragMove is called only while the left
        /// button is down, because it throws otherwise.
        /// </summary>
        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left && e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }
    }
}
