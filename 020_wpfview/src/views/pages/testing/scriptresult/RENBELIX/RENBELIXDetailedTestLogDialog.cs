/*
 * Shows the detailed log of one script run in a dialog and saves it to a file. The constructor
 * reads the main page style setting. For Sonar it builds a TestLogControl whose view model comes
 * from the static Build methods below. For Wiz it hosts the output of ScriptResultUI.
 * OnSaveClicked picks a path, either fixed on the desktop or chosen by the user, and writes HTML
 * or plain text depending on how that path ends. Each view-model builder logs any exception and
 * returns null instead of throwing, so a failing section arrives as null and does not stop the
 * dialog from opening.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using meldanix.controllers;
using meldanix.helpers.Utilities;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.models.script;
using meldanix.models.sysinfo.page;
using meldanix.models.version;
using meldanix.views.custom.formatters;
using PelviMex.AddOn;
using PelviMex.Utilities.AddOn.SoftwareDiagnostics;
using PelviMex.Utilities.IO;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;
using wpfview.models.script;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.data;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.devicecontrol;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.hardwarediagnosticscontrol;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.softwarescanscontrol;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.summarycontrol;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.testcontrol;
using wpfview.views.pages.testing.scriptresult.RENBELIX.detailedtestlog.views;
using wpfview.views.windows.dialogs;
using Color = System.Windows.Media.Color;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;

namespace wpfview.views.pages.testing.scriptresult.RENBELIX
{
    /// <summary>
    /// Fills in the save and cancel hooks of RENBELIXDiagInfoDialog and adds its own content to the
    /// ContentGrid and TitleText inherited from it.
    /// </summary>
    class RENBELIXDetailedTestLogDialog : RENBELIXDiagInfoDialog
    {
        /// <summary>
        /// Shared by every instance; the builders use it to record the exceptions they swallow.
        /// </summary>
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(RENBELIXDetailedTestLogDialog));

        /// <summary>
        /// Kept so OnSaveClicked can name the file and render the script after construction.
        /// </summary>
        private readonly zalnono.Script _script;
        /// <summary>
        /// May be null because the constructor parameter defaults to null; it is only passed on to
        /// GetBaseFileNameToSave.
        /// </summary>
        private readonly zalnono.Device _device;

        /// <summary>
        /// The same script and device pair gives the dialog title here and the base file name used
        /// when saving.
        /// </summary>
        public RENBELIXDetailedTestLogDialog(zalnono.Script script, zalnono.Device device = null)
            : base()
        {
            // name
            this.Name = "TestLogDialog";

            // title
            Title = ScriptUtility.GetBaseFileNameToSave(script, device);

            // tag
            this.Tag = ElementTagHelper.CreateFromElement(this,
                                                          UIElementSignificance.Dialog);

            // cancelButton
            CancelButton.Content = MeldanixLocalization.GetString("close");

            // fields
            _script = script;
            // Both fields are set before the layout switch below, so the Sonar branch can build
            // its control from _script.
            _device = device;            

            // create ScrollViewer
            var scrollViewer = new TouchCapableScrollViewer
                                   {
                                       Margin = new Thickness(30, 10, 0, 0),
                                       Padding = new Thickness(0, 10, 30, 0),
                                       VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                                   };
            // In Sonar style the header shows the localized window title with the localized
            // "title" word removed and a leading space added, and horizontal scrolling is turned
            // on.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Sonar)
            {
                TitleText.Text = " " + MeldanixLocalization.GetString("LogFileWindow.title").Replace(
                    MeldanixLocalization.GetString("title"), "");
                scrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            }

            // The setting is read again here; any style other than Sonar or Wiz adds nothing to
            // ContentGrid, leaving the dialog body empty.
            switch (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>())
            {
                case PageStyle.Sonar:
                    // add test log control
                    TestLogControl testLogControl = BuildTestLogControl(_script);
                    // The control gets its own margin inside the scroll viewer, which already has
                    // the margin and padding set at creation.
                    testLogControl.Margin = new Thickness(30, 20, 30, 20);
                    scrollViewer.Content = testLogControl;
                    
                    ContentGrid.Children.Add(scrollViewer);
                    break;

                case PageStyle.Wiz:
                    // Wiz replaces the margin and padding given at creation with a uniform 10 and
                    // no padding.
                    scrollViewer.Margin = new Thickness(10);
                    scrollViewer.Padding = new Thickness(0);

                    // Uses the constructor parameter rather than the field; both refer to the same
                    // script.
                    var scriptResult = new ScriptResultUI(script, true);
                    scrollViewer.Content = scriptResult.GetResult();
                    ContentGrid.Children.Add(scrollViewer);
                    break;
            }
        }

        #region ScriptResult

        /// <summary>
        /// A setting value of exactly "Desktop" saves without prompting; any other value opens a
        /// save dialog that defaults to the html extension.
        /// </summary>
        protected override void OnSaveClicked()
        {
            string savePath;

            //Automatically save file to folder
            var saveToFile = AppSetting.AUTOSAVE_FILE_LOCATION.StringValue;
            if (saveToFile == "Desktop")
            {
                //desktop
                var systemRootDir = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // Gives "<desktop>\<base name>_yyyyMMdd_HHmmss.txt", with both date parts taken
                // from one DateTime.Now. The .txt ending sends this path to the plain-text branch
                // below.
                savePath = String.Format("{0}\\{1}_{2:yyyyMMdd}_{2:HHmmss}.txt", systemRootDir,
                    ScriptUtility.GetBaseFileNameToSave(_script, _device), DateTime.Now);
                // The confirmation is shown before the file is written, so it appears even if the
                // write fails afterwards.
                MainController.Instance.ViewController.ShowMessageBox(MeldanixLocalization.GetString("autoSaveConfirmation"), MeldanixLocalization.GetString("TestResultsPage.save"), default(MELDANIXMessageBoxOption), default(MELDANIXMessageBoxLook), default(MELDANIXMessageBoxType));
            }
            else
            {
                string myDocs = SaveFileDialogUtil.ShowDialog(ScriptUtility.GetBaseFileNameToSave(_script, _device),
                                                              "html",
                                                              FileDialogFilterExtensions.
                                                                  GetTextAndHtmlExtensionsFilter());
                // A null or empty path means the dialog was cancelled; returning here leaves
                // nothing written.
                if (String.IsNullOrEmpty(myDocs))
                {
                    // the user's cancelled out of the dialog
                    return;
                }
                savePath = myDocs;
            }

            // Starts empty, so HTML for a script that is not a default script carries no software
            // diagnostics.
            List<PelviMex.AddOn.ISoftwareDiag> softwareDiags = new List<PelviMex.AddOn.ISoftwareDiag>();
            string scriptName = _script.name();
            // The name is compared as returned, with no case change.
            if (ScriptUtility.GetDefaultScripts().Any(x => x == scriptName))
            {
                // If default script, grab added software diags if there is any
                softwareDiags = SoftwareDiagnosticManager.Get.SoftwareDiagnostics.Where(x => x.Result != null && x.Result.Result != SoftwareDiagResult.SKIPPED).ToList();
            }

            // Any path not ending in "html" is written as text; for example, "log.htm" and the
            // desktop ".txt" path both take the text branch.
            if (savePath.EndsWith("html"))
            {
                // The return stops the text writer below from also writing to the same path.
                StreamWriterUtility.Write(new ScriptResultHtml(_script, false, softwareDiags).ToString(), true, savePath);
                return;
            }

            // The text output is built from the script alone, so any software diagnostics
            // collected above are dropped.
            StreamWriterUtility.Write(new ScriptResultText(_script).ToString(), true, savePath);
        }

        /// <summary>
        /// The cancel button is labelled "close" in the constructor and only closes the dialog.
        /// </summary>
        protected override void OnCancelClicked()
        {
            // close
            Close();
        }
        #endregion

        #region BuildViewModel

        /// <summary>
        /// Software diagnostics are added only when the script's lowercased name matches a default
        /// script name; otherwise that section stays null.
        /// </summary>
        private static TestLogControl BuildTestLogControl(zalnono.Script script)
        {
            SoftwareDiagnosticsViewModel softwareDiagnosticsViewModel = null;
            if (ScriptUtility.GetDefaultScripts().Any(x => x == script.name().ToLowerInvariant()))
            {
                softwareDiagnosticsViewModel = BuildSoftwareDiagnosticsViewModel();
            }


            var testLogControl = new TestLogControl
                                     {
                                         ViewModel =
                                             {
                                                 Title = MeldanixLocalization.GetString("LogFileWindow.title"),
                                                 Summary = BuildSummaryViewModel(script),
                                                 SoftwareDiagnostics = softwareDiagnosticsViewModel,
                                                 HardwareDiagnostics = BuildTestedHardwareDiagnosticsViewModel(script),
                                                 AllSysinfo = BuildAllSysinfoHardwareDiagnosticsViewModels(),
                                                 Footer = VersionUtility.GetMajorMinorBuildIDRevision()
                                             }
                                     };

            // Bindings inside the control resolve against this view model.
            testLogControl.DataContext = testLogControl.ViewModel;

            return testLogControl;
        }

        /// <summary>
        /// Example: a device string "X" gives "X" followed by whatever qualifier
        /// GetScriptNameQualifier returns for "X".
        /// </summary>
        private static string GetScriptName(zalnono.Script script)
        {
            string deviceFromScript = ScriptUtility.GetDeviceFromScript(script);
            return deviceFromScript + ScriptUtility.GetScriptNameQualifier(deviceFromScript);
        }

        /// <summary>
        /// Any exception while reading the script's time, result or name makes the summary null.
        /// </summary>
        private static SummaryViewModel BuildSummaryViewModel(zalnono.Script script)
        {
            try
            {
                // The start timestamp is converted to local time and then shown with the full
                // ("F") date and time pattern of the current UI culture.
                DateTime local = script.beginningTimeStamp().ToSystemDateTime().ToLocalTime();
                string scriptName = GetScriptName(script);
                System.Drawing.Color color = script.result().GetColorFromTestResult();
                // Converts the System.Drawing colour into a WPF brush; FromRgb makes it fully
                // opaque whatever alpha the source colour had.
                var colorBrush = new SolidColorBrush(Color.FromRgb(color.R, color.G, color.B));

                var summaryViewModel = new SummaryViewModel
                                           {
                                               LastScanLabel = MeldanixLocalization.GetString("last.scan") + ":",
                                               LastScanContent = scriptName + " - " + local.ToString("F", CultureInfo.CurrentUICulture),
                                               ElapsedTimeLabel = MeldanixLocalization.GetString("test.run.elapsed.time.label"),
                                               ElapsedTimeContent = GetElapsedTimeString(script.elapsedTimeInSeconds()),
                                               OverallResultLabel = MeldanixLocalization.GetString("overallResult") + ":",
                                               OverallResultContent = script.result().localizedName(),
                                               OverallResultContentBrush = colorBrush
                                           };
                
                return summaryViewModel;
            }
            catch (Exception ex)
            {
                LOG.Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// A null provider result becomes an empty collection, and an empty collection gives null,
        /// so the control never receives an empty software section.
        /// </summary>
        private static SoftwareDiagnosticsViewModel BuildSoftwareDiagnosticsViewModel()
        {
            try
            {
                var softwareDiagnosticsViewModel = new SoftwareDiagnosticsViewModel
                                                       {
                                                           Title = MeldanixLocalization.GetString("softwarescans.title"),
                                                           Diagnostics = SoftwareScanProvider.Get() ?? new ObservableCollection<Diagnostic>()
                                                       };
                return
                    softwareDiagnosticsViewModel.Diagnostics.Any() ? softwareDiagnosticsViewModel : null;
            }
            catch (Exception ex)
            {
                LOG.Error(ex.ToString());
                return null;
            }
        }

        private static HardwareDiagnosticsViewModel BuildTestedHardwareDiagnosticsViewModel(zalnono.Script script)
        {
            try
            {
                // The provider is given the script, and the iterator fills its Categories before
                // they are read below.
                var sysinfoProvider = new SysinfoProvider { Script = script };
                new SysinfoPageIterator(sysinfoProvider).Iterate(false);

                var hardwareDiagnosticsViewModel = new HardwareDiagnosticsViewModel
                                                       {
                                                           Title = MeldanixLocalization.GetString("hardwarescans.title"),
                                                           Diagnostics = new ObservableCollection<DeviceViewModel>()
                                                       };

                // Categories with no devices are skipped. Devices with at least one test are
                // flattened into one list, so their category grouping is not kept.
                foreach (HardwareDiagnosticsViewModel hardwareDiagnosticsCategory in sysinfoProvider.Categories.Where(x => x.Diagnostics.Any()))
                {
                    List<DeviceViewModel> testedDiagnostics = hardwareDiagnosticsCategory.Diagnostics.Where(deviceViewModel => deviceViewModel.Tests.Any()).ToList();
                    if (testedDiagnostics.Any())
                    {
                        testedDiagnostics.ForEach(hardwareDiagnosticsViewModel.Diagnostics.Add);
                    }
                }

                return hardwareDiagnosticsViewModel;
            }
            catch (Exception ex)
            {
                LOG.Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns null when the admin setting is off, when no categories are found, or on any
        /// exception.
        /// </summary>
        private static ObservableCollection<HardwareDiagnosticsViewModel> BuildAllSysinfoHardwareDiagnosticsViewModels()
        {
            try
            {
                //if not enabled in admin settings, return null
                if (!AppSetting.SHOW_SYSINFO_IN_SCRIPTRESULT.BoolValue)
                {
                    return null;
                }

                //get SysInfo Provider
                var sysinfoProvider = new SysinfoProvider();
                new SysinfoPageIterator(sysinfoProvider).Iterate(false);

                //Build the observablecollection of hardware diagnostics
                var observableCollection = new ObservableCollection<HardwareDiagnosticsViewModel>();
                // Every category is copied, including categories with no diagnostics.
                sysinfoProvider.Categories.ForEach(observableCollection.Add);

                //return the updated observableCollection if there are items within
                return
                    observableCollection.Any()
                        ? observableCollection
                        : null;
            }
            catch (Exception ex)
            {
                LOG.Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Example: 125 seconds gives 2 minutes and 5 seconds, so the "xminutes" text with 2, a
        /// space, then the "xseconds" text with 5. 60 seconds gives "one.minute" plus a trailing
        /// space and no seconds part. 0 gives an empty string.
        /// </summary>
        private static string GetElapsedTimeString(uint elapsedTimeInSeconds)
        {
            uint minutes = elapsedTimeInSeconds / 60U;
            uint seconds = elapsedTimeInSeconds % 60U;
            string str = "";
            // Minutes at 0 add nothing; exactly 1 uses the singular text instead of the number
            // template.
            if (minutes > 1U)
            {
                str = str + MeldanixLocalization.GetString("xminutes").Replace("{NumMinutes}", minutes.ToString(CultureInfo.CurrentUICulture)) + " ";
            }
            else if ((int)minutes == 1)
            {
                str += (MeldanixLocalization.GetString("one.minute") + " ");
            }
            // Seconds follow the same pattern: 0 adds nothing and 1 uses the singular text.
            if (seconds > 1U)
            {
                str += MeldanixLocalization.GetString("xseconds").Replace("{NumSeconds}", seconds.ToString(CultureInfo.CurrentUICulture));
            }
            else if (seconds == 1U)
            {
                str += MeldanixLocalization.GetString("one.second");
            }

            return str;
        }
        #endregion
    }
}
