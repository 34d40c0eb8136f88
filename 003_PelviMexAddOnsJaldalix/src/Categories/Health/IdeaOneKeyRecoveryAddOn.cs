/*
 * Builds a health-category action item that reports how recent the newest backup is, taking the
 * later of the recovery tool's last-backup time and Windows Backup's. SetHost shows the item only
 * for one Customer/Variant pair from the alternate settings, or when ForceShow is set.
 * GetProposedStatus and SetTemplateData both work from DaysSinceLastBackup with the same
 * thresholds: no date or 60 days and more fail, 30 days and more warn, and a machine set up within
 * 4 days passes as a new user. RegisterForUpdates ties redraws to the properties read here, and
 * Dispose removes those registrations under the same type-name key.
 */
using System;
using System.Collections.Generic;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.AddOns.Jaldalix.Categories.Information;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOns.Jaldalix.Goal;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.View;
using PelviMex.AddOns.Categories;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.SystemInformation.OperatingSystem;

namespace PelviMex.AddOns.Jaldalix.Categories.Health
{
	[Singleton]
	[LogicalCategories(typeof(LogicalCategory<HealthCategoryType>))]
	public class IdeaOneKeyRecoveryAddOn : SystemToolsActionItemBase<IdeaOneKeyRecoveryAddOn>
	{
		public IdeaOneKeyRecoveryAddOn()
		{
			Priority = 9.009476497443758;
			Label = GetLocalizedString("IdeaOneKeyRecovery.title");
			OmitFromLayout = true;
		}
		
		
		/// <summary>
		/// Because &amp;&amp; short-circuits, base.SetHost runs only after the Customer/Variant
		/// test (or ForceShow) passes, so a hidden item never attaches to the host.
		/// </summary>
		public override bool SetHost(IHost ihost)
		{
			String customer = Core.Instance.Configuration.GetAlternateSetting("pcdroverrides", "Customer");
			String variant = Core.Instance.Configuration.GetAlternateSetting("pcdroverrides", "Variant");
			return (Configuration.ForceShow || "evritra" == customer && "idea" == variant) && base.SetHost(ihost);
		}

		/// <summary>
		/// The new-user check comes first so a fresh machine with no backup history passes instead
		/// of failing; FailCondition also counts "no date" (null) as a failure. Example: last
		/// backup 45 days ago gives FailCondition false and WarningCondition true, so Warning
		/// "GreaterThan30Days".
		/// </summary>
		protected override KeyValuePair<ActionItemStatus, String> GetProposedStatus()
		{
			if (IsNewUser())
			{
				return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "NewUser");
			}
			 
