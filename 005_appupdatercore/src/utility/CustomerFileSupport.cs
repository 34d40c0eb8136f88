using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using appupdatercommon.utilities;
using appupdatercore.controllers;
using appupdatercore.Win32;

namespace appupdatercore.utility
{
    public class CustomerFileSupport
    {
        /// <summary>
        /// The relative path from _UseRelativePath is tried first; the HKLM registry value is read
        /// only when that result is null or empty.
        /// </summary>
        public static string GetApplicationPath()
        {
            string appPath = _UseRelativePath();

            if (string.IsNullOrEmpty(appPath))
            {
                appPath = _GetApplicationPathFromRegistry();
            }

            return appPath;
        }

        private static string _GetApplicationPathFromRegistry()
        {
            string appUninstallerKey = ApplicationController.Instance.Settings.RegistryInstallKey;
            string appUninstallerValue = ApplicationController.Instance.Settings.RegistryInstallPath.Trim();

            // Reads the value named by the trimmed RegistryInstallPath setting under the
            // RegistryInstallKey key in HKLM.
            return NativeMethods.GetHKLMRegistryValue(appUninstallerKey, appUninstallerValue);
        }

        private static string _UseRelativePath()
        {
            // The path is resolved against the process's current directory, two levels up and then
            // into bin. It ends in a backslash because callers append file names to it directly.
            string path = "..\\..\\bin\\";

            return path;
        }

        /// <summary>
        /// Uses the same fallback as GetApplicationPath. The version is read from the overrides
        /// file at the relative path, and the registry version value is used when that read yields
        /// an empty string, which happens when the file cannot be read or parsed.
        /// </summary>
        public static string GetApplicationVersionFromOverridesFile(string filePath)
        {
            string appPath = _UseRelativePathApplicationVersion();

            if (string.IsNullOrEmpty(appPath))
            {
                appPath = _GetApplicationVersionFromRegistry();
            }

            return appPath;
        }

        private static string _GetApplicationVersionFromRegistry()
        {
            String appUninstallerKey = ApplicationController.Instance.Settings.RegistryInstallKey;
            String appVersion = ApplicationController.Instance.Settings.RegistryInstallVersion.Trim();
            return NativeMethods.GetHKLMRegistryValue(appUninstallerKey, appVersion);
        }

        private static string _UseRelativePathApplicationVersion()
        {
            // read the version from the overrides file
            string fileNameFull = _UseRelativePath() + ApplicationController.Instance.Settings.OverrideFileName;
            string resultVersion = "";
            string majorVersion = "0";
            string minorVersion = "0";
            string buildIDVersion = "0";
            string revisionVersion = "00";
            char[] splitChar = { '=' };

            try
            {
                using (TextReader tr = File.OpenText(fileNameFull))
                {
                    for (String line = tr.ReadLine(); line != null; line = tr.ReadLine())
                    {
                        // Keys are matched as substrings of the lowered line, so case does not
                        // matter. Lines containing '*' are skipped, so header lines with asterisks
                        // cannot match. The else-if chain lets each line set at most one part, and
                        // a later matching line overwrites an earlier one.
                        String lower = line.ToLowerInvariant().Trim();
                        if (lower.Contains("majorversion") && !lower.Contains("*"))
                        {
                            // Splitting into at most two parts keeps any further '=' inside the
                            // value. A matching line with no '=' throws on vdata[1], and the catch
                            // below turns that into an empty result.
                            String[] vdata = line.Split(splitChar, 2);
                            majorVersion = vdata[1].Trim();
                        }
                        else if (lower.Contains("minorversion") && !lower.Contains("*"))
                        {
                            String[] vdata = line.Split(splitChar, 2);
                            minorVersion = vdata[1].Trim();
                        }
                        else if (lower.Contains("buildid") && !lower.Contains("*"))
                        {
                            String[] vdata = line.Split(splitChar, 2);
                            buildIDVersion = vdata[1].Trim();
                        }
                        else if (lower.Contains("revision") && !lower.Contains("*"))
                        {
                            String[] vdata = line.Split(splitChar, 2);
                            revisionVersion = vdata[1].Trim();
                        }
                    }
                }

                resultVersion = majorVersion + "." + minorVersion + "." + buildIDVersion + "." + revisionVersion;
            }
            catch (Exception)
            {
                // do nothing, just return empty string
            }


            return resultVersion;
        }

