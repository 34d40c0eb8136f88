/*
 * Asks for an email address typed twice, validates it, and stores it with Auth.setUserInfo under
 * KEY_EMAIL before exiting with code 0. CancelButtonClick also exits with code 0, so both paths
 * end the process with the same code. The code passed in is only displayed.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Text.RegularExpressions;
using velvavel.controller;
using quamevan;
using rac;

namespace velvavel.view
{
	/// <summary>
	/// Interaction logic for UserInfoPanel.xaml
	/// </summary>
	public partial class UserInfoPanel : UserControl
	{      
		private UserInfoPanel()
		{
			this.InitializeComponent();

            ActivateButton.Content = Controller.Instance.ResourceManager.GetString("button.activate");
            SkipButton.Content = Controller.Instance.ResourceManager.GetString("button.skip");

            EmailExplain.Text = Controller.Instance.ResourceManager.GetString("provide.email.message");
            EmailLabel.Text = Controller.Instance.ResourceManager.GetString("email.label.text");
        }

        public UserInfoPanel(string code)
            : this()
        {
            CodeText.Text = code;
        }

        private void CancelButtonClick(object sender, RoutedEventArgs e)
        {
            Environment.Exit(0);
        }

        private void OkButtonClick(object sender, RoutedEventArgs e)
        {
            if (!Verify())
                return;

            // Reached only after Verify succeeds; the process exits right after the email is
            // stored.
            Auth.setUserInfo(UserInfoType.KEY_EMAIL, EmailEntry.Text);
            Environment.Exit(0);
        }

        private void SetErrorText(string text)
        {
            ErrorMessage.Text = text;
            ErrorMessage.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// The checks run in order: nonempty, exactly equal to the re-entry, then the
        /// case-insensitive format pattern. The first failure sets its message and returns false.
        /// </summary>
        private bool Verify()
        {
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
