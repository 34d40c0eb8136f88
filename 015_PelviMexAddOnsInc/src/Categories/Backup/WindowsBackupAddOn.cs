/*
 * Rates how well the machine's files are backed up, and shows the result as a status, a one-line
 * summary, and attention or information rows. ValidateContent first sorts the machine into two
 * private status fields. File History is checked on Windows 8 and later, and Windows Backup on
 * Windows 8 and earlier, so Windows 8 gets both. GetProposedStatus, GetMiniSummary and the two
 * SetTemplateData methods then read those fields together with the base-class solution flags and
 * CurrentIndex, and pick strings and launch actions for each OS branch. The solution list, built
 * per OS, feeds the dropdown and every solution label.
 */
namespace PelviMex.AddOns.Inc.Categories.Backup
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using PelviMex.AddOn;
	using PelviMex.AddOn.Text;
	using PelviMex.AddOns.Categories;
	using PelviMex.AddOns.Categories.Home;
	using PelviMex.AddOns.Inc.Common;
	using PelviMex.Utilities;
	using PelviMex.Utilities.AddOn;
	using PelviMex.Utilities.AddOn.Navigation;
	using PelviMex.Utilities.AddOn.Text;
	using PelviMex.Utilities.Numeric;
	using PelviMex.Utilities.SystemInformation;
	using PelviMex.Utilities.SystemInformation.OperatingSystem;

	/// <summary>
	/// Windows backup add-on.
	/// </summary>
	[Singleton]
	[LogicalCategories(typeof(LogicalCategory<BackupCategoryType>))]
	[Dependencies(typeof(SystemInformationGathered))]
    public class WindowsBackupAddOn : AlternativeSolutionMiniActionItemBase
    {
		/// <summary>
		/// Result of SetBackupStatus as written by ValidateContent. It holds NotEnumerated, the
		/// default, until then, and ValidateContent sets it to Pass on Windows 8.1 and 10 without
		/// checking anything.
		/// </summary>
		private BackupStatus backupStatus;
		/// <summary>
		/// Result of SetFileHistoryStatus. ValidateContent sets it to Pass below Windows 8 without
		/// querying File History, and every reader sees the value from the last ValidateContent
		/// call.
		/// </summary>
		private FileHistoryStatus fileHistoryStatus;
		/// <summary>
		/// Maps solution keys to localized labels. AlternativeSolutions returns this same instance,
		/// so it is refilled in place rather than replaced.
		/// </summary>
		private readonly Dictionary<string, string> backupSolutions = new Dictionary<string, string>();

		/// <summary>
		/// Initializes a new instance of the <see cref="WindowsBackupAddOn"/> class.
		/// </summary>
		public WindowsBackupAddOn()
        {
            this.Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof(BackupAddOn));
            this.Priority = 100;

        	// Filled at construction so the dropdown and label lookups have entries.
        	// IsUsingDefaultSolution refills it if it is ever found empty.
        	this.PopulateBackupSolutions();
        }

        /// <summary>
        /// True for Windows 8, 8.1 and 10; the File History checks are gated on this.
        /// </summary>
        private static bool IsWindows8OrHigher()
        {
        	return Core.Instance.SystemInformation.OS.IsWindows8 || IsWindows81OrHigher();
        }

		/// <summary>
		/// True for Windows 8.1 and 10 only. On these the Windows Backup checks are skipped and
		/// only File History is judged.
		/// </summary>
		private static bool IsWindows81OrHigher()
		{
			return Core.Instance.SystemInformation.OS.IsWindows81 || Core.Instance.SystemInformation.OS.IsWindows10;
		}

		/// <summary>
		/// Rebuilds the list for the running OS. Windows 8.1 and 10 get File History; Windows 8
		/// gets File History plus Windows Backup, shown with the Win7FileRecovery label; older
		/// systems get Windows Backup. All get the same eleven further entries, giving 12, 13 or 12
		/// entries.
		/// </summary>
		private void PopulateBackupSolutions()
        {
            // Clearing first is required because Dictionary.Add throws ArgumentException on a
            // duplicate key, and this method runs again from IsUsingDefaultSolution.
            this.backupSolutions.Clear();
			if (IsWindows81OrHigher())
			{
				this.backupSolutions.Add("FileHistory", this.GetLocalizedString("BackupSolutions.FileHistory"));
			}
			else if (Core.Instance.SystemInformation.OS.IsWindows8)
			{
				this.backupSolutions.Add("FileHistory", this.GetLocalizedString("BackupSolutions.FileHistory"));
				this.backupSolutions.Add("WindowsBackup", this.GetLocalizedString("BackupSolutions.Win7FileRecovery"));
			}
			else
			{
				this.backupSolutions.Add("WindowsBackup", this.GetLocalizedString("windows.backup"));
			}
        	
			// The shared entries follow the OS-specific ones. GetDefaultSolutionString falls back
			// to whichever key the dictionary enumerates first.
			this.backupSolutions.Add("AcronisTrueImage", this.GetLocalizedString("BackupSolutions.AcronisTrueImage"));
			this.backupSolutions.Add("CarboniteOnlineBackup", this.GetLocalizedString("BackupSolutions.Carbonite"));
			this.backupSolutions.Add("GoogleOnlineStorage", this.GetLocalizedString("BackupSolutions.Google"));
			this.backupSolutions.Add("MozyOnlineBackup", this.GetLocalizedString("BackupSolutions.Mozy"));
			this.backupSolutions.Add("NortonGhost", this.GetLocalizedString("BackupSolutions.NortonGhost"));
			this.backupSolutions.Add("RoboCopy", this.GetLocalizedString("BackupSolutions.RoboCopy"));
			this.backupSolutions.Add("SyncToy", this.GetLocalizedString("BackupSolutions.SyncToy"));
			this.backupSolutions.Add("WindowsLiveSkyDrive", this.GetLocalizedString("BackupSolutions.WindowsLiveSkyDrive"));
			this.backupSolutions.Add("OtherDiskImaging", this.GetLocalizedString("BackupSolutions.OtherDiskImaging"));
			this.backupSolutions.Add("OtherFileCopy", this.GetLocalizedString("BackupSolutions.OtherFileCopy"));
			this.backupSolutions.Add("OtherOnlineBackup", this.GetLocalizedString("BackupSolutions.OtherOnlineBackup"));
        }

		/// <inheritdoc />
		protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
		{
			// The type name is the registration key. Dispose must unregister with the same string,
			// so both build it with GetType().ToString().
			BackupAndRecovery.RegisterForUpdates(this.GetType().ToString(), redrawTemplateDelegate);
		}

		/// <inheritdoc />
		public override void Dispose()
		{
			// Unregisters under the key RegisterForUpdates used, before the base class disposes.
			BackupAndRecovery.UnregisterForUpdates(this.GetType().ToString());
			base.Dispose();
		}

		/// <inheritdoc />
		protected override void ValidateContent()
        {
			// Windows 8 passes the first test and fails the second, so it is the only OS where
			// both statuses are computed. Older systems get fileHistoryStatus Pass, and 8.1 and 10
			// get backupStatus Pass.
			if (IsWindows8OrHigher())
			{
				this.SetFileHistoryStatus();
			}
			else
			{
				this.fileHistoryStatus = FileHistoryStatus.Pass;
			}

			if (IsWindows81OrHigher())
			{
				this.backupStatus = BackupStatus.Pass;
			}
			else
			{
				this.SetBackupStatus();
			}

            // GetProposedStatus uses the base result until this flag is set, so it must come after
            // both statuses are assigned.
            this.IsContentReady = true;
        }

		/// <summary>
		/// The checks run in order of severity and the first match wins: disabled, drive full,
		/// drive absent, drive errors, last run over 30 days ago, target on a local drive, and
		/// otherwise UsingDefaultSolution.
		/// </summary>
		private void SetFileHistoryStatus()
		{
			// On 8.1 and 10 this reduces to UsingDefaultSolution. On Windows 8 either base flag is
			// enough, so File History is classified even when only the secondary flag is set. With
			// no flag set the status is Pass.
			if (this.IsUsingDefaultSolution() || (Core.Instance.SystemInformation.OS.IsWindows8 && this.UsingDefaultSolution))
			{
				if (!FileHistory.IsEnabled())
				{
					this.fileHistoryStatus = FileHistoryStatus.FileHistoryNotEnabled;
				}
				else if (FileHistory.IsEnabled() && FileHistory.BackupProtectionState() == ProtectionState.BackupDriveFull)
				{
					this.fileHistoryStatus = FileHistoryStatus.FileHistoryOnDriveFull;
				}
				else if (FileHistory.IsEnabled() && FileHistory.BackupProtectionState() == ProtectionState.BackupDriveAbsent)
				{
					this.fileHistoryStatus = FileHistoryStatus.FileHistoryOnDriveAbsent;
				}
				else if (FileHistory.IsEnabled() && FileHistory.BackupProtectionState() == ProtectionState.BackupDriveHasErrors)
				{
					this.fileHistoryStatus = FileHistoryStatus.FileHistoryOnDriveErrors;
				}
				else if (FileHistory.IsEnabled() && FileHistory.DaysSinceLastBackup() > 30)
				{
					this.fileHistoryStatus = FileHistoryStatus.FileHistoryRanBetween3060;
				}
				else if (FileHistoryBackupToLocalDrive())
				{
					this.fileHistoryStatus = FileHistoryStatus.BackupToLocalDrive;
				}
				else
				{
					this.fileHistoryStatus = FileHistoryStatus.UsingDefaultSolution;
				}
			}
			else
			{
				this.fileHistoryStatus = FileHistoryStatus.Pass;
			}
		}

		/// <summary>
		/// Classifies Windows Backup when IsUsingDefaultSolution holds; the first match wins.
		/// Because the schedule test sits between the two age tests, a 45-day-old backup with no
		/// schedule becomes AutomaticBackupsNotEnabled, and with a schedule it becomes
		/// GreaterThan30DaysAgo. A 70-day-old backup is GreaterThan60DaysAgo either way.
		/// </summary>
		private void SetBackupStatus()
        {
            if (IsUsingDefaultSolution())
            {
                // Must come first, because a never-run backup reports the minimum DateTime, whose
                // age would also pass the 60-day test.
                if (BackupNotYetRun())
                {
                    this.backupStatus = BackupStatus.BackupNotYetRun;
                }
                else if (GreaterThan60DaysAgo())
                {
                    this.backupStatus = BackupStatus.GreaterThan60DaysAgo;
                }
                else if (AutomaticBackupsNotEnabled())
                {
                    this.backupStatus = BackupStatus.AutomaticBackupsNotEnabled;
                }
                else if (GreaterThan30DaysAgo())
                {
                    this.backupStatus = BackupStatus.GreaterThan30DaysAgo;
                }
                else if (BackupToLocalDrive())
                {
                    this.backupStatus = BackupStatus.BackupToLocalDrive;
                }
                else
                {
                    this.backupStatus = BackupStatus.UsingDefaultSolution;
                }
            }
            else
            {
                this.backupStatus = BackupStatus.Pass;
            }
        }

		/// <summary>
		/// On Windows 8 only UsingASecondaryDefaultSolution counts here, and on every other OS only
		/// UsingDefaultSolution. On Windows 8 the information rows pair the secondary flag with
		/// Windows Backup, and SetFileHistoryStatus adds UsingDefaultSolution itself.
		/// </summary>
		private bool IsUsingDefaultSolution()
		{
			// Refills the list if it was emptied, so later lookups of CurrentIndex have entries to
			// find.
			if (this.AlternativeSolutions.Count == 0)
			{
				this.PopulateBackupSolutions();
			}
			return (this.UsingDefaultSolution && !Core.Instance.SystemInformation.OS.IsWindows8) ||
					(Core.Instance.SystemInformation.OS.IsWindows8 && this.UsingASecondaryDefaultSolution);
		}

		/// <inheritdoc />
		protected override bool ShouldShowMiniSummaryEvenWhenIgnored
		{
			// The summary is produced even when the item is ignored; GetMiniSummary then takes its
			// separate ignored branch.
			get { return true; }
		}
		
		/// <inheritdoc />
		protected override string GetMiniSummary()
		{
		    // Builds the one-line summary from the status fields. It uses the same OS split, and
		    // mostly the same check order, as GetProposedStatus. Templates with {BackupUtility},
		    // {daycount} or {Solution} placeholders are filled with plain Replace.
		    if (!this.IsIgnored)
		    {
				// On 8.1 and 10 only fileHistoryStatus matters, since backupStatus was forced to
				// Pass.
				if (IsWindows81OrHigher())
				{
					if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryNotEnabled)
					{
						// The disabled text reuses the not-backed-up template, with File History
						// as the utility.
						return this.GetLocalizedString("backup.not.backed.up").Replace("{BackupUtility}", this.GetLocalizedString("BackupSolutions.FileHistory"));
					}
					else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryOnDriveFull)
					{
						return this.GetLocalizedString("backup.drive.full");
					}
					else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryOnDriveAbsent)
					{
						return this.GetLocalizedString("backup.drive.absent");
					}
					else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryOnDriveErrors)
					{
						return this.GetLocalizedString("backup.may.have.errors");
					}
					else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryRanBetween3060)
					{
						return this.GetFileHistoryDaysAgoString();
					}
					else if (this.fileHistoryStatus == FileHistoryStatus.BackupToLocalDrive)
					{
						return this.GetBackupToLocalDriveString();
					}
					else if (this.fileHistoryStatus == FileHistoryStatus.UsingDefaultSolution)
					{
						// CurrentIndex must already be a key of AlternativeSolutions here, since
						// the indexer throws KeyNotFoundException for an unknown key; only
						// GetDefaultSolutionString repairs it. The last-backup time is
						// concatenated directly rather than passed through GetBackupDateString.
						return
							this.GetLocalizedString("backup.solution") + ": " +
							this.AlternativeSolutions[this.CurrentIndex] +
							Environment.NewLine +
							this.GetLocalizedString("SystemBackupAndRecovery.label.lastbackup") + ": " +
							FileHistory.LastBackupTime();
					}
					else
					{
						// Pass and NotEnumerated land here and name the chosen alternative
						// solution.
						return GetDefaultSolutionString();
					}
				}
				else if (Core.Instance.SystemInformation.OS.IsWindows8)
				{
					// On Windows 8 both statuses are set, so the combined cases come first. For
					// example, File History disabled with Windows Backup never run gives the
					// two-choices text. Disabled File History with a scheduled 40-day-old backup
					// skips every branch up to the over-30 one below.
					if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryNotEnabled && 
						this.backupStatus == BackupStatus.BackupNotYetRun)
					{
						return this.GetLocalizedString("backup.not.backed.up.two.choices");
					}
					else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryNotEnabled && 
							 this.backupStatus == BackupStatus.GreaterThan60DaysAgo)
					{
						return this.GetGreaterThanDaysAgoString();
					}
					else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryOnDriveFull)
					{
						return this.GetLocalizedString("backup.drive.full");
					}
					else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryOnDriveAbsent)
					{
						return this.GetLocalizedString("backup.drive.absent");
					}
					else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryOnDriveErrors)
					{
						return this.GetLocalizedString("backup.may.have.errors");
					}
					else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryRanBetween3060)
					{
						return this.GetFileHistoryDaysAgoString();
					}
					else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryNotEnabled &&
							(this.backupStatus == BackupStatus.AutomaticBackupsNotEnabled || this.backupStatus == BackupStatus.Pass))
					{
						// Pass can pair with FileHistoryNotEnabled only when UsingDefaultSolution
						// is set and the secondary flag is not. On Windows 8 backupStatus is Pass
						// only without the secondary flag, and File History is classified only
						// with one of the flags.
						return this.GetLocalizedString("SystemBackupAndRecovery.error.disabled");
					}
					else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryNotEnabled &&
							this.backupStatus == BackupStatus.GreaterThan30DaysAgo &&
						this.backupStatus != BackupStatus.GreaterThan60DaysAgo)
					{
						return this.GetGreaterThanDaysAgoString();
					}
					else if (this.UsingDefaultSolution)
					{
						if(this.fileHistoryStatus == FileHistoryStatus.BackupToLocalDrive)
						{
							return this.GetBackupToLocalDriveString();
						}
						else
						{
							return
								this.GetLocalizedString("backup.solution") + ": " +
								this.AlternativeSolutions[this.CurrentIndex] +
								Environment.NewLine +
								this.GetLocalizedString("SystemBackupAndRecovery.label.lastbackup") + ": " +
								FileHistory.LastBackupTime();
						}
					}
					else if (!this.UsingASecondaryDefaultSolution)
					{
						// Neither base flag is set, so the alternative solution is named.
						return GetDefaultSolutionString();
					}
					else
					{
						// Only the secondary flag is set, so Windows Backup's own date is shown,
						// read from BackupAndRecovery.
						if (this.backupStatus == BackupStatus.BackupToLocalDrive)
						{
							return this.GetBackupToLocalDriveString();
						}
						else
						{
							return
								this.GetLocalizedString("backup.solution") + ": " +
								this.AlternativeSolutions[this.CurrentIndex] +
								Environment.NewLine +
								this.GetLocalizedString("SystemBackupAndRecovery.label.lastbackup") + ": " +
								GetBackupDateString(BackupAndRecovery.LastBackupDate());
						}
					}
				}
				else
				{
					// Before Windows 8 only backupStatus is meaningful. NotEnumerated yields an
					// empty summary, and Pass falls out of the switch to the alternative-solution
					// text.
					switch (this.backupStatus)
					{
						case BackupStatus.BackupNotYetRun:
							return this.GetBackupNotYetRunStringMini();
						case BackupStatus.GreaterThan60DaysAgo:
						case BackupStatus.GreaterThan30DaysAgo:
							return this.GetGreaterThanDaysAgoString();
						case BackupStatus.AutomaticBackupsNotEnabled:
							return this.GetAutomaticBackupsNotEnabledString();
						case BackupStatus.BackupToLocalDrive:
							return this.GetBackupToLocalDriveString();
						case BackupStatus.NotEnumerated:
							return "";
						case BackupStatus.UsingDefaultSolution:
							return
								this.GetLocalizedString("backup.solution") + ": " +
								this.AlternativeSolutions[this.CurrentIndex] +
								Environment.NewLine +
								this.GetLocalizedString("SystemBackupAndRecovery.label.lastbackup") + ": " +
								GetBackupDateString(BackupAndRecovery.LastBackupDate());
					}
					return GetDefaultSolutionString();
				}
			}
		    else
		    {
				// When ignored the statuses are not consulted, and every OS takes the date from
				// BackupAndRecovery here.
				if (this.UsingDefaultSolution)
				{
					return
						this.GetLocalizedString("backup.solution") + ": " +
						this.AlternativeSolutions[this.CurrentIndex] +
						Environment.NewLine +
						this.GetLocalizedString("SystemBackupAndRecovery.label.lastbackup") + ": " +
						GetBackupDateString(BackupAndRecovery.LastBackupDate());
				}
				else
		    	{
					return GetDefaultSolutionString();
				}
		    }
		}

        /// <inheritdoc />
        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            // Until ValidateContent has run, both fields hold NotEnumerated, so the base result is
            // used instead.
            if (!this.IsContentReady)
            {
                return base.GetProposedStatus();
            }

			if (IsWindows81OrHigher())
			{
				// The default case covers UsingDefaultSolution, BackupToLocalDrive and
				// NotEnumerated. A local-drive target therefore rates Information here, while the
				// summary still shows the local-drive text.
				switch (this.fileHistoryStatus)
				{
					case FileHistoryStatus.FileHistoryNotEnabled:
						return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "FileHistoryNotEnabled");
					case FileHistoryStatus.FileHistoryOnDriveFull:
						return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "FileHistoryBackupFull");
					case FileHistoryStatus.FileHistoryOnDriveAbsent:
						return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "FileHistoryBackupAbsent");
					case FileHistoryStatus.FileHistoryOnDriveErrors:
						return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "FileHistoryDriveErros");
					case FileHistoryStatus.FileHistoryRanBetween3060:
						return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Caution, "GreaterThan30Days");
					case FileHistoryStatus.Pass:
						return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Information, "Pass");
					default:
						return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Information, "Default");
				}
			}
			else if (Core.Instance.SystemInformation.OS.IsWindows8)
			{
				// Follows the order of the Windows 8 branch of GetMiniSummary. For example,
				// disabled File History is Attention with a never-run backup and Caution with an
				// unscheduled one.
				if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryNotEnabled &&
					this.backupStatus == BackupStatus.BackupNotYetRun)
				{
					return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "FHDisabledAndBackupNotRun");
				}
				else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryNotEnabled &&
						 this.backupStatus == BackupStatus.GreaterThan60DaysAgo)
				{
					return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "FHDisabledAndLastBackup>60");
				}
				else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryOnDriveFull)
				{
					return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "FileHistoryBackupFull");
				}
				else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryOnDriveAbsent)
				{
					return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "FileHistoryBackupAbsent");
				}
				else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryOnDriveErrors)
				{
					return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "FileHistoryDriveErros");
				}
				else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryRanBetween3060)
				{
					return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Caution, "GreaterThan30Days");
				}
				else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryNotEnabled &&
						(this.backupStatus == BackupStatus.AutomaticBackupsNotEnabled || this.backupStatus == BackupStatus.Pass))
				{
					return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Caution, "NoBackupSolutionEnabled");
				}
				else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryNotEnabled &&
						this.backupStatus == BackupStatus.GreaterThan30DaysAgo)
				{
					return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Caution, "GreaterThan30Days");
				}
				else
				{
					// Anything else on Windows 8, including a healthy File History or Windows
					// Backup, passes as Information.
					return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Information, "Pass");
				}
			}
			else
			{
				switch (this.backupStatus)
				{
					case BackupStatus.BackupNotYetRun:
						// Only this case passes its level through the base-class
						// GetStatusIfNotForcePass; the other cases use fixed levels.
						return new KeyValuePair<ActionItemStatus, string>(this.GetStatusIfNotForcePass(ActionItemStatus.Attention), "NotYetRun");
					case BackupStatus.GreaterThan60DaysAgo:
						return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Attention, "GreaterThan60Days");
					case BackupStatus.AutomaticBackupsNotEnabled:
						return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Caution, "AutoBackupsNotEnabled");
					case BackupStatus.GreaterThan30DaysAgo:
						return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Caution, "GreaterThan30Days");
					case BackupStatus.UsingDefaultSolution:
					case BackupStatus.BackupToLocalDrive:
						return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Information, "Pass");
					// Pass and NotEnumerated report the alternative-solution result.
					default:
						return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Information, "AlternativeSolution");
				}
			}
        }

		/// <inheritdoc />
		protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
			// File History lines are added only on Windows 8 and later with UsingDefaultSolution
			// set. Each status gets one line with a File History settings link, and Pass or
			// NotEnumerated add nothing.
			if (IsWindows8OrHigher())
			{
				if (this.UsingDefaultSolution)
				{
					if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryNotEnabled)
					{
						AddAttentionLine(
							templateData,
							proposedStatus,
							this.GetLocalizedString("backup.not.backed.up").Replace("{BackupUtility}", this.GetLocalizedString("BackupSolutions.FileHistory")),
							CreateChangeFileHistorySettingsLink(),
							true);
					}
					else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryOnDriveFull)
				{
					AddAttentionLine(
						templateData,
						proposedStatus,
						this.GetLocalizedString("backup.drive.full"),
						CreateChangeFileHistorySettingsLink(),
						true);
				}
					else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryOnDriveAbsent)
				{
					AddAttentionLine(
						templateData,
						proposedStatus,
						this.GetLocalizedString("backup.drive.absent"),
						CreateChangeFileHistorySettingsLink(),
						true);
				}
					else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryOnDriveErrors)
				{
					AddAttentionLine(
						templateData,
						proposedStatus,
						this.GetLocalizedString("backup.may.have.errors"),
						CreateChangeFileHistorySettingsLink(),
						true);
				}
					else if (this.fileHistoryStatus == FileHistoryStatus.FileHistoryRanBetween3060)
					{
						AddAttentionLine(
							templateData,
							proposedStatus,
							this.GetFileHistoryDaysAgoString(),
							CreateChangeFileHistorySettingsLink(),
							true);
					}
					else if(this.fileHistoryStatus == FileHistoryStatus.BackupToLocalDrive)
					{
						AddAttentionLine(
						templateData,
						proposedStatus,
						GetBackupToLocalDriveString(),
						CreateChangeFileHistorySettingsLink(),
						true);
					}
					else if(this.fileHistoryStatus == FileHistoryStatus.UsingDefaultSolution)
				{
					AddAttentionLine(
						templateData,
						proposedStatus,
						this.GetLocalizedString("backup.solution") + ": " +
							this.AlternativeSolutions[this.CurrentIndex] +
							Environment.NewLine +
							this.GetLocalizedString("SystemBackupAndRecovery.label.lastbackup") + ": " +
						FileHistory.LastBackupTime(),
						CreateChangeFileHistorySettingsLink(),
						true);
					}
				}
				else if(IsWindows81OrHigher())
				{
					// On 8.1 and 10 without the default flag the alternative is named. On Windows
					// 8 that case is left to the Windows Backup section below.
					AddAttentionLine(templateData, proposedStatus, GetDefaultSolutionString(), false);
				}
			}

			// Windows 8.1 and 10 have no Windows Backup section, so they stop here.
			if (IsWindows81OrHigher())
			{
				return;
			}

			// Windows Backup lines appear before Windows 8 with the default flag, and on Windows 8
			// only with the secondary flag and without the default flag. Windows 8 therefore never
			// shows File History and Windows Backup lines together.
			if ((!Core.Instance.SystemInformation.OS.IsWindows8 && this.UsingDefaultSolution) ||
				(Core.Instance.SystemInformation.OS.IsWindows8 && this.UsingASecondaryDefaultSolution &&
				!this.UsingDefaultSolution))
			{
				switch (this.backupStatus)
				{
					// A healthy Windows Backup adds no line. Pass and NotEnumerated match no case
					// and also add nothing.
					case BackupStatus.UsingDefaultSolution:
						break;
					case BackupStatus.BackupNotYetRun:
						AddAttentionLine(
							templateData,
							proposedStatus,
							GetBackupNotYetRunString(),
							CreateChangeSettingsLink(),
							true);
						break;
					case BackupStatus.GreaterThan60DaysAgo:
					case BackupStatus.GreaterThan30DaysAgo:
						AddAttentionLine(
							templateData,
							proposedStatus,
							this.GetGreaterThanDaysAgoString(),
							this.CreateBackUpNowLink(),
							true);
						break;
					case BackupStatus.AutomaticBackupsNotEnabled:
						AddAttentionLine(
							templateData,
							proposedStatus,
							this.GetAutomaticBackupsNotEnabledString(),
							this.CreateChangeSettingsLink(),
							true);
						break;
					case BackupStatus.BackupToLocalDrive:
						AddAttentionLine(
							templateData,
							proposedStatus,
							GetBackupToLocalDriveString(),
							this.CreateChangeSettingsLink(),
							false);
						break;
				}
			}
			else
			{
				// Otherwise the alternative is named, unless UsingDefaultSolution is set; on
				// Windows 8 that means the File History lines above already apply.
				if (!this.UsingDefaultSolution)
				{
					AddAttentionLine(templateData, proposedStatus, GetDefaultSolutionString(), false);
				}
			}
		}

		/// <inheritdoc />
		protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
        {
        	// Builds a table whose first row holds the solution label, the dropdown and a launch
        	// action. Detail rows follow only when a default solution flag applies, so without
        	// either flag the table holds just that first row.
        	SimpleParagraph action;
        	string path = "";
			// && binds tighter than ||, so this reads as the default flag before Windows 8, or the
			// secondary flag on Windows 8. If both flags are set on Windows 8, this first branch
			// wins and Windows Backup is launched.
			if (this.UsingDefaultSolution && !IsWindows8OrHigher() ||
				this.UsingASecondaryDefaultSolution && Core.Instance.SystemInformation.OS.IsWindows8)
			{
				action = new SimpleParagraph(GetLocalizedString("launch"), Core.Instance.ActionFactory.CreateLaunchWindowsBackup(), "LaunchWindowsBackup");
			}
			else if(this.UsingDefaultSolution && IsWindows8OrHigher())
			{
				action = new SimpleParagraph(GetLocalizedString("launch"), Core.Instance.ActionFactory.CreateLaunchWindowsFileHistory(), "LaunchWindowsFileHistory"); 
			}
			else
			{
				action = new SimpleParagraph("");
			}

			List<IUIElement[]> rows = new List<IUIElement[]>{
				new IUIElement[]{
				new SimpleParagraph(GetLocalizedString("backup.solution"), FontStyle.Bold),
				new AlternativeSolutionsDropdown(this, this.AlternativeSolutions, this.CurrentIndex),
				action,},
			};

			// This test is the union of the two inner tests below, so at least one of them always
			// assigns path and stamp before they are shown.
			if (this.UsingDefaultSolution || (Core.Instance.SystemInformation.OS.IsWindows8 && this.UsingASecondaryDefaultSolution))
			{
				DateTime? stamp = null;

				if (this.UsingDefaultSolution && !IsWindows8OrHigher() || 
					(Core.Instance.SystemInformation.OS.IsWindows8 && this.UsingASecondaryDefaultSolution))
				{
	        		path = BackupAndRecovery.FullBackupLocation();
					rows.Add(
						new IUIElement[]
	                    {
	                        new SimpleParagraph(GetLocalizedString("windows.backup.schedule"), FontStyle.Bold),
	                        new SimpleParagraph(this.GetBackupScheduleString()),
							new SimpleParagraph(GetLocalizedString("backup.now"), Core.Instance.ActionFactory.CreateLaunchWindowsBackup(), "BackUpNow"),
	                    });
					stamp = BackupAndRecovery.LastBackupDate();
				}

				// On Windows 8 with both flags set, both blocks run, and the File History values
				// overwrite path and stamp from the Windows Backup block.
				if (this.UsingDefaultSolution && IsWindows8OrHigher())
				{
					path = FileHistory.BackupTargetPath();
	        		rows.Add(
						new IUIElement[]
	                    {
	                        new SimpleParagraph(GetLocalizedString("filehistory.backup.status"), FontStyle.Bold),
	                        new SimpleParagraph(FileHistory.IsEnabled() ? GetLocalizedString("filehistory.status.enabled") : GetLocalizedString("filehistory.status.disabled")),
							new SimpleParagraph(GetLocalizedString("backup.now"), Core.Instance.ActionFactory.CreateLaunchWindowsFileHistory(), "BackUpNow"),
	                    });
					stamp = FileHistory.LastBackupTime();
				}

				// A null stamp shows the unavailable text through the nullable overload of
				// GetBackupDateString.
				rows.Add(
					new IUIElement[]
	                {
	                    new SimpleParagraph(GetLocalizedString("SystemBackupAndRecovery.label.lastbackup"), FontStyle.Bold),
	                    new SimpleParagraph(this.GetBackupDateString(stamp)),
	                });

				if ((this.UsingDefaultSolution && !IsWindows8OrHigher()) || (Core.Instance.SystemInformation.OS.IsWindows8 && this.UsingASecondaryDefaultSolution))
				{
					// The next-backup row is left out on Windows XP, in line with
					// AutomaticBackupsNotEnabled, which skips the schedule check there.
					if(!Core.Instance.SystemInformation.OS.IsWindowsXP)
					{
						rows.Add(
							new IUIElement[]
                	     	{
                	         	new SimpleParagraph(GetLocalizedString("backup.next.backup"), FontStyle.Bold),
                	         	new SimpleParagraph(this.GetBackupDateString(BackupAndRecovery.NextBackupDate())),
                    	 	});
					}
				}

				rows.Add(
					new IUIElement[]
	                {
	                    new SimpleParagraph(GetLocalizedString("SystemBackupAndRecovery.label.backuploc"), FontStyle.Bold),
	                    new SimpleParagraph(path),
	                });

				if (this.UsingDefaultSolution && IsWindows8OrHigher())
				{
					rows.Add(
						new IUIElement[]
                	     {
                	        	new SimpleParagraph(GetLocalizedString("filehistory.backup.interval"), FontStyle.Bold),
                	        	new SimpleParagraph(FileHistory.BackupIntervalAsString()),
                    	 });
				}

				// Free space is read from BackupAndRecovery for both solutions.
				rows.Add(
					new IUIElement[]
                    {
                        new SimpleParagraph(GetLocalizedString("backup.available.space"), FontStyle.Bold),
                        new SimpleParagraph(BackupAndRecovery.BackupFreeSpace()),
                    });
            }

        	templateData.AddElement(new UIElementTable { Rows = rows });
        }

        /// <summary>
        /// A last-backup date equal to the minimum DateTime is taken to mean no backup has run.
        /// </summary>
        private static bool BackupNotYetRun()
        {
            return DateTimeUtility.IsMinDateTime(BackupAndRecovery.LastBackupDate());
        }

        /// <summary>
        /// Age is measured from today's midnight. A backup 61 days ago at 10:00 counts 60.58 days
        /// and passes; one exactly 60 days ago at 00:00 counts 60.0 and does not.
        /// </summary>
        private static bool GreaterThan60DaysAgo()
        {
            return (DateTime.Today - BackupAndRecovery.LastBackupDate()).TotalDays > 60;
        }

        /// <summary>
        /// Same measure with a 30-day limit. SetBackupStatus tests it only after the 60-day and
        /// schedule checks have failed.
        /// </summary>
        private static bool GreaterThan30DaysAgo()
        {
            return (DateTime.Today - BackupAndRecovery.LastBackupDate()).TotalDays > 30;
        }

        /// <summary>
        /// Returns false on Windows XP without checking the schedule, so XP never reaches
        /// AutomaticBackupsNotEnabled.
        /// </summary>
        private static bool AutomaticBackupsNotEnabled()
        {
            if (Core.Instance.SystemInformation.OS.IsWindowsXP)
            {
                return false;
            }
            else
            {
                return !BackupAndRecovery.IsBackupScheduled();
            }
        }

        /// <summary>
        /// The result rests on the returned path alone, tested with SystemDrive.IsLocalDrive.
        /// </summary>
        private static bool BackupToLocalDrive()
        {
            string backupPath;
            DriveType backupType;
            BackupAndRecovery.GetBackupLocation(out backupPath, out backupType);

            return SystemDrive.IsLocalDrive(backupPath);
        }

		/// <summary>
		/// Same local-drive test, applied to the File History target path.
		/// </summary>
		private static bool FileHistoryBackupToLocalDrive()
		{
			return SystemDrive.IsLocalDrive(FileHistory.BackupTargetPath());
		}

        /// <inheritdoc />
        protected override Dictionary<string, string> AlternativeSolutions
        {
            // Returns the live backupSolutions instance, so an in-place refill by
            // PopulateBackupSolutions is seen by every caller.
            get
            {
                return this.backupSolutions;
            }
        }

        /// <summary>
        /// Both Windows Backup links launch the same Windows Backup action and differ only in
        /// identifier and label.
        /// </summary>
        private Link CreateBackUpNowLink()
        {
            return new Link("BackUpNow")
            {
                Action = Core.Instance.ActionFactory.CreateLaunchWindowsBackup(),
                Label = GetLocalizedString("backup.now"),
            };
        }

        private Link CreateChangeSettingsLink()
        {
            return new Link("ChangeSettings")
            {
                Action = Core.Instance.ActionFactory.CreateLaunchWindowsBackup(),
                Label = GetLocalizedString("systemrestore.link.change.settings"),
            };
        }

		/// <summary>
		/// Same ChangeSettings identifier and label as CreateChangeSettingsLink, but the action
		/// launches File History.
		/// </summary>
		private Link CreateChangeFileHistorySettingsLink()
		{
			return new Link("ChangeSettings")
			{
				Action = Core.Instance.ActionFactory.CreateLaunchWindowsFileHistory(),
				Label = GetLocalizedString("systemrestore.link.change.settings"),
			};
		}

        /// <summary>
        /// The minimum DateTime, which marks a never-run backup, shows the unavailable text. Any
        /// other date is formatted with DateTime.ToString in the current culture.
        /// </summary>
        private string GetBackupDateString(DateTime stamp)
        {
            if (DateTimeUtility.IsMinDateTime(stamp))
            {
                return GetLocalizedString("SystemBackupAndRecovery.Error.Unavailable");
            }

            return stamp.ToString();          
        }

		/// <summary>
		/// Null also yields the unavailable text. A value goes through the non-nullable overload
		/// and its minimum-date check.
		/// </summary>
		private string GetBackupDateString(DateTime? stamp)
		{
			if(stamp.HasValue)
			{
				return this.GetBackupDateString(stamp.Value);
			}

			return GetLocalizedString("SystemBackupAndRecovery.Error.Unavailable");
		}

		private string GetBackupToLocalDriveString()
        {
            return GetLocalizedString("backup.to.external");
        }

        private string GetAutomaticBackupsNotEnabledString()
        {
            return GetLocalizedString("SystemBackupAndRecovery.error.disabled");
        }

        /// <summary>
        /// A 45-day count replaces {daycount} with "45", and a null count is shown as "0".
        /// </summary>
        private string GetGreaterThanDaysAgoString()
        {
            return
                GetLocalizedString("SystemBackupAndRecovery.error.recentbackup").Replace("{daycount}", BackupAndRecovery.DaysSinceLastBackup().GetValueOrDefault(0).ToString());
        }

        /// <summary>
        /// Same template, filled from File History's own day count.
        /// </summary>
        private string GetFileHistoryDaysAgoString()
        {
            return
                GetLocalizedString("SystemBackupAndRecovery.error.recentbackup").Replace("{daycount}", FileHistory.DaysSinceLastBackup().ToString());
        }

        private string GetBackupNotYetRunStringMini()
        {
            return GetLocalizedString("backup.not.backed.up").Replace("{BackupUtility}", this.GetLocalizedString("windows.backup"));
        }

        /// <summary>
        /// Attention variant: the mini text plus a prompt to pick another solution, joined by one
        /// space.
        /// </summary>
        private string GetBackupNotYetRunString()
        {
            return this.GetBackupNotYetRunStringMini() + " " + GetLocalizedString("label.select-alternate-solution-below");								
        }

        /// <summary>
        /// Repairs CurrentIndex first. If it is not a key, a debug message is logged and it is
        /// reset to the first key the dictionary enumerates, and that reset persists for later
        /// indexer lookups. With a valid key {Solution} is filled with the label. If the key is
        /// still missing, an error is logged and an empty string returned.
        /// </summary>
        private string GetDefaultSolutionString()
        {
            if (!this.AlternativeSolutions.ContainsKey(this.CurrentIndex))
            {
                Core.Instance.GetLogger(typeof(WindowsBackupAddOn)).Debug("Dictionary does not contain key: " + this.CurrentIndex);

                this.CurrentIndex = this.AlternativeSolutions.FirstOrDefault().Key;
            }

            if (this.AlternativeSolutions.ContainsKey(this.CurrentIndex))
            {
                return GetLocalizedString("backup.other.solution").Replace("{Solution}", this.AlternativeSolutions[this.CurrentIndex]);
            }

            Core.Instance.GetLogger(typeof(WindowsBackupAddOn)).Error("Dictionary does not contain default key: " + this.CurrentIndex);

            return "";
        }

        private string GetBackupScheduleString()
        {
            // A null or empty schedule shows the unavailable text, using a different resource key
            // from GetBackupDateString.
            string schedule = BackupAndRecovery.BackupSchedule();
            if (!string.IsNullOrEmpty(schedule))
            {
                return schedule;
            }

            return GetLocalizedString("BackupRecovery.Error.Unavailable");
        }

		/// <summary>
		/// NotEnumerated (0) is the field default before ValidateContent. Members are only compared
		/// for equality, so their order carries no meaning here.
		/// </summary>
		private enum BackupStatus
		{
			NotEnumerated = 0,
            UsingDefaultSolution,
			BackupNotYetRun,
			GreaterThan60DaysAgo,
			AutomaticBackupsNotEnabled,
            GreaterThan30DaysAgo,
            BackupToLocalDrive,
			Pass,
		}

		/// <summary>
		/// Counterpart of BackupStatus for File History, with three drive-state cases in place of
		/// the schedule and 60-day cases. It is also compared for equality only.
		/// </summary>
		private enum FileHistoryStatus
		{
			NotEnumerated = 0,
			UsingDefaultSolution,
			FileHistoryNotEnabled,
			FileHistoryOnDriveFull,
			FileHistoryOnDriveAbsent,
			FileHistoryOnDriveErrors,
			FileHistoryRanBetween3060,
			BackupToLocalDrive,
			Pass,
		}
	}
}
