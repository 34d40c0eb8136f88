/*
 * Shows an error message and offers retry, cancel and, when requested, proxy settings. Retry and
 * the proxy button hand off to Actions.Validate and Actions.ShowProxySettings; cancel exits the
 * process with code 1.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using velvavel.controller;

namespace velvavel.view
{
    /// <summary>
    /// Interaction logic for ValidationProblemPanel.xaml
    /// </summary>
    public partial class ValidationProblemPanel : UserControl
    {
        private ValidationProblemPanel()
        {
            this.InitializeComponent();

            ProxySettings.Content = Controller.Instance.ResourceManager.GetString("button.proxy.settings");
            Retry.Content = Controller.Instance.ResourceManager.GetString("button.retry");
            Cancel.Content = Controller.Instance.ResourceManager.GetString("button.cancel");

            ValidationFail.Text = Controller.Instance.ResourceManager.GetString("message.validation.error");
            SupportLink.Text = Controller.Instance.ResourceManager.GetString("support.message");
        }

        public ValidationProblemPanel(string error, bool showProxySettings)
            :this()
        {
            // The proxy button is made visible and enabled only when showProxySettings is true.
            // Otherwise this constructor leaves it as InitializeComponent set it.
            if (showProxySettings)
            {
                ProxySettings.Visibility = Visibility.Visible;
                ProxySettings.IsEnabled = true;
            }
            ErrorMessage.Text = error;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Environment.Exit(1);
        }

        private void Retry_Click(object sender, RoutedEventArgs e)
        {
            // Retry reruns validation through Actions; this panel does not change its own state
            // here.
            Actions.Validate();
        }

        private void ProxySettings_Click(object sender, RoutedEventArgs e)
        {
            Actions.ShowProxySettings();
        }
    }
}
