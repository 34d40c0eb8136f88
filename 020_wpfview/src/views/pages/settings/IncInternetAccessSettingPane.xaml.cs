/*
 * Builds the internet-access settings pane: one master checkbox that opts in or out of both
 * downloads and uploads, plus support-message and special-offer checkboxes that can be used only
 * while the master box is checked. The constructor fills the text and the checkbox states from
 * MainController.Instance.Core.Internet.Access and attaches a tagged action to each control. The
 * check handlers run those actions and raise SavableUpdated. Savable compares the boxes with the
 * stored values, Save writes them back and Reset reloads them, and the support box drives two
 * stored settings at once: the support-content flag and the update manager's UserAllowsUpdates.
 */
using meldanix.models.properties;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using PelviMex.Actions;
using PelviMex.View;
using PelviMex.Internet;
using PelviMex.Utilities.Ui.Presentation;
using meldanix.controllers;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using wpfview.controllers.actions.pagenav;

namespace wpfview.views.pages.settings
{
    /// <summary>
    ///     Interaction logic for IncInternetAccessSettingPane.xaml
    /// </summary>
    public partial class IncInternetAccessSettingPane : UserControl, IApplicationSettingPane
    {
        public IncInternetAccessSettingPane()
        {
            InitializeComponent();
            Name = "InternetAccess";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.HasKeyAction);

            // The plain localized explanation goes in first; it stays as is when the string has no
            // eula markers, and is cleared and rebuilt further down when it has them.
            PrivacyExplanation.Inlines.Add(MeldanixLocalization.GetString("homepage.welcome.internet.explanation"));
            LearnMoreLink.Inlines.Add(MeldanixLocalization.GetString("settings.InternetAccess.Description.LearnMore"));
            LearnMoreLink.Tag =
                ElementTagHelper.CreateFromElement(new ElementTagWithAction(new wpfview.controllers.actions.pagenav.ShowPrivacyNotice(true)), LearnMoreLink);

            enableCheckboxText.Text = MeldanixLocalization.GetString("homepage.welcome.allow.internet");
            // The stored download level must equal the allowed value exactly; any other level
            // leaves the box unchecked.
            enableCheckbox.IsChecked =
                (MainController.Instance.Core.Internet.Access.DownloadLevelAllowed ==
                 InternetAccessDownloadLevel.InternetAccessForPelviMexAllowed);
            enableCheckbox.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(new SubpageSimple("EnableCheckBox", SubpageUpdates.RefreshAction)), enableCheckbox);
            

            // Hidden rather than Collapsed, so the section keeps its layout space when the setting
            // is off.
            extendedApplicationUpdateSettings.Visibility = AppSetting.SETTINGS_APPUPDATE_EXTENDED.BoolValue
                ? Visibility.Visible
                : Visibility.Hidden;

            additionalChecksText.Text = MeldanixLocalization.GetString("settings.additional.checks");

