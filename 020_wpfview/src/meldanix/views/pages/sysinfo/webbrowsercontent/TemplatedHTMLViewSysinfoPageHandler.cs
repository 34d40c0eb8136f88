/*
 * Writes a system-information page as HTML from the page handler's callbacks. Each callback
 * appends an already-encoded fragment to a shared list, marked as detailed or not, and every
 * opening call adds a div that the matching End call closes. GetHTML joins the fragments, drops
 * the detailed ones if asked, and puts the result into the template. The list is locked, so
 * fragments can be added while a copy is being read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using meldanix.models.properties;
using meldanix.models.sysinfo.page;
using PelviMex.Actions;

namespace meldanix.views.pages.sysinfo.webbrowsercontent
{
    /// <summary>
    /// Writes the system-information page as HTML (for saving and printing): each section a heading, each
    /// device a nested block, each property a name/value line (table properties as HTML tables). The body goes
    /// in place of {content} in the template file, if one is given and found, else in a plain document.
    /// </summary>
    public class TemplatedHTMLViewSysinfoPageHandler : ISysinfoPageHandler
    {
        public delegate void IterationDoneHandler(object source, EventArgs args);
        /// <summary>
        /// Raised only by IterationCompleted.
        /// </summary>
        public event IterationDoneHandler OnIterationDone;

        private const string PlainTemplate = "<html><head><meta charset=\"utf-8\"/><title>{title}</title></head><body>{content}</body></html>";
        private readonly string template;
        // the body in order; true marks the lines of detailed properties
        private readonly List<KeyValuePair<string, bool>> parts = new List<KeyValuePair<string, bool>>();

        /// <summary>
        /// Without a path, the built-in plain template is used.
        /// </summary>
        public TemplatedHTMLViewSysinfoPageHandler() : this(null)
        {
        }

        public TemplatedHTMLViewSysinfoPageHandler(string templatePath)
        {
            // A relative path is taken from the program's base folder, with backslashes changed to
            // the platform's separator.
            string path = templatePath == null ? null : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, templatePath.Replace('\\', Path.DirectorySeparatorChar));
            // A template file that doesn't exist falls back to the plain template without any
            // error.
            template = path != null && File.Exists(path) ? File.ReadAllText(path) : PlainTemplate;
        }

        /// <summary>
        /// Parts marked as detailed are left out unless includeDetailedInfo is set. With parts
        /// [section open, detailed property, close] and false, only the open and the close are
        /// written.
        /// </summary>
        public string GetHTML(bool includeDetailedInfo)
        {
            var body = new StringBuilder();
            lock (parts)
                foreach (var part in parts)
                    if (includeDetailedInfo || !part.Value)
                        body.Append(part.Key);
            // The title is encoded here. The body goes in as it is, since each part was encoded
            // when it was added.
            return template.Replace("{title}", Encode(MeldanixLocalization.GetString("systemInformation"))).Replace("{content}", body.ToString());
        }

        private void Add(string html, bool detailed = false)
        {
            lock (parts)
                parts.Add(new KeyValuePair<string, bool>(html, detailed));
        }

        private static string Encode(string text)
        {
            // Null becomes the empty string, so a missing title or value prints nothing.
            return WebUtility.HtmlEncode(text ?? "");
        }

        public bool CanHandleNonUISection
        {
            get { return false; }
        }

        public void HandleSection(string title, string description, string imageName)
        {
            HandleSection(title, description, imageName, null);
        }

        /// <summary>
        /// Only the title is written; the description, image and track name are ignored.
        /// </summary>
        public void HandleSection(string title, string description, string imageName, string trackName)
        {
            Add("<div class=\"section\"><h2>" + Encode(title) + "</h2>");
        }

        public void EndSection()
        {
            Add("</div>");
        }

        public void HandleDevice(string title, zalnono.Device device)
        {
            // The device itself isn't used. The left margin indents each nested device further
            // than its parent.
            Add("<div class=\"device\" style=\"margin-left:20px\"><h3>" + Encode(title) + "</h3>");
        }

        public void EndDevice()
        {
            Add("</div>");
        }

        public void HandleProperty(string key, string title, string value, string guid, bool isDetailedInfo)
        {
            // The key and guid aren't written out.
            Add("<div class=\"property\"><b>" + Encode(title) + "</b>: " + Encode(value) + "</div>", isDetailedInfo);
        }

        public void HandleProperty(string key, string title, zalnono.Table value, string guid, bool isDetailedInfo)
        {
            var html = new StringBuilder("<div class=\"property\"><b>" + Encode(title) + "</b><table border=\"1\">");
            // The grid is sized from the table's row and column counts. A cell the table never
            // gives stays null and becomes an empty td, so a 2×2 table with three cells still has
            // four tds.
            var cells = new string[value.getRows(), value.getCols()];
            for (uint i = 0; i < value.getCellCount(); i++)
            {
                var cell = value.getCellAtIndex(i);
                // Cells are placed by their own row and column, not by the order of their index.
                cells[cell.getRow(), cell.getColumn()] = cell.getValue().toString().Trim();
            }
            for (int row = 0; row < cells.GetLength(0); row++)
            {
                html.Append("<tr>");
                for (int col = 0; col < cells.GetLength(1); col++)
                    html.Append("<td>").Append(Encode(cells[row, col])).Append("</td>");
                html.Append("</tr>");
            }
            Add(html.Append("</table></div>").ToString(), isDetailedInfo);
        }

        /// <summary>
        /// Nothing to do here, since each HandleProperty writes a complete block.
        /// </summary>
        public void EndProperty()
        {
        }

        /// <summary>
        /// Tools aren't part of the HTML.
        /// </summary>
        public void HandleTool(string title, string description, string trackingId, IAction action)
        {
        }

        public void IterationCompleted()
        {
            // Checked for null so that having no subscribers is allowed.
            if (OnIterationDone != null)
                OnIterationDone(this, EventArgs.Empty);
        }
    }
}