        public static void GetCustomerLocaleFromOverridesFile(ref string customer, ref string variant, ref string lang)
        {
            // The ref outputs are cleared first, so any key absent from the file leaves its output
            // empty. File.OpenText is not wrapped in a try here, so a missing overrides file
            // throws to the caller.
            customer = "";
            variant = "";
            lang = "";

            string filePath = CustomerFileSupport.GetApplicationPath() + ApplicationController.Instance.Settings.OverrideFileName;
            using (TextReader tr = File.OpenText(filePath))
            {
                String line = tr.ReadLine();
                while (line != null)
                {
                    // The whole line is lowered before values are cut out, so customer, variant
                    // and language all come back in lower case.
                    line = line.ToLowerInvariant().Trim();
                    if (line.Contains("customer") && !line.Contains("*"))
                    {
                        // The text after the first '=' is taken; with no '=', IndexOf returns -1
                        // and the whole line is used. The three checks are separate ifs, so a
                        // single line containing several key words sets each of them.
                        customer = line.Substring((line.IndexOf("=") + 1));
                    }

                    if (line.Contains("variant") && !line.Contains("*"))
                    {
                        variant = line.Substring((line.IndexOf("=") + 1));

                    }

                    if (line.Contains("language") && !line.Contains("*"))
                    {
                        lang = line.Substring((line.IndexOf("=") + 1));
                        lang = lang.Trim();

                        // This routine is called once prior to the settings being loaded so this code is needed to correct
                        // the limitation of the above code which strips off any comments so purely reading for settings
                        // would be corrupted if the process were reversed and the settings were to be loaded
                        if (lang.Length > 0)
                        {
                            // A value starting with '#' is ignored, and lang keeps whatever an
                            // earlier line set. The next line is read here because continue skips
                            // the read at the end of the loop.
                            if (lang[0] == '#')
                            {
                                line = tr.ReadLine();
                                continue;
                            }
                        }

                        // A value of "optimal" is resolved through MapLanguages with English
                        // stripping on; any other value passes through unchanged.
                        lang = CustomerFileSupport.GetLanguage(lang.Trim(), true);
                    }

                    line = tr.ReadLine();
                }
            }
            // Trimming removes the spaces around '=' that Substring leaves in place: "customer =
            // acme" gives " acme" and then "acme".
            customer = customer.Trim();
            variant = variant.Trim();
            lang = lang.Trim();

        }

        public static bool IsRTLLanguage
        {
            get
            {
                string lang = CustomerFileSupport.GetLanguage(ApplicationController.Instance.Settings.MyLanguage, true);
                // The settings language is resolved first, so "optimal" becomes a detected locale
                // before the comparison. Only the exact lower-case codes he and ar count as
                // right-to-left.
                return (string.Equals(lang, "he") || string.Equals(lang, "ar"));
            }
        }

        public static String GetLanguage(string language, bool bStripEnglish)
        {

            string lang = language;

            // Null or empty input returns "" without consulting MapLanguages.
            if (string.IsNullOrEmpty(lang))
            {
                return "";
            }

            // optimal is matched ignoring case, but any other value is returned with its original
            // casing.
            if (lang.ToLowerInvariant() == "optimal")
            {
                string locale = MapLanguages.FindLanguage(bStripEnglish);
                return locale;
            }

            return language;
        }


