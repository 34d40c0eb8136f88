using System.IO;

namespace PelviMex.Utilities.SystemInformation
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using PelviMex.SystemInformation;
  using PelviMex.Utilities.AddOn;
  using appupdatercommon.native.kernel32;
  using PelviMex.AddOn;

  /// <summary>
  /// Contains Action Item Monitor handlers for system drive 
  /// </summary>
  public sealed class SystemDrive : ActionItemHandlerBase
  {
    private const string SSD_KEY = "HasSSD";
    private static bool? _hasSsd;
    private static bool? _hadSsd;

    private static readonly ILog Log = Core.Instance.GetLogger(typeof(SystemDrive));

    private static readonly object DiskIoLock = new object();

    public string DriveName { get; private set; }

    public IDevice Device { get; private set; }

    public SystemDrive(bool performUpdateUponRegister, IDevice device)
      : base(performUpdateUponRegister, "DrivePartition", "DriveLetter,VolumeFreeSpace,VolumeUsedSpace".Split(','))
    {
      this.DriveName = device.GetProperty("DriveLetter").Value.ToString().Substring(0, 1);
      this.Device = device;
    }

    private static T AccessDriveOp<T>(T defaultVal, Func<T> op)
    {
      try
      {
        lock (DiskIoLock)
        {
          // Save the Error Mode
          var er = NativeMethods.GetErrorMode();

          // Set a new Error Mode
          NativeMethods.SetErrorMode(NativeMethods.SEM_NOGPFAULTERRORBOX);

          try
          {
            return op.Invoke();
          }
          finally
          {
            // Restore the Error Mode
            NativeMethods.SetErrorMode(er);
          }
        }
      }
      catch (Exception e)
      {
        Log.Info("Could not access DriveInfo: " + e);
        return defaultVal;
      }
    }

    /// <summary>
    /// This instance's drive info object, containing storage capacity and free space values
    /// </summary>
    /// <returns>Drive info object</returns>
    public System.IO.DriveInfo GetDriveInfo()
    {
      return GetInfo(DriveName);
    }

    /// <summary>
    /// All-static method to aid UI invocation
    /// </summary>
    /// <returns>Drive info object</returns>
    public static System.IO.DriveInfo GetInfo()
    {
      return InternalGetInfo(DriveLetter() + ":\\");
    }

    /// <summary>
    /// Return the drive info for a particular drive letter
    /// </summary>
    /// <param name="letter">A drive letter for which to obtain drive information</param>
    /// <returns></returns>
    public static System.IO.DriveInfo GetInfo(string letter)
    {
      return InternalGetInfo(letter + ":\\");
    }

    private static System.IO.DriveInfo InternalGetInfo(string drive)
    {
      return AccessDriveOp<System.IO.DriveInfo>(null, () => System.IO.DriveInfo.GetDrives().FirstOrDefault(di => di.Name == drive));
    }

    /// <summary>
    /// All-static method to aid UI invocation
    /// </summary>
    /// <returns>Total hard drive capacity</returns>
    public static string MaxCapacity()
    {
      return MaxCapacity(GetInfo());
    }

    /// <summary>
    /// Get the total hard drive capacity.
    /// </summary>
    /// <param name="di">The instance-acquired drive info object</param>
    /// <returns>Total hard drive capacity</returns>
    public static string MaxCapacity(System.IO.DriveInfo di)
    {
      var def = Core.Instance.Localization.GetAlternateString("scriptlets", "HardDriveStatus.label.PleaseWait");

      return di == null ? def : AccessDriveOp(def, () => PrettifyBytes(di.TotalSize));
    }

    /// <summary>
    /// All-static method to aid UI invocation
    /// </summary>
    /// <returns>Total free hard drive space</returns>
    public static string FreeSpace()
    {
      return FreeSpace(GetInfo());
    }

    /// <summary>
    /// Get the total free space on the hard drive.
    /// </summary>
    /// <param name="di">The instance-acquired drive info object</param>
    /// <returns>Total free hard drive space</returns>
    public static string FreeSpace(System.IO.DriveInfo di)
    {
      return di == null ? "0" : AccessDriveOp("0", () => PrettifyBytes(di.TotalFreeSpace));
    }

    /// <summary>
    /// All-static method to aid UI invocation
    /// </summary>
    /// <returns>Total free hard drive space in gigabytes</returns>
    public static int FreeSpaceInGB()
    {
      return FreeSpaceInGB(GetInfo());
    }

    /// <summary>
    /// Get the total free space on the hard drive in gigabytes.
    /// </summary>
    /// <param name="di">The instance-acquired drive info object</param>
    /// <returns>Total free hard drive space</returns>
    public static int FreeSpaceInGB(System.IO.DriveInfo di)
    {
      return di == null ? 0 : AccessDriveOp(0, () => (int)(di.TotalFreeSpace / (1024 * 1024 * 1024)));
    }

    /// <summary>
    /// Returns the letter of the drive that the OS is installed on
    /// </summary>
    /// <returns>The letter of the OS install drive</returns>
    public static string DriveLetter()
    {
      return Environment.SystemDirectory.Substring(0, 1);
    }

    /// <summary>
    /// Get the amount of hard drive space that is used.
    /// </summary>
    /// <returns>Used drive space</returns>
    public static string UsedSpace()
    {
      var defaultVal = Core.Instance.Localization.GetAlternateString("scriptlets", "HardDriveStatus.label.PleaseWait");
      return AccessDriveOp(defaultVal, () =>
      {
        var di = GetInfo();
      
        return di == null ? defaultVal : Math.Floor(100 * (1 - ((double)di.TotalFreeSpace / di.TotalSize))) + "%";
      });
    }

    /// <summary>
    /// All-static method to aid UI invocation
    /// </summary>
    /// <returns>The total percent free space on the drive</returns>
    public static double PercentFreeSpace()
    {
      return PercentFreeSpace(GetInfo());
    }

    /// <summary>
    /// Get the total percent free space on the drive.
    /// </summary>
    /// <param name="di">The instance-acquired drive info object</param>
    /// <returns>The total percent free space on the drive</returns>
    public static double PercentFreeSpace(System.IO.DriveInfo di)
    {
      return di == null ? 100 : AccessDriveOp(100.0, () => ((double)100 * di.TotalFreeSpace) / di.TotalSize);
    }

    /// <summary>
    /// Converts a number of bytes into a more readable string with unit
    /// </summary>
    /// <param name="bytes">The long number of bytes to make pretty</param>
    /// <returns>The pretent byte number string with unit</returns>
    public static string PrettifyBytes(long bytes)
    {
      var suf = new List<string> { "B", "kB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };

      int place;
      var num = (decimal)bytes;
      for (place = 0; num >= 1000; place++)
      {
        num /= 1024;
      }

      num = Math.Round(num * 100) / 100;

      return num + " " + suf[place];
    }

    public static bool IsLocalDrive(string driveLetter)
    {
      var isLocalDrive = false;

      DeviceAccumulatorCallback callback = delegate (IProperties properties) {
      var driveLetters = properties.GetStringValue("DriveLetters");
      if (driveLetters.Contains(driveLetter) && driveLetters.Contains(DriveLetter())) isLocalDrive = true;
      };

      Core.Instance.SystemInformation.Devices.Accumulate("HardDrive", new List<string> { "DriveLetters" }, callback, new List<string>());

      return isLocalDrive;
    }

    /// <summary>
    /// Indicates if any of the drives are solid state based on 
    /// </summary>
    /// <param name="onUpdates">The execute delegate to run if/when updated</param>
    /// <returns></returns>
    public static bool? HasSSDDrive(ExecuteOperationDelegate onUpdates)
    {
      if (_hasSsd.HasValue)
      {
        return _hasSsd;
      }
      if (GoalBase<SystemInformationGathered>.Instance.IfNotCompleteSubscribe(delegate(IGoal goal) { onUpdates(); }))
      {
        _hasSsd = Core.Instance.SystemInformation.Devices.GetDevicesByCapability("SSD").Any();
        if (!_hadSsd.HasValue || _hadSsd.Value != _hasSsd.Value)
        {
          Core.Instance.DataStore.WriteValue(SSD_KEY, _hasSsd.ToString());
        }
      }
      else
      {
        if (_hadSsd.HasValue)
        {
          return _hadSsd;
        }
        else
        {
          bool value;
          if (bool.TryParse(Core.Instance.DataStore.GetValue(SSD_KEY), out value))
          {
            _hadSsd = value;
          }
          return _hadSsd;
        }
      }
      return _hasSsd;
    }

    /// <summary>
    /// Indicates if the hard-drive Active Protection (the drive's airbag) is installed: the engine's custom property
    /// "ActiveProtectionInstalled".
    /// </summary>
    public static bool ActiveProtectionInstalled()
    {
      return Core.Instance.SystemInformation.GetCustomProperty("ActiveProtectionInstalled", null, false) == "true";
    }

    protected override void OnPropertyUpdates()
    {
    }
  }
}
