/*
 * Fills a StackPanel with message box reply buttons for a MELDANIXMessageBoxOption and marks which
 * of them answer Enter and Esc. Each button carries a tag holding a navigation action plus the
 * reply value, which a dialog's click handler can read back to learn the answer. SetupButtonPanel
 * creates the buttons through CreateButton, adds the subset the option needs, styles and wires
 * them, and finishes with SetDefaultButtons.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PelviMex.GAPI;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.Actions;
using PelviMex.View;
using meldanix.controllers.actions.pagenav;
using meldanix.models.properties;

namespace wpfview.views.windows.dialogs
{
    public static class MessageDialogHelper
    {
        public static void SetupButtonPanel(this StackPanel buttonPanel, MELDANIXMessageBoxOption option, Style primaryButtonStyle, Style secondaryButtonStyle, Thickness buttonMargin, RoutedEventHandler onButtonClick)
        {
            // All five buttons are created on every call, but only those the option needs are
            // added. OK and Yes get the primary style; Cancel, Retry and No get the secondary one.
            Button okButton = CreateButton("Ok", MeldanixLocalization.GetString("MessageBox.OK"), MELDANIXMessageBoxReturn.OKPCDMessageBoxReturn, primaryButtonStyle);
            Button cancelButton = CreateButton("Cancel", MeldanixLocalization.GetString("MessageBox.CANCEL"), MELDANIXMessageBoxReturn.CancelMELDANIXMessageBoxReturn, secondaryButtonStyle);
            Button retryButton = CreateButton("Retry", MeldanixLocalization.GetString("MessageBox.RETRY"), MELDANIXMessageBoxReturn.RetryMELDANIXMessageBoxReturn, secondaryButtonStyle);
            Button yesButton = CreateButton("Yes", MeldanixLocalization.GetString("MessageBox.YES"), MELDANIXMessageBoxReturn.YesMELDANIXMessageBoxReturn, primaryButtonStyle);
            Button noButton = CreateButton("No", MeldanixLocalization.GetString("MessageBox.NO"), MELDANIXMessageBoxReturn.NoMELDANIXMessageBoxReturn, secondaryButtonStyle);

            switch (option)
            {
                case MELDANIXMessageBoxOption.OKPCDMessageBox:
                    buttonPanel.Children.Add(okButton);
                    break;
                case MELDANIXMessageBoxOption.OKCancelMELDANIXMessageBox:
                    buttonPanel.Children.Add(okButton);
                    buttonPanel.Children.Add(cancelButton);
                    break;
                case MELDANIXMessageBoxOption.RetryCancelMELDANIXMessageBox:
                    buttonPanel.Children.Add(retryButton);
                    buttonPanel.Children.Add(cancelButton);
                    break;
                case MELDANIXMessageBoxOption.YesNoMELDANIXMessageBox:
                    buttonPanel.Children.Add(yesButton);
                    buttonPanel.Children.Add(noButton);
                    break;
                case MELDANIXMessageBoxOption.YesNoCancelMELDANIXMessageBox:
                    buttonPanel.Children.Add(yesButton);
                    buttonPanel.Children.Add(noButton);
                    buttonPanel.Children.Add(cancelButton);
                    break;
                case MELDANIXMessageBoxOption.YesNoRetryCancelMELDANIXMessageBox:
                    buttonPanel.Children.Add(yesButton);
                    buttonPanel.Children.Add(noButton);
                    buttonPanel.Children.Add(retryButton);
                    buttonPanel.Children.Add(cancelButton);
                    break;
                default:
                    // Any other option value throws, and no button is added to the panel.
                    throw new ArgumentOutOfRangeException("option");
            }

            // This applies to every Button in the panel, including any it held before this call,
            // so each one gets the margin, 10/5 padding and the click handler.
            foreach (Button b in buttonPanel.Children.OfType<Button>())
            {
                b.Margin = buttonMargin;
                b.Padding = new Thickness(10, 5, 10, 5);
                b.Click += onButtonClick;
            }

            SetDefaultButtons(buttonPanel);
        }

        /// <summary>
        /// Order matters: with YesNoCancel, Yes answers Enter and Cancel answers Esc; with a single
        /// OK button, that one button gets both roles. An empty panel is left unchanged.
        /// </summary>
        public static void SetDefaultButtons(this StackPanel buttonPanel)
        {
            // Set the first button to default button (will respond to the Enter key)
            Button b = buttonPanel.Children.OfType<Button>().FirstOrDefault();
            
            if (b != null)
            {
                b.IsDefault = true;    
            }
            
            // Set the last button to cancel button (will respond to the Esc key)
            b = buttonPanel.Children.OfType<Button>().LastOrDefault();

            if (b != null)
            {
                b.IsCancel = true;    
            }
        }

        private static Button CreateButton(string name, string text, MELDANIXMessageBoxReturn tag, Style style)
        {
            // The name also serves as the action id in the tag below.
            AccessibleButton button = new AccessibleButton {Name = name, Content = text};

            // A null style keeps the button's default style rather than overwriting it.
            if (style != null)
            {
                button.Style = style;
            }

            ElementTagHelper elementTag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(button.Name, SubpageUpdates.OnScreenChange, String.Empty)), button);
            button.Tag = elementTag;
            // The reply value is added to the same tag as the action, so one tag lookup yields
            // both.
            elementTag.AddTag(tag);
            return button;
        }
    }
}
