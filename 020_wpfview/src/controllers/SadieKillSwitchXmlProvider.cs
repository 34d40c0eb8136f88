using System;
using System.IO;
using meldanix.controllers;
using meldanix.controllers.tonopah;
using meldanix.interfaces;
using PelviMex;
using appupdatercommon.utilities;
using System.Xml;

namespace wpfview.controllers
{
    /// <summary>
    /// Used to retrieve the Sadie kill switch XML file.
    /// </summary>
    public static class SadieKillSwitchXmlProvider
    {
        private static readonly MeldanixLog Log = MeldanixLog.GetLogger(typeof(SadieKillSwitchXmlProvider));

        /// <summary>
        /// Provides the killswitch xml.
        /// </summary>
        /// <returns></returns>
        public static string ProvideKillSwitchXml()
        {
            // A missing or empty setting means there is no source, so null comes back and
            // IsKillSwitchSetInXml reports false.
            string killSwitchSource = Core.Instance.Configuration.GetAlternateSetting("cui", "network.proxy.ims.sadiekillswitch");
            if (string.IsNullOrEmpty(killSwitchSource))
            {
                Log.Warn("Sadie kill switch source is not defined");
                return null;
            }

            if (killSwitchSource.StartsWith("file://"))
            {
                Log.Debug("Checking for local Sadie kill switch file: " + killSwitchSource);
                return ProvideLocalSadieXml(killSwitchSource.Substring("file://".Length));
            }

            Log.Debug("Checking for proxied Sadie kill switch file: " + killSwitchSource);
            return ProvideProxiedSadieXml(killSwitchSource);
        }

        /// <summary>
        /// Provides the local sadie XML.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns></returns>
        private static string ProvideLocalSadieXml(string file)
        {
            // A missing file gives null. Exceptions from File.ReadAllText are not caught here and
            // reach the caller.
            if (!File.Exists(file))
            {
                Log.Error("Local Sadie kill switch file does not exist: " + file);
                return null;
            }

            // Local content is returned as read, without the signature check that the proxied path
            // applies.
            return File.ReadAllText(file);
        }

        /// <summary>
        /// Provides the proxied sadie XML.
        /// </summary>
        /// <param name="proxyUri">The proxy URI.</param>
        /// <returns></returns>
        private static string ProvideProxiedSadieXml(string proxyUri)
        {
            // The proxy name is mapped to a concrete download URL. If no mapping exists, this
            // returns null without attempting a download.
            string killSwitchSrc = Core.Instance.Internet.GetExecutableUrl(proxyUri);
            if (string.IsNullOrEmpty(killSwitchSrc))
            {
                Log.Error(String.Concat("Sadie kill swtich URL was not defined for proxy: ", proxyUri));
                return null;
            }

            int downloadTimeout = 5 * 1000;
            DateTime downloadStart = DateTime.Now;

            // Download exceptions go to HandleDownloadException, which only logs them. An empty or
            // null result that follows is then reported below as a download failure.
            string result = new DownloadUtility().DownloadText(killSwitchSrc,
                (e) => { HandleDownloadException(killSwitchSrc, e); }, true, downloadTimeout);

            // The elapsed time is measured only to log a warning. For example, 6200 ms is over
            // 5000 ms, so the warning is written, but any text returned is still validated and
            // used.
            TimeSpan downloadTime = DateTime.Now - downloadStart;
            if (downloadTime.TotalMilliseconds > downloadTimeout)
            {
                Log.Warn("Download timed out using a timeout of " + downloadTimeout);
            }

            // Short-circuit order matters: the signature is checked only for non-empty text, and
            // only verified text is returned.
            if (!string.IsNullOrEmpty(result) && TonopahController.Instance.VerifyXmlSignature(result))
            {
                return result;
            }

            // Non-empty text at this point means the signature was rejected. Empty text means
            // nothing was downloaded.
            string errorDescription = !string.IsNullOrEmpty(result)
                    ? "Failed to validate SadieKillSwitch.xml"
                    : "Failed to download SadieKillSwitch.xml";

            Log.Error("PROXY FAILURE - " + errorDescription);
            Log.Error("PROXY FAILURE -   Proxy used: " + proxyUri);
            Log.Error("PROXY FAILURE -   Translated URL: " + killSwitchSrc);

            return null;
        }

        /// <summary>
        /// Handles the download exception.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <param name="e">The e.</param>
        private static void HandleDownloadException(string url, Exception e)
        {
            // Logs and returns without rethrowing, so the download utility decides what text, if
            // any, comes back.
            Log.Warn("Download exception from: " + url);
            Log.Warn("Download exception: " + e);
        }

        /// <summary>
        /// Determines whether the kill switch is set in the xml.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if the kill switch is set in the xml; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsKillSwitchSetInXml()
        {
            // Nothing is cached, so each call repeats the file read or the download and signature
            // check.
            string killSwitchXml = ProvideKillSwitchXml();
            if (string.IsNullOrEmpty(killSwitchXml))
            {
                return false;
            }

            // Parse xml
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities named in the
            // text.
            xDoc.XmlResolver = null;
            try
            {
                xDoc.LoadXml(killSwitchXml);
            }
            catch (XmlException e)
            {
                Log.Error("Sadie kill switch had malformed XML: " + e);
                return false;
            }
            
            // The absolute path requires the document element itself to be named exactly
            // "sadiekillswitch", case-sensitive. A nested element of that name is not found.
            XmlNode sadieKillSwitch = xDoc.SelectSingleNode("/sadiekillswitch");
            if (sadieKillSwitch == null)
            {
                Log.Error("Root sadiekillswitch node was not found");
                return false;
            }

            if (sadieKillSwitch.Attributes == null)
            {
                Log.Error("Root sadiekillswitch node has no attributes");
                return false;
            }

            // The value is lower-cased before comparing. For example, kill="TRUE" triggers the
            // switch, while kill="yes", kill=" true" or a missing attribute does not.
            string killAttValue = GetAttribute(sadieKillSwitch, "kill");
            if (killAttValue != null && killAttValue.ToLower() == "true")
            {
                Log.Debug("Sadie kill switch was triggered");
                return true;
            }

            Log.Debug("Sadie kill switch was not set to 'true'");

            return false;
        }

        /// <summary>
        /// Gets the attribute from the xml node if available.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <returns></returns>
        private static string GetAttribute(XmlNode node, string attributeName)
        {
            if (node.Attributes == null)
            {
                return null;
            }

            // The name indexer returns null when no attribute has that name, so an absent
            // attribute gives null rather than an exception.
            XmlAttribute attr = node.Attributes[attributeName];
            if (attr == null)
            {
                return null;
            }

            return attr.Value;
        }
    }
}
