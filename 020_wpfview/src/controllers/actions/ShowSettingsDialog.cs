/*
 * Opens the application settings dialog modally over the main window, or a welcome dialog instead
 * when the main page style is not RENBELIX. A static flag shared by all instances is raised while
 * Execute runs, so CanExecute on every instance returns false while one dialog is showing. The tab
 * to open comes from the constructor when one is given; otherwise it comes from the page currently
 * shown in navigation. An optional close callback runs once after the settings dialog closes.
 */
using PelviMex;
using PelviMex.AddOn;

using meldanix.interfaces;
using meldanix.controllers;
using meldanix.models.properties;
using meldanix.controllers.actions;

using wpfview.views.helpers;
using wpfview.views.windows.dialogs;
using wpfview.views.windows.main;
using meldanix.controllers.actions.utility;

namespace wpfview.controllers.actions
{
    internal sealed class ShowSettingsDialog : ActionForUIElementBase
    {
        /// <summary>
        /// Tab to open; when null, Execute picks the tab from the current navigation state instead.
        /// </summary>
        private readonly IProcessUniqueIdentification openToTab;
        private readonly string scrollToSection;
        private readonly bool onlyOkButton;
        /// <summary>
        /// Static, so every instance shares it; Execute sets it at the start and clears it at the
        /// end, and CanExecute reads it.
        /// </summary>
        private static bool _isDialogOpen = false;
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ShowSettingsDialog));
        /// <summary>
        /// Holds the optional close callback; combining in a null delegate leaves it null, so
        /// nothing is raised later.
        /// </summary>
        private event ExecuteOperationDelegate dialogCloseEvent;

        public ShowSettingsDialog()
        {
            HeaderString = MeldanixLocalization.GetString("ApplicationSettings.title");
        }

        private ShowSettingsDialog(IProcessUniqueIdentification opentoTab)
            : this()
        {
            openToTab = opentoTab;
        }

        public ShowSettingsDialog(IProcessUniqueIdentification opentoTab, string scrolltoSection)
            : this()
        {
            openToTab = opentoTab;
            scrollToSection = scrolltoSection;
        }

        /// <summary>
        /// onlyOkButton stays false unless this overload or the next one is used, and only the
        /// string overload above sets scrollToSection.
        /// </summary>
        public ShowSettingsDialog(IProcessUniqueIdentification opentoTab, bool showOnlyOkButton)
            : this(opentoTab)
        {
            onlyOkButton = showOnlyOkButton;
        }

        public ShowSettingsDialog(IProcessUniqueIdentification opentoTab, bool showOnlyOkButton, ExecuteOperationDelegate closeEvent)
            : this(opentoTab, showOnlyOkButton)
        {
            dialogCloseEvent += closeEvent;
        }

        public override bool CanExecute()
        {
            return (!_isDialogOpen);
        }

        public override void Execute()
        {
            // Suppress showing this dialog if we're in service mode (service mode should not have a UI).
            if (PelviMex.Core.Instance.Configuration.HasCommandLineOption("service"))
            {
                LOG.Debug("Suppressing action to show Settings dialog because the UI is running in service mode");

                return;
            }

            // Set only after the service-mode check, so a suppressed run leaves CanExecute
            // unaffected.
            _isDialogOpen = true;

            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.RENBELIX)
            {
                string incToken = MainController.Instance.ViewController.NavigationManager.GetCurrentState().ToString();

                // The segment after the first ':' or ';' names the current page, so the state
                // string must contain one of these separators; for example "Page:Notifications;x"
                // splits into "Page", "Notifications" and "x", giving "Notifications".
                incToken = incToken.Split(':', ';')[1];

                IProcessUniqueIdentification idUsed = MainController.Instance.Core.AddOnLoader.AttemptGetIdFromClassName(GetAddonFromSimpleName(incToken));

                // With an explicit tab, the first-run argument is true only when the data store
                // holds exactly "true" for IsFirstRunFlow; the tab derived from navigation always
                // passes false.
                var settingsDialogInstance = (openToTab != null) ?
                    new SettingsDialog(openToTab, scrollToSection, onlyOkButton, PelviMex.Core.Instance.DataStore.GetValue("IsFirstRunFlow") == "true") { Owner = System.Windows.Application.Current.MainWindow } :
                    new SettingsDialog(idUsed, scrollToSection, onlyOkButton, false) { Owner = System.Windows.Application.Current.MainWindow };

                RENBELIXWindow mainWindow = System.Windows.Application.Current.MainWindow as RENBELIXWindow;

                if (mainWindow != null)
                {
                    mainWindow.ApplyDarkLayer();
                }
                
                // Tracking data naming the dialog is submitted before ShowDialog, which blocks
                // until the dialog closes.
                Core.Instance.DataRedistributor.SubmitData(new RawTrackingData(
                    TrackingInfoProvider.ProvideViewTrackingString(settingsDialogInstance.Name)));

                settingsDialogInstance.ShowDialog();

                if (mainWindow != null)
                {
                    mainWindow.RemoveDarkLayer();
                }

                // Raised only in this branch and then cleared, so the callback runs at most once
                // per instance.
                if (dialogCloseEvent != null)
                {
                    dialogCloseEvent();
                    dialogCloseEvent = null;
                }
            }
            else
            {
                InceptionWindow mainWindow = System.Windows.Application.Current.MainWindow as InceptionWindow;

                if (mainWindow != null)
                {
                    mainWindow.ApplyDarkLayer();
                }

                IncWelcomeDialog welcomeDialog = new IncWelcomeDialog();
                welcomeDialog.ShowDialog();

                if (mainWindow != null)
                {
                    mainWindow.RemoveDarkLayer();
                }
            }

            _isDialogOpen = false;
        }

        /// <summary>
        /// Maps the page segment to an add-on class name; "Notifications" and "Checkup" have
        /// entries, and any other name gives null.
        /// </summary>
        private static string GetAddonFromSimpleName(string simple)
        {
            switch (simple)
            {
                case "Notifications":
                    return "AlertsSettingsPaneAddOn";
                case "Checkup":
                    return "PcCheckupSettingsPaneAddOn";
                default:
                    return null;
            }
        }
    }
}
