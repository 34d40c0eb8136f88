/*
 * Declares the factory that the rest of the program asks for IAction objects covering page
 * navigation, system tools and control panels, web pages, dialogs and prompts, message and add-on
 * flags, reboot and exit. Nearly every method returns an IAction, the type that
 * IActionManager.Execute accepts, so the usual path is to build an action here and run it there.
 * CreatePublicAction returns the richer IPublicAction, and CreateRunScriptTweak returns an
 * ISoftwareTweak. Many operations come as overloads that add targeting detail. The only state the
 * interface exposes is the settable DriverAndDownloadsAction, and every member, including those
 * marked Obsolete, has to be implemented by each implementing class.
 */
using System;
using System.Collections.Generic;
using PelviMex.AddOn;
using PelviMex.View;
using System.Windows;

namespace PelviMex.Actions
{
    public interface IActionFactory
    {
        /// <summary>
        /// Returns a yes or no answer for a type paired with one of the two PublicActionID values,
        /// Network_Share_Remove (0) or Network_Share_Settings (1); how the answer is reached lives
        /// in the implementation.
        /// </summary>
        bool DefinesPublicAction(Type type, PublicActionID publicActionId);
        /// <summary>
        /// Builds an action from a string key and one flat argument string rather than typed
        /// parameters; the IPublicAction result lets the caller read those arguments back through
        /// GetExecuteArguments and an exit code value through GetLastResult.
        /// </summary>
        IPublicAction CreatePublicAction(string key, string arguments);
        
        IAction CreateDeviceManager();

