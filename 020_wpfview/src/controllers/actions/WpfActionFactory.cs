/*
 * Builds the WPF implementations of the application's actions for the shared action factory
 * contract. Most page actions pass through CreateShowPCCheckupWithAction,
 * CreateShowSupportPageWithAction or CreateShowBackupPage. These read the main page style setting
 * at call time: under RENBELIX the page action is wrapped in a ShowSubPage bound to a fixed link
 * panel add-on, and otherwise it is handled without that wrapper. Actions that open web pages or
 * check for updates each get a new WPFLaunchWebpagePrivacyHandler. A few requests have no view
 * here and yield an ErrorAction.
 */
using System;
using System.Collections.Generic;

using PelviMex;
using PelviMex.Actions;
using PelviMex.AddOn;

using meldanix.models.properties;
using meldanix.models.script;
using meldanix.controllers.actions;
using meldanix.controllers.actions.utility;
using meldanix.controllers.actions.pagenav;

using wpfview.controllers.actions.decorator;
using wpfview.controllers.actions.pagenav;
using wpfview.controllers.actions.utility;

using System.Windows.Controls;
using wpfview.views.windows.dialogs;

namespace wpfview.controllers.actions
{
    internal class WpfActionFactory : ActionFactory
    {
        #region Base ActionFactory Methods

        #region no-parent actions

        /// <summary>
        /// Passes every argument straight to the modal action, which can execute only under the
        /// RENBELIX page style.
        /// </summary>
        public override IAction CreateInformationModal(bool maximizeButtonVisible, string title, string name,
            string cancelButtonText, System.Windows.UIElement content)
        {
            return new CreateInformationModalAction(maximizeButtonVisible, title, name,
                cancelButtonText, content);
        }

        /// <summary>
        /// Buttons and callbacks pair up by position, and the action refuses to show when their
        /// counts differ; selectedButtonIndex picks the button flagged as selected.
        /// </summary>
        public override IAction CreateModalPrompt(string title,
            string message,
            IEnumerable<KeyValuePair<string, string>> buttons,
            IEnumerable<ExecuteOperationDelegate> callbacks,
            int selectedButtonIndex = 0)
        {
            return new CustomButtonsModalPromptAction(title, message, buttons, callbacks, selectedButtonIndex);
        }

        public override IAction CreateLaunchWebPageAndCopyToClipboard(string url, string couponCode)
        {
            //open a webpage and copy a value to the clipboard
            return new LaunchWebPageAndCopyToClipboard(url, couponCode, 
                new WPFLaunchWebpagePrivacyHandler());
        }

        /// <summary>
        /// Disk utility pages go through the PC checkup wrapper, so under RENBELIX they appear
        /// inside the PC checkup link panel.
        /// </summary>
        public override IAction CreateShowDiskUtilityAppPage()
        {
            return CreateShowPCCheckupWithAction(new ShowDiskUtilityAppPage());
        }

        public override IAction CreateShowDiskUtilityAppPage(string driveToSelect)
        {
            return CreateShowPCCheckupWithAction(new ShowDiskUtilityAppPage(driveToSelect));
        }

        public override IAction CreateShowPerformanceAndConfigurationHistoryPage()
        {
            return CreateShowPCCheckupWithAction(new ShowPerformanceAndConfigurationHistoryPage());
        }

        public override IAction CreateShowPerformanceAndConfigurationHistoryPage(bool goToRecentHardwareScan)
        {
            return CreateShowPCCheckupWithAction(new ShowPerformanceAndConfigurationHistoryPage(goToRecentHardwareScan));
        }

        public override IAction CreateShowPerformanceAndConfigurationHistoryPage(DateTime time)
        {
            return CreateShowPCCheckupWithAction(new ShowPerformanceAndConfigurationHistoryPage(time));
        }

        /// <summary>
        /// Returned unwrapped, so this page is never placed in a sub page link panel, whatever the
        /// page style.
        /// </summary>
        public override IAction CreateShowSystemInformationPage()
        {
            return new ShowAdvancedSystemInformationPage();
        }

        public override IAction CreateShowSystemInformationPage(string section)
        {
            return new ShowAdvancedSystemInformationPage(section);
        }

        /// <summary>
        /// Builds the same page as CreateShowPerformanceAndConfigurationHistoryPage but without the
        /// PC checkup wrapper.
        /// </summary>
        public override IAction CreateShowScanHistoryReportPage()
        {
            return new ShowPerformanceAndConfigurationHistoryPage();
        }

        public override IAction CreateShowScriptConfirmationPage()
        {
            return CreateShowPCCheckupWithAction(new ShowScriptConfirmationPage());
        }

