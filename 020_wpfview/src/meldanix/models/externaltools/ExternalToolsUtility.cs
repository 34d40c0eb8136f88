namespace meldanix.models.externaltools
{
    /// <summary>The Windows tools the views open: Explorer on a file or folder, and the installed programs.</summary>
    public static class ExternalToolsUtility
    {
        public static readonly ExternalToolAction INSTALLED_PROGRAMS = new ExternalToolAction("control.exe", "appwiz.cpl");

        /// <summary>Explorer on the folder, or on the folder of the file with the file selected.</summary>
        public static ExternalToolAction EXPLORE_FILE(string path)
        {
            return new ExternalToolAction("explorer.exe", System.IO.Directory.Exists(path) ? "\"" + path + "\"" : "/select,\"" + path + "\"");
        }
    }
}