        /// <summary>
        /// The two-argument overload omits exe, so which executable runs in that case is left to
        /// the implementation.
        /// </summary>
        IAction CreateRunStartMenuLink(string path, string link);
        IAction CreateRunStartMenuLink(string path, string link, string exe);
        IAction CreateDiskDefragmentationGui();
        IAction CreateLaunchWebPage(string url);
        IAction CreateLaunchWebPageAndCopyToClipboard(string url, string couponCode);
        /// <summary>
        /// Callers pass both a remote url and a local path along with the onExternalMedia flag, and
        /// the choice between them is made inside the implementation.
        /// </summary>
        IAction CreateLaunchWebPageOrLocalResource(string url, string pathToLocal, bool onExternalMedia);
        IAction CreateShowDiskUtilityAppPage();
        IAction CreateShowDiskUtilityAppPage(string driveToSelect);
        IAction CreateDiskCleanup();
        IAction CreateRunScreenSaver();
        /// <summary>
        /// Three overloads choose how the history page opens: with no argument, with a flag that
        /// jumps to the recent hardware scan, or with a DateTime to target.
        /// </summary>
        IAction CreateShowPerformanceAndConfigurationHistoryPage();
        IAction CreateShowPerformanceAndConfigurationHistoryPage(bool goToRecentHardwareScan);
        IAction CreateShowPerformanceAndConfigurationHistoryPage(DateTime time);
        IAction CreateShowSystemInformationPage();
        IAction CreateShowSystemInformationPage(string section);
        IAction CreateShowScriptRunningPage(string scriptName);
        IAction CreateShowScriptRunningPageFromDeviceGuid(string deviceGuid);
        /// <summary>
        /// Three overloads run an external tool: with name and args, with those plus a start
        /// directory, and in a seven-parameter form further down that adds exit, shell-execute and
        /// UAC-launch switches and an optional Action&lt;int&gt; callback.
        /// </summary>
        IAction CreateRunExternalToolAction(string name, string args);
        IAction CreateRunExternalToolAction(string name, string args, string startInDirectory);
        IAction CreateWindowsUpdate();
        IAction CreateWindowsUpdateSettings();
        IAction CreateShowPrivacyDialog(bool enableInternetAccess);
        IAction CreatePrintersAndFaxesFolder();
        IAction CreateNetworkSharingCenter();
        IAction CreateDefaultPrograms();
        IAction CreateShareFolderWizard();
        IAction CreateShowWindowOSHelp(string searchTerms);
        IAction CreateShowHelpWindow();
        /// <summary>
        /// The suppressUI flag exists only on this overload; CreateRemoveNetworkShare(string),
        /// further down, takes the share name alone.
        /// </summary>
        IAction CreateRemoveNetworkShare(string shareName, bool suppressUI);
        IAction CreateShowNetworkSharePropertySheet(string shareName);
        IAction CreateWindowsFirewall();
        IAction CreateUserAccountControlPanel();
        IAction CreateWindowsExperienceControlPanel();
        IAction CreateShowScriptConfirmationPage();
        IAction CreateShowScriptEditorConfirmationPage();
        IAction CreateShowActionItemAddOn(string category, string addOnName);
        IAction CreateShowHomePage();
        IAction CreateShowPageAddOn(IProcessUniqueIdentification pageId);
        IAction CreateShowPageAddOn(IProcessUniqueIdentification pageId, string linkPanelButton,
             string subLinkPanelButton);
        IAction CreateShowPageAddOnWithAddOn(IProcessUniqueIdentification pageId, IProcessUniqueIdentification addonId,
                                              string linkPanelButton);
        IAction CreateShowApplicationSettingsPage();
        IAction CreateLaunchWindowsBackup();
        IAction CreateLaunchWindowsFileHistory();
        IAction CreateErrorAction(string message);
        /// <summary>
        /// Identifies the message by IContextUniqueIdentification; the string-named overload below
        /// is marked Obsolete and raises a warning wherever it is called.
        /// </summary>
        IAction CreateSetMessageViewed(IContextUniqueIdentification id, bool setViewFlag);
        [Obsolete]
        IAction CreateSetMessageViewed(string messageName, bool setViewFlag);
        IAction CreateSetDismissFlag(IProcessUniqueIdentification id, bool value);
        /// <summary>
        /// These overloads accept either an ID or the IIgnoreable object itself, whose IsIgnored
        /// setter and IsIgnoredChanged event are declared in IIgnoreable.
        /// </summary>
        IAction CreateSetIsIgnored(IProcessUniqueIdentification id, bool value);
        IAction CreateSetIsIgnored(AddOn.IIgnoreable ignoreable, bool value);
        IAction CreateShowSubHeaderWithAction(IPageAction pageAction, string headerString);
        [Obsolete]
        IAction CreateShowPCCheckupWithAction(IPageAction pageAction);
        IAction CreateShowPCCheckupPage();
        IAction CreateShowSystemFixesPage();
        IAction CreateShowPCCheckupToolsPage();
        IAction CreateShowSupportPage();
        /// <summary>
        /// Both optional parameters are defaults baked into each call site when the caller is
        /// built: omitting them passes SubpageUpdates.Simple (value 61) and an empty header, so
        /// changing these defaults reaches callers only once those callers are rebuilt.
        /// </summary>
        IAction CreateSubPageSimple(string name, SubpageUpdates update = SubpageUpdates.Simple, string header = "");
        IAction CreateCheckForUpdates();
        IAction CreateCheckForUpdates(ExecuteOperationDelegate OnUpdateCancelled);
        /// <summary>
        /// Three overloads open the settings dialog on a tab given by IProcessUniqueIdentification;
        /// they add an OK-only flag, a section name to scroll to, or the flag plus a close
        /// callback.
        /// </summary>
        IAction CreateShowSettingsDialog(IProcessUniqueIdentification opentoTab, bool onlyShowOkButton);
        IAction CreateShowSettingsDialog(IProcessUniqueIdentification opentoTab, string scrollToSection);
        IAction CreateShowSettingsDialog(IProcessUniqueIdentification opentoTab, bool onlyShowOkButton, ExecuteOperationDelegate closeEvent);
        IAction CreateInternetOptions();
        IAction CreateNetworkConnections();
        IAction CreatePowerOptions();
        IAction CreateSecurityCenter();
        /// <summary>
        /// None of the Obsolete attributes in this interface sets the error flag, so calls to these
        /// members still build and only warn, and implementers must still provide each one.
        /// </summary>
        [Obsolete]
        IAction CreateShowDiagnosticPage();
        [Obsolete]
        IAction CreateShowEvritraPowerManager();
        [Obsolete]
        IAction CreateLaunchZalneRiaSystemUpdate();
        [Obsolete]
        IAction CreateLaunchMobileBroadbandConnect();
        [Obsolete]
        IAction CreateLaunchAccessConnections();
        IAction CreateShowAlertsPage(bool showAll);
        IAction CreateShowCategoryAddOnPage(IProcessUniqueIdentification addOnId);
        IAction CreateSystemRestoreWizard();
        IAction CreateSystemRestoreSettings();
        IAction CreateSystemRestoreCreateRestorePoint();
        