			if (FailCondition())
			{
				return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Fail, "GreaterThan60Days");
			}
			else if(WarningCondition())
			{
				return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Warning, "GreaterThan30Days");
			}

			return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "Pass");
		}


		/// <summary>
		/// The content is an intro paragraph, a list of notes, and a four-row label/value table;
		/// notes are only gathered for non-new users.
		/// </summary>
		protected override void SetTemplateData(ViewTemplateData templateData)
		{
			templateData.Background = new ImageBackground("scriptlets\\backgrounds\\ZalneRiaRescueRecovery");
            templateData.AddElement(new SimpleParagraph(GetLocalizedString("IdeaOneKeyRecovery.graph1")));

			List<IParagraph2> notes = new List<IParagraph2>();
			
			if (!IsNewUser())
			{
				int? days = DaysSinceLastBackup();
				// Null means neither source gave a date; the message then depends on whether the
				// recovery tool's install path property is set.
				if (days == null)
				{
					if (OneKeyRecoveryInfo.IsInstalled)
					{
						notes.Add(new SimpleParagraph(GetLocalizedString("IdeaOneKeyRecovery.error.neverbackup"), color: new Color(255, 0, 0)));
					}
					else
					{
						notes.Add(new SimpleParagraph(GetLocalizedString("IdeaOneKeyRecovery.error.install"), color: new Color(255, 0, 0)));
					}
				}
				else if (days >= 60)
				{
					// The {daycount} placeholder is replaced by the whole-day count; 60 or more is
					// shown in red, 30 to 59 in the default colour.
					notes.Add(new SimpleParagraph(GetLocalizedString("IdeaOneKeyRecovery.error.oldbackup").Replace("{daycount}", Convert.ToString(days.Value)), color: new Color(255, 0, 0)));
				}
				else if (days >= 30)
				{
					notes.Add(new SimpleParagraph(GetLocalizedString("IdeaOneKeyRecovery.error.oldbackup").Replace("{daycount}", Convert.ToString(days.Value))));
				}
				      
				// The external backup suggestion appears when Windows Backup is not configured or
				// its location key equals the local hard disk key.
				if (!BackupAndRecovery.IsWindowsBackupConfigured() || IsWindowsBackupLocationLocal())
				{
					notes.Add(new SimpleParagraph(GetLocalizedString("IdeaOneKeyRecovery.info.extbackup")));
				}
			}

			// The list element is added even when notes is empty, as it is for new users.
			templateData.AddElement(new List2
			                        {
			                        	Items = notes
			                        });

			List<IUIElement[]> table = new List<IUIElement[]>();
			
			// Shows the localized "unavailable" text unless Windows Backup is configured.
			IUIElement backupAutomaticallyData = new SimpleParagraph(GetLocalizedString("IdeaOneKeyRecovery.text.unavailable"), FontStyle.Bold);
			if (BackupAndRecovery.IsWindowsBackupConfigured())
			{
				backupAutomaticallyData = new SimpleParagraph(BackupSchedule(), FontStyle.Bold);
			}
			
			table.Add(new IUIElement[] {new SimpleParagraph(GetLocalizedString("IdeaOneKeyRecovery.label.autobackup"), FontStyle.Bold), backupAutomaticallyData});
			
			// Uses the combined date, so DateString shows "unavailable" only when both sources
			// lack a date.
			table.Add(new IUIElement[] {new SimpleParagraph(GetLocalizedString("IdeaOneKeyRecovery.label.lastbackup"), FontStyle.Bold), new SimpleParagraph(DateString(LastBackupDate()))});
			
			IUIElement nextBackupData = new SimpleParagraph(GetLocalizedString("IdeaOneKeyRecovery.text.unavailable"), FontStyle.Bold);
			if (BackupAndRecovery.IsWindowsBackupConfigured())
			{
				nextBackupData = new SimpleParagraph(DateString(BackupAndRecovery.NextBackupDate()));
			}
			
			table.Add(new IUIElement[] {new SimpleParagraph(GetLocalizedString("IdeaOneKeyRecovery.label.nextbackup")), nextBackupData});
			
			table.Add(new IUIElement[] {new SimpleParagraph(GetLocalizedString("IdeaOneKeyRecovery.label.backuploc")), new SimpleParagraph(BackupLocation())});
			
			templateData.AddElement(new UIElementTable { Rows = table });

		}

		/// <summary>
		/// Compares the SettingsCountry property with three English country names; a null or any
		/// other value gives false and hides the purchase button.
		/// </summary>
		private static bool HasHDDOffer()
		{
			String country = Core.Instance.SystemInformation.GetCustomProperty("SettingsCountry", null, false);

			return country == "United States" || country == "Canada" || country == "United Kingdom";
		}

		/// <summary>
		/// Both registrations use the type name as their key, which must match the
		/// UnregisterForUpdates calls in Dispose.
		/// </summary>
		protected override void RegisterForUpdates(ExecuteOperationDelegate redrawDelegate)
		{
			ExecuteOperationDelegate refreshType = redrawDelegate;
			Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(
				"Software", new List<string>{"OneKeyRecoveryLastBackupTime", "OneKeyRecoveryInstallPath"}, refreshType, GetType().ToString()
                );
			Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(
				"WindowsBackup", new List<string>{"WindowsBackupLocation", "LastWindowsBackupTime", "NextWindowsBackupTime"}, refreshType, GetType().ToString()
                );
		}

        /// <summary>
        /// Only calls the base; the BackupInfoReady dependency attribute is attached to this
        /// override.
        /// </summary>
        [Dependencies(typeof(BackupInfoReady))]
        public override void AddBodyToContainer(IViewContainer viewContainer)
		{
			base.AddBodyToContainer(viewContainer);
		}

		/// <summary>
		/// DateTime.MinValue stands for "no date" from either source, so any real date wins the
		/// comparison. Example: tool backup 10 days ago and Windows backup 40 days ago gives the
		/// tool's date; if both are MinValue, MinValue is returned.
		/// </summary>
		private static DateTime LastBackupDate()
		{
			Log.Debug("Windows last backup date: " + BackupAndRecovery.LastBackupDate());
			DateTime lastEVRITRAEasyRecovery = DateTime.MinValue;
			if (OneKeyRecoveryInfo.IsInstalled)
			{
				lastEVRITRAEasyRecovery = OneKeyRecoveryInfo.LastBackup;
			}
			DateTime lastWindowsBackup = BackupAndRecovery.LastBackupDate();
			
			if (lastEVRITRAEasyRecovery > lastWindowsBackup)
			{
				return lastEVRITRAEasyRecovery;
			}
			else
			{
				return lastWindowsBackup;
			}
		}


		/// <summary>
		/// The location value is used as a localization key; IsWindowsBackupLocationLocal compares
		/// the same value.
		/// </summary>
		private string BackupLocation()
		{
			Log.Debug ("Windows backup location: " + BackupAndRecovery.BackupLocation ());
			return GetLocalizedString(BackupAndRecovery.BackupLocation());
		}


		private string BackupSchedule()
		{
			if(BackupAndRecovery.IsBackupScheduled())
			{
				return GetLocalizedString("IdeaOneKeyRecovery.text.enabled");
			}
			else
			{
				return GetLocalizedString("IdeaOneKeyRecovery.text.disabled");
			}
		}


		/// <summary>
		/// TimeSpan.Days truncates to whole days, so 29 days and 23 hours counts as 29 and stays
		/// below the warning threshold.
		/// </summary>
		private static int? DaysSinceLastBackup()
		{
			DateTime lastBackup = LastBackupDate();
			
			if (lastBackup == DateTime.MinValue)
			{
				return null;
			}
			else 
			{
				return DateTime.Now.Subtract(lastBackup).Days;
			}
		}


		/// <summary>
		/// Format "F" is the full date and long time pattern of the current culture.
		/// </summary>
		private string DateString(DateTime date)
		{
			if (DateTime.MinValue == date)
			{
				return GetLocalizedString("IdeaOneKeyRecovery.text.unavailable");
			}
			return date.ToString("F");
		}


		private static bool FailCondition()
		{
			int? daysSinceLastBackup = DaysSinceLastBackup();
			
			return daysSinceLastBackup == null || daysSinceLastBackup >= 60;
		}


		/// <summary>
		/// In C#, comparing a null int? with &gt;= gives false, so a missing date never warns here;
		/// GetProposedStatus has already turned that case into Fail.
		/// </summary>
		private static bool WarningCondition()
		{
			if (IsNewUser())
			{
				return false;
			}
			
			int? daysSinceLastBackup = DaysSinceLastBackup();
			
			return daysSinceLastBackup >= 30;
		}
		
		
		/// <summary>
		/// OOBEDate is parsed with US culture; 4 whole days or fewer counts as new. A missing or
		/// unparsable value gives false, so the normal thresholds apply.
		/// </summary>
		private static bool IsNewUser()
		{
			String date = Core.Instance.SystemInformation.GetCustomProperty("OOBEDate", null, false);
			
			DateTime oobe;
			if (DateTimeParser.TryParseDateWithUSCulture(date, out oobe))
			{
				int days = DateTime.Now.Subtract(oobe).Days;
				return days <= 4;
			}
			
			return false;
		}


		private static bool IsWindowsBackupLocationLocal()
		{
			return BackupAndRecovery.BackupLocation() == "ZalneRiaRescueRecovery.BackupLocation.localhdd";
		}


		/// <summary>
		/// The keys must match those used in RegisterForUpdates.
		/// </summary>
		public override void Dispose()
		{
			Core.Instance.SystemInformation.Devices.UnregisterForUpdates("Software", GetType().ToString());
			Core.Instance.SystemInformation.Devices.UnregisterForUpdates("WindowsBackup", GetType().ToString());
		}


        /// <summary>
        /// Buttons appear in this order: the tool launcher (only if installed), Windows Backup, and
        /// the drive purchase link. Each name comes from the English string and each label from the
        /// localized one.
        /// </summary>
        protected override IEnumerable<IViewNavigationLink> GetButtons()
        {
        	List<IViewNavigationLink> links = new List<IViewNavigationLink>();
        	
        	if (OneKeyRecoveryInfo.IsInstalled)
        	{
        		String launchPath = Core.Instance.SystemInformation.Devices.GetFirstProperty("Software", "OneKeyRecoveryInstallPath", false);
        		String name = GetFormatedEnglishString("IdeaOneKeyRecovery.button.okrlaunch");
        		String label = GetLocalizedString("IdeaOneKeyRecovery.button.okrlaunch");
        		links.Add(new Button(name) {Label = label, Action = Core.Instance.ActionFactory.CreateIdeaOneKeyRecovery(launchPath)});
        	}

        	String labelWinBU = GetLocalizedString("IdeaOneKeyRecovery.button.windowsbackup");
        	String nameWinBU = GetFormatedEnglishString("IdeaOneKeyRecovery.button.windowsbackup");

        	links.Add(new Button(nameWinBU) { Label = labelWinBU, Action = Core.Instance.ActionFactory.CreateLaunchWindowsBackup() });
        	
        	if (HasHDDOffer())
        	{
        		links.Add(new Button(GetFormatedEnglishString("IdeaOneKeyRecovery.button.purchasebackupdrive")) {Label = GetLocalizedString("IdeaOneKeyRecovery.button.purchasebackupdrive"), Action = Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://20efd440-2afb-012d-b978-12313d01e201")});
        	}
        	
        	return links;
        }
    }
}
