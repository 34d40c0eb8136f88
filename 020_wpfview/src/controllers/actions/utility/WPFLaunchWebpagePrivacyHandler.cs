/*
 * Decides whether a web page or network action may go ahead under the user's internet-access
 * consent, and shows a modal consent dialog when access is not enough. Both public checks allow
 * everything unless the customization manager reports IsTorritix. ConstructBRD stores the user's
 * answer in the internet access settings, either permanently or for this time only, and tracks the
 * choice in isTemporaryOptIn for IsTemporaryOptIn. Its terms-and-conditions link uses
 * DismissWindowAndLaunchDialog to close the dialog and open a settings dialog whose callback runs
 * a new modal prompt for the same action and direction.
 */
using System.Linq;
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.controllers.actions.utility;
using meldanix.interfaces;
using meldanix.models.properties;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.Internet;
using wpfview.views.helpers;
using wpfview.views.windows.dialogs;
using wpfview.views.windows.main;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
namespace wpfview.controllers.actions.utility
{
    class WPFLaunchWebpagePrivacyHandler : ILaunchWebpagePrivacyConsentHandler
    {
        /// <summary>
        /// Only ConstructBRD sets this: true after a "just this time" choice, false after a
        /// permanent choice or a refusal. The error dialog leaves it unchanged.
        /// </summary>
        bool isTemporaryOptIn;

        private static readonly MeldanixLog Log = MeldanixLog.GetLogger(typeof(WPFLaunchWebpagePrivacyHandler));

        /// <summary>
        /// Checks download access only. A dialog appears only when IsTorritix and
        /// SHOW_PRIVACY_DIALOG_ON_PROXY both hold, and its answer becomes the result.
        /// </summary>
        public bool ShouldLaunchWebpage()
        {
            if (MainController.Instance.CustomizationManager.IsTorritix)
            {
                // Show the BRD only if we have no unrestricted download access and SHOW_PRIVACY_DIALOG_ON_PROXY is true
                if (MainController.Instance.Core.Internet.Access.DownloadLevelAllowed != InternetAccessDownloadLevel.Unrestricted &&
                        AppSetting.SHOW_PRIVACY_DIALOG_ON_PROXY.BoolValue)
                {
                    // The check-for-updates delegate is not run here. ConstructBRD passes it only
                    // to the terms link, and the re-prompt that link opens receives it.
                    return ConstructBRD("download", () => Core.Instance.ActionManager.Execute(Core.Instance.ActionFactory.CreateCheckForUpdates()));
                }
                return true;
            }
            return true;
        }

        public bool ShouldLaunchAction(string accessDirection, ExecuteOperationDelegate action)
        {
            if (!MainController.Instance.CustomizationManager.IsTorritix) 
                return true;

            // In service mode every direction is refused before any dialog can appear.
            if (Core.Instance.Configuration.HasCommandLineOption("service"))
            {
                Log.Debug("Suppressing launching of web pages because the UI is running in service mode");
                return false;
            }

            // Upload access is too low below Full; download access is too low at any level other
            // than Unrestricted. No other direction string is ever too low, so "error" reaches the
            // error dialog and an unknown string returns true.
            bool uploadAccessInsufficient = accessDirection == "upload"
                            && Core.Instance.Internet.Access.UploadLevelAllowed < InternetAccessUploadLevel.Full;

            bool downloadAccessInsufficient = accessDirection == "download"
                            && !(MainController.Instance.Core.Internet.Access.DownloadLevelAllowed == InternetAccessDownloadLevel.Unrestricted);

            if ( uploadAccessInsufficient || downloadAccessInsufficient)
            {
                return ConstructBRD(accessDirection, action);
            }
            else if (accessDirection == "error")
            {
                return ConstructErrorBRD();
            }
            return true;
        }

