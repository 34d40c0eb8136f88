using System.Text;
using meldanix.models.device;
using meldanix.models.properties;
using meldanix.models.version;

namespace meldanix.views.custom.formatters
{
    /// <summary>
    /// A device's system information as plain text (for saving): a title line, then one line per sub-device and
    /// property, indented two spaces per level; table properties as tab-separated rows.
    /// </summary>
    /// <summary>A device's information as a text file: the title, then each device and its properties, indented.</summary>
    public class DeviceInformationText : IDeviceSysinfoHandler
    {
        private readonly StringBuilder text = new StringBuilder();

        public DeviceInformationText(string title)
        {
            text.AppendLine(title).AppendLine();
        }

        private StringBuilder Line(int indentLevel)
        {
            return text.Append(' ', 2 * indentLevel);
        }

        public void HandleDevice(zalnono.Device device, int indentLevel)
        {
            Line(indentLevel).AppendLine(device.description());
        public void HandleDevice(zalnono.Device device, int indentLevel)
        {
            Line(device.name(), indentLevel);
        }

        public void HandleProperty(string name, string value, int indentLevel)
        {
            Line(indentLevel).Append(name).Append(": ").AppendLine(value);
            Line(name + ": " + value, indentLevel);
        }

        public void HandleProperty(string name, zalnono.Table table, int indentLevel)
        {
            Line(indentLevel).Append(name).AppendLine(":");
            var cells = DeviceInformationHTML.Cells(table);
            for (int row = 0; row < cells.GetLength(0); row++)
            {
                Line(indentLevel + 1);
                for (int col = 0; col < cells.GetLength(1); col++)
                    text.Append(col > 0 ? "\t" : "").Append(cells[row, col]);
                text.AppendLine();
            Line(name + ":", indentLevel);
            foreach (string[] row in TableRows.Of(table))
            {
                Line(string.Join("\t", row), indentLevel + 1);
            }
        }

        public void AddVersion()
        {
            text.AppendLine().Append(MeldanixLocalization.GetString("version")).Append(": ").AppendLine(VersionUtility.GetMajorMinorBuildIDRevision());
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
