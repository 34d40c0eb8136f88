/*
 * Builds the PC checkup landing page: localized scan titles and descriptions, a summary of the
 * last hardware scan, and settings and report links whose actions are stored in element tags. The
 * scan buttons and the report link start disabled. They are enabled on the dispatcher thread once
 * the enumeration manager reports its first enumeration finished. Button_Click reads the action
 * from the clicked element's tag and passes it to the action manager. Form factor changes switch
 * between a compact and a regular layout; that handler is subscribed in the constructor, removed
 * on Unloaded and re-subscribed on Loaded.
 */
using meldanix.controllers;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.models;
using PelviMex;
using PelviMex.Actions;
using PelviMex.SystemInformation;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using wpfview.controllers.actions.decorator;
using wpfview.controllers.actions.pagenav;
using wpfview.controllers.actions;
using wpfview.models.properties;

namespace wpfview.views.pages.pccheckup
{
    /// <summary>
    /// Interaction logic for DSCPCCheckupPage.xaml
    /// </summary>
    public partial class DSCPCCheckupPage : UserControl
    {
        public DSCPCCheckupPage()
        {
            this.InitializeComponent();

            // The scan buttons get their action tags only in
            // EnumerationManager_OnEnumerationFinished, so they stay disabled until enumeration
            // has finished.
            DefaultScanButton.IsEnabled = false;
            CustomScanButton.IsEnabled = false;
            viewReportLink.IsEnabled = false;

            lastScanLabel.Text = MeldanixLocalization.GetString("last.scan");
            DefaultScanButtonText.Text = MeldanixLocalization.GetString("AbstractDevicePage.runTestProperName", new Params { { "TestName", MeldanixLocalization.GetString("AbstractTestConfirmationPage.defaultScan") } });
            CustomScanButtonText.Text = MeldanixLocalization.GetString("AbstractDevicePage.runTestProperName", new Params { { "TestName", MeldanixLocalization.GetString("AbstractTestConfirmationPage.customScan") } });
            // Only the default scan title appends its subtext in parentheses; the custom scan
            // title is the plain run-test string.
            DefaultScanTitle.Text = MeldanixLocalization.GetString("AbstractDevicePage.runTestProperName", new Params { { "TestName", MeldanixLocalization.GetString("AbstractTestConfirmationPage.defaultScan") } }) + " (" + MeldanixLocalization.GetString("AbstractTestConfirmationPage.defaultScanSubtext") + ")";
            CustomScanTitle.Text = MeldanixLocalization.GetString("AbstractDevicePage.runTestProperName", new Params { { "TestName", MeldanixLocalization.GetString("AbstractTestConfirmationPage.customScan") } });
            DefaultScanDescription.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.defaultScan.description");
            CustomScanDescription.Text = MeldanixLocalization.GetString("AbstractTestConfirmationPage.customScan.description");
            DefaultScanButtonImage.Source = CustomScanButtonImage.Source = ImageManager.GetImage("RENBELIX\\pc_check_up_icon");

            // For right-to-left languages, both button images are mirrored together.
            if (MeldanixLocalization.IsRTLLanguage)
            {
                CustomScanButtonImage.FlowDirection = DefaultScanButtonImage.FlowDirection = FlowDirection.RightToLeft;
            }

            // Clearing first replaces any inline content from the XAML with the localized link
            // text.
            viewReportLink.Inlines.Clear();
            viewReportLink.Inlines.Add(MeldanixLocalization.GetString("view.report"));
            // The tag pairs the link with an action that opens the performance and configuration
            // history page, constructed with true.
            viewReportLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowPCCheckupWithAction(new ShowPerformanceAndConfigurationHistoryPage(true))), viewReportLink);

            SettingsButton.ToolTip = MeldanixLocalization.GetString("CUIWindow.tablink.settings");

            // A null result means no scan has been recorded, so the result line and the report
            // text are hidden and a no-scan message is shown instead.
            var lastScan = Core.Instance.SystemInformation.Hardware.HardwareScan(null);
            if (lastScan == null)
            {
                lastScanResult.Visibility = Visibility.Collapsed;
                lastScanTime.Text = MeldanixLocalization.GetString("no.system.scan");
                viewReportText.Visibility = Visibility.Collapsed;
            }
            else
            {
                var timestamp = lastScan.TimeStamp;
                lastScanTime.Text = MeldanixLocalization.GetString("pretty.date.and.time", new Params { { "date", timestamp.ToLongDateString() }, { "time", timestamp.ToLongTimeString() } });
                // Spaces and underscores are stripped to form the resource key, e.g. an
                // OverallResult of "Needs_Attention" becomes
                // "HardwareCheck.result.NeedsAttention", looked up among the scriptlets strings.
                lastScanResult.Text = MeldanixLocalization.GetString("overallResult") + ": " + MeldanixLocalization.GetAlternateString("scriptlets", string.Format("HardwareCheck.result.{0}", System.Text.RegularExpressions.Regex.Replace(lastScan.OverallResult, @"[ _]", "")));
            }

