using System.IO;

namespace meldanix.apps.diskutilityapp
{
    /// <summary>
    /// A drive as the drive list shows it: its name and, where it has one, its volume label.
    /// </summary>
    public class DriveInfoWrapper
    {
        public DriveInfoWrapper(DriveInfo drive)
        {
            Drive = drive;
        }

        public DriveInfo Drive { get; private set; }

        public override string ToString()
        {
            string label;
            try
            {
                label = Drive.VolumeLabel;
            }
            catch (IOException)
            {
                label = null;
            }
            return string.IsNullOrEmpty(label) ? Drive.Name : Drive.Name + " (" + label + ")";
        }
    }
}