        public override IAction CreateShowScriptEditorConfirmationPage()
        {
            return new ShowScriptEditorConfirmationPage();
        }
        #endregion

        #region Direct parent actions
        /// <summary>
        /// No diagnostic page exists in this view; an ErrorAction that receives the method name is
        /// returned instead.
        /// </summary>
        public override IAction CreateShowDiagnosticPage()
        {
            return new ErrorAction("CreateShowDiagnosticPage");
        }

        /// <summary>
        /// ShowSettingsPage chooses the settings page action from the current main page style.
        /// </summary>
        public override IAction CreateShowApplicationSettingsPage()
        {
            return ShowSettingsPage.OfMainPageStyle();
        }

        public override IAction CreateSetIsIgnored(IProcessUniqueIdentification id, bool value)
        {
            return new SetIsIgnored(id, value);
        }

        public override IAction CreateSetIsIgnored(IIgnoreable ignoreable, bool value)
        {
            return new SetIsIgnored(ignoreable, value);
        }

        public override IAction CreateSetDismissFlag(IProcessUniqueIdentification id, bool value)
        {
            return new SetDismissFlag(id, value);
        }

        /// <summary>
        /// As with the diagnostic page, no view exists, so an ErrorAction named after the method is
        /// returned.
        /// </summary>
        public override IAction CreateShowApplicationSettingsPageAtIMS()
        {
            return new ErrorAction("CreateShowApplicationSettingsPageAtIMS");
        }

        /// <summary>
        /// Accepts "name|description|tries". For example, "Scan|Quick scan|3" gives name "Scan",
        /// description "Quick scan" and 3 tries. "Scan" alone gives a null description and 1 try. A
        /// third part that is not an int, as in "Scan|Quick|x", also gives 1 try, and any parts
        /// after the third are ignored.
        /// </summary>
        public override IAction CreateShowScriptRunningPage(string scriptName)
        {
            string[] splitString = scriptName.Split('|');

            string description = null;
            int numberOfTries = 1;

            if (splitString.Length > 1)
            {
                description = splitString[1];
                scriptName = splitString[0];
            }

            if (splitString.Length > 2)
            {
                int numOfTries;

                numberOfTries = int.TryParse(splitString[2], out numOfTries) ? numOfTries : 1;
            }

            return CreateShowPCCheckupWithAction(new ShowScriptRunningPage(scriptName, description, numberOfTries));
        }

        /// <summary>
        /// Not an override, so callers reach this and the other non-override overloads only through
        /// a WpfActionFactory reference such as Get.
        /// </summary>
        public IAction CreateShowScriptRunningPage(string scriptName, string description)
        {
            return CreateShowPCCheckupWithAction(new ShowScriptRunningPage(scriptName, description));
        }

        public IAction CreateShowScriptRunningPage(UIScriptContainer container)
        {
            return CreateShowPCCheckupWithAction(new ShowScriptRunningPage(container));
        }

        public override IAction CreateShowScriptRunningPage(Dictionary<string, object> arguments)
        {
            return CreateShowPCCheckupWithAction(new ShowScriptRunningPage(arguments));
        }

        public IAction CreateShowScriptResultPage(UIScriptContainer container)
        {
            return CreateShowPCCheckupWithAction(new ShowScriptResultPage(container));
        }

        public IAction CreateShowScriptResultPage(Dictionary<string, object> arguments)
        {
            return CreateShowPCCheckupWithAction(new ShowScriptResultPage(arguments));
        }

        /// <summary>
        /// Not wrapped for PC checkup, unlike the other script running overloads.
        /// </summary>
        public override IAction CreateShowScriptRunningPageFromDeviceGuid(string deviceGuid)
        {
            return new RunScriptFromDeviceGuid(deviceGuid);
        }

        public IAction CreateShowScriptRunningPageFromDeviceGuid(Dictionary<string, object> arguments)
        {
            return new RunScriptFromDeviceGuid(arguments);
        }

        public override IAction CreateShowAboutDialog()
        {
            return new ShowAboutDialog();
        }

        public override IAction CreateShowActionItemAddOn(string category, string addOnName)
        {
            return new ShowActionItemAddOn(category, addOnName);
        }

        public override IAction CreateShowHomePage()
        {
            return new ShowHomePage();
        }

        #endregion

        #region Subpage action

        /// <summary>
        /// Returns the core's registered factory cast to this type; the cast yields null when a
        /// factory of another type is registered.
        /// </summary>
        public static WpfActionFactory Get
        {
            get
            {
                return PelviMex.Core.Instance.ActionFactory as WpfActionFactory;
            }
        }