        /// <summary>
        /// Offers TRYAGAIN and REMINDMELATER buttons with no radio options. It returns true only
        /// when the selected output is TRYAGAIN, so every other outcome counts as remind me later.
        /// </summary>
        private static bool ConstructErrorBRD()
        {
            var radioButtons = new System.Collections.Generic.List<RENBELIXMessageDialog.DialogOption>();
            var buttons = new System.Collections.Generic.List<RENBELIXMessageDialog.DialogOption>
                          {
                              new RENBELIXMessageDialog.DialogOption("TRYAGAIN", MeldanixLocalization.GetString("ui.button.tryagain"), true),
                              new RENBELIXMessageDialog.DialogOption("REMINDMELATER", MeldanixLocalization.GetString("ui.button.remindmelater"))
                          };

            var messageText = new AccessibleTextBlock();
            messageText.Text = MeldanixLocalization.GetString("ui.brd.message.problem.connecting");
            messageText.Inlines.Add(System.Environment.NewLine);

            Log.Debug("Showing blue ribbon dialog to enable internet access.");
            var dialog = new RENBELIXMessageDialog(MeldanixLocalization.GetString("shortTitle"), messageText, RENBELIXMessageDialog.InputType.RadioButton, radioButtons, buttons, System.Windows.Controls.Orientation.Vertical, "ModalErrorMessageDialog");

            // The dialog takes the main window's width and sits 60 device pixels below its
            // top-left corner; dividing the screen coordinates by the DPI factor converts them.
            // Example: location (200, 300) at factor 1.5 gives Top 240 and Left about 133.
            var window = (System.Windows.Application.Current.MainWindow);
            System.Windows.Point location = window.PointToScreen(new System.Windows.Point(0, 0));
            dialog.Width = window.RenderSize.Width;
            dialog.Top = (location.Y + 60) / HDPIUtility.WPFDPIScalingFactor.Y;
            dialog.Left = location.X / HDPIUtility.WPFDPIScalingFactor.X;

            // The dark layer is applied only to a RENBELIXWindow and removed after ShowDialog
            // returns, since ShowDialog blocks until the dialog closes.
            var renbelixWindow = window as RENBELIXWindow;
            if (renbelixWindow != null)
                renbelixWindow.ApplyDarkLayer();

            Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(TrackingInfoProvider.ProvideViewTrackingString("ModalErrorMessageDialog")));
            dialog.ShowDialog();

            if (renbelixWindow != null)
                renbelixWindow.RemoveDarkLayer();

            if (dialog.SelectedOutputOption == "TRYAGAIN")
            {
                Log.Debug("User selected Try Again");
                return true;
            }
            Log.Debug("User Selected Remind Me Later");
            return false;
        }

        private bool ConstructBRD(string accessDirection, ExecuteOperationDelegate action)
        {
            var radioButtons = new System.Collections.Generic.List<RENBELIXMessageDialog.DialogOption>();
            var buttons = new System.Collections.Generic.List<RENBELIXMessageDialog.DialogOption>
                          {
                              new RENBELIXMessageDialog.DialogOption("OK", MeldanixLocalization.GetString("MessageBox.OK"), true),
                              new RENBELIXMessageDialog.DialogOption("CANCEL", MeldanixLocalization.GetString("MessageBox.CANCEL"))
                          };

            radioButtons.Add(new RENBELIXMessageDialog.DialogOption("EnableForever", MeldanixLocalization.GetString("ui.brd.option.always"), false));
            radioButtons.Add(new RENBELIXMessageDialog.DialogOption("EnableJustThisTime", MeldanixLocalization.GetString("ui.brd.option.justthistime"), true));


            var termsAndConditionsLink = new AccessibleHyperlink(new System.Windows.Documents.Run(MeldanixLocalization.GetString("ui.link.termsandconditions")));

            // The link's action needs the dialog, which does not exist yet, so SetDialogToClose is
            // called after the dialog is built and before it is shown.
            var linkAction = new DismissWindowAndLaunchDialog();
            termsAndConditionsLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(linkAction), termsAndConditionsLink);
            termsAndConditionsLink.Click += delegate(object sender, System.Windows.RoutedEventArgs e)
            {
                ElementTagHelper.ExecuteActionOfTaggedElement(termsAndConditionsLink);
            };

            var messageText = new AccessibleTextBlock();
            // Upload requests use the hardware-failure message key; every other direction uses the
            // refresh-click key.
            messageText.Text = MeldanixLocalization.GetString(accessDirection == "upload" ? "ui.brd.message.hardwarefailure" : "ui.brd.message.refreshclick");
            messageText.Inlines.Add(System.Environment.NewLine);
            messageText.Inlines.Add(termsAndConditionsLink);

            Log.Debug("Showing blue ribbon dialog to enable internet access.");
            var dialog = new RENBELIXMessageDialog(MeldanixLocalization.GetString("shortTitle"), messageText, RENBELIXMessageDialog.InputType.RadioButton, radioButtons, buttons, System.Windows.Controls.Orientation.Vertical, "ModalConsentMessageDialog");

            linkAction.SetDialogToClose(dialog, action, accessDirection);

