/*
 * Asks for the current password and a new one typed twice, then calls DNA_Reactivate with the code
 * given at construction. Success exits with code 0. Status 1 also attempts DNA_ActivateOffline,
 * status 7 outlines the current-password box in red, and every nonzero status is shown through
 * Actions.GetErrorMessage. The forgot-password link calls DNA_SendPassword for the same code;
 * Cancel exits with code 1.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using velvavel.controller;
using quamevan;

namespace velvavel.view
{
    /// <summary>
    /// Interaction logic for ReactivatePanel.xaml
    /// </summary>
    public partial class ReactivatePanel : UserControl
    {
        private const string DNAHash = "YOUR_DNA_PRODUCT_HASH";

        private readonly string code;

        private ReactivatePanel()
        {
            this.InitializeComponent();

            ReactivateButton.Content = Controller.Instance.ResourceManager.GetString("button.reactivate");
            CancelButton.Content = Controller.Instance.ResourceManager.GetString("button.cancel");
            ReactivationExplanation.Text = Controller.Instance.ResourceManager.GetString("reactivate.code.text");
            CurrentPasswordLabel.Text = Controller.Instance.ResourceManager.GetString("password.label.text");
            NewPasswordLabel.Text = Controller.Instance.ResourceManager.GetString("new.password.label.text");
            ConfirmPasswordLabel.Text = Controller.Instance.ResourceManager.GetString("confirm.label.text");

            // Clears the link's existing inline content before adding the localized text, so only
            // one caption remains.
            ForgotPasswordLink.Inlines.Clear();
            ForgotPasswordLink.Inlines.Add(Controller.Instance.ResourceManager.GetString("forgot.password"));
        }

        public ReactivatePanel(string code)
            : this()
        {
            this.code = code;

            Code.Text = code;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Environment.Exit(1);
        }

        private void ReactivateButton_Click(object sender, RoutedEventArgs e)
        {
            // Removes the red border left by an earlier status 7, so it only reappears if this
            // attempt fails the same way. VerifyInput resets the other two boxes.
            CurrentPassword.ClearValue(PasswordBox.BorderBrushProperty);
            if (!VerifyInput())
                return;

            int retStat = DNA.DNA_Reactivate(DNAHash, code, CurrentPassword.Password, NewPassword.Password);
            if (retStat == 0)
            {
                Environment.Exit(0);
                return;
            }
            
            // Statuses 1 and 7 do not return, so their error text is still shown below.
            if(retStat == 1)
                DNA.DNA_ActivateOffline(DNAHash, code);
            else if(retStat == 7)
                CurrentPassword.BorderBrush = Brushes.Red;
            SetErrorText(Actions.GetErrorMessage(retStat).Trim());
        }

        /// <summary>
        /// The checks run in order and stop at the first failure. The current, new and confirmation
        /// passwords must be nonempty, the new one must differ from the current one, and the
        /// confirmation must equal the new one. The last two failures also mark the offending box
        /// in red.
        /// </summary>
        private bool VerifyInput()
        {
            ConfirmPassword.ClearValue(PasswordBox.BorderBrushProperty);
            NewPassword.ClearValue(PasswordBox.BorderBrushProperty);

            if (String.IsNullOrEmpty(CurrentPassword.Password))
            {
                SetErrorText(Controller.Instance.ResourceManager.GetString("password.required"));
                return false;
            }            
            if (String.IsNullOrEmpty(NewPassword.Password))
            {
                SetErrorText(Controller.Instance.ResourceManager.GetString("password.required"));
                return false;
            }

            if (NewPassword.Password == CurrentPassword.Password)
            {
                NewPassword.BorderBrush = Brushes.Red;
                SetErrorText(Controller.Instance.ResourceManager.GetString("error.ERR_INVALID_NEW_PASSWORD"));
                return false;
            }

            if (String.IsNullOrEmpty(ConfirmPassword.Password))
            {
                SetErrorText(Controller.Instance.ResourceManager.GetString("password.required"));
                return false;
            }
            if (NewPassword.Password.Equals(ConfirmPassword.Password))
                return true;

            SetErrorText(Controller.Instance.ResourceManager.GetString("error.ERR_INVALID_PASSWORD"));
            ConfirmPassword.BorderBrush = Brushes.Red;
            return false;
        }

        private void SetErrorText(string text)
        {
            ErrorMessage.Text = text;
            ErrorMessage.Visibility = Visibility.Visible;
        }

        private void ForgotPasswordLink_Click(object sender, RoutedEventArgs e)
        {
            // The status goes straight to GetErrorMessage, so a message is shown whatever the
            // result. Unlike the other handlers, the text is not trimmed.
            int retStat = DNA.DNA_SendPassword(DNAHash, code);
            SetErrorText(Actions.GetErrorMessage(retStat));
        }
    }
}