        public static void LoadSettings(string fileName, string customer, string variant,
            Dictionary<string, string> d)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // Clearing XmlResolver stops the parser from fetching external DTDs or entities
                // while it loads the file.
                doc.XmlResolver = null;
                doc.Load(fileName);
                XmlNodeList list = doc.GetElementsByTagName("module");

                // Slot 0 holds cust=default with var=default, slot 1 the customer's default
                // variant, and slot 2 the exact customer and variant. When several nodes match one
                // slot, the last one in document order is kept.
                XmlNode[] nodeList = new XmlNode[3];

                foreach (XmlNode node in list)
                {
                    if ((node.Attributes["cust"] != null) && (node.Attributes["var"] != null))
                    {
                        if ((node.Attributes["cust"].Value == "default") && (node.Attributes["var"].Value == "default"))
                        {
                            nodeList[0] = node;
                        }
                        else if ((node.Attributes["cust"].Value == customer) &&
                                 (node.Attributes["var"].Value == "default"))
                        {
                            nodeList[1] = node;
                        }
                        else if ((node.Attributes["cust"].Value == customer) &&
                                 (node.Attributes["var"].Value == variant))
                        {
                            nodeList[2] = node;
                        }
                    }
                }

                // Slots are applied in index order, so the exact variant overwrites the customer
                // default, which in turn overwrites the global default. Empty slots are skipped.
                foreach (XmlNode node in nodeList)
                {
                    if (node != null)
                    {
                        AddSettings(node, d);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including a missing file or malformed XML, ends the process with
                // exit code -29 instead of returning.
                Environment.ExitCode = -29;
                Environment.Exit(Environment.ExitCode);
            }

        }


        private static void AddSettings(XmlNode node, IDictionary<string, string> d)
        {
            if (d == null) return;

            XmlNodeList nodeList = node.ChildNodes;
            foreach (XmlNode xmlNode in nodeList)
            {
                if (xmlNode.Name == "key")
                {
                    // A key element needs both a name and a value attribute; both are trimmed, and
                    // an element missing either one is ignored.
                    string name = xmlNode.Attributes["name"] == null ? null : xmlNode.Attributes["name"].Value.Trim();
                    string value = xmlNode.Attributes["value"] == null
                                       ? null
                                       : xmlNode.Attributes["value"].Value.Trim();
                    if ((name != null) && (value != null))
                    {
                        AddOrReplace(d, name, value);
                    }
                }
            }

        }


        public static void LoadStrings(string fileName, string customer, string variant, string language,
            Dictionary<string, string> d)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Unlike LoadSettings, there is no catch here, so a load failure propagates to the
            // caller.
            doc.Load(fileName);
            XmlNodeList list = doc.GetElementsByTagName("module");

            // The six slots are applied in index order: default English, default in the language,
            // customer English, customer in the language, variant English, variant in the
            // language. English is laid down first, so a string missing from a translation still
            // has a value. The first test is a separate if, so when language is "en" the default
            // English node fills both slot 0 and slot 1.
            XmlNode[] nodeList = new XmlNode[6];

            foreach (XmlNode node in list)
            {
                if ((node.Attributes["cust"] != null) && (node.Attributes["var"] != null) &&
                    (node.Attributes["lang"] != null))
                {
                    if ((node.Attributes["cust"].Value == "default") && (node.Attributes["var"].Value == "default") &&
                        (node.Attributes["lang"].Value == "en"))
                    {
                        nodeList[0] = node;
                    }
                    if ((node.Attributes["cust"].Value == "default") && (node.Attributes["var"].Value == "default") &&
                        (node.Attributes["lang"].Value == language))
                    {
                        nodeList[1] = node;
                    }
                    else if ((node.Attributes["cust"].Value == customer) &&
                             (node.Attributes["var"].Value == "default") &&
                             (node.Attributes["lang"].Value == "en"))
                    {
                        nodeList[2] = node;
                    }
                    else if ((node.Attributes["cust"].Value == customer) &&
                             (node.Attributes["var"].Value == "default") &&
                             (node.Attributes["lang"].Value == language))
                    {
                        nodeList[3] = node;
                    }
                    else if ((node.Attributes["cust"].Value == customer) &&
                             (node.Attributes["var"].Value == variant) &&
                             (node.Attributes["lang"].Value == "en"))
                    {
                        nodeList[4] = node;
                    }
                    else if ((node.Attributes["cust"].Value == customer) &&
                             (node.Attributes["var"].Value == variant) &&
                             (node.Attributes["lang"].Value == language))
                    {
                        nodeList[5] = node;
                    }
                }
            }

