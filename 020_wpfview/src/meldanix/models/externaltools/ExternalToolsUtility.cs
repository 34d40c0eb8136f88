using System.Reflection;
using meldanix.controllers.actions.utility;

namespace meldanix.models.externaltools
{
    /// <summary>The Windows tools the views open: Explorer on a file or folder, the installed programs, the device
    /// manager, services, startup programs and system restore.</summary>
    public static class ExternalToolsUtility
    {
        public static readonly ExternalToolAction INSTALLED_PROGRAMS = new ExternalToolAction("control.exe", "appwiz.cpl");
        public static readonly ExternalToolAction DEVICE_MANAGER = new ExternalToolAction("mmc.exe", "devmgmt.msc");
        public static readonly ExternalToolAction Services = new ExternalToolAction("mmc.exe", "services.msc");
        public static readonly ExternalToolAction StartupPrograms = new ExternalToolAction("msconfig.exe", "/4");
        public static readonly ExternalToolAction MicrosoftSystemRestoreWizard = new ExternalToolAction("rstrui.exe", "");

        /// <summary>Explorer on the folder, or on the folder of the file with the file selected.</summary>
        public static ExternalToolAction EXPLORE_FILE(string path)
        {
            return new ExternalToolAction("explorer.exe", System.IO.Directory.Exists(path) ? "\"" + path + "\"" : "/select,\"" + path + "\"");
        }

        /// <summary>The tool of that name (any case) as an action to run, or null (KOALA's RunTool).</summary>
        public static RunExternalToolAction tryLoadTool(string name)
        {
            FieldInfo field = typeof(ExternalToolsUtility).GetField(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            ExternalToolAction tool = field == null ? null : field.GetValue(null) as ExternalToolAction;
            return tool == null ? null : new RunExternalToolAction(tool.Program, tool.Arguments);
        }
    }
}