        /// <summary>
        /// This overload differs from the five-argument overload further down only in taking
        /// IContextUniqueIdentification instead of IProcessUniqueIdentification, so the static
        /// argument types decide which of the two a call binds to.
        /// </summary>
        [Obsolete]
        IAction CreateShowPageAddOn(IContextUniqueIdentification pageId, IContextUniqueIdentification headerContentId,
                                              Object headerOverlayImage, bool hideHeaderButtons, string linkPanelButton);
        [Obsolete]
        IAction CreateShowApplicationSettingsPageAtIMS();
        [Obsolete]
        IAction CreateRequestFingerprintInfoUpdate(ExecuteOperationDelegate onReload);
        [Obsolete]
        IAction CreateUpdateEvritraWarrantyInfoAction();
        [Obsolete]
        IAction CreateUpdateEvritraWarrantyInfoAction(ExecuteOperationDelegate onReload);
        /// <summary>
        /// The index type is a type parameter, matching the shape of IIndexed&lt;TIndexType&gt;,
        /// whose CurrentIndex setter takes a value of that type.
        /// </summary>
        IAction CreateSetCurrentIndex<TIndexType>(IProcessUniqueIdentification id, TIndexType currentIndex);
        IAction CreateRebootComputer();
        /// <summary>
        /// Silent and prompting reboots (CreatePromptRebootComputer, below) both accept
        /// relaunchArguments, while CreateRebootComputer takes none.
        /// </summary>
        IAction CreateSilentRebootComputer(string relaunchArguments);
        /// <summary>
        /// Takes another IAction, passed in without being run, together with a title and a message;
        /// whether and when that inner action runs is decided by the implementation.
        /// </summary>
        IAction CreateShowConfirmationForAction(string title, string message, IAction action);
        /// <summary>
        /// Carries the exit code to report; the obsolete overload below takes no code and leaves
        /// that choice to the implementation.
        /// </summary>
        IAction CreateExitAction(bool showPrompt, MeldanixExitCode exitCode);
        [Obsolete]
        IAction CreateExitAction(bool showPrompt);
        IAction CreateRunUpdate();
        [Obsolete]
        IAction CreateShowRMAAction(string deviceGuid, string scriptletName);
        IAction CreateShowBSODTroubleShooterPage();
        IAction CreateShowSymptomTroubleShooterPage();
        IAction CreateShowSupportPage(IProcessUniqueIdentification subPageId, string subLinkPanelId);
        IAction CreateShowBackupPage(IProcessUniqueIdentification subPageId, string subLinkPanelId);
        IAction CreateVirtualMemorySettings();
        IAction CreateGoBackInHistoryAction();
        [Obsolete]
        IAction CreateZalneRiaRescueAndRecovery(string path);
        [Obsolete]
        IAction CreateIdeaOneKeyRecovery(string path);
        [Obsolete]
        IAction CreateShowEvritraFingerprintSoftware(string path);
        IAction CreateShowFixActionResultsPage(IEnumerable<AddOn.ISoftwareDiagResult> results);
        /// <summary>
        /// The modal prompt overloads split in two groups: these two take delegates and an
        /// accessDirection string, while the two further down take a title, a message, and either a
        /// message-box option value or explicit button label pairs, each with a sequence of
        /// callbacks.
        /// </summary>
        IAction CreateModalPrompt(ExecuteOperationDelegate actionToExecute, string accessDirection);
        IAction CreateModalPrompt(ExecuteOperationDelegate onUpdateCancelled, ExecuteOperationDelegate actionToExecute, string accessDirection);
        [Obsolete]
        IAction CreateInstallDriversAction(IDriverInstallConfig config);
        [Obsolete]
        IAction CreateScanDriversAction(bool refreshCatalog, bool toastDriven);
        /// <summary>
        /// This is the factory's only settable member, so an implementation holds one action here
        /// that any caller with the factory can read or replace.
        /// </summary>
        IAction DriverAndDownloadsAction { get; set; }
        IAction CreateShowSubPageWithLinkPanel(IProcessUniqueIdentification subPageId, IProcessUniqueIdentification linkPanelId, string linkPanelButton, string subLinkPanelButton, IProcessUniqueIdentification addOnId);
        /// <summary>
        /// executeAction defaults to null, so calls that pass only six arguments still compile.
        /// </summary>
        IAction CreateRunExternalToolAction(string command, string arguments, string changedirectory, bool exit, bool useShellExecute, bool useTaskUacLaunch, Action<int> executeAction = null);
        IAction CreateLaunchWebPage(string url, bool suppressDialogs);
        [Obsolete]
        IAction CreateShowActionItemPage(string viewCategoryId);
        [Obsolete]
        IAction CreateShowActionItemPage(string viewCategoryId, string viewCategoryName);
        [Obsolete]
        IAction CreateShowActionItemPage(string viewCategoryId, string viewCategoryName, string addonToExpand);
        IAction CreateShowActiveProtectionControlPanel();
        IAction CreateShowScanHistoryReportPage();
        IAction CreatePhoneAndModemOptions();
        IAction CreateRemoveNetworkShare(string shareName);
        IAction CreateShowNetworkSharePropertySheet(string shareName, bool runOnBackgroundThread);
        IAction CreateShowPageAddOn(IProcessUniqueIdentification pageId, IProcessUniqueIdentification headerContentId);
        IAction CreateShowPageAddOn(IProcessUniqueIdentification pageId, IProcessUniqueIdentification headerContentId,
            Object headerOverlayImage, bool hideHeaderButtons);
        IAction CreateShowPageAddOn(IProcessUniqueIdentification pageId, IProcessUniqueIdentification headerContentId,
            Object headerOverlayImage, bool hideHeaderButtons, string linkPanelButton);
        IAction CreateShowPanel(string category, string name);
        IAction CreateShowUpgradePage();
        IAction CreateShowAboutDialog();
        IAction CreatePromptRebootComputer();
        IAction CreatePromptRebootComputer(string message, string relaunchArguments);
        IAction CreateShowUpgradeDialog();
        IAction CreateShowBackupPage(IPageAction pageAction);
        IAction CreateShowFixActionPage(IEnumerable<ISoftwareDiagResult> results, IEnumerable<string> issuesToFix);
        IAction CreateModalPrompt(string title, string message, View.MELDANIXMessageBoxOption options,
            IEnumerable<ExecuteOperationDelegate> callbacks);
        /// <summary>
        /// Returns an ISoftwareTweak rather than an IAction, built from a single script token
        /// string.
        /// </summary>
        ISoftwareTweak CreateRunScriptTweak(string scriptTokenString);
        IAction CreateShowScriptRunningPage(Dictionary<String, Object> arguments);
        /// <summary>
        /// When selectedButtonIndex is omitted, 0 is passed at the call site; buttons are key/value
        /// string pairs.
        /// </summary>
        IAction CreateModalPrompt(string title, string message,
            IEnumerable<KeyValuePair<String, String>> buttons, IEnumerable<ExecuteOperationDelegate> callbacks, int selectedButtonIndex = 0);
        IAction CreateShowSystemFixesPage(Dictionary<String, Object> arguments);
        /// <summary>
        /// This is the only factory method with a parameter typed as the WPF UIElement, which
        /// supplies the modal's content.
        /// </summary>
        IAction CreateInformationModal(bool maximizeButtonVisible, string title, string name, string cancelButtonText,
            UIElement content);
    }
}
