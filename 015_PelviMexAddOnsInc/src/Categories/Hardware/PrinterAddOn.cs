/*
 * Builds a printer status entry for the hardware category. It lists printers through the
 * system-information device accumulator and sorts them. From the list it works out whether any
 * physical printer exists and whether the default printer is virtual. That result becomes a
 * warning status, a mini summary, attention lines and one information table per printer.
 * ValidateContent sets printerState, and the later members read it. GetProposedStatus sets the
 * warning flag that GetMiniSummary reads, so the summary stays empty until the status has been
 * worked out at least once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOns;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.SystemInformation;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.SystemInformation.OperatingSystem;

namespace PelviMex.AddOns.Inc.Categories.Hardware
{
  [Singleton]
  [LogicalCategories(typeof(LogicalCategory<HardwareCategoryType>))]
  [Dependencies(typeof (SystemInformationGathered))]
	public class PrinterAddOn : SingletonMiniActionItemBase
	{
    private static string Capability = "Printer";
		/// <summary>
		/// These names serve three purposes: registering for redraws, requesting values from the
		/// accumulator, and the keys the Printer constructor reads. A property added in one place
		/// has to be added to the others to reach the table.
		/// </summary>
		private static readonly string[] Properties = new[]{
      "Model",
      "Port",
      "Location",
      "ShareName",
      "PrintProcessor",
      "DefaultParameters",
      "PrinterPath",
      "IsVirtualPrinter",
      "IsDefaultPrinter"
    };
    private readonly string notAvailable;
    private readonly string changeSettings;
      
    /// <summary>
    /// Ordered by how the checks in ValidateContent resolve. Enumerated means at least one physical
    /// printer exists and the default is not virtual. NotEnumerated is the value before the first
    /// validation.
    /// </summary>
    private enum PrinterState
    {
      NotEnumerated = 0,
      Enumerated,
      NoPhysicalPrinter,
      VirtualPrinterDefault,
      NoPhysicalNVirtualDefault
    }

    private PrinterState printerState;
    /// <summary>
    /// Set during enumeration to the last printer flagged as default. It is read only when the
    /// default is known to be virtual, so it is assigned by then.
    /// </summary>
    private Printer defaultPrinter;
    /// <summary>
    /// Cached by GetProposedStatus and read by GetMiniSummary. It stays false until a status has
    /// been proposed.
    /// </summary>
    private bool warnOnNoPrinter;

    public PrinterAddOn()
    {
      Target = MissingInterfaceHandler2.Get<IProcessUniqueIdentification>(typeof (HardwareAddOn));
      Label = GetLocalizedString("SystemInformation.printerTitle");
      Priority = 200;
      notAvailable = GetLocalizedString("label.not-available");
      changeSettings = GetLocalizedString("label.change-settings");
    }

    protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
    {
      // Both registrations use the runtime type name as their key. Dispose removes them with the
      // same key, so the two must match.
      Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(Capability, Properties, redrawTemplateDelegate, GetType().ToString());
      Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("NetworkShare", new[]{
        "NetworkShare_ShareName",
        "NetworkShare_SharePath",
        "NetworkShare_ShareComment"
      }, redrawTemplateDelegate, GetType().ToString());
    }

    public override void Dispose()
    {
      Core.Instance.SystemInformation.Devices.UnregisterForUpdates(Capability, GetType().ToString());
      Core.Instance.SystemInformation.Devices.UnregisterForUpdates("NetworkShare", GetType().ToString());
      base.Dispose();
    }

    /// <summary>
    /// Re-enumerates the printers on each validation rather than reusing an earlier list. The order
    /// of the checks matters: the combined case is tested first, so it is not swallowed by the two
    /// single-condition branches.
    /// </summary>
    protected override void ValidateContent()
    {
      bool defaultIsVirtual;
      int physicalCount;
      GetSortedPrinters(out defaultIsVirtual, out physicalCount);
      printerState = PrinterState.Enumerated;
      // Example: one virtual printer set as default and no physical printer gives defaultIsVirtual
      // true and physicalCount 0, so NoPhysicalNVirtualDefault. Adding one physical printer gives
      // count 1, which falls through to VirtualPrinterDefault.
      if (defaultIsVirtual && physicalCount <= 0)
      {
        printerState = PrinterState.NoPhysicalNVirtualDefault;
      }
      else if (physicalCount <= 0)
      {
        printerState = PrinterState.NoPhysicalPrinter;
      }
      else if (defaultIsVirtual)
      {
        printerState = PrinterState.VirtualPrinterDefault;
      }
      IsContentReady = true;
    }

    protected override String GetMiniSummary()
    {
      // Returns nothing while warnings are off. It also returns nothing if GetProposedStatus has
      // not yet run, because the flag starts false.
      if (!warnOnNoPrinter)
        return "";

      switch (printerState)
      {
        case PrinterState.NoPhysicalNVirtualDefault:
          // The combined state shows both messages on separate lines.
          return GetLocalizedString("Hardware.printer.not-installed") + "\n" + GetVirtualPrinterDefaultString();
        case PrinterState.NoPhysicalPrinter:
          return GetLocalizedString("Hardware.printer.not-installed");
        case PrinterState.VirtualPrinterDefault:
          return GetVirtualPrinterDefaultString();
        default:
          return "";
      }
    }

    protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
    {
      if (!IsContentReady)
        return base.GetProposedStatus();
      
      var warningSetting = Core.Instance.Configuration.GetSetting("addons.printer.warning.enable");
      
      // A missing or empty setting turns warnings on. Only the text "true", in any letter case,
      // keeps them on when the setting is present. Any other value, such as "false" or "yes",
      // turns them off.
      warnOnNoPrinter = String.IsNullOrEmpty(warningSetting) || (warningSetting.ToLowerInvariant() == "true");

      // With warnings off, every state reports Pass, including the no-printer states.
      if (!warnOnNoPrinter)
        return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "None");
      
      switch (printerState)
      {
        case PrinterState.NoPhysicalNVirtualDefault:
        case PrinterState.NoPhysicalPrinter:
        case PrinterState.VirtualPrinterDefault:
          return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Warning, printerState.ToString());
        case PrinterState.Enumerated:
          return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "None");
      }
      // Reached only for NotEnumerated.
      return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.NoData, "None");
    }

    protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
		{
      // The Enumerated state has no attention line. A Pass status skips the switch entirely.
      if (proposedStatus == ActionItemStatus.Pass)
        return;
		  switch (printerState)
		  {
        case PrinterState.NoPhysicalNVirtualDefault:
		      // Both no-printer states offer the install action. The virtual-default state offers
		      // change-settings instead. All three open the printers and faxes folder.
		      AddAttentionLine(templateData, proposedStatus, GetLocalizedString("Hardware.printer.not-installed") + "\n" + GetVirtualPrinterDefaultString(),
              GetLocalizedString("Hardware.printer.install"),
              Core.Instance.ActionFactory.CreatePrintersAndFaxesFolder(), "InstallPrinter");
          break;
        case PrinterState.NoPhysicalPrinter:
		      AddAttentionLine(templateData, proposedStatus, GetLocalizedString("Hardware.printer.not-installed"),
              GetLocalizedString("Hardware.printer.install"),
              Core.Instance.ActionFactory.CreatePrintersAndFaxesFolder(), "InstallPrinter");
		      break;
        case PrinterState.VirtualPrinterDefault:
		      AddAttentionLine(templateData, proposedStatus, GetVirtualPrinterDefaultString(),
              changeSettings, 
              Core.Instance.ActionFactory.CreatePrintersAndFaxesFolder(), "ChangeSettings");
          break;
		  }
		}

		protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
		{
      // Enumerates the printers again, so the tables reflect the current devices even if
      // printerState is older.
      List<Printer> printers = GetSortedPrinters();
      // With no printers, only a default-printer row marked not available is shown, with an
      // install link.
      if (printers.Count < 1)
      {
        var defaultTable = new InformationTable()
        {
          Margin = new Margin(10)
        };
        defaultTable.AddRow(GetLocalizedString("SystemInformation.defaultPrinterTitle"), notAvailable,
                     GetLocalizedString("Hardware.printer.install"), Core.Instance.ActionFactory.CreatePrintersAndFaxesFolder(), "InstallPrinter");
        templateData.AddElement(defaultTable);
        return;
      }

      for (var i = 0; i < printers.Count; ++i)
      {
        var table = new InformationTable()
        {
          Margin = new Margin(10)
        };
        // Each printer gets its own table, so the sorted order decides the order of the tables.
        AddPrinterToTable(table, printers[i], i);
        templateData.AddElement(table);
      }
		}

    private void AddPrinterToTable(InformationTable table, Printer printer, int index)
    {
      // The row label names the default printer separately. A null IsDefaultPrinter counts as not
      // default.
      string menu = printer.IsDefaultPrinter.GetValueOrDefault(false) ? GetLocalizedString("SystemInformation.defaultPrinterTitle") : GetLocalizedString("Hardware.printer.text");
      string printerPath = GetPrinterPath(printer);

      // The first row always shows the display form of the printer path from GetPrinterPath.
      table.AddRow(menu, printerPath, changeSettings, Core.Instance.ActionFactory.CreatePrintersAndFaxesFolder(), "ChangePrinter");
      
      // We don't need to show the value twice
      // We also don't show the model for virtual printers
      if (printer.PrinterPath != printer.Model && printer.IsVirtualPrinter != true)
      {
        table.AddRow(GetLocalizedString("Hardware.printer.model"), printer.Model, null, null, "");
      }

      // The location row is omitted when the location is null or empty.
      if (!String.IsNullOrEmpty(printer.Location))
        table.AddRow(GetLocalizedString("Hardware.printer.location"), printer.Location, null, null, "");

      //No share name for virtual printers, so don't bother looking for it.
      if ((printer.IsVirtualPrinter == true))
        return;

      //For physical printers, check if the share name matches.
      string shareName = GetLocalizedString("Hardware.printer.not-shared");
      // A physical printer counts as shared when the first comma-separated field of a printer
      // share's path equals its PrinterPath. The first matching share supplies the name, and the
      // not-shared text remains otherwise.
      foreach (var share in NetworkShare.GetPrinterShares())
      {
        string[] shareFields = share.Path.Split(',');
        if (shareFields.Length == 0 || shareFields[0] != printer.PrinterPath)
          continue;

        shareName = share.Name;
        break;
      }
      
      // This row appears only for physical printers, because virtual ones returned above.
      table.AddRow(GetLocalizedString("Hardware.printer.printer-shared-as"), shareName, changeSettings, Core.Instance.ActionFactory.CreatePrintersAndFaxesFolder(), "ChangePrinter");
    }

    private string GetVirtualPrinterDefaultString()
    {
      // Substitutes the default printer's model into the {DefaultPrinter} placeholder of the
      // localized text.
      return GetLocalizedString("Hardware.printer.default-is-virtual").Replace("{DefaultPrinter}", defaultPrinter.Model);
    }
    
    private string GetPrinterPath(Printer printer)
    {
        //make sure we got the requested property value
        if(String.IsNullOrEmpty(printer.PrinterPath))
        {
            return notAvailable;
        }

        //return the translated path if the path is a network path
        var regex = new Regex(@"\\\\([A-Za-z0-9-_ ]+)\\(.+)");
        // The pattern matches two backslashes, a server name made of letters, digits, hyphen,
        // underscore or space, one backslash, and then the remainder. For example, \\srv1\LaserA
        // gives server srv1 and path LaserA, and both are put into the translated format.
        var matches = regex.Match(printer.PrinterPath);
        if (matches.Success && matches.Groups.Count >= 3)
        {
            //the path must be a network path, construct the translated format
            return GetLocalizedString("Hardware.printer.printerPath.translated").Replace("{path}", matches.Groups[2].Value).Replace("{server}", matches.Groups[1].Value);
        }
        else
        {
            //not a network based path, return the unmodified value
            return printer.PrinterPath;
        }
    }

    /// <summary>
    /// Overload for callers that need only the list and discard the flags.
    /// </summary>
    private List<Printer> GetSortedPrinters()
    {
      bool defaultIsVirtual;
      int physicalCount;
      return GetSortedPrinters(out defaultIsVirtual, out physicalCount);
    }

    /// <summary>
    /// Collects every printer the accumulator reports and sorts the list. It also returns whether
    /// the default printer is virtual and how many printers are not virtual.
    /// </summary>
    private List<Printer> GetSortedPrinters(out bool defaultIsVirtual, out int physicalCount)
    {
      var localDefaultIsVirtual = false;
      var localPhysicalCount = 0;
      var printers = new List<Printer>();

      // The lambda captures the locals, so AddPrinter can update them by reference on each
      // callback. Their values are copied to the out parameters only after accumulation ends.
      DeviceAccumulatorCallback Callback = properties => AddPrinter(properties, printers, ref localPhysicalCount, ref localDefaultIsVirtual);
      Core.Instance.SystemInformation.Devices.Accumulate(Capability, EmptyProperties, Callback, Properties);

      // Sorting uses Printer.CompareTo, so it orders only by the default and virtual flags.
      printers.Sort();

      defaultIsVirtual = localDefaultIsVirtual;
      physicalCount = localPhysicalCount;
      return printers;
    }

    /// <summary>
    /// Called once for each property set passed to the callback. A printer whose IsVirtualPrinter
    /// is null counts as physical. One that is both default and virtual sets localDefaultIsVirtual
    /// and still appends to the list.
    /// </summary>
    void AddPrinter(IProperties properties, List<Printer> printers, ref int localPhysicalCount, ref bool localDefaultIsVirtual)
    {
        var printer = new Printer(properties);
        if (printer.IsDefaultPrinter.GetValueOrDefault(false))
        {
            defaultPrinter = printer;
            if (printer.IsVirtualPrinter.GetValueOrDefault(false))
            {
                localDefaultIsVirtual = true;
            }
        }
        if (!printer.IsVirtualPrinter.GetValueOrDefault(false))
        {
            localPhysicalCount += 1;
        }
        printers.Add(printer);
    }

    /// <summary>
    /// Holds a snapshot of one printer's accumulator properties, read once at construction. Its
    /// ordering depends only on the default and virtual flags.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2218:OverrideGetHashCodeOnOverridingEquals"), SuppressMessage("Microsoft.Usage", "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals")]
    private class Printer : IComparable<Printer>
		{
      internal string Model { get; private set; }
      internal string Port { get; private set; }
      internal string Location { get; private set; }
      internal string ShareName { get; private set; }
      internal string PrintProcessor { get; private set; }
      internal string DefaultParameters { get; private set; }
      internal string PrinterPath { get; private set; }
      internal bool? IsVirtualPrinter { get; private set; }
      internal bool? IsDefaultPrinter { get; private set; }

		  internal Printer(IProperties properties)
		  {
        Model = properties.GetStringValue("Model");
        Port = properties.GetStringValue("Port");
        Location = properties.GetStringValue("Location");
        ShareName = properties.GetStringValue("ShareName");
        PrintProcessor = properties.GetStringValue("PrintProcessor");
        DefaultParameters = properties.GetStringValue("DefaultParameters");
        PrinterPath = properties.GetStringValue("PrinterPath");
        IsVirtualPrinter = properties.GetBoolValue("IsVirtualPrinter");
        IsDefaultPrinter = properties.GetBoolValue("IsDefaultPrinter");
		  }

      /// <summary>
      /// Orders first by the default flag and then by the virtual flag. The second call swaps its
      /// arguments, so the virtual flag is compared in the opposite direction to the default flag.
      /// Printers with equal flags compare as 0, and their relative order after sorting is not set
      /// by this method.
      /// </summary>
      public int CompareTo(Printer other)
      {
        var result = Compare(IsDefaultPrinter, other.IsDefaultPrinter);
        if (result != 0)
          return result;
        result = Compare(other.IsVirtualPrinter, IsVirtualPrinter);
        return result;
      }
    }
	}
}