            // The handler is subscribed before the check. If the first enumeration has already
            // happened, the handler is called directly and removes its own subscription; otherwise
            // the wait cursor shows until the event arrives.
            MainController.Instance.EnumerationManager.OnEnumerationFinished += EnumerationManager_OnEnumerationFinished;
            if (MainController.Instance.EnumerationManager.HasFirstEnumerationHappened)
            {
                EnumerationManager_OnEnumerationFinished(null, null);
            }
            else
            {
                Cursor = Cursors.Wait;
            }

            Name = "PCCheckupPage";
            Tag = ElementTagHelper.CreateFromElement(this);

            SettingsButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowSettingsDialog(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.Categories.Settings.PcCheckupSettingsPaneAddOn"), "ScheduledHardwareScan")), SettingsButton);

            MainController.Instance.ViewController.FormFactorChanged += OnFormFactorChanged;
            OnFormFactorChanged(null, null);
            // This removal is paired with the re-subscription in UserControl_Loaded, so the page
            // only listens to form factor changes while loaded.
            Unloaded += (a, b) => MainController.Instance.ViewController.FormFactorChanged -= OnFormFactorChanged;
        }

        private void OnFormFactorChanged(object sender, FormFactorChangedEventArgs e)
        {
            double fontSize;
            Visibility imageOpacity;

            // An S horizontal form factor hides both button images and uses 12-point text; every
            // other size shows the images at 14. Despite its name, imageOpacity holds a Visibility
            // value.
            if (MainController.Instance.ViewController.CurrentFormFactor.HorizontalFormFactor == FormFactorUnit.S)
            {
                imageOpacity = Visibility.Collapsed;
                fontSize = 12;
            }
            else
            {
                fontSize = 14;
                imageOpacity = Visibility.Visible;
            }

            CustomScanButtonImage.Visibility = DefaultScanButtonImage.Visibility = imageOpacity;
            DefaultScanButton.FontSize = CustomScanButton.FontSize = CustomScanDescription.FontSize = DefaultScanDescription.FontSize = fontSize;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template elements receive the welcome title and the description text built by
            // GetDescriptionText.
            PCCheckupUserControlStyleUtility.UpdateTemplateElements(this, MeldanixLocalization.GetString("homepage.welcome.welcome"), GetDescriptionText());
        }

        private static string GetDescriptionText()
        {
            // Fills the PNC, SystemTools and DriveSpaceManager placeholders of the description
            // with the localized names of those pages.
            return MeldanixLocalization.GetString("pccheckup.landing.page.description", new Dictionary<string, string>{ 
                { "PNC", MeldanixLocalization.GetString("PerformancePage.title") },
                { "SystemTools", MeldanixLocalization.GetAlternateString("scriptlets", "alerts.welcome.text.tools") },
                { "DriveSpaceManager", MeldanixLocalization.GetString("DiskUtilityPage.title") }});
        }

        void EnumerationManager_OnEnumerationFinished(object source, EnumerationFinishedEventArgs args)
        {
            // Unsubscribing makes the handler's work happen once for this page, however many
            // enumerations follow.
            MainController.Instance.EnumerationManager.OnEnumerationFinished -= EnumerationManager_OnEnumerationFinished;

            // The UI changes are queued onto the page's dispatcher, so they run on its thread
            // whichever thread raised the event.
            Dispatcher.BeginInvoke(new Action(() =>
                {
                    Cursor = Cursors.Arrow;

                    // Default scan goes straight to running scripts\defaultscan.xml, while custom
                    // scan first shows a confirmation page.
                    DefaultScanButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowPCCheckupWithAction(new ShowScriptRunningPage("scripts\\defaultscan.xml", ""))), DefaultScanButton);
                    CustomScanButton.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(new ShowPCCheckupWithAction(new ShowScriptConfirmationPage())), CustomScanButton);
                    DefaultScanButton.IsEnabled = true;
                    CustomScanButton.IsEnabled = true;
                    viewReportLink.IsEnabled = true;
                }));
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Elements whose tag yields no action are ignored.
            var action = ElementTagHelper.IActionFromTaggedElement(sender);
            if (action != null)
            {
                MainController.Instance.ActionManager.Execute(action);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Removing before adding prevents a second subscription, since the constructor already
            // subscribed and Loaded can fire again after Unloaded.
            MainController.Instance.ViewController.FormFactorChanged -= OnFormFactorChanged;
            MainController.Instance.ViewController.FormFactorChanged += OnFormFactorChanged;
            OnFormFactorChanged(null, null);
            Keyboard.Focus(DefaultScanButton);
        }

    }
}
