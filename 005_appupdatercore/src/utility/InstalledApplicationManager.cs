/*
 * Builds the list of installed applications by enumerating registry subkeys, reading each subkey's
 * Path value to find an XML record file, parsing that file into an InstalledApplicationRecord, and
 * wrapping it with a localized title and an icon path into a BuildIdentifier. Read and parse
 * failures are logged and skipped per entry, so one bad record does not stop the others from
 * loading.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using appupdatercore.models;

namespace appupdatercore.utility
{
    /// <summary>
    /// Reads InstalledApplicationRecord's and BuildIdentifier's
    /// directly from their respective xml files on disk.
    /// </summary>
    public class InstalledApplicationManager
    {
        /// <summary>
        /// Parses the BUILDID/CUSTOMER/VARAINT/APPNAME contents of InstalledApp.{BUILDID}.xml
        /// </summary>
        public static InstalledApplicationRecord LoadMasterRecordFromXml(string fileName)
        {
            InstalledApplicationRecord rec = new InstalledApplicationRecord();
            try
            {
                XmlDocument xml = new XmlDocument();
                // Clearing the resolver stops the loader from fetching external DTDs or entities
                // that the file references.
                xml.XmlResolver = null;
                xml.Load(fileName);

                // A missing element yields an empty string, while Schema keeps whatever default
                // the new record already holds.
                rec.BuildID = GetXmlText(xml, "/InstalledApplicationRecord/BuildID");
                rec.Customer = GetXmlText(xml, "/InstalledApplicationRecord/Customer");
                rec.Variant = GetXmlText(xml, "/InstalledApplicationRecord/Variant");
                rec.Schema = GetXmlText(xml, "/InstalledApplicationRecord/Schema", rec.Schema);

                // Localized names.
                XmlNodeList nl = xml.SelectNodes("/InstalledApplicationRecord/ApplicationNames/LocalizedName");
                // Each LocalizedName node is read relative to itself, so its LanguageID and
                // AppName come only from that node, and a node missing either one gets an empty
                // string.
                foreach (XmlNode node in nl)
                {
                    LocalizedName local = new LocalizedName();
                    local.LanguageID = GetXmlText(node, "LanguageID");
                    local.AppName = GetXmlText(node, "AppName");
                    rec.ApplicationNames.Add(local);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("InstalledApplicationManager.LoadMasterRecordFromXml: " + ex.Message + ex.StackTrace);
                // Any load or parse failure, such as a missing file or malformed XML, returns null
                // instead of a partial record, so callers must test for null.
                return null;
            }
            return rec;
        }

        private static string GetXmlText(XmlNode xml, string path) {
            return GetXmlText(xml, path, "");
        }
        private static string GetXmlText(XmlNode xml, string path, string otherwise)
        {
            XmlNode node = xml.SelectSingleNode(path);
            if (node == null)
                return otherwise;

            // InnerText joins all descendant text, so an element with nested children still yields
            // text.
            return node.InnerText ?? otherwise;
        }

        /// <summary>
        /// Loads the build identifiers of the applications installed on the machine.
        /// </summary>
        public static BuildIdentifier[] LoadInstalledApplications(string language)
        {
            // Find all our keys.
            List<BuildIdentifier> identifiers = new List<BuildIdentifier>();
            List<string> subkeys = InstallInfoRegistryKeyFinder.SubKeyNames();
            // No subkeys gives an empty array rather than null, so callers can iterate without a
            // check.
            if ((subkeys == null) || (subkeys.Count == 0))
                return new BuildIdentifier[] { };

            // Foreach each key we find, find an InstalledApp.{buildid}.xml and parse it.
            foreach (string subkey in subkeys)
            {
                try {
                    string path = InstallInfoRegistryKeyFinder.GetXmlPath(subkey);
                    // A null record means the file could not be read or parsed, and that subkey is
                    // skipped without adding anything.
                    InstalledApplicationRecord rec = LoadMasterRecordFromXml(path);
                    if( rec == null )
                        continue;

                    string name = rec.Title(language);
                    string icon = InstallInfoRegistryKeyFinder.GetIconExtractionPath(subkey);
                    identifiers.Add(BuildIdentifier.CreateFromInstalledApplicationRecord(subkey, name, icon, rec));
                } catch (Exception ex) {
                    // Exceptions from the registry lookups or from creating the identifier are
                    // logged with the subkey name, and the loop moves on to the next subkey.
                    Logger.Instance.Error("Installed application(" + subkey + ") failed to parse: " + ex.Source + ": " + ex.Message + ex.StackTrace);
                }
            }

            // Return what we've read.
            return identifiers.ToArray();
        }
    }
}