        /// <summary>
        /// Reads the page style on every call, so a change to the setting affects actions built
        /// afterwards but not ones already built.
        /// </summary>
        public override IAction CreateShowPCCheckupWithAction(PelviMex.Actions.IPageAction pageAction)
        {
            IAction retVal;

            if (PageStyle.RENBELIX != AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>())
            {
                retVal = pageAction;
            }
            else
            {
                // The link panel is identified by its full add-on class name through
                // StringToIProcessUniqueIdentification.
                retVal = new ShowSubPage(new StringToIProcessUniqueIdentification(
                    "PelviMex.AddOns.Renbelix.LinkPanels.PCCheckupSubLinkPanelAddOn"), pageAction);
            }

            return retVal;
        }

        public override IAction CreateSubPageSimple(string name, PelviMex.Actions.SubpageUpdates update, string header)
        {
            return new SubpageSimple(name, update, header);
        }

        /// <summary>
        /// The header string is ignored and the page action is returned unchanged.
        /// </summary>
        public override IAction CreateShowSubHeaderWithAction(PelviMex.Actions.IPageAction pageAction, string headerString)
        {
            return pageAction;
        }

        public override IAction CreateShowPCCheckupPage()
        {
            return CreateShowPCCheckupWithAction(new ShowPCCheckupPage());
        }

        /// <summary>
        /// Delegates with an empty argument dictionary, so the fixes page gets no preset arguments.
        /// </summary>
        public override IAction CreateShowSystemFixesPage()
        {
            return CreateShowSystemFixesPage(new Dictionary<string, object>());
        }

        public override IAction CreateShowSystemFixesPage(Dictionary<string, object> arguments)
        {
            return CreateShowPCCheckupWithAction(new ShowSystemFixesPage(arguments));
        }

        public override IAction CreateShowPCCheckupToolsPage()
        {
            return CreateShowPCCheckupWithAction(new ShowPCCheckupToolsPage());
        }

        private static IAction CreateShowSupportPageWithAction(PelviMex.Actions.IPageAction pageAction)
        {
            IAction retVal;

            if (PageStyle.RENBELIX != AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>())
            {
                retVal = pageAction;
            }
            else
            {
                retVal = new ShowSubPage(new StringToIProcessUniqueIdentification(
                    "PelviMex.AddOns.Renbelix.LinkPanels.SupportSubLinkPanelAddOn"), pageAction);
            }

            return retVal;
        }

