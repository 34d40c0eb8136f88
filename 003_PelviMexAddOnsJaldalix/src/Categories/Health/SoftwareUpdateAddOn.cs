/*
 * Builds a health-check item that reports how recently Microsoft Update ran, whether it is
 * configured, and whether a separate System Update tool is installed. GetProposedStatus picks a
 * status from these facts, SetTemplateData renders matching red messages and a detail table, and
 * GetButtons offers actions that depend on the OS and the configuration variant.
 * RegisterForUpdates subscribes a redraw to SystemUpdate and WindowsUpdate device properties under
 * the type name as key. Dispose unregisters both under that same key before base disposal. The
 * registry check for the tool is repeated on every call rather than cached.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.Numeric;
using PelviMex.Utilities.SystemInformation.OperatingSystem;
using PelviMex.View;

namespace PelviMex.AddOns.Jaldalix.Categories.Health;

[LogicalCategories(new Type[] { typeof(LogicalCategory<HealthCategoryType>) })]
[Singleton]
public class SoftwareUpdateAddOn : SystemToolsActionItemBase
{
    public SoftwareUpdateAddOn()
    {
        Priority = 6.008305309008476;
        Label = GetLocalizedString("MicrosoftUpdate.title");
        OmitFromLayout = false;
    }

    // The checks run in a fixed order and the first match wins. For example, an update 45 days old
    // on an unconfigured system yields PassWarning with "NotConfigured", while one 70 days old
    // yields NotYetRun with "GreaterThan60Days" whether or not updates are configured.
    protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
    {
        if (!MicrosoftUpdate.HasBeenRun())
        {
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.NotYetRun, "NotYetRun");
        }

        // FailCondition is also true when the day count is null, so a run whose age cannot be
        // computed is reported like a stale one.
        if (FailCondition())
        {
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.NotYetRun, "GreaterThan60Days");
        }

        if (!MicrosoftUpdate.IsConfigured())
        {
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.PassWarning, "NotConfigured");
        }

        if (WarningCondition())
        {
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.PassWarning, "GreaterThan30Days");
        }

        return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "Pass");
    }

    protected override void SetTemplateData(ViewTemplateData templateData)
    {
        templateData.Background = new ImageBackground("scriptlets\\backgrounds\\SoftwareUpdate");
        templateData.AddElement(new SimpleParagraph(GetLocalizedString("MicrosoftUpdate.graph1")));
        List<IParagraph2> list = new List<IParagraph2>();
        // The never-run message appears only when updates are configured; an unconfigured system
        // gets only the not-configured message added further down.
        if (MicrosoftUpdate.IsConfigured() && !MicrosoftUpdate.HasBeenRun())
        {
            list.Add(new SimpleParagraph(GetLocalizedString("MicrosoftUpdate.error.neverrun"),
                new Color((byte)255, 0, 0)));
        }

        if (MicrosoftUpdate.IsConfigured() && MicrosoftUpdate.HasBeenRun())
        {
            // This covers any age of 30 days or more, and also an unknown age. With an unknown
            // age, the placeholder is replaced by an empty string.
            if (WarningCondition() || FailCondition())
            {
                string value = "";
                int? num = MicrosoftUpdate.DaysSinceLastUpdate();
                if (num.HasValue)
                {
                    value = MicrosoftUpdate.DaysSinceLastUpdate()!.Value.ToString();
                }

                list.Add(new SimpleParagraph(
                    GetLocalizedString("MicrosoftUpdate.error.recentrun").Replace("{daysSinceUpdate}", value),
                    new Color(byte.MaxValue, 0, 0)));
            }
        }

        if (!MicrosoftUpdate.IsConfigured())
        {
            list.Add(new SimpleParagraph(GetLocalizedString("MicrosoftUpdate.error.not.configured"),
                new Color(byte.MaxValue, 0, 0)));
        }

        // The list is added even when it is empty, which happens for a configured system updated
        // less than 30 days ago.
        templateData.AddElement(new List2
        {
            Items = list
        });
        List<IUIElement[]> list2 = new List<IUIElement[]>();
        // Each row pairs a bold localized label with a value. The auto-update row shows the raw
        // AutoUpdateOption property text.
        if (MicrosoftUpdate.IsConfigured())
        {
            list2.Add(new SimpleParagraph[2]
            {
                new SimpleParagraph(GetLocalizedString("MicrosoftUpdate.label.autoupdates"), FontStyle.Bold),
                new SimpleParagraph(Core.Instance.SystemInformation.Devices.GetFirstProperty("WindowsUpdate",
                    "AutoUpdateOption", false))
            });
        }

        if (MicrosoftUpdate.HasBeenRun())
        {
            list2.Add(new SimpleParagraph[2]
            {
                new SimpleParagraph(GetLocalizedString("MicrosoftUpdate.label.lasttvsucheck"), FontStyle.Bold),
                new SimpleParagraph(MicrosoftUpdate.LastUpdateTime().ToString("F"))
            });
        }

        // The variant comparison ignores case. For the "idea" variant this row is hidden, and so
        // are the tool buttons in GetButtons.
        if (Core.Instance.Configuration.Variant.ToLowerInvariant() != "idea" && TVSUInstalled())
        {
            list2.Add(new SimpleParagraph[2]
            {
                new SimpleParagraph(GetLocalizedString("MicrosoftUpdate.label.lastcheck"), FontStyle.Bold),
                new SimpleParagraph(LastTVSUUpdateTime())
            });
        }

        templateData.AddElement(new UIElementTable
        {
            Rows = list2
        });
    }

    protected override void RegisterForUpdates(ExecuteOperationDelegate redrawDelegate)
    {
        // One wrapper delegate is shared by both registrations below.
        ExecuteOperationDelegate redraw = delegate { redrawDelegate(); };
        // The full type name is the registration key, and Dispose must pass the same key to remove
        // both subscriptions.
        Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("SystemUpdate",
            new List<string> { "LastCheckDateTime" }, redraw, GetType().ToString());
        Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("WindowsUpdate",
            new List<string> { "AutoUpdateOption", "AutoUpdateOptionNumeric", "LastSync" }, redraw, GetType().ToString());
    }

    public override void Dispose()
    {
        Core.Instance.SystemInformation.Devices.UnregisterForUpdates("SystemUpdate", GetType().ToString());
        Core.Instance.SystemInformation.Devices.UnregisterForUpdates("WindowsUpdate", GetType().ToString());
        base.Dispose();
    }

    // The override only calls the base method, so what it adds is the dependency attribute.
    [Dependencies(new Type[] { typeof(SystemInformationGathered) })]
    public override void AddBodyToContainer(IViewContainer viewContainer)
    {
        base.AddBodyToContainer(viewContainer);
    }

    private string LastTVSUUpdateTime()
    {
        if (TVSUInstalled())
        {
            string firstProperty =
                Core.Instance.SystemInformation.Devices.GetFirstProperty("SystemUpdate", "LastCheckDateTime", false);
            // An empty value or "0" is treated as the tool never having checked for updates.
            if (string.IsNullOrEmpty(firstProperty) || firstProperty == "0")
            {
                return GetLocalizedString("ZalneRiaSystemUpdate.label.neverchecked");
            }

            // The date is parsed with US culture. If parsing fails, DateTime.MinValue is formatted
            // and shown instead of an error text.
            if (DateTimeParser.TryParseDateWithUSCulture(firstProperty, out DateTime result))
            {
                return result.ToString("F");
            }

            return DateTime.MinValue.ToString("F");
        }

        return GetLocalizedString("MicrosoftUpdate.result.notvsu");
    }

    private bool TVSUInstalled()
    {
        // Registry.GetValue returns null when the key is missing and the supplied default when
        // only the value is missing. IsNullOrEmpty treats both as absent, and the 32-bit
        // Wow6432Node view is tried next.
        string text = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Evritra\\System Update",
            "InstallationDir", "");
        if (string.IsNullOrEmpty(text))
        {
            text = (string)Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Wow6432Node\\Evritra\\System Update",
                "InstallationDir", "");
        }

        return !string.IsNullOrEmpty(text);
    }

    private bool WarningCondition()
    {
        // An age of 30 days or more counts as a warning, and a null age also counts. For example,
        // 29 days gives false and 30 gives true.
        int? num = MicrosoftUpdate.DaysSinceLastUpdate();
        if (num.HasValue)
        {
            return num >= 30;
        }

        return true;
    }

    private bool FailCondition()
    {
        // The threshold is 60 days, with the same null handling as WarningCondition. Any age that
        // fails here also meets the 30-day warning condition.
        int? num = MicrosoftUpdate.DaysSinceLastUpdate();
        if (num.HasValue)
        {
            return num >= 60;
        }

        return true;
    }

    protected override IEnumerable<IViewNavigationLink> GetButtons()
    {
        List<IViewNavigationLink> list = new List<IViewNavigationLink>();
        // On Windows XP two buttons are added: one opens a system properties tab through
        // control.exe and one runs the factory's Windows Update action. Other systems get a single
        // button that opens the Windows Update control panel page.
        if (Core.Instance.SystemInformation.OS.IsWindowsXP)
        {
            list.Add(new Button(GetFormatedEnglishString("MicrosoftUpdate.button.settings"))
            {
                Label = GetLocalizedString("MicrosoftUpdate.button.settings"),
                Action = Core.Instance.ActionFactory.CreateRunExternalToolAction("%WINDIR%\\System32\\control.exe",
                    "sysdm.cpl,@0,5")
            });
            list.Add(new Button(GetFormatedEnglishString("MicrosoftUpdate.button.update"))
            {
                Label = GetLocalizedString("MicrosoftUpdate.button.update"),
                Action = Core.Instance.ActionFactory.CreateWindowsUpdate()
            });
        }
        else
        {
            list.Add(new Button(GetFormatedEnglishString("MicrosoftUpdate.button.update"))
            {
                Label = GetLocalizedString("MicrosoftUpdate.button.update"),
                Action = Core.Instance.ActionFactory.CreateRunExternalToolAction("%WINDIR%\\System32\\control.exe",
                    "/name Microsoft.WindowsUpdate")
            });
        }

        if (Core.Instance.Configuration.Variant.ToLowerInvariant() != "idea")
        {
            // The tool's own launch button appears only when it is installed; otherwise an install
            // button opens a web page link instead.
            if (TVSUInstalled())
            {
                list.Add(new Button(GetFormatedEnglishString("ZalneRiaSystemUpdate.button.tvsu"))
                {
                    Label = GetLocalizedString("ZalneRiaSystemUpdate.button.tvsu"),
                    Action = Core.Instance.ActionFactory.CreateLaunchZalneRiaSystemUpdate()
                });
            }
            else
            {
                list.Add(new Button(GetFormatedEnglishString("ZalneRiaSystemUpdate.button.installTVSU"))
                {
                    Label = GetLocalizedString("ZalneRiaSystemUpdate.button.installTVSU"),
                    Action =
                        Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://75889c50-2a3d-012d-b978-12313d01e201")
                });
            }
        }

        return list;
    }
}
