using System.Reflection;
using meldanix.controllers.actions.utility;
using meldanix.models.properties;

namespace meldanix.models.externaltools
{
    /// <summary>The Windows tools the views open: Explorer on a file or folder, the installed programs, the device
    /// manager, services, startup programs and system restore.</summary>
    public static class ExternalToolsUtility
    {
        public static readonly RunExternalToolAction INSTALLED_PROGRAMS = new RunExternalToolAction("control.exe", "appwiz.cpl");
        public static readonly RunExternalToolAction DEVICE_MANAGER = new RunExternalToolAction("mmc.exe", "devmgmt.msc");
        public static readonly RunExternalToolAction Services = new RunExternalToolAction("mmc.exe", "services.msc");
        public static readonly RunExternalToolAction StartupPrograms = new RunExternalToolAction("msconfig.exe", "/4");
        public static readonly RunExternalToolAction MicrosoftSystemRestoreWizard = new RunExternalToolAction("rstrui.exe", "");
        public static readonly RunExternalToolAction REMOTE_ASSISTANCE = new RunExternalToolAction(AppSetting.APP_REMOTE_ASSISTANCE.StringValue);

        /// <summary>Explorer on the folder, or on the folder of the file with the file selected.</summary>
        public static RunExternalToolAction EXPLORE_FILE(string path)
        {
            return new RunExternalToolAction("explorer.exe", System.IO.Directory.Exists(path) ? "\"" + path + "\"" : "/select,\"" + path + "\"");
        }

        /// <summary>The tool of that name (any case) as an action to run, or null (KOALA's RunTool).</summary>
        public static RunExternalToolAction tryLoadTool(string name)
        {
            FieldInfo field = typeof(ExternalToolsUtility).GetField(name, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
            return field == null ? null : field.GetValue(null) as RunExternalToolAction;
        }
    }
}