        /// <summary>
        /// Outside RENBELIX a plain ShowSupportPage is returned; under RENBELIX the product support
        /// add-on page opens with the "ProductSupportItem" sub link, inside the support link panel.
        /// </summary>
        public override IAction CreateShowSupportPage()
        {
            if (PageStyle.RENBELIX != AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>())
            {
                IAction retVal = new ShowSupportPage();
                return retVal;
            }
            return CreateShowSupportPage(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.Pages.Support.ProductSupportPageAddOn"), @"ProductSupportItem");
        }

        public override IAction CreateShowSupportPage(IProcessUniqueIdentification subPageId, string subLinkPanelId)
        {
            // Builds the add-on page under the "GetHelp" link panel button and then applies the
            // support wrapper.
            return CreateShowSupportPageWithAction(CreateShowPageAddOn(subPageId, "GetHelp", subLinkPanelId) as PelviMex.Actions.IPageAction);
        }

        /// <summary>
        /// Works like the support overload but uses the "BackupAndRecovery" link panel button.
        /// </summary>
        public override IAction CreateShowBackupPage(IProcessUniqueIdentification subPageId, string subLinkPanelId)
        {
            return CreateShowBackupPage(CreateShowPageAddOn(subPageId, "BackupAndRecovery", subLinkPanelId) as PelviMex.Actions.IPageAction);
        }

        /// <summary>
        /// Unlike the PC checkup and support wrappers, this returns null outside RENBELIX instead
        /// of the page action, so callers must handle a null action.
        /// </summary>
        public override IAction CreateShowBackupPage(PelviMex.Actions.IPageAction pageAction)
        {
            IAction retVal = null;

            if (PageStyle.RENBELIX != AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>())
            {
                retVal = null;
            }
            else
            {
                retVal = new ShowSubPage(new StringToIProcessUniqueIdentification(
                    "PelviMex.AddOns.Renbelix.LinkPanels.BackupSubLinkPanelAddOn"), pageAction);
            }

            return retVal;
        }

        /// <summary>
        /// All three overloads build a ShowSettingsDialog; this one leaves scrollToSection null,
        /// and the string overload below leaves the OK-only flag false.
        /// </summary>
        public override IAction CreateShowSettingsDialog(IProcessUniqueIdentification opentoTab, bool onlyShowOkButton)
        {
            return new ShowSettingsDialog(opentoTab, onlyShowOkButton);
        }

        public override IAction CreateShowSettingsDialog(IProcessUniqueIdentification opentoTab, bool onlyShowOkButton,
            ExecuteOperationDelegate closeEvent)
        {
            return new ShowSettingsDialog(opentoTab, onlyShowOkButton, closeEvent);
        }

        public override IAction CreateShowSettingsDialog(IProcessUniqueIdentification opentoTab, string scrollToSection)
        {
            return new ShowSettingsDialog(opentoTab, scrollToSection);
        }

        #endregion

        #region Actions of their own

        /// <summary>
        /// This overload does not suppress dialogs.
        /// </summary>
        public override IAction CreateLaunchWebPage(string url)
        {
            return new LaunchWebPage(url, false, new WPFLaunchWebpagePrivacyHandler());
        }

        public override IAction CreateLaunchWebPage(string url, bool suppressDialogs)
        {
            return new LaunchWebPage(url, suppressDialogs, new WPFLaunchWebpagePrivacyHandler());
        }

        /// <summary>
        /// Passes null as the cancellation callback.
        /// </summary>
        public override IAction CreateModalPrompt(ExecuteOperationDelegate actionToExecute, string accessDirection)
        {
            return CreateModalPrompt(null, actionToExecute, accessDirection);
        }

        public override IAction CreateModalPrompt(ExecuteOperationDelegate onUpdateCancelled,
            ExecuteOperationDelegate actionToExecute,
            string accessDirection)
        {
            return new CreateBRDAndLaunchAction(new WPFLaunchWebpagePrivacyHandler(), onUpdateCancelled,
                actionToExecute, accessDirection);
        }

        public override IAction CreateCheckForUpdates()
        {
            return new CheckForUpdates(new WPFLaunchWebpagePrivacyHandler());
        }

        public override IAction CreateCheckForUpdates(ExecuteOperationDelegate onUpdateCancelled)
        {
            return new CheckForUpdates(new WPFLaunchWebpagePrivacyHandler(), onUpdateCancelled);
        }

        public override IAction CreateShowCategoryAddOnPage(IProcessUniqueIdentification addOnId)
        {
            return new ShowCategoryAddOnPage(addOnId);
        }

        public override IAction CreateShowPrivacyDialog(bool enableInternetAccess)
        {
            return new ShowPrivacyNotice(true, enableInternetAccess);
        }

        public override IAction CreateShowConfirmationForAction(string title, string message, IAction action)
        {
            return new ShowConfirmationForAction(title, message, action);
        }

        public override IAction CreateShowBSODTroubleShooterPage()
        {
            return CreateShowPCCheckupWithAction(new ShowBsodTroubleshooter());
        }

        public override IAction CreateShowFixActionPage(IEnumerable<PelviMex.AddOn.ISoftwareDiagResult> results, IEnumerable<string> issuesToFix)
        {
            return new ShowFixActionPage(results, issuesToFix);
        }

        public override IAction CreateShowFixActionResultsPage(IEnumerable<ISoftwareDiagResult> results)
        {
            return new ShowFixActionResultsPage(results);
        }

        public override IAction CreateModalPrompt(string title, string message, PelviMex.View.MELDANIXMessageBoxOption options, IEnumerable<ExecuteOperationDelegate> callbacks)
        {
            return new ModalPromptAction(title, message, options, callbacks);
        }

        /// <summary>
        /// Only RENBELIX has link panels, so any other style gets an ErrorAction.
        /// </summary>
        public override IAction CreateShowSubPageWithLinkPanel(IProcessUniqueIdentification subPageId, IProcessUniqueIdentification linkPanelId,
            string linkPanelButton, string subLinkPanelButton, IProcessUniqueIdentification addOnId)
        {
            if (PageStyle.RENBELIX != AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>())
            {
                return new ErrorAction();
            }
            else
            {
                // The CreateShowPageAddOn result is used only if it is a ShowPageAddOn, because
                // AddOnId must be set on it; anything else gives an ErrorAction.
                meldanix.controllers.actions.pagenav.ShowPageAddOn localAction = CreateShowPageAddOn(subPageId, linkPanelButton, subLinkPanelButton) as meldanix.controllers.actions.pagenav.ShowPageAddOn;

                if(localAction == null)
                {
                    return new ErrorAction();
                }

                localAction.AddOnId = addOnId;

                // The add-on page is shown inside the given link panel.
                return new ShowSubPage(linkPanelId, localAction);
            }
        }
        #endregion
        #endregion
    }
}
