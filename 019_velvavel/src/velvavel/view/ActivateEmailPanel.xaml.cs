/*
 * Collects a password and an email, each typed twice, and checks them locally. It then passes them
 * to DNA_Activate together with the code given at construction. A zero result exits the process
 * with code 0, status 1 also triggers DNA_ActivateOffline, and any nonzero status is shown through
 * SetErrorText. Cancel exits with code 1.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Text.RegularExpressions;
using velvavel.controller;
using quamevan;

namespace velvavel.view
{
    /// <summary>
    /// Interaction logic for ActivateEmailPanel.xaml
    /// </summary>
    public partial class ActivateEmailPanel : UserControl
    {
        private const string DNAHash = "YOUR_DNA_PRODUCT_HASH";

        private readonly string code;


        /// <summary>
        /// Private, so the panel is only built through the constructor that takes a code. It fills
        /// button and label text from the controller's resource strings.
        /// </summary>
        private ActivateEmailPanel()
        {
            this.InitializeComponent();

            OKButton.Content = Controller.Instance.ResourceManager.GetString("button.activate");
            CancelButton.Content = Controller.Instance.ResourceManager.GetString("button.cancel");

            PasswordExplain.Text = Controller.Instance.ResourceManager.GetString("activate.code.message");
            EmailExplain.Text = Controller.Instance.ResourceManager.GetString("provide.email.message");
            PasswordLabel.Text = Controller.Instance.ResourceManager.GetString("password.label.text");
            EmailLabel.Text = Controller.Instance.ResourceManager.GetString("email.label.text");
            ConfirmEmailLabel.Text = ConfirmPasswordLabel.Text = Controller.Instance.ResourceManager.GetString("confirm.label.text");
        }

        public ActivateEmailPanel(string code)
            : this()
        {
            this.code = code;
            CodeText.Text = code;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Environment.Exit(1);
        }

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            if (!Verify())
                return;

            // Reached only after Verify passes, so the password and email here are nonempty and
            // equal to their re-entries.
            int retStat = DNA.DNA_Activate(DNAHash, code, PasswordEntry.Password, EmailEntry.Text);
            if (retStat == 0)
                Environment.Exit(0);
            else if(retStat == 1)
            {
                // Status 1 tries offline activation but neither returns nor exits, so the error
                // text for status 1 is still displayed below.
                DNA.DNA_ActivateOffline(DNAHash, code);
            }
            SetErrorText(Actions.GetErrorMessage(retStat).Trim());
        }

        private void SetErrorText(string text)
        {
            ErrorMessage.Text = text;
            ErrorMessage.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, each setting its own message:
        /// password present, password matching its re-entry, email present, email matching its
        /// re-entry exactly, then email format.
        /// </summary>
        private bool Verify()
        {
            string password = PasswordEntry.Password;
            if (String.IsNullOrEmpty(password))
            {
                SetErrorText(Controller.Instance.ResourceManager.GetString("password.required"));
                return false;
            }
            if (!password.Equals(PasswordReEntry.Password))
            {
                SetErrorText(Controller.Instance.ResourceManager.GetString("error.ERR_INVALID_PASSWORD"));
                return false;
            }

            string email = EmailEntry.Text;
            if (String.IsNullOrEmpty(email))
            {
                SetErrorText(Controller.Instance.ResourceManager.GetString("email.empty"));
                return false;
            }
            if (!email.Equals(EmailReEntry.Text))
            {
                SetErrorText(Controller.Instance.ResourceManager.GetString("email.no.match"));
                return false;
            }
            if (Regex.IsMatch(email, @"^(?("")(""[^""]+?""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" + @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$", RegexOptions.IgnoreCase))
            {
                return true;
            }
            SetErrorText(Controller.Instance.ResourceManager.GetString("email.syntax.error"));
            return false;
        }
    }
}
