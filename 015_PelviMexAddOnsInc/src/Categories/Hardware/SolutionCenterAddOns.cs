/*
 * Holds two status entries that share the same add-on pattern. Each derives a private status in
 * ValidateContent, maps it to a proposed status and a mini summary, and fills attention and
 * information templates. HardwareScanAddOn reads the last hardware scan result and the scheduled
 * scan task. A waitingForScriptRun flag makes it hand over its script-run callback only once until
 * that callback fires and triggers OnUpdates. SystemRestoreAddOn reports whether System Restore is
 * enabled and has a restore point. It also starts a short timer that keeps requesting refreshes of
 * the restore-point device until the points are scanned or six ticks have passed.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.AddOns;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.SystemInformation.OperatingSystem;
using System.Diagnostics.CodeAnalysis;

namespace PelviMex.AddOns.Inc.Categories.Hardware
{
  [Singleton]
  [LogicalCategories(typeof(LogicalCategory<HardwareCategoryType>))]
  [Dependencies(typeof(SystemInformationGathered))]
  public class HardwareScanAddOn : SingletonMiniActionItemBase
  {
    /// <summary>
    /// ScanPass covers every existing scan result not recognised as cancelled or aborted, not only
    /// passing results.
    /// </summary>
    private enum ScanStatus
    {
      NotEnumerated = 0,
      ScanCancelled,
      NoScan,
      ScanPass
    }

    private ScanStatus status;
    private readonly string notAvailable;

    /// <summary>
    /// True while OnScriptRunObserved has been handed to HardwareScan and has not fired yet. While
    /// it is true, later queries pass null so the callback is not handed over again.
    /// </summary>
    private bool waitingForScriptRun;

    public HardwareScanAddOn()
    {
      Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof (HardwareAddOn));
      Label = Core.Instance.Localization.GetString("Category.hardware.scan");
      Priority = 100;
      notAvailable = GetLocalizedString("label.not-available");
    }

    protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
    {
      // The scheduled task may be null. In that case nothing is registered, and Dispose likewise
      // skips unregistering.
      var scheduledHardwareTask = Core.Instance.DataStore.Settings.ScheduledTask;
      if (scheduledHardwareTask != null)
        scheduledHardwareTask.RegisterForChange(GetType().ToString(), redrawTemplateDelegate);
    }

    public override void Dispose ()
    {
      var scheduledHardwareTask = Core.Instance.DataStore.Settings.ScheduledTask;
      if (scheduledHardwareTask != null)
        scheduledHardwareTask.UnregisterForChange(GetType().ToString());
      base.Dispose();
    }

    protected override void ValidateContent()
    {
      // Passes the callback only on the first query after it last fired, then marks it pending.
      // The same pattern is repeated in every HardwareScan call below.
      var info = Core.Instance.SystemInformation.Hardware.HardwareScan(waitingForScriptRun ? null : OnScriptRunObserved);
      waitingForScriptRun = true;

      // No scan info gives NoScan. An overall result containing "cancelled" or "aborted" in any
      // letter case gives ScanCancelled, for example "Scan Aborted". Anything else is ScanPass.
      if (info == null)
        status = ScanStatus.NoScan;
      else if (info.OverallResult.ToLower().Contains("cancelled") || info.OverallResult.ToLower().Contains("aborted"))
        status = ScanStatus.ScanCancelled;
      else
        status = ScanStatus.ScanPass;
      IsContentReady = true;
    }

    /// <summary>
    /// Keeps the summary visible when the item is ignored, so GetMiniSummary's ignored branch can
    /// show the last and next scan.
    /// </summary>
    protected override bool ShouldShowMiniSummaryEvenWhenIgnored
    {
      get { return true; }
    }

    protected override String GetMiniSummary ()
    {
      //If the scan action is disabled, output the most recent scan and the next scheduled scan 
      if (IsIgnored)
        return GetLastScanString() + "\r\n" + GetLocalizedString("Hardware.scan.next-scheduled-scan") + ": " + GetNextScanString();
      
      switch (status)
      {
        case ScanStatus.ScanCancelled:
          return GetScanCancelledStringMini();
        case ScanStatus.NoScan:
          return GetNoScanStringMini();
        default:
          return GetLastScanString() + "\r\n" + GetLocalizedString("Hardware.scan.next-scheduled-scan") + ": " + GetNextScanString();
      }
    }

    protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
    {
      if (!IsContentReady)
        return base.GetProposedStatus();
      // Only the two problem states raise a Warning. ScanPass and NotEnumerated defer to the base
      // class.
      switch (status)
      {
        case ScanStatus.ScanCancelled:
          return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Warning, status.ToString());
        case ScanStatus.NoScan:
          return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Warning, status.ToString());
        default:
          return base.GetProposedStatus();
      }
    }

    protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
    {      
      if (proposedStatus == ActionItemStatus.Pass)
        return;
      switch (status)
			{
        case ScanStatus.ScanCancelled:
					// Both problem states offer the same scan-now action, which opens the
					// script-running page for the default scan script.
					AddAttentionLine(templateData, proposedStatus, GetScanCancelledString(),
                     GetLocalizedString("Hardware.scan.scan-now"),
                     Core.Instance.ActionFactory.CreateShowScriptRunningPage("scripts\\defaultscan.xml"), "ScanNow");
					break;
        case ScanStatus.NoScan:
					AddAttentionLine(templateData, proposedStatus, GetNoScanString(),
                      GetLocalizedString("Hardware.scan.scan-now"), Core.Instance.ActionFactory.CreateShowScriptRunningPage("scripts\\defaultscan.xml"), "ScanNow");
					break;
      }
    }

		protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
		{
		  var table = new InformationTable { Margin = new Margin(10) };

      // The result is not used here. The call only hands over the script-run callback if none is
      // pending, so a completed scan later triggers an update.
      Core.Instance.SystemInformation.Hardware.HardwareScan(waitingForScriptRun ? null : OnScriptRunObserved);
      waitingForScriptRun = true;

		  var scriptEnabled = Core.Instance.ActionFactory.CreateShowScriptRunningPage("scripts\\defaultscan.xml");
		  // The last-scan row offers a run-scan action. The next-scan row links to the application
		  // settings page, where the schedule is changed.
		  table.AddRow(GetLocalizedString("Last.scheduled.scan"),
          GetLastScanString(), GetLocalizedString("Hardware.scan.run-scan"), scriptEnabled, "RunScan");
		  table.AddRow(GetLocalizedString("Hardware.scan.next-scheduled-scan"),
          GetNextScanString(), GetLocalizedString("label.change-settings"), Core.Instance.ActionFactory.CreateShowApplicationSettingsPage(), "ChangeScheduledScan");

		  templateData.AddElement(table);
		}

	  private string GetStringFromTestResult(string result)
		{
      // Builds the resource key by removing spaces and underscores from the raw result. For
      // example, "Not_Run Yet" looks up HardwareCheck.result.NotRunYet.
      return GetLocalizedString(String.Format("HardwareCheck.result.{0}", Regex.Replace(result, "[ _]", "")));
    }

    private string GetScanCancelledStringMini()
    {
      return GetLocalizedString("Hardware.scan.cancelled");
    }

    private string GetScanCancelledString()
    {
      return GetScanCancelledStringMini();
    }

    private string GetNoScanStringMini()
    {
      return GetLocalizedString("Hardware.scan.not-performed");
    }

    private string GetNoScanString()
    {
      return GetNoScanStringMini();
    }


    private string GetLastScanString()
    {
      var info = Core.Instance.SystemInformation.Hardware.HardwareScan(waitingForScriptRun ? null : OnScriptRunObserved);
      waitingForScriptRun = true;
      // The remaining steps run only when scan info exists, so a null result always yields the
      // not-run text.
      if (info == null)
        return GetLocalizedString("alerts.hardwarescan.error.notrun");
      // The timestamp is shown in local time with long date and time formats. A minimum DateTime
      // value means no time was recorded and leaves the {DateTimeStamp} slot empty.
      var dateAndTimeStamp = (info != null && !DateTimeUtility.IsMinDateTime(info.TimeStamp)) ? GetLocalizedString("pretty.date.and.time").Replace("{date}", info.TimeStamp.ToLocalTime().ToLongDateString()).Replace("{time}", info.TimeStamp.ToLocalTime().ToLongTimeString()) : "";
      var scanResult = GetStringFromTestResult(info.OverallResult);
      return GetLocalizedString("Hardware.scan.last-result").Replace("{ScanResult}", scanResult).Replace("{DateTimeStamp}", dateAndTimeStamp);
    }

    private string GetNextScanString()
    {
      var hardwareTask = Core.Instance.DataStore.Settings.ScheduledTask;
      // A next run is shown only when the task exists and is correctly configured. The "F" format
      // gives the full long date and time pattern.
      if (hardwareTask != null && hardwareTask.Exists() && hardwareTask.IsCorrectlyConfigured())
        return hardwareTask.NextRun.ToString("F");
      return notAvailable;
    }

    /// <summary>
    /// Clears the pending flag before OnUpdates so that the queries made during the refresh hand
    /// the callback over again.
    /// </summary>
    private void OnScriptRunObserved()
    {
      waitingForScriptRun = false;
      OnUpdates();
    }
  }
}

namespace PelviMex.AddOns.Inc.Categories.Backup
{
  /// <summary>
  /// The status depends on SystemRestore's enabled flag, its last restore-point date and whether
  /// the restore points have been scanned.
  /// </summary>
  [Singleton]
  [LogicalCategories(typeof(LogicalCategory<BackupCategoryType>))]
  [Dependencies(typeof (SystemInformationGathered))]
	public class SystemRestoreAddOn : SingletonMiniActionItemBase
	{
    private enum SystemRestoreStatus
    {
      NotEnumerated = 0,
      NotEnabled,
      NoRestorePoint,
      Pass
    }
    
    private SystemRestoreStatus status;

    public SystemRestoreAddOn()
    {
      Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof (BackupAddOn));
      Priority = 200;
      // If IfNotCompleteSubscribe returns true, the timer starts at once. The lambda passed to it
      // also starts the timer, through the subscription.
      if (GoalBase<SystemInformationRealTimeStarted>.Instance.IfNotCompleteSubscribe((IGoal goal) => SetupRequestsTimer()))
        SetupRequestsTimer();
    }

    private const string Device = "SystemRestorePoints";

    private void SetupRequestsTimer()
    {
      // Ticks every 2.5 seconds. The tries counter lives in the closure and is written back from
      // each tick's return value.
      var timer = new System.Timers.Timer(2500);   // ms
      var tries = 0;
      timer.Elapsed += (object sender, System.Timers.ElapsedEventArgs eventArgs) => { tries = CheckToStopRequests(tries, timer); };
      timer.Start();
    }

    private int CheckToStopRequests(int tries, System.Timers.Timer timer)
    {
      Core.Instance.SystemInformation.RequestRefreshOfDevices(Device);
      // Stops as soon as restore points are scanned, or on the sixth tick otherwise, so for at
      // most about 15 seconds of ticks. When the scan is done, the increment is skipped by
      // short-circuiting. OnUpdates runs on every tick, including the last.
      if (SystemRestore.RestorePointsScanned() || ++tries == 6)
        timer.Stop();
      OnUpdates();
      return tries;
    }

    protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
    {
      SystemRestore.RegisterForUpdates(GetType().ToString(), redrawTemplateDelegate);
    }

    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    public override void Dispose()
    {
      SystemRestore.UnregisterForUpdates(GetType().ToString());
      base.Dispose();
    }

    protected override void ValidateContent()
    {
      // A missing restore point is reported only after the scan has finished. Until then an
      // enabled system with no known point still counts as Pass.
      if (!SystemRestore.IsEnabled())
        status = SystemRestoreStatus.NotEnabled;
      else if (!AtLeastOneRestorePointExists() && SystemRestore.RestorePointsScanned())
        status = SystemRestoreStatus.NoRestorePoint;
      else
        status = SystemRestoreStatus.Pass;
      IsContentReady = true;
    }

    protected override String GetMiniSummary ()
    {
      switch (status)
      {
        // The Pass summary shows the latest restore point date. NotEnumerated shows nothing.
        case SystemRestoreStatus.NotEnabled:
          return GetNotEnabledString();
        case SystemRestoreStatus.NoRestorePoint:
          return GetNoRestorePointString();
        case SystemRestoreStatus.Pass:
          return GetLocalizedString("label.latest-restore-point") + ": " + SystemRestore.LastDateString();
        default:
          return "";
      }
    }

    protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
    {
      if (!IsContentReady)
        return base.GetProposedStatus();
      
      switch (status)
      {
        // Both problem states are raised as Alarm rather than Warning. Any other state,
        // NotEnumerated included, reports Pass once content is ready.
        case SystemRestoreStatus.NotEnabled:
          return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Alarm, SystemRestoreStatus.NotEnabled.ToString());
        case SystemRestoreStatus.NoRestorePoint:
          return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Alarm, SystemRestoreStatus.NoRestorePoint.ToString());
        default:
          return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, SystemRestoreStatus.Pass.ToString());
      }
    }

    protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
    {
      var alertString = "";
      switch (status)
        {
        case SystemRestoreStatus.NotEnabled:
          alertString = GetNotEnabledString();
          break;
        case SystemRestoreStatus.NoRestorePoint:
          alertString = GetNoRestorePointString();
          break;
      }

			// The Pass and NotEnumerated states leave alertString empty, so no attention line is
			// added for them.
			if(!String.IsNullOrEmpty(alertString))
			{
				AddAttentionLine(templateData, proposedStatus, alertString,
             GetLocalizedString("systemrestore.link.launch"),
                 Core.Instance.ActionFactory.CreateSystemRestoreWizard(),
								 "LaunchSystemRestore");
			}
    }

		protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
		{
      var rows = new List<IUIElement[]>();
      string title;

       // The restore-point row with its create action appears only when System Restore is enabled.
       // The settings title is empty when enabled and shows the disabled text otherwise.
       if (SystemRestore.IsEnabled())
			{
        title = "";

        rows.Add(new IUIElement[]
			 {
         new SimpleParagraph(GetLocalizedString("MicrosoftSystemRestore.label.restore"), FontStyle.Bold),
         new SimpleParagraph(SystemRestore.LastDateString()),
				 new SimpleParagraph(GetLocalizedString("MicrosoftSystemRestore.button.create"),
						Core.Instance.ActionFactory.CreateSystemRestoreCreateRestorePoint(),
						 "CreateRestorePoint")
				});
      }
      else
        title = GetLocalizedString("MicrosoftSystemRestore.text.disabled");


      // Inserting at index 0 keeps the settings row first, whether or not the restore-point row
      // was added.
      rows.Insert(0, new IUIElement[]
			  {
          new SimpleParagraph(GetLocalizedString("systemrestore.settings"), FontStyle.Bold),
          new SimpleParagraph(title),
				  new SimpleParagraph(GetLocalizedString("systemrestore.link.change.settings"),
              Core.Instance.ActionFactory.CreateSystemRestoreSettings(),
              "ChangeSettings")
			  });
      var table = new UIElementTable { Rows = rows };
      templateData.AddElement(table);
    }
    private static bool AtLeastOneRestorePointExists()
    {
      // A minimum DateTime from LastDate means no restore point is known.
      return !DateTimeUtility.IsMinDateTime(SystemRestore.LastDate());
    }

    private string GetNoRestorePointString()
    {
      return GetLocalizedString("MicrosoftSystemRestore.error.none");
    }

    private string GetNotEnabledString()
    {
      return GetLocalizedString("MicrosoftSystemRestore.error.disabled");
    }
	}
}
