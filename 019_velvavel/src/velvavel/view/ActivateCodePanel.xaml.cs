/*
 * Activation-code entry panel: labels come from the controller's resource manager, each text
 * change re-checks the code's format and enables Next only when it matches one of two formats, and
 * Next_Click passes the trimmed code to QueryCode. The extra constructors chain to the default one
 * so a caller can also show an error and refill the code.
 */
namespace velvavel.view
{
    using System.Windows;
    using System.Windows.Controls;
    using controller;
    using meldanix;
    using velvavel.utility;
    using rac;
    using System.Linq;

    /// <summary>
    /// Interaction logic for ActivateCodePanel.xaml
    /// </summary>
    public partial class ActivateCodePanel : UserControl
    {
        #region Constructors
        public ActivateCodePanel()
        {
            InitializeComponent();
            this.Next.Content = Controller.Instance.ResourceManager.GetString("button.next");
            this.Cancel.Content = Controller.Instance.ResourceManager.GetString("button.cancel");
            this.Proxy.Content = Controller.Instance.ResourceManager.GetString("button.proxy.settings");
            this.ActivationInformation.Text = Controller.Instance.ResourceManager.GetString("activation.description");
            this.SupportLink.Text = Controller.Instance.ResourceManager.GetString("support.message");
        }

        public ActivateCodePanel(string errorMessage)
            : this()
        {
            this.SetErrorText(errorMessage);
        }

        public ActivateCodePanel(string errorMessage, string code)
            : this(errorMessage)
        {
            // Setting Text raises TextChanged, so Next's enabled state is recomputed for the
            // refilled code.
            this.CodeEntryBox.Text = code;
        }
        #endregion

        #region Methods
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            System.Environment.Exit(1);
        }

        private void Next_Click(object sender, RoutedEventArgs e)
        {
            // Trimming here drops surrounding whitespace before the code is queried.
            controller.Actions.QueryCode(this.CodeEntryBox.Text.Trim());
        }

        private void SetErrorText(string text)
        {
            this.ErrorText.Text = text;
            this.ErrorText.Visibility = Visibility.Visible;
        }

        private static bool VerifyCode(string code)
        {
            return ValidateQuameVanKey(code) || ValidateRLACKey(code);
        }

        private static bool ValidateQuameVanKey(string code)
        {
            // Rule: case-insensitive prefix meldanix1, exactly 20 characters, all letters or
            // digits; e.g. MELDANIX1 followed by 11 letters or digits passes, while a hyphen, a
            // space or a 21st character fails.
            if (!code.ToLowerInvariant().StartsWith("meldanix1") || code.Length != 20 || !code.All(char.IsLetterOrDigit))
                return false;

            return true;
        }

        private static bool ValidateRLACKey(string code)
        {
            if (!AuthHelper.validLicenseIDFormat(code))
                return false;

            return true;
        }

        private void CodeEntryBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var text = this.CodeEntryBox.Text;

            // Empty text disables Next without calling the validators; either format matching
            // enables it.
            if (string.IsNullOrEmpty(text) || !VerifyCode(text))
            { this.Next.IsEnabled = false; return; }

            this.Next.IsEnabled = true;
        }

        private void Proxy_Click(object sender, RoutedEventArgs e)
        {
            Actions.ShowProxySettings();
        }
        #endregion

    }
}
