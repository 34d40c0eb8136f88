/*
 * Collects the user's internet access choices in a welcome window and saves them when the continue
 * button is pressed. The constructor fills every label from localization, attaches a
 * navigation-action tag to each control and wires the AllowInternet toggle. For the retail variant
 * it also removes the privacy notice link. While the window is open, AllowInternet gates the
 * support and offers checkboxes. Button_Click then turns the checkbox states into upload and
 * download opt-in levels, content download flags, the update permission and the do-not-show
 * setting, and closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using PelviMex.GAPI;
using PelviMex.Actions;
using PelviMex.Internet;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;

using meldanix.controllers;

using meldanix.controllers.actions.pagenav;
using wpfview.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;

using meldanix.models.properties;
using wpfview.views.helpers;
using UIEHelpers = PelviMex.Utilities.Ui.Presentation.Helpers.UIElementHelper;


namespace wpfview.views.windows.dialogs
{
    public partial class IncWelcomeDialog : Window
    {
        public IncWelcomeDialog()
        {
            this.InitializeComponent();

            if (MainController.Instance.Core.Configuration.Customer == "veldarex")
            {
                this.Resources =
                new System.Windows.ResourceDictionary()
                {
                    Source = new System.Uri("/wpfview;component/views/CustomControls/Themes/NeonInception.xaml", System.UriKind.Relative)
                };
            }

            Owner = Application.Current.MainWindow;

            Title = MeldanixLocalization.GetString("title");

            Heading.Text = MeldanixLocalization.GetString("homepage.welcome.welcome");
            Description.Text = MeldanixLocalization.GetString("homepage.welcome.product.description");

            AllowInternet.Content = MeldanixLocalization.GetString("homepage.welcome.allow.internet");
            // The raw explanation string is added here and is replaced further down if it contains
            // <eula> markers.
            PrivacyExplanation.Inlines.Add(MeldanixLocalization.GetString("homepage.welcome.internet.explanation"));
            LearnMoreLink.Inlines.Add(MeldanixLocalization.GetString("settings.InternetAccess.Description.LearnMore"));

            SupportMessages.Content = MeldanixLocalization.GetString("homepage.welcome.support.check");
            SpecialOffers.Content = MeldanixLocalization.GetString("homepage.welcome.offers.check");
            DoNotShow.Content = MeldanixLocalization.GetString("welcome.donotshow");
            OKButton.Content = MeldanixLocalization.GetString("button.Continue");

            Name = "WelcomeDialog";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.None);

            AllowInternet.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("AllowInternetCheckBox", SubpageUpdates.OnScreenChange, String.Empty)), AllowInternet);
            SupportMessages.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("SupportMessagesCheckBox", SubpageUpdates.OnScreenChange, String.Empty)), SupportMessages);
            SpecialOffers.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple("SpecialOffersCheckBox", SubpageUpdates.OnScreenChange, String.Empty)), SpecialOffers);
            // OK and DoNotShow use their element names as the action id, unlike the checkbox tags
            // above, which use fixed ids.
            OKButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(OKButton.Name, SubpageUpdates.OnScreenChange, String.Empty)), OKButton);
            DoNotShow.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new SubpageSimple(DoNotShow.Name, SubpageUpdates.OnScreenChange, String.Empty)), DoNotShow);
            // The learn-more link's tag runs ShowPrivacyNotice, while the inline link built from
            // the <eula> markers runs ShowEULA.
            LearnMoreLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowPrivacyNotice()), LearnMoreLink);

            AllowInternet.Checked += AllowInternet_Checked;
            AllowInternet.Unchecked += AllowInternet_Unchecked;

            LayoutUpdated += (a, b) => WindowHelper.UpdateWindowRegion(this, WindowBorder);
            Loaded += IncWelcomeDialog_Loaded;

            //No privacy notice for retail
            if (MainController.Instance.Core.Configuration.Variant == "retail")
            {
                // Disabling alone would leave the link shown as text, so it is also removed from
                // the PrivacyText inlines.
                LearnMoreLink.IsEnabled = false;
                PrivacyText.Inlines.Remove(LearnMoreLink);
            }

            // This is the same marker split as in the privacy dialog: "<eula>" is 6 characters,
            // "</eula>" is 7, and only their first occurrences count. For "A <eula>B</eula> C",
            // first_index 2 and second_index 9 give the parts "A ", "B" and " C".
            String text = MeldanixLocalization.GetString("homepage.welcome.internet.explanation");

            if (text != null && text.Contains("<eula>") && text.Contains("</eula>"))
            {
                PrivacyExplanation.Inlines.Clear();
                int first_index = text.IndexOf("<eula>");
                int second_index = text.IndexOf("</eula>");
                string first_part = text.Substring(0, first_index);
                string middle_part = text.Substring(first_index + 6, second_index - first_index - 6);
                string end_part = text.Substring(second_index + 7);

                PrivacyExplanation.Inlines.Add(first_part);

                AccessibleHyperlink hyper = new AccessibleHyperlink();
                hyper.Style = UIEHelpers.FindResource("hyperLinkStyle") as Style;

                hyper.Inlines.Add(middle_part);
                hyper.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowEULA()), hyper);
                // The inline link uses LearnMoreLink_Click, which only runs the tagged action, so
                // this link shows the EULA.
                hyper.Click += LearnMoreLink_Click;
                PrivacyExplanation.Inlines.Add(hyper);

                PrivacyExplanation.Inlines.Add(end_part);
            }
        }

        private void IncWelcomeDialog_Loaded(Object sender, RoutedEventArgs e)
        {
            // Once the window is loaded, keyboard focus is put on the OK button, so keyboard input
            // starts there.
            Keyboard.Focus(this.OKButton);
        }

        private void AllowInternet_Checked(Object sender, RoutedEventArgs e)
        {
            // Re-enables the dependent checkboxes but leaves their checked state as it was, then
            // runs the checkbox's tagged action.
            SpecialOffers.IsEnabled = true;
            SupportMessages.IsEnabled = true;
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        private void AllowInternet_Unchecked(Object sender, RoutedEventArgs e)
        {
            // Turning internet access off both disables and clears the dependent checkboxes, so
            // after the user unchecks AllowInternet, Button_Click saves false for support and
            // offers content.
            SpecialOffers.IsEnabled = SupportMessages.IsEnabled = false;
            SpecialOffers.IsChecked = SupportMessages.IsChecked = false;
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        /// <summary>
        /// Shared handler that only runs the sender's tagged action.
        /// </summary>
        private void Checkbox_Checked(Object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        private void Button_Click(Object sender, RoutedEventArgs e)
        {
            // The tagged action runs before any setting is written.
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);

            var access = MainController.Instance.Core.Internet.Access;


            // IsChecked is a nullable bool; an indeterminate (null) state counts as not allowed,
            // giving Disabled for both directions.
            if (AllowInternet.IsChecked.GetValueOrDefault(false))
            {
                access.SetOptInToUploads(InternetAccessUploadLevel.Basic, AccessChangeSource.User);
                //we don't have any data that we send down so don't turn optional services on
                access.SetOptInToDownloads(InternetAccessDownloadLevel.Basic, AccessChangeSource.User); 
            }
            else
            {
                access.SetOptInToUploads(InternetAccessUploadLevel.Disabled, AccessChangeSource.User);
                //we don't have any data that we send down so don't turn optional services off
                access.SetOptInToDownloads(InternetAccessDownloadLevel.Disabled, AccessChangeSource.User);
            }


            // The support checkbox drives two settings: support content downloads and the update
            // manager's UserAllowsUpdates flag.
            access.DownloadSupportContent = SupportMessages.IsChecked.GetValueOrDefault(false);

            MainController.Instance.UpdateManager.UserAllowsUpdates = SupportMessages.IsChecked.GetValueOrDefault(false);

            access.DownloadMarketingContent = SpecialOffers.IsChecked.GetValueOrDefault(false);

            // A null check state is stored as false.
            UserSetting.INTERNETACCESS_PROMPT_DO_NOT_SHOW_AGAIN.BoolValue = DoNotShow.IsChecked ?? false;

            Close();
        }

        private void LearnMoreLink_Click(Object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        /// <summary>
        /// Swallows Alt+F4 (left or right Alt held while F4 is down), so that shortcut does not
        /// close this window; other keys pass through.
        /// </summary>
        private void Window_PreviewKeyDown(Object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(System.Windows.Input.Key.LeftAlt) || Keyboard.IsKeyDown(System.Windows.Input.Key.RightAlt))
            {
                if (Keyboard.IsKeyDown(System.Windows.Input.Key.F4))
                {
                    e.Handled = true;
                }
            }
        }
    }
}
