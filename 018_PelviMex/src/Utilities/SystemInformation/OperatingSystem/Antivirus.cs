/*
 * Derives the state of the installed antivirus from the VirusScanner device properties, and builds
 * actions that open the antivirus product's own settings. Antivirus is a property-watching
 * handler: whenever a watched property updates, it recomputes Status, and GetProposedStatus maps
 * that status to an action item severity and a message key. The launch helpers try several routes
 * in a fixed order. Windows Defender on Windows 8 or later uses the executable path from system
 * information. Microsoft Security Essentials on Windows 7 uses its Program Files executable. Any
 * other product is looked up in start-menu link definitions supplied by an add-on. AntiVirusDevice
 * wraps one detected product for display and for sorting.
 */
using System.IO;
using PelviMex.Utilities.Ui;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Text.RegularExpressions;
  using PelviMex.Actions;
  using PelviMex.AddOn;
  using PelviMex.AddOn.Text;
  using PelviMex.SystemInformation;
  using PelviMex.Utilities.AddOn;
  using PelviMex.Utilities.AddOn.Navigation;
  using PelviMex.Utilities.AddOn.Text;

  /// <summary>
  /// Contains Action Item Monitor handlers for Antivirus
  /// </summary>
  public sealed class Antivirus : ActionItemHandlerBase
  {
    /// <summary>
    /// The device class name, used both to register the handler and to query antivirus properties.
    /// </summary>
    internal const string AntivirusDevice = "VirusScanner";

    public enum Statuses
    {
      Enumerating,
      NotInstalled,
      NotEnabled,
      NotUpToDate,
      MultipleAntivirus,
      AlternativeAntivirus,
      Pass,
      /// <summary>
      /// These aliases share values with the earlier members, so code using either name compares
      /// and switches identically.
      /// </summary>
      Missing = NotInstalled,
      Disabled = NotEnabled,
      OutOfDate = NotUpToDate,
      Alternative = AlternativeAntivirus,
      OK = Pass
    }

    private static readonly ILog Log = Core.Instance.GetLogger(typeof(Antivirus));

    /// <summary>
    /// This holds the default Enumerating, value 0, until ReEvaluateStatus first runs.
    /// </summary>
    public Statuses Status;

    /// <summary>
    /// The handler watches DisplayName, ProgramUpToDate and OnAccessScanningEnabled on VirusScanner
    /// devices. A change to any of them triggers OnPropertyUpdates.
    /// </summary>
    public Antivirus(bool performUpdateUponRegister) : base(performUpdateUponRegister, AntivirusDevice, "DisplayName,ProgramUpToDate,OnAccessScanningEnabled".Split(",".ToCharArray())) { }

    protected override void OnPropertyUpdates()
    {
      ReEvaluateStatus();
    }

    /// <summary>
    /// Checks run in order of severity, and the first failing check decides the status. For
    /// example, a product that is installed but has scanning disabled reports NotEnabled, whether
    /// or not it is up to date.
    /// </summary>
    public void ReEvaluateStatus()
    {
      if (!IsInstalled())
      {
        Status = Statuses.NotInstalled;
      }
      else if (!IsScanningAllowed())
      {
        Status = Statuses.NotEnabled;
      }
      else if (!IsUpToDate())
      {
        Status = Statuses.NotUpToDate;
      }
      else
      {
        Status = Statuses.Pass;
      }
    }

    public KeyValuePair<ActionItemStatus, string> GetProposedStatus()
    {
      // Enumerating, MultipleAntivirus and Pass all fall through to the default Pass result.
      switch (Status)
      {
        case Statuses.NotInstalled:
          return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Critical, "AntivirusNotInstalled");
        case Statuses.NotEnabled:
          return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Critical, "AntivirusNotEnabled");
        case Statuses.NotUpToDate:
          return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Urgent, "AntivirusNotUpToDate");
        case Statuses.AlternativeAntivirus:
          return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "AlternativeAntivirus");
        default:
          return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "Pass");
      }
    }

    /// <summary>
    /// Indicates if any Antivirus is installed.
    /// </summary>
    /// <returns>True if an Antivirus application is installed.</returns>
    public static bool IsInstalled()
    {
      // Only the first VirusScanner device is consulted. Any non-empty display name counts as
      // installed.
      var str = Core.Instance.SystemInformation.Devices.GetFirstProperty(AntivirusDevice, "DisplayName", false);

      return !string.IsNullOrEmpty(str);
    }

    /// <summary>
    /// Indicates if the Antivirus scanning is allowed.
    /// </summary>
    /// <returns>True of Antivirus scanning is enabled.</returns>
    public static bool IsScanningAllowed()
    {
      var str = Core.Instance.SystemInformation.Devices.GetFirstProperty(AntivirusDevice, "OnAccessScanningEnabled", false);

      // Only the exact lowercase text "true" counts as enabled. Any other value, including "True",
      // does not.
      return str == "true";
    }

    /// <summary>
    /// Indicates if the Antivirus definitions are up to date.
    /// </summary>
    /// <returns>True of Antivirus definitions are up to date.</returns>
    public static bool IsUpToDate()
    {
      var str = Core.Instance.SystemInformation.Devices.GetFirstProperty(AntivirusDevice, "ProgramUpToDate", false);

      return str == "true";
    }

    /// <summary>
    /// Gets the name of the product if installed.
    /// </summary>
    /// <returns>The name of the product</returns>
    public static string ProductName()
    {
      var str = Core.Instance.SystemInformation.Devices.GetFirstProperty(AntivirusDevice, "DisplayName", false);
      // When no product name is reported, a localized placeholder is returned, so callers always
      // get display text.
      return string.IsNullOrEmpty(str) ? Core.Instance.Localization.GetAlternateString("scriptlets", "AntiVirus.text.noproduct") : str;
    }

    /// <summary>
    /// Creates a button that will launch the Installed Antivirus's settings.
    /// </summary>
    /// <returns>A button</returns>
    public static IViewNavigationLink CreateSettingsButton(string productName = null)
    {
      string label;
      // An empty productName falls back to the detected product name.
      var action = string.IsNullOrEmpty(productName) ? CreateActionToLaunch(ProductName(), out label) : CreateActionToLaunch(productName, out label);
      // No button is created when the lookup found no label. A null action with a non-null label
      // still produces a button.
      return null != label ? new Button(label){Label = label, Action = action} :  null;
    }

    private static IAction CreateActionToLaunchFromSysinfo(string name, out string label)
    {
      string label2 = null;
      string lastPath = null;

      // For each VirusScanner device whose display name matches, the label and executable path are
      // recorded, so the last matching device wins.
      DeviceAccumulatorCallback callback = delegate(IProperties properties)
      {
        string path;
        var found = AddProgramExeToPath(properties, name, out path);
        if (null != found)
        {
          label2 = found;
          lastPath = path;
        }
      };

      Core.Instance.SystemInformation.Devices.Accumulate(AntivirusDevice,
        new List<string>{"ProgramExePath", "DisplayName"}, callback, new List<string>());

      // A null label means no device matched, and the caller gets no action.
      label = label2;
      if (null == label)
      {
        return null;
      }

      if (IsScanningAllowed())
      {
        if (lastPath.Contains("windowsdefender://"))
        {
          return Core.Instance.ActionFactory.CreateRunExternalToolAction("%windir%\\explorer.exe", lastPath);
        }
        return Core.Instance.ActionFactory.CreateRunExternalToolAction(lastPath, "");
      }

      // When on-access scanning is off, the Action Center control panel page opens instead of the
      // product.
      return Core.Instance.ActionFactory.CreateRunExternalToolAction(@"%windir%\system32\control.exe", "/name Microsoft.ActionCenter");
    }

    private static string AddProgramExeToPath(IProperties properties, string name, out string lastPath)
    {
      lastPath = null;

      // Return null if displayname doesn't match our product name (or is null)
      if ((null != name) && (properties.GetStringValue("DisplayName") != name))
      {
        return null;
      }

      // lastPath stays null when the device has no ProgramExePath property.
      if (properties.ContainsProperty("ProgramExePath"))
      {
        lastPath = properties.GetStringValue("ProgramExePath");
      }

      return properties.GetStringValue("DisplayName");
    } 

    /// <summary>
    /// Gets an action that will launch the antivirus product's settings.
    /// </summary>
    /// <param name="label">The label most appropriate given the content in the system</param>
    /// <returns>An action</returns>
    public static IAction CreateActionToLaunch(out string label)
    {
      return CreateActionToLaunch(ProductName(), out label);
    }

    /// <summary>
    /// Gets an action that will launch the antivirus product's settings.
    /// </summary>
    /// <param name="name">The name of the product</param>
    /// <param name="label">The label most appropriate given the content in the system</param>
    /// <returns>An action</returns>
    public static IAction CreateActionToLaunch(string name, out string label)
    {
      // Uses the add-on that supplies the start-menu link definitions.
      return CreateActionToLaunch(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Data.AntiVirusDefinitionsAddOn"), name, out label);
    }

    public static IAction CreateActionToLaunch(IProcessUniqueIdentification definitionsId, string name, out string label)
    {
      // Windows 8, 8.1 and 10 count as Windows 8 or later.
      var isWin8Up = Core.Instance.SystemInformation.OS.IsWindows8
                     || Core.Instance.SystemInformation.OS.IsWindows81
                     || Core.Instance.SystemInformation.OS.IsWindows10;
      // Defender on these systems is opened through the path from system information, not through
      // start-menu links.
      if (name.Contains("Windows Defender") & isWin8Up)
      {
        Log.Debug("Launching Windows Defender on a Win 8 or newer OS");
        return CreateActionToLaunchFromSysinfo(name, out label);
      }

      // Try to handle "Microsoft Security Essentials" specially when on Windows 7.
      if (name.Contains("Microsoft Security Essentials") && Core.Instance.SystemInformation.OS.IsWindows7)
      {
        Log.Debug("Launching Security Essentials on Windows 7, which removed the Security Essentials start menu shortcut");
        label = "Microsoft Security Essentials";

        // from the &lt;installDir&gt; registry entry
        // HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft Antimalware\Setup -- Value: <installDir>
        // HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Microsoft Security Client\Setup -- Value: <installDir>
        // or uninstall registry value from
        //   HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Microsoft Security Client\UninstallString
        //   HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Uninstall\Microsoft Security Client\UninstallString
        // OEM install into "C:\Program Files\Microsoft Security Client\msseces.exe"
        // retail  install into "C:\Program Files\Microsoft Security Essentials\msseces.exe"
        var installDir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Microsoft Security Essentials"), "msseces.exe");

        // Only the retail install folder is probed. If the executable is absent, both the label
        // and the action are null.
        if (File.Exists(installDir))
        {
          return Core.Instance.ActionFactory.CreateRunExternalToolAction(installDir, "");
        }

        Log.Debug("Could not locate the program executable for Security Essentials.");
        label = null;
        return null;
      }
      
      // The label stays null on every early return below, which tells callers no action was found.
      label = null;

      var addOn = Core.Instance.AddOnLoader.GetLoadedAddOnById(definitionsId);
      if (addOn == null)
      {
        return null;
      }

      var definitions = addOn.ProvideType<IStartMenuLinkDefinitions>();
      if (definitions == null)
      {
        return null;
      }

      // The first definition whose product pattern matches the name and that has a start-menu
      // entry on this machine is used.
      var match = definitions.StartMenuLinkDefinitions().FirstOrDefault(def => FindProduct(name, def));
      if (match == null)
      {
        return null;
      }

      // The definition's own label is preferred, and the product name is used when the definition
      // has none.
      label = !string.IsNullOrEmpty(match.Label) ? match.Label : name;
      return Core.Instance.ActionFactory.CreateRunStartMenuLink(match.StartMenuPath, match.StartMenuLinkRegex, match.ExecutableRegex);
    }

    private static bool FindProduct(string name, IStartMenuLinkDefinition def)
    {
      // Both conditions must hold: the name must match the definition's ProductRegex, and the
      // start menu must have a match for the definition.
      return Regex.Matches(name, def.ProductRegex).Count > 0 && Core.Instance.SystemInformation.OS.StartMenu.HasAnyMatch(def);
    }
  }

  public class AntiVirusDevice : IComparable
  {
    private static readonly ILog Log = Core.Instance.GetLogger(typeof (AntiVirusDevice));
    /// <summary>
    /// This path is used only to launch Windows Defender, in CreateActionToLaunch.
    /// </summary>
    private readonly string _exePathFromSysinfo;
    public string Name { get; private set; }
    public bool IsUpToDate { get; private set; }
    public bool IsEnabled { get; private set; }

    public AntiVirusDevice(string name, bool isEnabled, bool isUpToDate, string exePath)
    {
      Name = name;
      IsUpToDate = isUpToDate;
      IsEnabled = isEnabled;
      _exePathFromSysinfo = exePath;
    }

    public IViewNavigationLink ProductButton
    {
      get
      {
        try
        {
          string label;
          var action = CreateActionToLaunch(out label);
          // A button needs both a label and an action. Any exception is logged and gives no
          // button, so rendering continues.
          return null != label && null != action ? new Button(Ui.NameUtility.GetValidName(label)) { Action = action, Label = label } : null;
        }
        catch (Exception e)
        {
          Log.Warn(e.ToString());
          return null;
        }
      }
    }

    public IParagraph2 ProductName
    {
      get
      {
        var label = "";
        try
        {
          var action = CreateActionToLaunch(out label);
          // Without a launch action, the paragraph shows the plain product name. On an exception,
          // whatever label was set before the failure is shown instead.
          return null != label && null != action ? new SimpleParagraph(Name, action, Ui.NameUtility.GetValidName(label)) : new SimpleParagraph(Name);
        }
        catch (Exception e)
        {
          Log.Warn(e.ToString());
          return new SimpleParagraph(label ?? "");
        }
      }
    }

    private IAction CreateActionToLaunch(out string label)
    {
      // Products other than Defender go through the shared Antivirus lookup. Defender runs the
      // stored executable directly, labelled with its name.
      if (!Name.Contains("Windows Defender"))
      {
        return Antivirus.CreateActionToLaunch(Name, out label);
      }

      label = Name;
      return Core.Instance.ActionFactory.CreateRunExternalToolAction(_exePathFromSysinfo, "");
    }

    public int CompareTo(object obj)
    {
      // A null or non-AntiVirusDevice argument makes this instance sort before the other object.
      var dev = obj as AntiVirusDevice;
      if (null == dev)
      {
        return 1;
      }
      // The XOR is true when both devices have the same enabled state. Then up-to-date state is
      // compared the same way, and finally the names, by ordinal comparison. An enabled device
      // sorts before a disabled one, whatever the rest: enabled against disabled gives true ^
      // true, which is false, so the method returns -1.
      if (IsEnabled ^ !dev.IsEnabled)
      {
        if (IsUpToDate ^ !dev.IsUpToDate)
        {
          return string.Compare(Name, dev.Name, StringComparison.Ordinal);
        }
        return IsUpToDate ? -1 : 1;
      }
      return IsEnabled ? -1 : 1;
    }
  }
}