            foreach (XmlNode node in nodeList)
            {
                if (node != null)
                {
                    AddStrings(node, d);
                }
            }

        }


        private static void AddStrings(XmlNode node, IDictionary<string, string> d)
        {
            if (d == null) return;

            string name;
            string value;

            foreach (XmlNode xmlNode in node.ChildNodes)
            {
                // Only the shape <string><substring name="...">text</substring></string> is
                // accepted: exactly one substring child that holds exactly one text node. Anything
                // else is skipped.
                if ((xmlNode.Name != "string") || (!xmlNode.HasChildNodes) || (xmlNode.ChildNodes.Count != 1) ||
                    (xmlNode.FirstChild.Name != "substring"))
                {
                    continue;
                }

                name = xmlNode.FirstChild.Attributes["name"] == null
                           ? null
                           : xmlNode.FirstChild.Attributes["name"].Value.Trim();
                if (!xmlNode.FirstChild.HasChildNodes || (xmlNode.FirstChild.ChildNodes.Count != 1) ||
                    (xmlNode.FirstChild.FirstChild.NodeType != XmlNodeType.Text))
                {
                    continue;
                }

                // The text is kept untrimmed, unlike setting values, so leading and trailing
                // spaces in strings are preserved.
                value = xmlNode.FirstChild.FirstChild.Value;
                if ((name != null) && (value != null))
                {
                    AddOrReplace(d, name, value);
                }
            }
        }

        /// <summary>
        /// Last write wins: an existing key is overwritten and a new key is added.
        /// </summary>
        private static void AddOrReplace(IDictionary<string, string> d, string key, string value)
        {
            if (d == null) return;
            if (d.ContainsKey(key))
            {
                d[key] = value;
            }
            else
            {
                d.Add(key, value);
            }
        }

        public static void LoadKeys(string fileName, Dictionary<string, string> d)
        {
            // A null, empty or nonexistent path leaves the dictionary unchanged.
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return;
            }

            using (TextReader tr = File.OpenText(fileName))
            {
                // remove the header text from overrides file
                RemoveHeader(tr);
                ExtractKeyPair(tr, d);
            }
        }

        private static void ExtractKeyPair(TextReader tr, IDictionary<string, string> d)
        {
            if (d == null) return;
            string line = tr.ReadLine();

            char[] splitChar = { '=' };

            while (line != null)
            {
                line = line.Trim();
                // Splits at the first '=' only, so "Url = a=b" gives key "Url" and value "a=b".
                // Lines without '=' are ignored.
                string[] data = line.Split(splitChar, 2);
                if (data.Length > 1)
                {
                    data[0] = data[0].Trim();
                    data[1] = data[1].Trim();

                    // an empty key or a leading hash marks a comment
                    if ((data[0].Length == 0) || data[0].StartsWith("#", StringComparison.Ordinal))
                    {
                        line = tr.ReadLine();
                        continue;
                    }

                    if (d.ContainsKey(data[0]))
                    {
                        d[data[0]] = data[1];
                    }
                    else
                    {
                        d.Add(data[0], data[1]);
                    }
                }

                line = tr.ReadLine();
            }

        }

        public static void RemoveHeader(TextReader tr)
        {
            for (String line = tr.ReadLine(); line != null; line = tr.ReadLine())
            {
                line = line.Trim();
                if (line.Contains("*/"))
                {
                    return;
                }
            }
        }
    }
}
