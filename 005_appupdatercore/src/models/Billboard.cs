/*
 * Describes one billboard package from an update feed. CreateFromXml reads its hash, language, zip
 * name, base URL and HTML name from a node, and the path properties place its files under the
 * user's application data folder, then the owning build's GUID, then the zip's base name.
 */
using System;
using System.Xml;
using appupdatercore.controllers;
using appupdatercore.utility;

namespace appupdatercore.models
{
    public class Billboard
    {
        #region Private Variables
        /// <summary>
        /// The owning build; DownloadFolder reads its TemporaryStorageUID, so this must not be
        /// null.
        /// </summary>
        private BuildIdentifier _build = null;
        #endregion

        #region Properties
        public string Signature { get; private set; }
        public string Language { get; private set; }
        public string ZipFilename { get; private set; }
        public string ZipUrl { get; private set; }
        public string HtmlFilename { get; private set; }
		public static string DownloadRootFolder { get { return string.Format( @"{0}\MelvaTo\Update\Billboards\", Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) ); } }
        /// <summary>
        /// Example: ZipFilename "promo.zip" gives the folder DownloadRootFolder +
        /// "&lt;guid&gt;\promo" and the DownloadZipPath "&lt;that folder&gt;\promo.zip".
        /// </summary>
        public string DownloadFolder { get { return string.Format("{0}{1}\\{2}", DownloadRootFolder, _build.TemporaryStorageUID.ToString(), System.IO.Path.GetFileNameWithoutExtension(this.ZipFilename) ); } }
        public string DownloadZipPath { get { return this.DownloadFolder + "\\" + System.IO.Path.GetFileName(this.ZipFilename); } }
        public string DownloadHtmlPath { get { return this.DownloadFolder + "\\" + this.HtmlFilename; } }
        #endregion

        #region Constructors
        private Billboard(BuildIdentifier build)
        {
            _build = build;
        }
        #endregion

        #region Creation
        public static Billboard CreateFromXml(BuildIdentifier build, XmlNode node, XmlNamespaceManager ns)
        {
            Billboard billboard = new Billboard(build);
            billboard.Signature = node.Attributes["hash"].Value;
            billboard.Language = XmlUtility.GetXmlChildNodeText(node, "lang", ns);
            billboard.ZipFilename = XmlUtility.GetXmlChildNodeText(node, "zipfile_name", ns);
            // The URL is the url node's text with the zip name appended directly, so the url text
            // must already end with a separator.
            billboard.ZipUrl = XmlUtility.GetXmlChildNodeText(node, "url", ns) + billboard.ZipFilename;
            billboard.HtmlFilename = XmlUtility.GetXmlChildNodeText(node, "html_file_name", ns);

            return billboard;
        }
        #endregion
    }
}