            var window = (System.Windows.Application.Current.MainWindow);
            System.Windows.Point location = window.PointToScreen(new System.Windows.Point(0, 0));
            dialog.Width = window.RenderSize.Width;
            dialog.Top = (location.Y + 60) / HDPIUtility.WPFDPIScalingFactor.Y;
            dialog.Left = location.X / HDPIUtility.WPFDPIScalingFactor.X;

            var renbelixWindow = window as RENBELIXWindow;
            if (renbelixWindow != null)
                renbelixWindow.ApplyDarkLayer();

            Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(TrackingInfoProvider.ProvideViewTrackingString("ModalConsentMessageDialog")));
            dialog.ShowDialog();

            if (renbelixWindow != null)
                renbelixWindow.RemoveDarkLayer();

            // With EnableForever, OK sets a permanent Local opt-in: uploads go to Full, or
            // downloads go to Unrestricted with marketing content on. With EnableJustThisTime, OK
            // sets a Temporary download opt-in, changes nothing for uploads, and marks the opt-in
            // as temporary. With neither selected, the method still returns true.
            if (dialog.SelectedOutputOption == "OK")
            {
                Log.Debug("User selected OK to allow internet access.");
                if (dialog.SelectedInputOptions.OfType<string>().Any(str => str == "EnableForever"))
                {
                    Log.Debug("User checked the EnableForever radio button.");
                    if (accessDirection == "upload")
                        MainController.Instance.Core.Internet.Access.SetOptInToUploads(InternetAccessUploadLevel.Full, AccessChangeSource.Local);
                    else
                    {
                        MainController.Instance.Core.Internet.Access.SetOptInToDownloads(InternetAccessDownloadLevel.Unrestricted, AccessChangeSource.Local);
                        MainController.Instance.Core.Internet.Access.DownloadMarketingContent = true;
                    }
                    isTemporaryOptIn = false;
                }
                else if (dialog.SelectedInputOptions.OfType<string>().Any(str => str == "EnableJustThisTime"))
                {
                    Log.Debug("User checked the EnableJustThisTime radio button.");
                    if (accessDirection != "upload")
                        MainController.Instance.Core.Internet.Access.SetOptInToDownloads(InternetAccessDownloadLevel.Unrestricted, AccessChangeSource.Temporary);

                    isTemporaryOptIn = true;
                }
                else
                {
                    Log.Debug("Attempting to load the protected public key.");
                    var isReady = MainController.Instance.Tonopah.IsReady;
                }
                return true;
            }
            else
            {
                // Any output other than OK is a refusal and clears the temporary flag.
                Log.Debug("User did not opt in to internet access.");
                isTemporaryOptIn = false;
                return false;
            }
        }

        public bool IsTemporaryOptIn()
        {
            return isTemporaryOptIn;
        }
    }

    /// <summary>
    /// Closes a consent dialog and opens the settings dialog on a personalization settings pane,
    /// passing ReLaunchBRD as its callback. SetDialogToClose must be called before Execute, because
    /// the fields start null and Execute closes the stored dialog.
    /// </summary>
    public class DismissWindowAndLaunchDialog : ActionForUIElementBase
    {
        private string AccessDirection;
        private ExecuteOperationDelegate Action;
        private RENBELIXMessageDialog Dialog;

        public void SetDialogToClose(RENBELIXMessageDialog dialog, ExecuteOperationDelegate action, string accessDirection)
        {
            this.Dialog = dialog;
            this.AccessDirection = accessDirection;
            this.Action = action;
        }

        public override void Execute()
        {
            this.Dialog.Close();

            var dialogAction =
                meldanix.controllers.MainController.Instance.ViewController.ActionFactory.CreateShowSettingsDialog(
                    new StringToIProcessUniqueIdentification(
                        "PelviMex.AddOns.Renbelix.Categories.Settings.PersonalizationSettingsPaneAddOn"), true,
                    ReLaunchBRD);

            meldanix.controllers.MainController.Instance.ActionManager.ExecuteWithoutTracking(dialogAction);
        }

        /// <summary>
        /// Builds a new modal prompt from the stored action and direction, so the consent question
        /// can be asked again.
        /// </summary>
        void ReLaunchBRD()
        {
            var modalPrompt = Core.Instance.ActionFactory.CreateModalPrompt(Action, AccessDirection);
            Core.Instance.ActionManager.Execute(modalPrompt);
        }

        public override bool CanExecute()
        {
            return true;
        }
    }
}
