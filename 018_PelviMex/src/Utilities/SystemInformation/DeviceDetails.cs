/*
 * Builds short, human-readable descriptions of this machine's hardware and software for display.
 * Single values such as OS, CPU, video card and default printer are read directly with
 * GetFirstProperty. Drives, partitions and network cards are read through Accumulate, which calls
 * a delegate for each matching device; the delegate writes its result into a captured local that
 * the method then returns. Memory combines several raw properties with a localized template.
 * SizeFromString turns a size string into gigabytes. Every value is read from
 * Core.Instance.SystemInformation on each call, and the class keeps no state of its own.
 */
using appupdatercommon.CoreLanguage.TypeExtensions;
using PelviMex.AddOn.Text;
using PelviMex.Utilities.AddOn.Text;

namespace PelviMex.Utilities.SystemInformation
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;
  using System.Text.RegularExpressions;
  using PelviMex.SystemInformation;

  /// <summary>
  /// Contains device details such as operating system, audio card, CPU, etc.
  /// </summary>
  public static class DeviceDetails
  {
    /// <summary>
    /// Returns a string containing the Operating system string.
    /// </summary>
    /// <returns>The formatted OS string.</returns>
    public static string OperatingSystem()
    {
      return Core.Instance.SystemInformation.Devices.GetFirstProperty("Software", "OSName", false);
    }

    /// <summary>
    /// Returns a string containing the CPU information
    /// </summary>
    /// <returns>CPU information</returns>
    public static string CPU()
    {
      return Core.Instance.SystemInformation.Devices.GetFirstProperty("CPU", "Name", false);
    }

    /// <summary>
    /// Returns a string containing the RAM information
    /// </summary>
    /// <returns>Ram information</returns>
    public static string Memory()
    {
      var totalSize = Core.Instance.SystemInformation.Devices.GetFirstProperty("Memory", "TotalPhysicalMemory", false);
      int dimmCount;
      // A missing or non-numeric DIMM property counts as 0. Reusing dimmCount is harmless because
      // each TryParse result is read before the next call.
      var totalDimms = !int.TryParse(Core.Instance.SystemInformation.Devices.GetFirstProperty("System", "DIMMCount", false), out dimmCount) ? 0 : dimmCount;
      var freeDimms = !int.TryParse(Core.Instance.SystemInformation.Devices.GetFirstProperty("System", "DIMMFCount", false), out dimmCount) ? 0 : dimmCount;
      // Populated slots are the total minus the free slots. For example, DIMMCount 4 and
      // DIMMFCount 1 give 3.
      var populatedDimms = totalDimms - freeDimms;
      // If the localized template is missing, en becomes empty, so the result is just the total
      // size followed by " - ".
      var en = Core.Instance.Localization.GetAlternateString("scriptlets", "SystemInformation.memory.text") ?? "";
      var instFormat = en.Replace("{dimmCount}", populatedDimms.ToString(CultureInfo.CurrentCulture));
      return totalSize + " - " + instFormat;
    }

    public static double MemorySizeInGB()
    {
      // The text reported for System/TotalMemory is converted to gigabytes. Text that doesn't
      // match the size pattern gives 0.
      return SizeFromString(Core.Instance.SystemInformation.Devices.GetFirstProperty("System", "TotalMemory", false));
    }

    public static double SizeFromString(string memSize)
    {
      // Matches an integer, an optional separator character followed by fraction digits, a single
      // space, and a TB, GB or MB suffix. Examples are "16 GB" and "7,9 GB".
      var memSizePattern = new Regex(@"(?<number>\d+)((.|,)(?<fraction>\d+))? (?<suffix>TB|GB|MB)");

      var match = memSizePattern.Match(memSize);

      if (!match.Success)
      {
        return 0;
      }

      var fraction = match.Groups["fraction"].Success ? match.Groups["fraction"].Value : "0";
      // The fraction is joined with a dot and parsed with the invariant culture, so "7,9 GB"
      // parses as 7.9 whatever the current culture is. With no fraction, "16 GB" becomes "16.0".
      var number = double.Parse(match.Groups["number"].Value + "." + fraction, CultureInfo.InvariantCulture);
      var suffix = match.Groups["suffix"].Value;

      // Values are normalised to gigabytes using 1024 as the factor: "512 MB" gives 0.5, "2 TB"
      // gives 2048 and "8 GB" stays 8.
      switch (suffix)
      {
        case "GB":
          return number;
        case "MB":
          return number / 1024;
        case "TB":
          return number * 1024;
        default:
          return 0;
      }
    }

    /// <summary>
    /// Returns a string containing the Hard Drive information.
    /// </summary>
    /// <returns>Hard drive information</returns>
    public static string HardDrive()
    {
      var info = "";

      // Accumulate calls this once per HardDrive device, and each call may overwrite info.
      DeviceAccumulatorCallback callback = delegate (IProperties properties)
        {
          GetSystemPhysicalDiskInfo(properties, ref info);
        };

      // The last list names the properties that BuildHardDriveDescription reads as fallbacks.
      Core.Instance.SystemInformation.Devices.Accumulate("HardDrive", new List<string>(), callback, new List<string>()
        {
          "ATAVendor", "NVMeVendorName", "ATADiskSizeMarket", "ATAModelNumber", "ModelNumber", "NVMeModel", "MarketedCapacity", "MarketedSize" 
        });

      return info;
    }

    private static void GetSystemPhysicalDiskInfo(IProperties properties, ref string str)
    {
      var driveDescription = BuildHardDriveDescription(properties);
      if (!string.IsNullOrEmpty(driveDescription))
      {
        // The description always contains " (" and ")", so it is never empty. In practice, the
        // drive passed to the callback last decides the returned text.
        str = driveDescription;
      }
    }

    /// <summary>
    /// Each part falls back through alternative property names, so ATA and NVMe drives both yield a
    /// vendor, a size and a model.
    /// </summary>
    private static string BuildHardDriveDescription(IProperties properties)
    {
      // drive vendor can be blank for NVMe devices
      var driveVendor = properties.GetStringValue("ATAVendor");
      if (string.IsNullOrEmpty(driveVendor))
      {
        driveVendor = properties.GetStringValue("NVMeVendorName");
      }

      // caption size value should read "xxx GB" 
      var driveSize = properties.GetStringValue("ATADiskSizeMarket");
      if (string.IsNullOrEmpty(driveSize))
      {
        driveSize = properties.GetStringValue("MarketedSize");
      }
      if (string.IsNullOrEmpty(driveSize))
      {
        driveSize = properties.GetStringValue("MarketedCapacity");
      }

      var modelNumber = properties.GetStringValue("ATAModelNumber");
      if (string.IsNullOrEmpty(modelNumber))
      {
        modelNumber = properties.GetStringValue("NVMeModel");
        if (string.IsNullOrEmpty(modelNumber))
        {
          modelNumber = properties.GetStringValue("ModelNumber");
        }
      }

      // A missing vendor or size leaves a leading space, which Trim removes: an empty vendor with
      // "500 GB" and "XYZ" gives "500 GB (XYZ)".
      return (driveVendor + " " + driveSize + " (" + modelNumber + ")").Trim();
    }

    /// <summary>
    /// Returns a string containing the system drive information.
    /// </summary>
    /// <returns>System drive information</returns>
    public static string HardDriveInfo(string key)
    {
      var str = "";

      // Only a partition that is the system volume and has the requested key produces a non-empty
      // value. Later matches replace earlier ones.
      DeviceAccumulatorCallback callback = delegate (IProperties properties)
        {
          var val = UpdateSystemDriveDescription(key, properties);
          if (!string.IsNullOrEmpty(val))
          {
            str = val;
          }
        };

      Core.Instance.SystemInformation.Devices.Accumulate("DrivePartition", new List<string>
      {
        "DriveLetter"
      }, callback, new List<string>()
                  {
                    key, "IsSystemVolume"
                  });

      return str;
    }

    private static string UpdateSystemDriveDescription(string key, IProperties properties)
    {
      // The comparison ignores case, so "True" and "TRUE" both count as the system volume.
      if (properties.GetStringValue("IsSystemVolume").ToLowerInvariant() != "true")
      {
        return "";
      }

      // A system volume without the requested property yields "", so it leaves the captured result
      // unchanged.
      return properties.ContainsProperty(key) ? properties.GetStringValue(key) : "";
    }

    /// <summary>
    /// Returns a string containing the network card informtation.
    /// </summary>
    /// <returns>Network card information</returns>
    public static string NetworkCard()
    {
      var list = new List<IProperties>();

      // Every NetworkCard device is collected first, so the whole set can be ranked before one is
      // picked.
      DeviceAccumulatorCallback callback = delegate(IProperties properties) 
      { 
        list.Add(properties); 
      };
      Core.Instance.SystemInformation.Devices.Accumulate("NetworkCard", 
        new List<string> { "{DeviceName}" }, callback, new List<string> { "AdapterConnectionStatus", "InterfaceID", "WirelessLAN" });

      // After sorting, the first entry is taken. An empty list returns "".
      list.Sort(CompareNetworkCards);

      return list.Count > 0 ? list[0].GetStringValue("{DeviceName}") : "";
    }

    /// <summary>
    /// Cards are ordered by connection status first. Ties are broken by whether InterfaceID is
    /// non-empty, then by the WirelessLAN flag, and finally by an ordinal comparison of device
    /// names, so the order is deterministic.
    /// </summary>
    private static int CompareNetworkCards(IProperties x, IProperties y)
    {
      var xInterface = x.GetStringValue("InterfaceID");
      var xConnStatus = x.GetBoolValue("AdapterConnectionStatus");
      var xConnectedToWifi = new bool?(!string.IsNullOrEmpty(xInterface));
      var xIsWireless = x.GetBoolValue("WirelessLAN");
      var xName = x.GetStringValue("{DeviceName}");
      var yInterface = y.GetStringValue("InterfaceID");
      var yConnStatus = y.GetBoolValue("AdapterConnectionStatus");
      var yConnectedToWifi = new bool?(!string.IsNullOrEmpty(yInterface));
      var yIsWireless = y.GetBoolValue("WirelessLAN");
      var yName = y.GetStringValue("{DeviceName}");

      var compare = xConnStatus.CompareTo(yConnStatus);
      if (compare != 0)
      {
        return compare;
      }

      compare = xConnectedToWifi.CompareTo(yConnectedToWifi);
      if (compare != 0)
      {
        return compare;
      }

      compare = xIsWireless.CompareTo(yIsWireless);
      if (compare != 0)
      {
        return compare;
      }

      return string.Compare(xName, yName, StringComparison.Ordinal);
    }

    /// <summary>
    /// Returns a string containing the video card information.
    /// </summary>
    /// <returns>Video card information</returns>
    public static string VideoCard()
    {
      return Core.Instance.SystemInformation.Devices.GetFirstProperty("VideoCard", "{DeviceName}", false);
    }

    /// <summary>
    /// Returns a string containing the sound card information.
    /// </summary>
    /// <returns>Sound card information</returns>
    public static string SoundCard()
    {
      // A null result from GetDevicesByCapability is treated as an empty list, so the method then
      // returns "".
      var devices = Core.Instance.SystemInformation.Devices.GetDevicesByCapability("SoundCard") ?? new List<IDevice>();
      IDevice bestSoundCard = null;

      foreach (var dev in devices)
      {
        // The first device is always taken as the provisional choice. If its capabilities equal
        // exactly "SoundCard", the search stops there.
        if (bestSoundCard == null)
        {
          bestSoundCard = dev;

          if (bestSoundCard.GetDeviceCapabilities().Equals("SoundCard"))
          {
            break;
          }
        }
        else if(dev.GetDeviceCapabilities().Equals("SoundCard"))
        {
          bestSoundCard = dev;
        }
        else if (dev.GetDeviceCapabilities().Contains("PCI") && bestSoundCard.GetDeviceCapabilities().Contains("USB"))
        {
          bestSoundCard = dev;
        }
      }

      // The device is cast to ILabeled to read its display label.
      return bestSoundCard != null ? ((ILabeled)bestSoundCard).Label : "";
    }

    /// <summary>
    /// Returns a string containing the default printer information.
    /// </summary>
    /// <returns>Default printer information</returns>
    public static string DefaultPrinter()
    {
      return Core.Instance.SystemInformation.Devices.GetFirstProperty("DefaultPrinter", "{DeviceName}", false);
    }

    public static bool IsDesktop
    {
      get
      {
        // Matching ignores case and accepts any chassis text containing "desktop".
        return
          Core.Instance.SystemInformation.Devices.GetFirstProperty("Chassis", "ChassisType", false).ToLowerInvariant().Contains
            ("desktop");
      }
    }
  }
}
