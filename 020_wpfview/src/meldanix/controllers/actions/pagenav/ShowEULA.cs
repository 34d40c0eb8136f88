using System.Diagnostics;
using System.IO;
using meldanix.interfaces;

namespace meldanix.controllers.actions.pagenav
{
    /// <summary>
    /// Opens the licence agreement (the file the setting eula.file names, beside the program) in its viewer.
    /// </summary>
    public class ShowEULA : ActionForUIElementBase
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ShowEULA));

        public ShowEULA()
        {
            HeaderString = "ShowEULA";
        }

        public override void Execute()
        {
            string path = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, models.properties.AppSetting.EULA_FILE.StringValue);
            if (!File.Exists(path))
            {
                LOG.Warn("No licence agreement at " + path);
                return;
            }
            Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
        }
    }
}
