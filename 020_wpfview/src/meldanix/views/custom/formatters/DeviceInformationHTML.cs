/*
 * Collects a device's information as an HTML body while the IDeviceSysinfoHandler callbacks
 * arrive. Each entry is either a div indented by margin or a two-cell table row indented by
 * padding, at 20 pixels per level. Text is HTML-encoded as it is added. ToString wraps the body in
 * a table and/or a full page and appends the version paragraph if AddVersion was called. Cells is
 * also used by the plain-text formatter.
 */
using System.Net;
using System.Text;
using meldanix.models.device;
using meldanix.models.properties;
using meldanix.models.version;

namespace meldanix.views.custom.formatters
{
    /// <summary>
    /// A device's system information as HTML (for saving): sub-devices as headings and properties as lines, indented
    /// by level, or all as rows of one table; table properties as HTML tables. As a document it is a whole HTML page.
    /// </summary>
    public class DeviceInformationHTML : IDeviceSysinfoHandler
    {
        private readonly StringBuilder body = new StringBuilder();
        private readonly bool asDocument;
        private readonly bool asTable;
        /// <summary>
        /// Empty until AddVersion sets it, so the output has no version line unless AddVersion is
        /// called. Calling it again replaces the line rather than adding a second one.
        /// </summary>
        private string version = "";

        public DeviceInformationHTML(bool asDocument, bool asTable)
        {
            this.asDocument = asDocument;
            this.asTable = asTable;
        }

        /// <summary>
        /// Null becomes empty before encoding, so a missing description or value prints as a blank.
        /// </summary>
        private static string Encode(string text)
        {
            return WebUtility.HtmlEncode(text ?? "");
        }

        /// <summary>The table's cell texts by row and column.</summary>
        internal static string[,] Cells(zalnono.Table table)
        {
            // The grid is sized from the table's rows and columns and filled from the flat cell
            // list. A position that no cell names stays null and prints as empty in both
            // formatters.
            var cells = new string[table.getRows(), table.getCols()];
            for (uint i = 0; i < table.getCellCount(); i++)
            {
                var cell = table.getCellAtIndex(i);
                cells[cell.getRow(), cell.getColumn()] = cell.getValue().toString().Trim();
            }
            return cells;
        }

        private void Add(int indentLevel, string name, string valueHtml, bool heading)
        {
            // name and valueHtml must already be encoded HTML. A heading puts the name in bold in
            // table mode or in an h3 in div mode, and its value is empty. For example, indent
            // level 2 gives 40px.
            if (asTable)
                body.Append("<tr><td style=\"padding-left:").Append(20 * indentLevel).Append("px\">").Append(heading ? "<b>" + name + "</b>" : name)
                    .Append("</td><td>").Append(valueHtml).Append("</td></tr>");
            else
                body.Append("<div style=\"margin-left:").Append(20 * indentLevel).Append("px\">")
                    .Append(heading ? "<h3>" + name + "</h3>" : name + ": " + valueHtml).Append("</div>");
        }

        public void HandleDevice(zalnono.Device device, int indentLevel)
        {
            Add(indentLevel, Encode(device.description()), "", true);
        }

        public void HandleProperty(string name, string value, int indentLevel)
        {
            Add(indentLevel, Encode(name), Encode(value), false);
        }

        public void HandleProperty(string name, zalnono.Table table, int indentLevel)
        {
            var html = new StringBuilder("<table border=\"1\">");
            var cells = Cells(table);
            for (int row = 0; row < cells.GetLength(0); row++)
            {
                html.Append("<tr>");
                for (int col = 0; col < cells.GetLength(1); col++)
                    html.Append("<td>").Append(Encode(cells[row, col])).Append("</td>");
                html.Append("</tr>");
            }
            // The nested table is built as raw HTML and passed unencoded as the value; only its
            // cell texts were encoded, one by one.
            Add(indentLevel, Encode(name), html.Append("</table>").ToString(), false);
        }

        public void AddVersion()
        {
            version = "<p>" + Encode(MeldanixLocalization.GetString("version") + ": " + VersionUtility.GetMajorMinorBuildIDRevision()) + "</p>";
        }

        public override string ToString()
        {
            string content = (asTable ? "<table>" + body + "</table>" : body.ToString()) + version;
            return asDocument ? "<html><head><meta charset=\"utf-8\"/></head><body>" + content + "</body></html>" : content;
        }
    }
}
