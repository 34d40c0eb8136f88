/*
 * Builds a health-category action item that checks whether the machine has a working backup and
 * shows its state for the RnR tool, Windows Backup or an alternative solution the user picks. The
 * selected solution key is stored through CurrentIndex in the core DataStore and steers every
 * query. GetProposedStatus turns that key into a PASS, WARNING or FAIL status with a reason code,
 * SetTemplateData renders status paragraphs and a details table, and GetButtons offers install,
 * launch or purchase actions. Most helpers read RnRInfo when RnRBackup is selected and the tool is
 * installed and configured, and otherwise query the operating system's backup information.
 * RegisterForUpdates subscribes to device property changes and restarts a 30-second timer that
 * refreshes the cached free space, and Dispose undoes both using the same type-name key.
 */
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOns.Jaldalix.Goal;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.Numeric;
using PelviMex.View;
using System;
using System.Collections.Generic;
using System.IO;

namespace PelviMex.AddOns.Jaldalix.Categories.Health
{
    using SystemInformation = PelviMex.Utilities.SystemInformation;

    /// <summary>
    /// Listed under the health logical category; SetHost can keep it from attaching, and the stored
    /// solution key picks which backup source every helper consults.
    /// </summary>
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<HealthCategoryType>))]
    public class ZalneRiaRescueAndRecoveryAddOn : SystemToolsActionItemBase<ZalneRiaRescueAndRecoveryAddOn>, IIndexed<string>
    {
        private const string WindowsBackupKey = "WindowsBackup";

        private const string RnRBackupKey = "RnRBackup";

        /// <summary>
        /// Same text as the DataStore key that CurrentIndex reads and writes; the property itself
        /// uses the literal.
        /// </summary>
        private const string CurrentIndexKey = "ZalneRiaRescueAndRecoveryAddOn.CurrentSolution";

        /// <summary>
        /// Maps each solution key to its localized display name; it feeds the solution dropdown and
        /// names the chosen alternative in the status list.
        /// </summary>
        private readonly Dictionary<string, string> alternativeSolutions;

        /// <summary>
        /// Fires every 30 seconds once RegisterForUpdates starts it and re-reads the free space
        /// with triggerUpdate set; Dispose stops it and sets it to null, which the null checks
        /// elsewhere rely on.
        /// </summary>
        private System.Timers.Timer AvailableBackupSpaceTimer;

        /// <summary>
        /// Last free-space figure read from RnRInfo; zero means nothing has been read yet, so the
        /// first change never triggers a redraw.
        /// </summary>
        private long AvailableSpaceForBackupCache;

        public ZalneRiaRescueAndRecoveryAddOn()
        {
            base.Priority = 9.009476497443758;
            base.Label = base.GetLocalizedString("ZalneRiaRescueRecovery.title");
            base.OmitFromLayout = false;
            // Windows Backup is added first and the named alternatives follow; Dictionary.Add
            // throws on a duplicate key, so each key may be added only once.
            this.alternativeSolutions = new Dictionary<string, string>
            {
                {
                    "WindowsBackup",
                    base.GetLocalizedString("windows.backup")
                }
            };
            // With the UI language "ru" the dropdown offers no RnRBackup entry; IsRussia, which
            // also checks this language, hides the install and download buttons.
            if (Core.Instance.Localization.Language != "ru")
            {
                this.alternativeSolutions.Add("RnRBackup", base.GetLocalizedString("SystemBackupAndRecovery.button.display.tvrr"));
            }
            this.alternativeSolutions.Add("AcronisTrueImage", base.GetLocalizedString("BackupSolutions.AcronisTrueImage"));
            this.alternativeSolutions.Add("CarboniteOnlineBackup", base.GetLocalizedString("BackupSolutions.Carbonite"));
            this.alternativeSolutions.Add("GoogleOnlineStorage", base.GetLocalizedString("BackupSolutions.Google"));
            this.alternativeSolutions.Add("MozyOnlineBackup", base.GetLocalizedString("BackupSolutions.Mozy"));
            this.alternativeSolutions.Add("NortonGhost", base.GetLocalizedString("BackupSolutions.NortonGhost"));
            this.alternativeSolutions.Add("RoboCopy", base.GetLocalizedString("BackupSolutions.RoboCopy"));
            this.alternativeSolutions.Add("SyncToy", base.GetLocalizedString("BackupSolutions.SyncToy"));
            this.alternativeSolutions.Add("WindowsLiveSkyDrive", base.GetLocalizedString("BackupSolutions.WindowsLiveSkyDrive"));
            this.alternativeSolutions.Add("OtherDiskImaging", base.GetLocalizedString("BackupSolutions.OtherDiskImaging"));
            this.alternativeSolutions.Add("OtherFileCopy", base.GetLocalizedString("BackupSolutions.OtherFileCopy"));
            this.alternativeSolutions.Add("OtherOnlineBackup", base.GetLocalizedString("BackupSolutions.OtherOnlineBackup"));
            // Interval of 30000 ms; the timer is not started here, so no refresh runs until
            // RegisterForUpdates calls Start.
            this.AvailableBackupSpaceTimer = new System.Timers.Timer(30000.0);
            this.AvailableBackupSpaceTimer.Elapsed += delegate
            {
                // Passing true lets a changed free-space value call OnUpdates when RnRBackup is
                // the current solution.
                this.GetAvailableSpaceForBackup(true);
            };
        }
        public override bool SetHost(IHost ihost)
        {
            // Both overrides must match the expected customer and variant strings; a mismatch in
            // either hides the item unless Configuration.ForceShow is set.
            string alternateSetting = Core.Instance.Configuration.GetAlternateSetting("pcdroverrides", "Customer");
            string alternateSetting2 = Core.Instance.Configuration.GetAlternateSetting("pcdroverrides", "Variant");
            if ("evritra" != alternateSetting || "jaldalix" != alternateSetting2)
            {
                if (!Configuration.ForceShow)
                {
                    // Returning false skips base.SetHost, so the item does not attach to the host.
                    return false;
                }
            }
            return base.SetHost(ihost);
        }
        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            // A machine first set up at most four days ago passes outright, before any backup
            // checks; see IsWithinDaysOfOOBE.
            if (this.IsWithinDaysOfOOBE())
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.PASS, "Pass");
            }
            // No checks are coded for alternatives: any other selected key passes and is returned
            // as the reason code.
            if (this.CurrentIndex != "RnRBackup" && this.CurrentIndex != "WindowsBackup")
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.PASS, this.CurrentIndex);
            }
            // Checks run in fixed order and the first hit wins, so a FAIL is never masked by a
            // later WARNING. Example: a last backup 75 days ago meets both the 60- and 30-day
            // tests but returns GreaterThan60Days.
            if (!RnRInfo.IsInstalled && !SystemInformation.OperatingSystem.BackupAndRecovery.IsWindowsBackupConfigured())
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.FAIL, "NotInstalledOrNotConfigured");
            }
            if (!this.HasLastBackup())
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.FAIL, "NoBackup");
            }
            if (this.FailCondition())
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.FAIL, "GreaterThan60Days");
            }
            // The missing-schedule warning is skipped on Windows XP when RnR is not installed.
            if (!this.AutoBackupConfigured() && (RnRInfo.IsInstalled || !Core.Instance.SystemInformation.OS.IsWindowsXP))
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.WARNING, "NotConfigured");
            }
            if (this.WarningCondition())
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.WARNING, "GreaterThan30Days");
            }
            // Free-space checks apply only to RnR backups to a local disk with a known folder.
            // Example with PercentageRequiredFreeSpace 0.10 and a 1000 GB drive: under 100 GB, or
            // under RequiredSpaceForBackup, fails; 100 to 150 GB warns; 150 GB or more passes.
            if (this.CurrentIndex == "RnRBackup" && RnRInfo.IsInstalled && RnRInfo.IsConfigured && RnRInfo.BackupLocation == PelviMex.AddOns.Jaldalix.Categories.Health.BackupLocation.LocalHDD && !string.IsNullOrEmpty(RnRInfo.LocalBackupFolder))
            {
                // Passing false means this read refreshes the cache without calling OnUpdates.
                long availableSpaceForBackup = this.GetAvailableSpaceForBackup(false);
                long totalSizeBackupDrive = RnRInfo.TotalSizeBackupDrive;
                if (availableSpaceForBackup < RnRInfo.PercentageRequiredFreeSpace * (double)totalSizeBackupDrive || availableSpaceForBackup < RnRInfo.RequiredSpaceForBackup)
                {
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.FAIL, "NotEnoughSpaceForBackup");
                }
                // The warning band adds five percentage points to the required share of the drive.
                if (availableSpaceForBackup < (RnRInfo.PercentageRequiredFreeSpace + 0.05) * (double)totalSizeBackupDrive)
                {
                    return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.WARNING, "NotEnoughSpaceForBackup");
                }
            }
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.PASS, "Pass");
        }
        protected override void SetTemplateData(ViewTemplateData templateData)
        {
            // The intro paragraph is always shown; the status list below stays empty within the
            // first days after setup.
            templateData.Background = new ImageBackground("scriptlets\\backgrounds\\ZalneRiaRescueRecovery");
            templateData.AddElement(new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.graph1")));
            List<IParagraph2> list = new List<IParagraph2>();
            if (!this.IsWithinDaysOfOOBE())
            {
                if (this.CurrentIndex == "RnRBackup")
                {
                    // At most one RnR message is added here: a red install prompt (not for
                    // Russia), the installed-but-unused note, or a local-space message.
                    if (!RnRInfo.IsInstalled && !IsRussia())
                    {
                        list.Add(new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.error.install"), new Color(255, 0, 0)));
                    }
                    else if (RnRInfo.IsInstalled && !RnRInfo.IsConfigured)
                    {
                        list.Add(new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.error.RnRInstalledButNotUsed")));
                    }
                    else if (RnRInfo.IsInstalled && RnRInfo.IsConfigured && RnRInfo.BackupLocation == PelviMex.AddOns.Jaldalix.Categories.Health.BackupLocation.LocalHDD && !string.IsNullOrEmpty(RnRInfo.LocalBackupFolder))
                    {
                        // Space is tested against the absolute requirement first, then the
                        // percentage share, then the share plus 0.05, and the first shortfall
                        // picks the message.
                        long availableSpaceForBackup = this.GetAvailableSpaceForBackup(false);
                        long requiredSpaceForBackup = RnRInfo.RequiredSpaceForBackup;
                        if (availableSpaceForBackup < requiredSpaceForBackup)
                        {
                            // Placeholders get the drive root from RnRBackupDrive, the shortfall
                            // and the requirement, with both sizes formatted by SizeFormatter.
                            list.Add(new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.no.space.for.backup").Replace("{BackupLocation}", this.RnRBackupDrive()).Replace("{missingSpace}", SizeFormatter.SizeToString(requiredSpaceForBackup - availableSpaceForBackup)).Replace("{requiredSpace}", SizeFormatter.SizeToString(requiredSpaceForBackup))));
                        }
                        else
                        {
                            long totalSizeBackupDrive = RnRInfo.TotalSizeBackupDrive;
                            // The cast truncates the double product toward zero. Example: 0.10 ×
                            // 1,000,000,005 bytes gives 100,000,000 bytes.
                            requiredSpaceForBackup = (long)(RnRInfo.PercentageRequiredFreeSpace * totalSizeBackupDrive);
                            // Computed before the test, and only used when available space is
                            // short, so it is then positive.
                            long missingSpace = requiredSpaceForBackup - availableSpaceForBackup;
                            if (availableSpaceForBackup < requiredSpaceForBackup)
                            {
                                list.Add(new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.no.space.for.backup").Replace("{BackupLocation}", this.RnRBackupDrive()).Replace("{missingSpace}", SizeFormatter.SizeToString(missingSpace)).Replace("{requiredSpace}", SizeFormatter.SizeToString(requiredSpaceForBackup))));
                            }
                            else
                            {
                                // Low-space band. Example: share 0.10 and a 1000 GB drive with 120
                                // GB free passes the 100 GB test but misses 150 GB, giving a 30 GB
                                // shortfall.
                                requiredSpaceForBackup = (long)((RnRInfo.PercentageRequiredFreeSpace + 0.05) * totalSizeBackupDrive);
                                if (availableSpaceForBackup < requiredSpaceForBackup)
                                {
                                    missingSpace = requiredSpaceForBackup - availableSpaceForBackup;
                                    list.Add(new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.low.space.for.backup").Replace("{BackupLocation}", this.RnRBackupDrive()).Replace("{missingSpace}", SizeFormatter.SizeToString(missingSpace)).Replace("{requiredSpace}", SizeFormatter.SizeToString(requiredSpaceForBackup))));
                                }
                            }
                        }
                    }
                }
                // An unconfigured Windows Backup gets one red message and none of the day,
                // schedule or location checks below.
                if (this.CurrentIndex == "WindowsBackup" && !SystemInformation.OperatingSystem.BackupAndRecovery.IsWindowsBackupConfigured())
                {
                    list.Add(new SimpleParagraph(this.GetWindowsBackupNotConfiguredString(), new Color(255, 0, 0)));
                }
                else if (this.CurrentIndex == "RnRBackup" || this.CurrentIndex == "WindowsBackup")
                {
                    // One days-since paragraph serves both the 30- and 60-day cases.
                    if (this.FailCondition() || this.WarningCondition())
                    {
                        list.Add(new SimpleParagraph(this.DaysSinceLastBackupText(), new Color(255, 0, 0)));
                    }
                    if (!this.AutoBackupConfigured() && (RnRInfo.IsInstalled || !Core.Instance.SystemInformation.OS.IsWindowsXP))
                    {
                        list.Add(new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.error.disabled"), new Color(255, 0, 0)));
                    }
                    if (!this.HasLastBackup())
                    {
                        // For Windows Backup the never-backed-up case reuses the not-configured
                        // text, which ends by prompting for an alternate solution.
                        list.Add(new SimpleParagraph((this.CurrentIndex != "WindowsBackup") ? base.GetLocalizedString("ZalneRiaRescueRecovery.error.neverbackup") : this.GetWindowsBackupNotConfiguredString(), new Color(255, 0, 0)));
                    }
                    // Uncolored informational note when the backup goes to the local disk.
                    if (this.IsBackupToLocalDrive())
                    {
                        list.Add(new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.error.localbackup")));
                    }
                }
                else
                {
                    // The indexer requires CurrentIndex to be one of the keys added in the
                    // constructor; this branch is reached only for keys other than RnRBackup and
                    // WindowsBackup.
                    list.Add(new SimpleParagraph(base.GetLocalizedString("backup.other.solution").Replace("{Solution}", this.alternativeSolutions[this.CurrentIndex])));
                }
            }
            templateData.AddElement(new List2
            {
                Items = list
            });
            // Each row pairs a bold label with a value element; the first row always holds the
            // solution dropdown, which receives the process identity, the key-to-name map and the
            // current key.
            List<IUIElement[]> list2 = new List<IUIElement[]>();
            list2.Add(new IUIElement[]
            {
                new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.label.solution"), FontStyle.Bold),
                new AlternativeSolutionsDropdown(MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(this), this.alternativeSolutions, this.CurrentIndex)
            });
            List<IUIElement[]> list3 = list2;
            // Detail rows appear only for the two built-in solutions and only when RnR is
            // installed and configured or Windows Backup is configured; otherwise the table holds
            // just the dropdown.
            if ((this.CurrentIndex == "RnRBackup" || this.CurrentIndex == "WindowsBackup") && ((RnRInfo.IsInstalled && RnRInfo.IsConfigured) || SystemInformation.OperatingSystem.BackupAndRecovery.IsWindowsBackupConfigured()))
            {
                // The schedule row is left out on Windows XP when RnR is not installed, the same
                // rule used for the not-configured warning.
                if (RnRInfo.IsInstalled || !Core.Instance.SystemInformation.OS.IsWindowsXP)
                {
                    list3.Add(new SimpleParagraph[]
                    {
                        new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.label.autobackup"), FontStyle.Bold),
                        new SimpleParagraph(this.BackupSchedule())
                    });
                }
                // LastBackupDate gives DateTime.MinValue when no date is known, which DateString
                // turns into the unavailable text.
                list3.Add(new SimpleParagraph[]
                {
                    new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.label.lastbackup"), FontStyle.Bold),
                    new SimpleParagraph(this.DateString(this.LastBackupDate()))
                });
                // The next-backup row is hidden only on Windows XP when RnR is not configured.
                if (RnRInfo.IsConfigured || !Core.Instance.SystemInformation.OS.IsWindowsXP)
                {
                    list3.Add(new SimpleParagraph[]
                    {
                        new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.label.nextbackup"), FontStyle.Bold),
                        new SimpleParagraph(this.DateString(this.NextBackupDate()))
                    });
                }
                list3.Add(new SimpleParagraph[]
                {
                    new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.label.backuploc"), FontStyle.Bold),
                    new SimpleParagraph(this.BackupLocation())
                });
                // The free-space row is restricted to RnR backing up to the local disk.
                if (this.CurrentIndex == "RnRBackup" && RnRInfo.IsConfigured && RnRInfo.BackupLocation == PelviMex.AddOns.Jaldalix.Categories.Health.BackupLocation.LocalHDD)
                {
                    list3.Add(new SimpleParagraph[]
                    {
                        new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.label.availablespace"), FontStyle.Bold),
                        new SimpleParagraph(this.AvailableBackupSpace())
                    });
                }
                // The recovery media row needs the RnR install and the recovery tool, plus the
                // image file on Q: outside Windows XP.
                if (ZalneRiaRescueAndRecoveryAddOn.RecoveryAllowed())
                {
                    this.SetRecoveryMediaState(list3);
                }
            }
            templateData.AddElement(new UIElementTable
            {
                Rows = list3
            });
        }
        /// <summary>
        /// Fills {BackupUtility} with the localized Windows Backup name and appends the prompt to
        /// pick another solution, separated by one space.
        /// </summary>
        private string GetWindowsBackupNotConfiguredString()
        {
            return base.GetLocalizedString("ZalneRiaRescueRecovery.error.windows.not.configured").Replace("{BackupUtility}", base.GetLocalizedString("windows.backup")) + " " + base.GetLocalizedString("label.select-alternate-solution-below");
        }
        private static string GetRecoveryApp()
        {
            // Tries the folder formed by appending " (x86)" to the ProgramFiles path, then the
            // plain ProgramFiles path; the first existing file wins, and an empty string means the
            // tool was not found.
            string text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + " (x86)\\Evritra\\Factory Recovery\\recovburncd.exe";
            if (File.Exists(text))
            {
                return text;
            }
            text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Evritra\\Factory Recovery\\recovburncd.exe";
            if (File.Exists(text))
            {
                return text;
            }
            return string.Empty;
        }
        private static bool RecoveryAllowed()
        {
            // An empty result from GetRecoveryApp is the not-found signal.
            bool hasRecoveryApp = !string.IsNullOrEmpty(ZalneRiaRescueAndRecoveryAddOn.GetRecoveryApp());
            if (!Core.Instance.SystemInformation.OS.IsWindowsXP)
            {
                // Outside Windows XP the backup image file on drive Q: must also exist.
                return RnRInfo.IsInstalled && hasRecoveryApp && File.Exists("Q:\\FactoryRecovery\\cdrivebackup.wim");
            }
            return RnRInfo.IsInstalled && hasRecoveryApp;
        }
        private static bool RecoveryImageHasBeenCreated()
        {
            // On Windows XP and Vista the state is inferred from the reccd2.pyc marker file being
            // absent, and the folder probed depends on where the recovery tool sits; later systems
            // look for the done marker on drive Q: instead.
            if (Core.Instance.SystemInformation.OS.IsWindowsXP || Core.Instance.SystemInformation.OS.IsWindowsVista)
            {
                if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Evritra\\Factory Recovery\\recovburncd.exe"))
                {
                    return !File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + "\\Common Files\\Evritra\\spi\\reccd2.pyc");
                }
                // The tool is not under the plain ProgramFiles folder, so the marker is checked
                // under the " (x86)" variant.
                return !File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + " (x86)\\Common Files\\Evritra\\spi\\reccd2.pyc");
            }
            return File.Exists("Q:\\FactoryRecovery\\service_done.ini");
        }
        /// <summary>
        /// Adds one row to the details table: a created label, or a link that runs the recovery
        /// tool.
        /// </summary>
        private void SetRecoveryMediaState(ICollection<IUIElement[]> rnrTable)
        {
            if (ZalneRiaRescueAndRecoveryAddOn.RecoveryImageHasBeenCreated())
            {
                rnrTable.Add(new SimpleParagraph[]
                {
                    new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.recoverymedia"), FontStyle.Bold),
                    new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.created"))
                });
                return;
            }
            // The tool path is wrapped in quotes so a path containing spaces stays a single
            // command; no arguments are passed.
            rnrTable.Add(new IUIElement[]
            {
                new SimpleParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.recoverymedia"), FontStyle.Bold),
                new InlineLinkParagraph(base.GetLocalizedString("ZalneRiaRescueRecovery.createnow"), Core.Instance.ActionFactory.CreateRunExternalToolAction("\"" + ZalneRiaRescueAndRecoveryAddOn.GetRecoveryApp() + "\"", ""), "CreateNow")
            });
        }
        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawDelegate)
        {
            // Both registrations share the type-name key, which Dispose passes to
            // UnregisterForUpdates to drop them.
            ExecuteOperationDelegate executeOperationDelegate = redrawDelegate;
            // A change to any of these RescueAndRecovery properties calls the redraw delegate.
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("RescueAndRecovery", new List<string>
            {
                "InstallPath",
                "LastBackupTime",
                "NextRunTime",
                "NextRunTimeMs",
                "BackupScheduled",
                "BackupsCancelled",
                "BackupToLocal",
                "BackupToNetwork",
                "BackupToSecond",
                "BackupToUSB"
            }, executeOperationDelegate, base.GetType().ToString());
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("WindowsBackup", new List<string>
            {
                "WindowsBackupLocation",
                "LastWindowsBackupTime",
                "NextWindowsBackupTime"
            }, redrawDelegate, base.GetType().ToString());
            // Stop then Start restarts the 30-second interval; the null check covers calls after
            // Dispose has cleared the timer.
            if (this.AvailableBackupSpaceTimer != null)
            {
                this.AvailableBackupSpaceTimer.Stop();
                this.AvailableBackupSpaceTimer.Start();
            }
        }
        /// <summary>
        /// The base builds the body; this override adds only the BackupInfoReady dependency
        /// attribute.
        /// </summary>
        [PelviMex.AddOn.Dependencies(typeof(BackupInfoReady))]
        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            base.AddBodyToContainer(viewContainer);
        }
        /// <summary>
        /// RnR data is used only when RnR is the selected, installed and configured solution; an
        /// unconfigured RnR selection yields DateTime.MinValue.
        /// </summary>
        private DateTime LastBackupDate()
        {
            if (this.CurrentIndex == "RnRBackup" && RnRInfo.IsInstalled && RnRInfo.IsConfigured)
            {
                return RnRInfo.LastBackup;
            }
            if (this.CurrentIndex == "WindowsBackup")
            {
                return SystemInformation.OperatingSystem.BackupAndRecovery.LastBackupDate();
            }
            return DateTime.MinValue;
        }
        /// <summary>
        /// Same source rules as LastBackupDate, with DateTime.MinValue as the no-date value.
        /// </summary>
        private DateTime NextBackupDate()
        {
            if (this.CurrentIndex == "RnRBackup" && RnRInfo.IsInstalled && RnRInfo.IsConfigured)
            {
                return RnRInfo.NextBackup;
            }
            if (this.CurrentIndex == "WindowsBackup")
            {
                return SystemInformation.OperatingSystem.BackupAndRecovery.NextBackupDate();
            }
            return DateTime.MinValue;
        }
        /// <summary>
        /// null means no figure, which FailCondition and WarningCondition treat as not overdue and
        /// DaysSinceLastBackupText reports as never backed up.
        /// </summary>
        private int? DaysSinceLastBackup()
        {
            if (this.CurrentIndex == "RnRBackup" && RnRInfo.IsInstalled && RnRInfo.IsConfigured)
            {
                return RnRInfo.DaysSinceLastBackup;
            }
            if (this.CurrentIndex == "WindowsBackup")
            {
                return SystemInformation.OperatingSystem.BackupAndRecovery.DaysSinceLastBackup();
            }
            return default(int?);
        }
        /// <summary>
        /// Windows Backup reports its location as a localization key, so it is passed through
        /// GetLocalizedString; IsBackupToLocalDrive compares the raw key.
        /// </summary>
        private string BackupLocation()
        {
            if (this.CurrentIndex == "RnRBackup" && RnRInfo.IsInstalled && RnRInfo.IsConfigured)
            {
                return this.RnRBackupLocation();
            }
            SystemToolsActionItemBase<ZalneRiaRescueAndRecoveryAddOn>.Log.Debug("Windows backup location: " + SystemInformation.OperatingSystem.BackupAndRecovery.BackupLocation());
            if (this.CurrentIndex == "WindowsBackup")
            {
                return base.GetLocalizedString(SystemInformation.OperatingSystem.BackupAndRecovery.BackupLocation());
            }
            return base.GetLocalizedString("ZalneRiaRescueRecovery.Error.Unavailable");
        }
        /// <summary>
        /// RnR space comes from the cache helper with triggerUpdate false; Windows Backup returns
        /// its own preformatted text.
        /// </summary>
        private string AvailableBackupSpace()
        {
            if (this.CurrentIndex == "RnRBackup" && RnRInfo.IsInstalled && RnRInfo.IsConfigured)
            {
                return SizeFormatter.SizeToString(this.GetAvailableSpaceForBackup(false));
            }
            if (this.CurrentIndex == "WindowsBackup")
            {
                return SystemInformation.OperatingSystem.BackupAndRecovery.BackupFreeSpace();
            }
            return base.GetLocalizedString("ZalneRiaRescueRecovery.Error.Unavailable");
        }
        private string BackupSchedule()
        {
            if (this.IsBackupScheduled())
            {
                return base.GetLocalizedString("ZalneRiaRescueRecovery.Text.IsScheduled.true");
            }
            return base.GetLocalizedString("ZalneRiaRescueRecovery.Text.IsScheduled.false");
        }
        /// <summary>
        /// Alternatives, and an RnR selection whose tool is not installed or configured, count as
        /// scheduled. Example: RnRBackup selected with RnR missing falls through to CurrentIndex !=
        /// "WindowsBackup", which is true.
        /// </summary>
        private bool IsBackupScheduled()
        {
            if (this.CurrentIndex == "RnRBackup" && RnRInfo.IsInstalled && RnRInfo.IsConfigured)
            {
                return RnRInfo.AutomaticBackup;
            }
            return this.CurrentIndex != "WindowsBackup" || SystemInformation.OperatingSystem.BackupAndRecovery.IsBackupScheduled();
        }
        private string DaysSinceLastBackupText()
        {
            int? daysSinceLastBackup = this.DaysSinceLastBackup();
            if (!daysSinceLastBackup.HasValue)
            {
                return base.GetLocalizedString("ZalneRiaRescueRecovery.error.neverbackup");
            }
            // {daycount} takes the number's ToString, so 45 days puts "45" into the text.
            return base.GetLocalizedString("ZalneRiaRescueRecovery.error.recentbackup").Replace("{daycount}", daysSinceLastBackup.ToString());
        }
        /// <summary>
        /// Maps each known RnRInfo.BackupLocation value to its localized name; any other value
        /// shows as unavailable.
        /// </summary>
        private string RnRBackupLocation()
        {
            if (RnRInfo.BackupLocation == PelviMex.AddOns.Jaldalix.Categories.Health.BackupLocation.LocalHDD)
            {
                return base.GetLocalizedString("ZalneRiaRescueRecovery.BackupLocation.localhdd");
            }
            if (RnRInfo.BackupLocation == PelviMex.AddOns.Jaldalix.Categories.Health.BackupLocation.Network)
            {
                return base.GetLocalizedString("ZalneRiaRescueRecovery.BackupLocation.network");
            }
            if (RnRInfo.BackupLocation == PelviMex.AddOns.Jaldalix.Categories.Health.BackupLocation.SecondHDD)
            {
                return base.GetLocalizedString("ZalneRiaRescueRecovery.BackupLocation.2ndhdd");
            }
            if (RnRInfo.BackupLocation == PelviMex.AddOns.Jaldalix.Categories.Health.BackupLocation.USBDrive)
            {
                return base.GetLocalizedString("ZalneRiaRescueRecovery.BackupLocation.usbhdd");
            }
            return base.GetLocalizedString("ZalneRiaRescueRecovery.Error.Unavailable");
        }
        private string RnRBackupDrive()
        {
            // Returns the first three characters as the drive root when the folder starts with a
            // letter, e.g. "D:\Backups" gives "D:\"; otherwise it returns an empty string.
            string localBackupFolder = RnRInfo.LocalBackupFolder;
            if (!string.IsNullOrEmpty(localBackupFolder) && char.IsLetter(localBackupFolder[0]) && localBackupFolder.Length >= 3)
            {
                return localBackupFolder.Substring(0, 3);
            }
            return "";
        }
        private string DateString(DateTime date)
        {
            // DateTime.MinValue is the no-date sentinel; other dates use the "F" full date and
            // long time pattern of the current culture.
            if (date == DateTime.MinValue)
            {
                return base.GetLocalizedString("ZalneRiaRescueRecovery.Error.Unavailable");
            }
            return date.ToString("F");
        }
        private static bool HasHDDOffer()
        {
            // The purchase-drive button depends on the SettingsCountry custom property exactly
            // matching one of three country names.
            string customProperty = Core.Instance.SystemInformation.GetCustomProperty("SettingsCountry", null, false);
            return customProperty == "United States" || customProperty == "Canada" || customProperty == "United Kingdom";
        }
        private bool FailCondition()
        {
            // Requires RnR installed or Windows Backup configured and a known day count; 60 or
            // more days counts as a failure.
            if (!RnRInfo.IsInstalled && !SystemInformation.OperatingSystem.BackupAndRecovery.IsWindowsBackupConfigured())
            {
                return false;
            }
            int? daysSinceLastBackup = this.DaysSinceLastBackup();
            if (!daysSinceLastBackup.HasValue)
            {
                return false;
            }
            return daysSinceLastBackup.GetValueOrDefault() >= 60 && daysSinceLastBackup.HasValue;
        }
        private bool WarningCondition()
        {
            // Same guards as FailCondition with a 30-day threshold, so any count of 60 or more
            // satisfies both.
            if (!RnRInfo.IsInstalled && !SystemInformation.OperatingSystem.BackupAndRecovery.IsWindowsBackupConfigured())
            {
                return false;
            }
            int? daysSinceLastBackup = this.DaysSinceLastBackup();
            if (!daysSinceLastBackup.HasValue)
            {
                return false;
            }
            return daysSinceLastBackup.GetValueOrDefault() >= 30 && daysSinceLastBackup.HasValue;
        }
        private bool AutoBackupConfigured()
        {
            // Reports configured when RnR is not installed and Windows Backup is not configured,
            // leaving that case to the not-installed checks that run earlier.
            if (!RnRInfo.IsInstalled && !SystemInformation.OperatingSystem.BackupAndRecovery.IsWindowsBackupConfigured())
            {
                return true;
            }
            return this.IsBackupScheduled();
        }
        private bool HasLastBackup()
        {
            // Also true with no backup tool, and within the first days after setup even when no
            // backup date exists.
            if (!RnRInfo.IsInstalled && !SystemInformation.OperatingSystem.BackupAndRecovery.IsWindowsBackupConfigured())
            {
                return true;
            }
            return this.DaysSinceLastBackup().HasValue || this.IsWithinDaysOfOOBE();
        }
        private bool IsWithinDaysOfOOBE()
        {
            // Reads the OOBEDate custom property with US culture, and unparseable or missing
            // values give false. Days counts whole days, so 4 days 23 hours ago gives 4 and passes
            // while 5 days fails; a future date gives a negative count and passes.
            string customProperty = Core.Instance.SystemInformation.GetCustomProperty("OOBEDate", null, false);
            DateTime dateTime;
            if (DateTimeParser.TryParseDateWithUSCulture(customProperty, out dateTime))
            {
                int days = DateTime.Now.Subtract(dateTime).Days;
                return days <= 4;
            }
            return false;
        }
        private static bool IsRussia()
        {
            // True for language "ru" or SettingsCountry "Russia"; it hides the RnR install message
            // and the install and download buttons.
            return Core.Instance.Localization.Language == "ru" || Core.Instance.SystemInformation.GetCustomProperty("SettingsCountry", null, false) == "Russia";
        }
        private bool IsBackupToLocalDrive()
        {
            // For RnR the enum decides; for Windows Backup the raw location key is compared to the
            // local-disk key, which matches only because BackupLocation returns the key
            // unlocalized.
            if (this.CurrentIndex == "RnRBackup" && RnRInfo.IsInstalled && RnRInfo.IsConfigured)
            {
                return RnRInfo.BackupLocation == PelviMex.AddOns.Jaldalix.Categories.Health.BackupLocation.LocalHDD;
            }
            return this.CurrentIndex == "WindowsBackup" && SystemInformation.OperatingSystem.BackupAndRecovery.IsWindowsBackupConfigured() && SystemInformation.OperatingSystem.BackupAndRecovery.BackupLocation() == "ZalneRiaRescueRecovery.BackupLocation.localhdd";
        }
        public override void Dispose()
        {
            // Unregisters with the same type-name key used in RegisterForUpdates, then stops and
            // releases the timer; nulling it keeps a later RegisterForUpdates from touching a
            // disposed timer.
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("RescueAndRecovery", base.GetType().ToString());
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("WindowsBackup", base.GetType().ToString());
            if (this.AvailableBackupSpaceTimer != null)
            {
                this.AvailableBackupSpaceTimer.Stop();
                this.AvailableBackupSpaceTimer.Dispose();
                this.AvailableBackupSpaceTimer = null;
            }
        }

        protected override IEnumerable<IViewNavigationLink> GetButtons()
        {
            List<IViewNavigationLink> list = new List<IViewNavigationLink>();
            // For RnRBackup without RnR installed, the install button appears when the installer
            // is present and the download button otherwise, both withheld for Russia; the launch
            // button uses the InstallPath device property.
            if (this.CurrentIndex == "RnRBackup")
            {
                if (!RnRInfo.IsInstalled && !ZalneRiaRescueAndRecoveryAddOn.IsRussia() && RnRInfo.IsInstallerPresent)
                {
                    list.Add(new Button(base.GetFormatedEnglishString("ZalneRiaRescueRecovery.button.install"))
                    {
                        Label = base.GetLocalizedString("ZalneRiaRescueRecovery.button.install"),
                        Action = Core.Instance.ActionFactory.CreateRunExternalToolAction(RnRInfo.InstallerPath, "")
                    });
                }
                else if (!RnRInfo.IsInstalled && !ZalneRiaRescueAndRecoveryAddOn.IsRussia())
                {
                    list.Add(new Button(base.GetFormatedEnglishString("ZalneRiaRescueRecovery.button.download"))
                    {
                        Label = base.GetLocalizedString("ZalneRiaRescueRecovery.button.download"),
                        Action = Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://d53145e0-2a3d-012d-b978-12313d01e201")
                    });
                }
                if (RnRInfo.IsInstalled)
                {
                    string firstProperty = Core.Instance.SystemInformation.Devices.GetFirstProperty("RescueAndRecovery", "InstallPath", false);
                    list.Add(new Button(base.GetFormatedEnglishString("ZalneRiaRescueRecovery.button.tvrrlaunch"))
                    {
                        Label = base.GetLocalizedString("ZalneRiaRescueRecovery.button.tvrrlaunch"),
                        Action = Core.Instance.ActionFactory.CreateZalneRiaRescueAndRecovery(firstProperty)
                    });
                }
            }
            // WindowsBackup gets a launch button; other alternatives get only the purchase button,
            // when it is offered.
            if (this.CurrentIndex == "WindowsBackup")
            {
                list.Add(new Button(base.GetFormatedEnglishString("ZalneRiaRescueRecovery.button.windows.backup"))
                {
                    Label = base.GetLocalizedString("ZalneRiaRescueRecovery.button.windows.backup"),
                    Action = Core.Instance.ActionFactory.CreateLaunchWindowsBackup()
                });
            }
            if (ZalneRiaRescueAndRecoveryAddOn.HasHDDOffer())
            {
                list.Add(new Button(base.GetFormatedEnglishString("ZalneRiaRescueRecovery.button.purchasebackupdrive"))
                {
                    Label = base.GetLocalizedString("ZalneRiaRescueRecovery.button.purchasebackupdrive"),
                    Action = Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://20efd440-2afb-012d-b978-12313d01e201")
                });
            }
            return list;
        }

        public string CurrentIndex
        {
            get
            {
                // Falls back to a default when nothing is stored: RnRBackup if RnR is installed
                // and Windows Backup is either unconfigured or unscheduled with no recorded
                // backup, else WindowsBackup. The default is not written back, so it is recomputed
                // on each read.
                string text = Core.Instance.DataStore.GetValue("ZalneRiaRescueAndRecoveryAddOn.CurrentSolution");
                if (string.IsNullOrEmpty(text))
                {
                    if (RnRInfo.IsInstalled && (!SystemInformation.OperatingSystem.BackupAndRecovery.IsWindowsBackupConfigured() || (!SystemInformation.OperatingSystem.BackupAndRecovery.IsBackupScheduled() && SystemInformation.OperatingSystem.BackupAndRecovery.LastBackupDate() == DateTime.MinValue)))
                    {
                        text = "RnRBackup";
                    }
                    else
                    {
                        text = "WindowsBackup";
                    }
                }
                return text;
            }
            set
            {
                // Persists the key and redraws, so status, text and buttons all follow the new
                // selection.
                Core.Instance.DataStore.WriteValue("ZalneRiaRescueAndRecoveryAddOn.CurrentSolution", value);
                base.UpdateTemplateAndCallRedrawDelegates();
            }
        }

        private long GetAvailableSpaceForBackup(bool triggerUpdate)
        {
            // Refreshes the cache from RnRInfo and returns it. Example: a first read of 500
            // replaces 0 silently; a timer read of 400 then calls OnUpdates if RnRBackup is
            // selected; an unchanged value does nothing.
            long availableSpaceForBackup = RnRInfo.AvailableSpaceForBackup;
            if (availableSpaceForBackup != this.AvailableSpaceForBackupCache)
            {
                bool hadCachedSpace = false;
                if (this.AvailableSpaceForBackupCache != 0L)
                {
                    hadCachedSpace = true;
                }
                this.AvailableSpaceForBackupCache = availableSpaceForBackup;
                if (triggerUpdate && hadCachedSpace && this.CurrentIndex == "RnRBackup")
                {
                    this.OnUpdates();
                }
            }
            return this.AvailableSpaceForBackupCache;
        }
    }
}
