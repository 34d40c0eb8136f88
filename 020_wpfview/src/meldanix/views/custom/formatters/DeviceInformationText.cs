/*
 * Builds a plain-text report in one StringBuilder while the IDeviceSysinfoHandler callbacks
 * arrive, starting from the constructor's title and a blank line. ToString returns everything
 * added so far. AddVersion appends a version line at whatever point it is called.
 */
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
    public class DeviceInformationText : IDeviceSysinfoHandler
    {
        private readonly StringBuilder text = new StringBuilder();

        public DeviceInformationText(string title)
        {
            text.AppendLine(title).AppendLine();
        }

        /// <summary>
        /// Appends only the indent and returns the builder, so each caller finishes the line
        /// itself. For example, level 3 gives six spaces.
        /// </summary>
        private StringBuilder Line(int indentLevel)
        {
            return text.Append(' ', 2 * indentLevel);
        }

        public void HandleDevice(zalnono.Device device, int indentLevel)
        {
            Line(indentLevel).AppendLine(device.description());
        }

        public void HandleProperty(string name, string value, int indentLevel)
        {
            Line(indentLevel).Append(name).Append(": ").AppendLine(value);
        }

        public void HandleProperty(string name, zalnono.Table table, int indentLevel)
        {
            Line(indentLevel).Append(name).AppendLine(":");
            // Reuses the HTML formatter's grid, so cell texts are trimmed and missing cells print
            // empty. Each row is indented one level deeper than the property name, with a tab
            // before every cell except the first.
            var cells = DeviceInformationHTML.Cells(table);
            for (int row = 0; row < cells.GetLength(0); row++)
            {
                Line(indentLevel + 1);
                for (int col = 0; col < cells.GetLength(1); col++)
                    text.Append(col > 0 ? "\t" : "").Append(cells[row, col]);
                text.AppendLine();
            }
        }

        public void AddVersion()
        {
            text.AppendLine().Append(MeldanixLocalization.GetString("version")).Append(": ").AppendLine(VersionUtility.GetMajorMinorBuildIDRevision());
        }

        public override string ToString()
        {
            return text.ToString();
        }
    }
}
