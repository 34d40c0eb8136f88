using System.Net;
using System.Text;
using meldanix.models.device;
using meldanix.models.version;

namespace meldanix.views.custom.formatters
{
    /// <summary>
    /// A device's information as HTML: each device a heading, its properties rows of a table, indented by level.
    /// As a whole page it is a complete document (with a plain style sheet if asked), else a fragment.
    /// </summary>
    public class DeviceInformationHTML : IDeviceSysinfoHandler
    {
        private readonly StringBuilder html = new StringBuilder();
        private readonly bool wholePage;
        private bool inTable;

        public DeviceInformationHTML(bool wholePage, bool withStyle)
        {
            this.wholePage = wholePage;
            if (wholePage)
            {
                html.Append("<html><head><meta charset=\"utf-8\">");
                if (withStyle)
                {
                    html.Append("<style>body{font-family:sans-serif}td{padding:2px 8px;vertical-align:top}</style>");
                }
                html.Append("</head><body>");
            }
        }

        public void HandleDevice(zalnono.Device device, int indentLevel)
        {
            EndTable();
            html.AppendFormat("<h3 style=\"margin-left:{0}em\">{1}</h3>", 2 * indentLevel, WebUtility.HtmlEncode(device.name()));
        }

        public void HandleProperty(string name, string value, int indentLevel)
        {
            Row(indentLevel, WebUtility.HtmlEncode(name), WebUtility.HtmlEncode(value));
        }

        public void HandleProperty(string name, zalnono.Table table, int indentLevel)
        {
            var cells = new StringBuilder("<table>");
            foreach (string[] row in TableRows.Of(table))
            {
                cells.Append("<tr>");
                foreach (string cell in row)
                {
                    cells.Append("<td>").Append(WebUtility.HtmlEncode(cell ?? "")).Append("</td>");
                }
                cells.Append("</tr>");
            }
            Row(indentLevel, WebUtility.HtmlEncode(name), cells.Append("</table>").ToString());
        }

        public void AddVersion()
        {
            EndTable();
            html.Append("<p>Version ").Append(WebUtility.HtmlEncode(VersionUtility.GetMajorMinorBuildIDRevision())).Append("</p>");
        }

        public override string ToString()
        {
            EndTable();
            return wholePage ? html + "</body></html>" : html.ToString();
        }

        private void Row(int indentLevel, string name, string value)
        {
            if (!inTable)
            {
                html.Append("<table>");
                inTable = true;
            }
            html.AppendFormat("<tr><td style=\"padding-left:{0}em\">{1}</td><td>{2}</td></tr>", 2 * indentLevel, name, value);
        }

        private void EndTable()
        {
            if (inTable)
            {
                html.Append("</table>");
                inTable = false;
            }
        }
    }
}
