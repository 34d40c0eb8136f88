using System.Text;
using meldanix.models.device;
using meldanix.models.version;

namespace meldanix.views.custom.formatters
{
    /// <summary>A device's information as a text file: the title, then each device and its properties, indented.</summary>
    public class DeviceInformationText : IDeviceSysinfoHandler
    {
        private readonly StringBuilder text = new StringBuilder();

        public DeviceInformationText(string title)
        {
            text.AppendLine(title).AppendLine();
        }

        public void HandleDevice(zalnono.Device device, int indentLevel)
        {
            Line(device.name(), indentLevel);
        }

        public void HandleProperty(string name, string value, int indentLevel)
        {
            Line(name + ": " + value, indentLevel);
        }

        public void HandleProperty(string name, zalnono.Table table, int indentLevel)
        {
            Line(name + ":", indentLevel);
            foreach (string[] row in TableRows.Of(table))
            {
                Line(string.Join("\t", row), indentLevel + 1);
            }
        }

        public void AddVersion()
        {
            text.AppendLine().AppendLine("Version " + VersionUtility.GetMajorMinorBuildIDRevision());
        }

        public override string ToString()
        {
            return text.ToString();
        }

        private void Line(string line, int indentLevel)
        {
            text.Append(' ', 4 * indentLevel).AppendLine(line);
        }
    }
}
