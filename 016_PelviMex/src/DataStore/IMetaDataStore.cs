/*
 * Declares two contracts. Configuration answers run-mode questions and returns settings and
 * command-line option arguments. User settings hold disabled categories, notification, tray, sound
 * and toolbar choices, proxy info, the drive space manager and the scheduled task, and several of
 * these settings are paired with change callback registration.
 */
using System.Collections.Generic;


namespace PelviMex.DataStore
{
   public interface IConfiguration
   {
      string Customer { get; }
      string Variant { get; }
	  string Language { get; }

      bool IsODERun();
      bool IsKOALARun();
      bool IsInServiceMode();
      bool IsOneToManyEnvironment();
      bool IsUncredentialedUserInOneToManyEnvironment();
      bool IsFirstRun();
      bool IsDailySync();
      bool IsScheduledScan();
      string GetSetting(string settingKey);
      string GetAlternateSetting(string resourceName, string key);
      bool HasCommandLineOption(string option);
      string GetCommandLineOptionArgument(string option);
      bool ShouldEnforceGreenPeriod();
   }

   public interface ISettings
   {
      List<string> DisabledCategories { get; set; }
      /// <summary>
      /// Has no matching unregister method, unlike the drive space manager view callbacks.
      /// </summary>
      void RegisterForDisabledCategoriesChanged(ExecuteOperationDelegate onChanged);

      bool DriveSpaceManagerPieView { get; set; }
      void RegisterForDriveSpaceManagerViewChanged(ExecuteOperationDelegate onChanged);
      void UnregisterForDriveSpaceManagerViewChanged(ExecuteOperationDelegate onChanged);

      IProxyInfo ProxyInfo { get; }

      List<AddOn.ActionItemStatus> EnabledNotificationAlertLevels { get; set; }
	  bool SystemTrayEnabled { get; set; }
      bool PlaySoundOnNewContent { get; set; }
	  bool ShowToolbarOnLaunch { get; set; }
      PelviMex.DataStore.IDriveSpaceManagerInfo DriveSpaceManagerInfo { get; }
      PelviMex.DataStore.IMeldanixTask ScheduledTask { get; }

      /// <summary>
      /// Nullable, so null is a third state besides true and false, and callers must handle it.
      /// </summary>
      bool? TrackUsageData { get; set; }
      void RegisterForTrackUsageDataChanged(ExecuteOperationDelegate onChanged);

      bool ToolbarEnabled { get; set; }
   }
}
