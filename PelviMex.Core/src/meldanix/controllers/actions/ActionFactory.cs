/*
 * Gives every action request a default answer that a derived factory can override method by
 * method. Most methods ignore their arguments and return an ErrorAction carrying their own method
 * name. Page navigation, going back in history and exit build real actions instead. The
 * public-action and tweak hooks answer false or null. No state is kept here apart from
 * DriverAndDownloadsAction, which stays null until it is set.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using PelviMex;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.View;
using meldanix.controllers.actions.utility;

namespace meldanix.controllers.actions
{
    /// <summary>
    /// The program's action factory. Each user interface derives its own and overrides what it shows; a request
    /// for which the program has no action yet gets an ErrorAction naming it.
    /// </summary>
    public class ActionFactory : IActionFactory
    {
        public virtual bool DefinesPublicAction(Type type, PublicActionID publicActionId)
        {
            // Answers false for every type and id, so by default no public action is declared.
            return false;
        }

        public virtual IPublicAction CreatePublicAction(string key, string arguments)
        {
            // Returns null rather than an ErrorAction, so a caller must check before executing the
            // result.
            return null;
        }

        public virtual IAction CreateDeviceManager()
        {
            // The base answer does not vary between calls. Override this in a derived factory to
            // give the request a real action.
            return new ErrorAction("CreateDeviceManager");
        }

        public virtual IAction CreateRunStartMenuLink(string path, string link)
        {
            // Both CreateRunStartMenuLink overloads pass the same name, so the ErrorAction does
            // not record whether an exe was given.
            return new ErrorAction("CreateRunStartMenuLink");
        }

        public virtual IAction CreateRunStartMenuLink(string path, string link, string exe)
        {
            return new ErrorAction("CreateRunStartMenuLink");
        }

        public virtual IAction CreateDiskDefragmentationGui()
        {
            return new ErrorAction("CreateDiskDefragmentationGui");
        }

        public virtual IAction CreateLaunchWebPage(string url)
        {
            // The url is dropped. Like its two-argument overload further down, this gives an
            // ErrorAction carrying only the method name.
            return new ErrorAction("CreateLaunchWebPage");
        }

        public virtual IAction CreateLaunchWebPageAndCopyToClipboard(string url, string couponCode)
        {
            // Neither the url nor the coupon code reaches the ErrorAction.
            return new ErrorAction("CreateLaunchWebPageAndCopyToClipboard");
        }

        public virtual IAction CreateLaunchWebPageOrLocalResource(string url, string pathToLocal, bool onExternalMedia)
        {
            // The url, the local path and the external-media flag are all ignored.
            return new ErrorAction("CreateLaunchWebPageOrLocalResource");
        }

        public virtual IAction CreateShowDiskUtilityAppPage()
        {
            return new ErrorAction("CreateShowDiskUtilityAppPage");
        }

        public virtual IAction CreateShowDiskUtilityAppPage(string driveToSelect)
        {
            // Shares its name with the parameterless overload, so the drive to select leaves no
            // trace.
            return new ErrorAction("CreateShowDiskUtilityAppPage");
        }

        public virtual IAction CreateDiskCleanup()
        {
            return new ErrorAction("CreateDiskCleanup");
        }

        public virtual IAction CreateRunScreenSaver()
        {
            return new ErrorAction("CreateRunScreenSaver");
        }

        public virtual IAction CreateShowPerformanceAndConfigurationHistoryPage()
        {
            // Three overloads share this name, so the ErrorAction does not record whether a scan
            // flag or a time was asked for.
            return new ErrorAction("CreateShowPerformanceAndConfigurationHistoryPage");
        }

        public virtual IAction CreateShowPerformanceAndConfigurationHistoryPage(bool goToRecentHardwareScan)
        {
            return new ErrorAction("CreateShowPerformanceAndConfigurationHistoryPage");
        }

        public virtual IAction CreateShowPerformanceAndConfigurationHistoryPage(DateTime time)
        {
            return new ErrorAction("CreateShowPerformanceAndConfigurationHistoryPage");
        }

        public virtual IAction CreateShowSystemInformationPage()
        {
            return new ErrorAction("CreateShowSystemInformationPage");
        }

        public virtual IAction CreateShowSystemInformationPage(string section)
        {
            // The section argument is dropped, and both overloads give the same ErrorAction text.
            return new ErrorAction("CreateShowSystemInformationPage");
        }

        public virtual IAction CreateShowScriptRunningPage(string scriptName)
        {
            // Shares its name with the dictionary overload near the end, which also ignores its
            // argument.
            return new ErrorAction("CreateShowScriptRunningPage");
        }

        public virtual IAction CreateShowScriptRunningPageFromDeviceGuid(string deviceGuid)
        {
            return new ErrorAction("CreateShowScriptRunningPageFromDeviceGuid");
        }

        public virtual IAction CreateRunExternalToolAction(string name, string args)
        {
            return new ErrorAction("CreateRunExternalToolAction");
        }

        public virtual IAction CreateRunExternalToolAction(string name, string args, string startInDirectory)
        {
            return new ErrorAction("CreateRunExternalToolAction");
        }

        public virtual IAction CreateWindowsUpdate()
        {
            return new ErrorAction("CreateWindowsUpdate");
        }

        public virtual IAction CreateWindowsUpdateSettings()
        {
            return new ErrorAction("CreateWindowsUpdateSettings");
        }

        public virtual IAction CreateShowPrivacyDialog(bool enableInternetAccess)
        {
            // The enableInternetAccess flag is ignored.
            return new ErrorAction("CreateShowPrivacyDialog");
        }

        public virtual IAction CreatePrintersAndFaxesFolder()
        {
            return new ErrorAction("CreatePrintersAndFaxesFolder");
        }

        public virtual IAction CreateNetworkSharingCenter()
        {
            return new ErrorAction("CreateNetworkSharingCenter");
        }

        public virtual IAction CreateDefaultPrograms()
        {
            return new ErrorAction("CreateDefaultPrograms");
        }

        public virtual IAction CreateShareFolderWizard()
        {
            return new ErrorAction("CreateShareFolderWizard");
        }

        public virtual IAction CreateShowWindowOSHelp(string searchTerms)
        {
            // The search terms are ignored.
            return new ErrorAction("CreateShowWindowOSHelp");
        }

        public virtual IAction CreateShowHelpWindow()
        {
            return new ErrorAction("CreateShowHelpWindow");
        }

        public virtual IAction CreateRemoveNetworkShare(string shareName, bool suppressUI)
        {
            // The suppressUI flag makes no difference. The one-argument overload further down
            // gives the same ErrorAction.
            return new ErrorAction("CreateRemoveNetworkShare");
        }

        public virtual IAction CreateShowNetworkSharePropertySheet(string shareName)
        {
            // Shares its name with the overload that takes a background-thread flag.
            return new ErrorAction("CreateShowNetworkSharePropertySheet");
        }

        public virtual IAction CreateWindowsFirewall()
        {
            return new ErrorAction("CreateWindowsFirewall");
        }

        public virtual IAction CreateUserAccountControlPanel()
        {
            return new ErrorAction("CreateUserAccountControlPanel");
        }

        public virtual IAction CreateWindowsExperienceControlPanel()
        {
            return new ErrorAction("CreateWindowsExperienceControlPanel");
        }

        public virtual IAction CreateShowScriptConfirmationPage()
        {
            return new ErrorAction("CreateShowScriptConfirmationPage");
        }

        public virtual IAction CreateShowScriptEditorConfirmationPage()
        {
            return new ErrorAction("CreateShowScriptEditorConfirmationPage");
        }

        public virtual IAction CreateShowActionItemAddOn(string category, string addOnName)
        {
            // The category and add-on name are ignored.
            return new ErrorAction("CreateShowActionItemAddOn");
        }

        public virtual IAction CreateShowHomePage()
        {
            return new ErrorAction("CreateShowHomePage");
        }

        public virtual IAction CreateShowPageAddOn(IProcessUniqueIdentification pageId)
        {
            // A real page action: only the page id goes to ShowPageAddOn, without link panel
            // buttons.
            return new pagenav.ShowPageAddOn(pageId);
        }

        public virtual IAction CreateShowPageAddOn(IProcessUniqueIdentification pageId, string linkPanelButton, string subLinkPanelButton)
        {
            // Both link panel button names, null included, are passed through unchanged.
            return new pagenav.ShowPageAddOn(pageId, linkPanelButton, subLinkPanelButton);
        }

        public virtual IAction CreateShowPageAddOnWithAddOn(IProcessUniqueIdentification pageId, IProcessUniqueIdentification addonId, string linkPanelButton)
        {
            // No sub-link button is passed. The add-on id is set on the new action through the
            // object initializer after construction.
            return new pagenav.ShowPageAddOn(pageId, linkPanelButton, null) { AddOnId = addonId };
        }

        public virtual IAction CreateShowApplicationSettingsPage()
        {
            return new ErrorAction("CreateShowApplicationSettingsPage");
        }

        public virtual IAction CreateLaunchWindowsBackup()
        {
            return new ErrorAction("CreateLaunchWindowsBackup");
        }

        public virtual IAction CreateLaunchWindowsFileHistory()
        {
            return new ErrorAction("CreateLaunchWindowsFileHistory");
        }

        public virtual IAction CreateErrorAction(string message)
        {
            // Unlike the other methods, the ErrorAction carries the caller's message as given
            // rather than a method name.
            return new ErrorAction(message);
        }

        public virtual IAction CreateSetMessageViewed(IContextUniqueIdentification id, bool setViewFlag)
        {
            return new ErrorAction("CreateSetMessageViewed");
        }

        public virtual IAction CreateSetMessageViewed(string messageName, bool setViewFlag)
        {
            // Both CreateSetMessageViewed overloads pass one name, so the identifier form and the
            // flag are not recorded.
            return new ErrorAction("CreateSetMessageViewed");
        }

        public virtual IAction CreateSetDismissFlag(IProcessUniqueIdentification id, bool value)
        {
            return new ErrorAction("CreateSetDismissFlag");
        }

        public virtual IAction CreateSetIsIgnored(IProcessUniqueIdentification id, bool value)
        {
            return new ErrorAction("CreateSetIsIgnored");
        }

        public virtual IAction CreateSetIsIgnored(IIgnoreable ignoreable, bool value)
        {
            // Both CreateSetIsIgnored overloads give the same ErrorAction, whether an id or an
            // IIgnoreable was given.
            return new ErrorAction("CreateSetIsIgnored");
        }

        public virtual IAction CreateShowSubHeaderWithAction(IPageAction pageAction, string headerString)
        {
            // Neither the page action nor the header text reaches the ErrorAction.
            return new ErrorAction("CreateShowSubHeaderWithAction");
        }

        public virtual IAction CreateShowPCCheckupWithAction(IPageAction pageAction)
        {
            // The page action argument is ignored.
            return new ErrorAction("CreateShowPCCheckupWithAction");
        }

        public virtual IAction CreateShowPCCheckupPage()
        {
            return new ErrorAction("CreateShowPCCheckupPage");
        }

        public virtual IAction CreateShowSystemFixesPage()
        {
            return new ErrorAction("CreateShowSystemFixesPage");
        }

        public virtual IAction CreateShowPCCheckupToolsPage()
        {
            return new ErrorAction("CreateShowPCCheckupToolsPage");
        }

        public virtual IAction CreateShowSupportPage()
        {
            return new ErrorAction("CreateShowSupportPage");
        }

        public virtual IAction CreateSubPageSimple(string name, SubpageUpdates update, string header)
        {
            // The update value, the name and the header are ignored.
            return new ErrorAction("CreateSubPageSimple");
        }

        public virtual IAction CreateCheckForUpdates()
        {
            return new ErrorAction("CreateCheckForUpdates");
        }

        public virtual IAction CreateCheckForUpdates(ExecuteOperationDelegate OnUpdateCancelled)
        {
            // OnUpdateCancelled is neither stored nor called, so a caller waiting on it hears
            // nothing from the base factory.
            return new ErrorAction("CreateCheckForUpdates");
        }

        public virtual IAction CreateShowSettingsDialog(IProcessUniqueIdentification opentoTab, bool onlyShowOkButton)
        {
            // Three CreateShowSettingsDialog overloads share one name. The tab id and the other
            // options are dropped.
            return new ErrorAction("CreateShowSettingsDialog");
        }

        public virtual IAction CreateShowSettingsDialog(IProcessUniqueIdentification opentoTab, string scrollToSection)
        {
            return new ErrorAction("CreateShowSettingsDialog");
        }

        public virtual IAction CreateShowSettingsDialog(IProcessUniqueIdentification opentoTab, bool onlyShowOkButton, ExecuteOperationDelegate closeEvent)
        {
            // closeEvent is never called by the base answer.
            return new ErrorAction("CreateShowSettingsDialog");
        }

        public virtual IAction CreateInternetOptions()
        {
            return new ErrorAction("CreateInternetOptions");
        }

        public virtual IAction CreateNetworkConnections()
        {
            return new ErrorAction("CreateNetworkConnections");
        }

        public virtual IAction CreatePowerOptions()
        {
            return new ErrorAction("CreatePowerOptions");
        }

        public virtual IAction CreateSecurityCenter()
        {
            return new ErrorAction("CreateSecurityCenter");
        }

        public virtual IAction CreateShowDiagnosticPage()
        {
            return new ErrorAction("CreateShowDiagnosticPage");
        }

        public virtual IAction CreateShowEvritraPowerManager()
        {
            return new ErrorAction("CreateShowEvritraPowerManager");
        }

        public virtual IAction CreateLaunchZalneRiaSystemUpdate()
        {
            return new ErrorAction("CreateLaunchZalneRiaSystemUpdate");
        }

        public virtual IAction CreateLaunchMobileBroadbandConnect()
        {
            return new ErrorAction("CreateLaunchMobileBroadbandConnect");
        }

        public virtual IAction CreateLaunchAccessConnections()
        {
            return new ErrorAction("CreateLaunchAccessConnections");
        }

        /// <summary>
        /// The showAll flag is ignored.
        /// </summary>
        public virtual IAction CreateShowAlertsPage(bool showAll)
        {
            return new ErrorAction("CreateShowAlertsPage");
        }

        public virtual IAction CreateShowCategoryAddOnPage(IProcessUniqueIdentification addOnId)
        {
            // The add-on id is ignored.
            return new ErrorAction("CreateShowCategoryAddOnPage");
        }

        public virtual IAction CreateSystemRestoreWizard()
        {
            return new ErrorAction("CreateSystemRestoreWizard");
        }

        public virtual IAction CreateSystemRestoreSettings()
        {
            return new ErrorAction("CreateSystemRestoreSettings");
        }

        public virtual IAction CreateSystemRestoreCreateRestorePoint()
        {
            return new ErrorAction("CreateSystemRestoreCreateRestorePoint");
        }

        public virtual IAction CreateShowPageAddOn(IContextUniqueIdentification pageId, IContextUniqueIdentification headerContentId, Object headerOverlayImage, bool hideHeaderButtons, string linkPanelButton)
        {
            // Takes context-scoped ids. Unlike the process-scoped overloads that build
            // ShowPageAddOn actions, this one answers with an ErrorAction.
            return new ErrorAction("CreateShowPageAddOn");
        }

        public virtual IAction CreateShowApplicationSettingsPageAtIMS()
        {
            return new ErrorAction("CreateShowApplicationSettingsPageAtIMS");
        }

        public virtual IAction CreateRequestFingerprintInfoUpdate(ExecuteOperationDelegate onReload)
        {
            // onReload is never called by the base answer.
            return new ErrorAction("CreateRequestFingerprintInfoUpdate");
        }

        public virtual IAction CreateUpdateEvritraWarrantyInfoAction()
        {
            return new ErrorAction("CreateUpdateEvritraWarrantyInfoAction");
        }

        public virtual IAction CreateUpdateEvritraWarrantyInfoAction(ExecuteOperationDelegate onReload)
        {
            // Same name with or without onReload, and the callback is not called.
            return new ErrorAction("CreateUpdateEvritraWarrantyInfoAction");
        }

        public virtual IAction CreateSetCurrentIndex<TIndexType>(IProcessUniqueIdentification id, TIndexType currentIndex)
        {
            // The type argument is not recorded, so every index type gives the same ErrorAction
            // text.
            return new ErrorAction("CreateSetCurrentIndex");
        }

        public virtual IAction CreateRebootComputer()
        {
            return new ErrorAction("CreateRebootComputer");
        }

        public virtual IAction CreateSilentRebootComputer(string relaunchArguments)
        {
            // relaunchArguments are dropped, as are those of the two-argument
            // CreatePromptRebootComputer further down.
            return new ErrorAction("CreateSilentRebootComputer");
        }

        public virtual IAction CreateShowConfirmationForAction(string title, string message, IAction action)
        {
            // The wrapped action is neither run nor kept. The result is an ErrorAction, not the
            // given action.
            return new ErrorAction("CreateShowConfirmationForAction");
        }

        public virtual IAction CreateExitAction(bool showPrompt, MeldanixExitCode exitCode)
        {
            // A real exit action that carries the given exit code.
            return new ExitAction(showPrompt, exitCode);
        }

        public virtual IAction CreateExitAction(bool showPrompt)
        {
            // Leaves the exit code to ExitAction's own one-argument constructor.
            return new ExitAction(showPrompt);
        }

        public virtual IAction CreateRunUpdate()
        {
            return new ErrorAction("CreateRunUpdate");
        }

        public virtual IAction CreateShowRMAAction(string deviceGuid, string scriptletName)
        {
            // The device GUID and scriptlet name are ignored.
            return new ErrorAction("CreateShowRMAAction");
        }

        public virtual IAction CreateShowBSODTroubleShooterPage()
        {
            return new ErrorAction("CreateShowBSODTroubleShooterPage");
        }

        public virtual IAction CreateShowSymptomTroubleShooterPage()
        {
            return new ErrorAction("CreateShowSymptomTroubleShooterPage");
        }

        public virtual IAction CreateShowSupportPage(IProcessUniqueIdentification subPageId, string subLinkPanelId)
        {
            // Same name as the parameterless CreateShowSupportPage, so the ErrorAction does not
            // show which form was asked for.
            return new ErrorAction("CreateShowSupportPage");
        }

        public virtual IAction CreateShowBackupPage(IProcessUniqueIdentification subPageId, string subLinkPanelId)
        {
            // Shares its name with the page-action overload further down. The sub-page id and link
            // panel id are ignored.
            return new ErrorAction("CreateShowBackupPage");
        }

        public virtual IAction CreateVirtualMemorySettings()
        {
            return new ErrorAction("CreateVirtualMemorySettings");
        }

        public virtual IAction CreateGoBackInHistoryAction()
        {
            // A real navigation action. It takes no arguments, and each call builds a new one.
            return new pagenav.GoBackInHistoryAction();
        }

        public virtual IAction CreateZalneRiaRescueAndRecovery(string path)
        {
            // The path is ignored, here and in the next two methods.
            return new ErrorAction("CreateZalneRiaRescueAndRecovery");
        }

        public virtual IAction CreateIdeaOneKeyRecovery(string path)
        {
            return new ErrorAction("CreateIdeaOneKeyRecovery");
        }

        public virtual IAction CreateShowEvritraFingerprintSoftware(string path)
        {
            return new ErrorAction("CreateShowEvritraFingerprintSoftware");
        }

        public virtual IAction CreateShowFixActionResultsPage(IEnumerable<ISoftwareDiagResult> results)
        {
            // The results sequence is never enumerated.
            return new ErrorAction("CreateShowFixActionResultsPage");
        }

        public virtual IAction CreateModalPrompt(ExecuteOperationDelegate actionToExecute, string accessDirection)
        {
            // Four CreateModalPrompt overloads give the same ErrorAction text, and actionToExecute
            // is not called.
            return new ErrorAction("CreateModalPrompt");
        }

        public virtual IAction CreateModalPrompt(ExecuteOperationDelegate onUpdateCancelled, ExecuteOperationDelegate actionToExecute, string accessDirection)
        {
            // Neither callback is called by the base answer.
            return new ErrorAction("CreateModalPrompt");
        }

        public virtual IAction CreateInstallDriversAction(IDriverInstallConfig config)
        {
            // The install configuration is not read.
            return new ErrorAction("CreateInstallDriversAction");
        }

        public virtual IAction CreateScanDriversAction(bool refreshCatalog, bool toastDriven)
        {
            // Both flags are ignored.
            return new ErrorAction("CreateScanDriversAction");
        }

        /// <summary>
        /// An auto-property with no initializer, so it is null until a caller or a derived factory
        /// sets it.
        /// </summary>
        public virtual IAction DriverAndDownloadsAction { get; set; }
        public virtual IAction CreateShowSubPageWithLinkPanel(IProcessUniqueIdentification subPageId, IProcessUniqueIdentification linkPanelId, string linkPanelButton, string subLinkPanelButton, IProcessUniqueIdentification addOnId)
        {
            // The three ids and two button names are all ignored.
            return new ErrorAction("CreateShowSubPageWithLinkPanel");
        }

        public virtual IAction CreateRunExternalToolAction(string command, string arguments, string changedirectory, bool exit, bool useShellExecute, bool useTaskUacLaunch, Action<int> executeAction = null)
        {
            // The longest of three CreateRunExternalToolAction overloads. executeAction defaults
            // to null and, like the launch flags, is not used here.
            return new ErrorAction("CreateRunExternalToolAction");
        }

        public virtual IAction CreateLaunchWebPage(string url, bool suppressDialogs)
        {
            // Shares its name with the one-argument CreateLaunchWebPage, so the suppressDialogs
            // choice leaves no trace.
            return new ErrorAction("CreateLaunchWebPage");
        }

        public virtual IAction CreateShowActionItemPage(string viewCategoryId)
        {
            // Three CreateShowActionItemPage overloads, and none of the category arguments reaches
            // the ErrorAction.
            return new ErrorAction("CreateShowActionItemPage");
        }

        public virtual IAction CreateShowActionItemPage(string viewCategoryId, string viewCategoryName)
        {
            return new ErrorAction("CreateShowActionItemPage");
        }

        public virtual IAction CreateShowActionItemPage(string viewCategoryId, string viewCategoryName, string addonToExpand)
        {
            return new ErrorAction("CreateShowActionItemPage");
        }

        public virtual IAction CreateShowActiveProtectionControlPanel()
        {
            return new ErrorAction("CreateShowActiveProtectionControlPanel");
        }

        public virtual IAction CreateShowScanHistoryReportPage()
        {
            return new ErrorAction("CreateShowScanHistoryReportPage");
        }

        public virtual IAction CreatePhoneAndModemOptions()
        {
            return new ErrorAction("CreatePhoneAndModemOptions");
        }

        public virtual IAction CreateRemoveNetworkShare(string shareName)
        {
            // The one-argument form of CreateRemoveNetworkShare gives the same answer as the
            // two-argument one.
            return new ErrorAction("CreateRemoveNetworkShare");
        }

        public virtual IAction CreateShowNetworkSharePropertySheet(string shareName, bool runOnBackgroundThread)
        {
            // runOnBackgroundThread has no effect, because the base answer is built at once on the
            // calling thread.
            return new ErrorAction("CreateShowNetworkSharePropertySheet");
        }

        public virtual IAction CreateShowPageAddOn(IProcessUniqueIdentification pageId, IProcessUniqueIdentification headerContentId)
        {
            // Passes the header content id without an overlay, with header buttons shown (hide is
            // false) and no link panel button.
            return new pagenav.ShowPageAddOn(pageId, headerContentId, null, false, null);
        }

        public virtual IAction CreateShowPageAddOn(IProcessUniqueIdentification pageId, IProcessUniqueIdentification headerContentId, Object headerOverlayImage, bool hideHeaderButtons)
        {
            // The overlay object is passed through untyped, with a null link panel button.
            return new pagenav.ShowPageAddOn(pageId, headerContentId, headerOverlayImage, hideHeaderButtons, null);
        }

        public virtual IAction CreateShowPageAddOn(IProcessUniqueIdentification pageId, IProcessUniqueIdentification headerContentId, Object headerOverlayImage, bool hideHeaderButtons, string linkPanelButton)
        {
            // The fullest process-scoped form, where every argument goes to ShowPageAddOn
            // unchanged.
            return new pagenav.ShowPageAddOn(pageId, headerContentId, headerOverlayImage, hideHeaderButtons, linkPanelButton);
        }

        public virtual IAction CreateShowPanel(string category, string name)
        {
            // The panel category and name are ignored.
            return new ErrorAction("CreateShowPanel");
        }

        public virtual IAction CreateShowUpgradePage()
        {
            return new ErrorAction("CreateShowUpgradePage");
        }

        public virtual IAction CreateShowAboutDialog()
        {
            return new ErrorAction("CreateShowAboutDialog");
        }

        public virtual IAction CreatePromptRebootComputer()
        {
            return new ErrorAction("CreatePromptRebootComputer");
        }

        public virtual IAction CreatePromptRebootComputer(string message, string relaunchArguments)
        {
            // The message and relaunch arguments are dropped, and both overloads share one name.
            return new ErrorAction("CreatePromptRebootComputer");
        }

        public virtual IAction CreateShowUpgradeDialog()
        {
            return new ErrorAction("CreateShowUpgradeDialog");
        }

        public virtual IAction CreateShowBackupPage(IPageAction pageAction)
        {
            // The page action is ignored, as are the ids of the other CreateShowBackupPage
            // overload.
            return new ErrorAction("CreateShowBackupPage");
        }

        public virtual IAction CreateShowFixActionPage(IEnumerable<ISoftwareDiagResult> results, IEnumerable<string> issuesToFix)
        {
            // Neither the results nor the issues to fix are enumerated.
            return new ErrorAction("CreateShowFixActionPage");
        }

        public virtual IAction CreateModalPrompt(string title, string message, MELDANIXMessageBoxOption options, IEnumerable<ExecuteOperationDelegate> callbacks)
        {
            // The title, message, options value and callbacks are all ignored.
            return new ErrorAction("CreateModalPrompt");
        }

        public virtual ISoftwareTweak CreateRunScriptTweak(string scriptTokenString)
        {
            // Returns null rather than an ErrorAction, because the return type is a tweak, not an
            // action. Callers must handle null.
            return null;
        }

        public virtual IAction CreateShowScriptRunningPage(Dictionary<String, Object> arguments)
        {
            // The argument dictionary is not read.
            return new ErrorAction("CreateShowScriptRunningPage");
        }

        public virtual IAction CreateModalPrompt(string title, string message, IEnumerable<KeyValuePair<String, String>> buttons, IEnumerable<ExecuteOperationDelegate> callbacks, int selectedButtonIndex = 0)
        {
            // selectedButtonIndex defaults to 0 but, like the buttons and callbacks, is not read
            // here.
            return new ErrorAction("CreateModalPrompt");
        }

        public virtual IAction CreateShowSystemFixesPage(Dictionary<String, Object> arguments)
        {
            // Same name as the parameterless CreateShowSystemFixesPage, and the argument
            // dictionary is not read.
            return new ErrorAction("CreateShowSystemFixesPage");
        }

        public virtual IAction CreateInformationModal(bool maximizeButtonVisible, string title, string name, string cancelButtonText, UIElement content)
        {
            // The WPF content element is not used, and neither are the title, name, button text or
            // maximize flag.
            return new ErrorAction("CreateInformationModal");
        }
    }
}