            supportMessagesCheckboxText.Text = MeldanixLocalization.GetString("homepage.welcome.support.check");
            // The stored value is nullable and is assigned as is, so a null leaves the box
            // indeterminate, while Savable reads the same null as false; a pane opened that way
            // reports savable at once.
            supportMessagesCheckbox.IsChecked = MainController.Instance.Core.Internet.Access.DownloadSupportContent;
            supportMessagesCheckbox.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(new SubpageSimple("SupportMessagesCheckBox", SubpageUpdates.RefreshAction)), supportMessagesCheckbox);
            
            specialOffersCheckboxText.Text = MeldanixLocalization.GetString("homepage.welcome.offers.check");
            specialOffersCheckbox.IsChecked = MainController.Instance.Core.Internet.Access.DownloadMarketingContent;
            specialOffersCheckbox.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(new SubpageSimple("SpecialOffersCheckBox", SubpageUpdates.RefreshAction)), specialOffersCheckbox);

            // The dependent boxes start enabled only when the master box is checked; a null master
            // state counts as unchecked.
            specialOffersCheckbox.IsEnabled = supportMessagesCheckbox.IsEnabled = enableCheckbox.IsChecked.GetValueOrDefault(false);

            // For the retail variant the learn-more link is disabled and taken out of the privacy
            // text.
            if(MainController.Instance.Core.Configuration.Variant == "retail")
            {
                LearnMoreLink.IsEnabled = false;
                PrivacyText.Inlines.Remove(LearnMoreLink);
            }

            // substutite the eula link into the privacy statement
            var fallbackString = MeldanixLocalization.GetString("homepage.welcome.internet.explanation");

            // Without both markers the plain text added above stays and the constructor ends here,
            // so any setup that must always run has to come before this return.
            if(!fallbackString.Contains("<eula>") || !fallbackString.Contains("</eula>"))
            {
                return;
            }

            PrivacyExplanation.Inlines.Clear();

            // IndexOf finds the first occurrence of each marker, so only the first tagged span
            // becomes a link.
            var eulaStart= fallbackString.IndexOf("<eula>");
            var eulaEnd= fallbackString.IndexOf("</eula>");

            // The 6 and 7 are the lengths of the opening and closing markers. For "Read
            // <eula>terms</eula> now", eulaStart is 5 and eulaEnd is 16, giving "Read ", then
            // Substring(11, 5) = "terms", then Substring(23) = " now".
            var preeula = fallbackString.Substring(0, eulaStart);
            var eula = fallbackString.Substring(eulaStart + 6, eulaEnd - eulaStart - 6);
            var posteula = fallbackString.Substring(eulaEnd + 7);
                      
            PrivacyExplanation.Inlines.Add(preeula);


            var eulaLink = new AccessibleHyperlink();
            
            eulaLink.Style = UIElementHelper.FindResource("hyperLinkStyle") as Style;

            eulaLink.Inlines.Add(eula);
            // The link carries a ShowEULA action in its tag, and its Click goes to
            // LearnMoreLink_Click, which runs the tagged action of whichever link raised it.
            eulaLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowEULA()), eulaLink);
            ((Hyperlink)eulaLink).Click += LearnMoreLink_Click;
            
            PrivacyExplanation.Inlines.Add(eulaLink);
            PrivacyExplanation.Inlines.Add(posteula);
        }

        /// <summary>
        /// Performs the same steps as a user checking the master box, running the sender's tagged
        /// action and enabling the dependent boxes, and then checks the master box itself.
        /// </summary>
        public void Check_AllowInternetCheckBox(object sender, RoutedEventArgs e)
        {
            AllowInternet_Checked(sender, e);

            enableCheckbox.IsChecked = true;
        }

        private void AllowInternet_Checked(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            supportMessagesCheckbox.IsEnabled = specialOffersCheckbox.IsEnabled = true;
            OnSaveableUpdated(new SavableUpdateEventArgs(Savable));
        }

        /// <summary>
        /// Unchecking the master box also clears and disables both dependent boxes, so a later Save
        /// writes false for support content, updates and marketing content.
        /// </summary>
        private void AllowInternet_Unchecked(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            supportMessagesCheckbox.IsEnabled = specialOffersCheckbox.IsEnabled = false;
            supportMessagesCheckbox.IsChecked = specialOffersCheckbox.IsChecked = false;
            OnSaveableUpdated(new SavableUpdateEventArgs(Savable));
        }

        /// <summary>
        /// Handler for the dependent boxes: runs the box's tagged action and republishes Savable.
        /// </summary>
        void checkbox_Checked(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            OnSaveableUpdated(new SavableUpdateEventArgs(Savable));
        }

        private void LearnMoreLink_Click(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        /// <summary>
        /// True whenever any box differs from what is stored. The master box is compared twice,
        /// with the download level (exact match) and with the upload level (at least the allowed
        /// level). The support box is also compared twice, with the support-content flag and with
        /// UserAllowsUpdates. For example, with downloads allowed but uploads below the allowed
        /// level, a checked master box already makes the pane savable, and Save then brings uploads
        /// in line.
        /// </summary>
        public bool Savable
        {
            get
            {
                var supportMessagesChecked = MainController.Instance.Core.Internet.Access.DownloadSupportContent.GetValueOrDefault(false);
                var marketingContentChecked = MainController.Instance.Core.Internet.Access.DownloadMarketingContent.GetValueOrDefault(false);

                return !(enableCheckbox.IsChecked == (MainController.Instance.Core.Internet.Access.DownloadLevelAllowed == InternetAccessDownloadLevel.InternetAccessForPelviMexAllowed) &&
                        enableCheckbox.IsChecked == (MainController.Instance.Core.Internet.Access.UploadLevelAllowed >= InternetAccessUploadLevel.InternetAccessForPelviMexAllowed) &&
                        supportMessagesCheckbox.IsChecked == supportMessagesChecked &&
                       specialOffersCheckbox.IsChecked == marketingContentChecked &&
                       supportMessagesCheckbox.IsChecked == MainController.Instance.UpdateManager.UserAllowsUpdates);
            }
        }

        public event EventHandler<SavableUpdateEventArgs> SavableUpdated;

        private void OnSaveableUpdated(SavableUpdateEventArgs e)
        {
            // With no subscriber nothing is raised; the null check keeps the call from throwing.
            if (SavableUpdated != null) SavableUpdated(this, e);
        }

        public void Save()
        {
            // A null or false master box maps to the not-allowed level for both downloads and
            // uploads.
            MainController.Instance.Core.Internet.Access.SetOptInToDownloads(
                enableCheckbox.IsChecked.HasValue && enableCheckbox.IsChecked.Value
                    ? InternetAccessDownloadLevel.InternetAccessForPelviMexAllowed
                    : InternetAccessDownloadLevel.InternetAccessForPelviMexNotAllowed);

            MainController.Instance.Core.Internet.Access.SetOptInToUploads(
                    enableCheckbox.IsChecked.HasValue && enableCheckbox.IsChecked.Value
                        ? InternetAccessUploadLevel.InternetAccessForPelviMexAllowed
                        : InternetAccessUploadLevel.InternetAccessForPelviMexNotAllowed);

            MainController.Instance.Core.Internet.Access.DownloadSupportContent = supportMessagesCheckbox.IsChecked.GetValueOrDefault(false);
            // The support box's value goes to both the support-content flag and the update
            // manager, matching the two comparisons in Savable.
            MainController.Instance.UpdateManager.UserAllowsUpdates = supportMessagesCheckbox.IsChecked.GetValueOrDefault(false);
            MainController.Instance.Core.Internet.Access.DownloadMarketingContent = specialOffersCheckbox.IsChecked.GetValueOrDefault(false);
        }

        public void Reset()
        {
            // Restores the three boxes from the stored values; unlike the constructor, it does not
            // set IsEnabled on the dependent boxes itself.
            enableCheckbox.IsChecked =
                (MainController.Instance.Core.Internet.Access.DownloadLevelAllowed ==
                 InternetAccessDownloadLevel.InternetAccessForPelviMexAllowed);

            supportMessagesCheckbox.IsChecked = MainController.Instance.Core.Internet.Access.DownloadSupportContent;
            specialOffersCheckbox.IsChecked = MainController.Instance.Core.Internet.Access.DownloadMarketingContent;
        }

        public void ScrollToSection(string name)
        {

        }
    }
}
