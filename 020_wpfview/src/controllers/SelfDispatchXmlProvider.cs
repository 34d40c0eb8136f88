/*
 * Fetches the self-dispatch XML and turns it into a list of test names, recording the outcome in
 * Metadata. ProvideSelfDispatchXml reads the configured source and either reads a local file or
 * downloads through a proxy URL, checking the XML signature where required.
 * TransformSelfDispatchXml then parses that text. The proxied path stores the source and proxy
 * URLs in fields that TransformSelfDispatchXml copies into Metadata, so Metadata carries those
 * URLs only when the parse follows a proxied fetch on the same instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using meldanix;
using meldanix.controllers;
using meldanix.controllers.tonopah;
using meldanix.interfaces;
using meldanix.models.version;
using appupdatercommon.utilities;
using System.Xml;
using PelviMex.Data;

namespace wpfview.controllers
{
    public class SelfDispatchXmlProvider
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(SelfDispatchXmlProvider));

        /// <summary>
        /// Set only by the proxied download path; otherwise it stays null and is copied into
        /// Metadata as null.
        /// </summary>
        private string _sourceUrl;
        private string _proxyUrl;

        /// <summary>
        /// Replaced on each proxied download failure and on every TransformSelfDispatchXml call; a
        /// local-file failure leaves it unchanged.
        /// </summary>
        public SelfDispatchMetadata Metadata { get; private set; }
                                     

        public string ProvideSelfDispatchXml()
        {
            string source = MainController.Instance.Core.Configuration.GetSetting("network.proxy.ims.selfdispatch");
            if(string.IsNullOrEmpty(source))
            {
                LOG.Warn("Self-dispatch source is not defined");
                return null;
            }

            const string fileProtocol = "file://";
            if(source.StartsWith(fileProtocol))
            {
                LOG.Debug("Checking for local self-dispatch file: " + source);
                string path = source.Substring(fileProtocol.Length);
                return ProvideLocalSelfDispatchXml(path);
            }
            else  //proxy://
            {
                LOG.Debug("Checking for proxied self-dispatch file: " + source);
                return ProvideProxiedSelfDispatchXml(source);
            }
        }

        //Input:  a file:// uri that identifies the file
        //Output:  if failure, null; if success, the contents of the file
        private static string ProvideLocalSelfDispatchXml(string file)
        {
            if (!File.Exists(file))
            {
                LOG.Error("Local self-dispatch file does not exist: " + file);
                return null;
            }

            //If validation of the file is turned on, check it
            string xml = File.ReadAllText(file);
            string validate = MainController.Instance.Core.Configuration.GetSetting("network.validatelocalfile.ims.selfdispatch");
            // Signature checking of a local file is opt-in: unless the setting is "true" in any
            // case, the file text is returned unchecked.
            if (string.IsNullOrEmpty(validate) || validate.ToLowerInvariant() != "true")
                return xml;
            if (TonopahController.Instance.VerifyXmlSignature(xml))
                return xml;
            LOG.Error("Validation of local self-dispatch file failed: " + xml);
            return null;
        }

        //Input:  a proxy:// uri that uses an _IMS_OS_SELFDISPATCH type that identifies the proxy URL
        //Output:  if failure, null; if success, the contents of the file returned by the proxy
        private string ProvideProxiedSelfDispatchXml(string proxyUri)
        {
            string url = MainController.Instance.Core.Internet.GetExecutableUrl(proxyUri);
            if (string.IsNullOrEmpty(url))
            {
                LOG.Error("Self-dispatch URL was not defined for proxy: " + proxyUri);
                return null;
            }
            _sourceUrl = url;
            _proxyUrl = proxyUri.Replace("proxy://", "");


            int timeout = 5000;
            string networkTimeout = MainController.Instance.Core.Configuration.GetSetting("network.timeout.ims.selfdispatch");
            if (!string.IsNullOrEmpty(networkTimeout))
            {
                // TryParse sets timeout to 0 when it fails, so the 5000 ms default is put back.
                if(!Int32.TryParse(networkTimeout, out timeout))
                {
                    timeout = 5000;
                    LOG.Debug("Failed to parse network.timeout.ims.selfdispatch");
                }
            }

            DateTime startTime = DateTime.Now;

            string xml = MainController.Instance.DownloadUtility.DownloadText(url, (e) => { HandleDownloadException(url, e); }, true, timeout);
            // The elapsed time is only logged: the download utility receives the timeout itself,
            // and its result is used however long it took.
            if((DateTime.Now - startTime).TotalMilliseconds > timeout)            
                LOG.Warn("Download timed out using a timeout of " + timeout);

            string saveToFile = MainController.Instance.Core.Configuration.GetSetting("network.saveresult.ims.selfdispatch");
            if(!string.IsNullOrEmpty(saveToFile) && saveToFile.ToLowerInvariant() == "true")
            {
                try
                {
                    // Each saved copy gets a new GUID file name in the temp folder; a write
                    // failure is logged and does not stop the check below.
                    string path = Path.GetTempPath() + Guid.NewGuid() + ".xml";
                    File.WriteAllText(path, xml);
                    LOG.Debug("Wrote downloaded file to: " + path);
                }
                catch(Exception ex)
                {
                    LOG.Warn("Failed to store output to a temp file: " + ex);
                }                
            }

            // Downloaded XML is always signature-checked, unlike local files.
            if (!string.IsNullOrEmpty(xml) && TonopahController.Instance.VerifyXmlSignature(xml))
            {
                return xml;
            }
            else
            {
                string errorMessage = string.IsNullOrEmpty(xml) ? "Failed to download selfdispatch.xml" : "Failed to validate selfdispatch.xml";
                LOG.Error("PROXY FAILURE - " + errorMessage);
                LOG.Error("PROXY FAILURE -   Proxy used: " + proxyUri);
                LOG.Error("PROXY FAILURE -   Translated URL: " + url);

                // An empty download and a failed signature check both record download-failure
                // metadata.
                Metadata = SelfDispatchMetadata.BuildDownloadFailure(url, proxyUri);
                Metadata.BuildID = VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly();

                return null;
            }
        }

        /// <summary>
        /// Passed to DownloadText as its error callback; it only logs the exception.
        /// </summary>
        private static void HandleDownloadException(string url, Exception e)
        {
            LOG.Warn("Download exception from: " + url);
            LOG.Warn("Download exception: " + e);
        }


        //Input:  a selfdispatch.xml file
        //Output:  if failure, null; if success, a list of tests
        //Note that failures are logged
        /*  Selfdispatch.xml format
         * 
         *  <selfdispatch kill="off|on" version="2013-10-08T20:04:08">
         *      <triggers>
         *          <testname index="100">MAL_TEST_1</testname>
         *          <testname index="100">MAL_TEST_2</testname>
         *          <testname index="50">MAL_TEST_3</testname>
         *      </triggers>
         *  </selfdispatch>
         */
        public List<string> TransformSelfDispatchXml(string xml)
        {
            // Null or empty input, which ProvideSelfDispatchXml returns on failure, records
            // download-failure metadata.
            if (string.IsNullOrEmpty(xml))
            {
                Metadata = SelfDispatchMetadata.BuildDownloadFailure(_sourceUrl, _proxyUrl);
                Metadata.BuildID = VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly();

                return null;
            }

            XmlDocument doc = new XmlDocument();
            // With no resolver, the parser fetches no external DTDs or entities named in the text.
            doc.XmlResolver = null;
            
            try
            {
                doc.LoadXml(xml);
            }
            catch (System.Xml.XmlException ex)
            {
                LOG.Error("Self-dispatch had malformed XML: " + ex);

                Metadata = SelfDispatchMetadata.BuildMalformedMetadata(_sourceUrl, _proxyUrl, SelfDispatchMetadata.SelfDispatchXMLFailureReason.BadXML);
                Metadata.BuildID = VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly();

                return null;
            }

            //Get the root node
            XmlNode rootNode = doc.SelectSingleNode(@"/selfdispatch");
            if (rootNode == null)
            {
                LOG.Error("Root selfdispatch node was not found");

                Metadata = SelfDispatchMetadata.BuildMalformedMetadata(_sourceUrl, _proxyUrl, SelfDispatchMetadata.SelfDispatchXMLFailureReason.NoRootNode);
                Metadata.BuildID = VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly();
                
                return null;
            }

            if (rootNode.Attributes == null)
            {
                LOG.Error("Root selfdispatch node has no attributes");

                Metadata = SelfDispatchMetadata.BuildMalformedMetadata(_sourceUrl, _proxyUrl, SelfDispatchMetadata.SelfDispatchXMLFailureReason.NoAttributes);
                Metadata.BuildID = VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly();

                return null;
            }

            string kill = GetAttribute(rootNode, "kill");
            string version = GetAttribute(rootNode, "version");
            // Metadata is recorded as valid with no triggers before the kill check, so a killed
            // file still leaves its version and kill values in Metadata.
            Metadata = SelfDispatchMetadata.BuildValidMetadata(_sourceUrl, _proxyUrl, version, kill, null);
            Metadata.BuildID = VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly();
                

            //Check that the kill switch is in the list
            if (kill != null && kill.ToLower() == "on")
            {
                // A kill value of "on" in any case turns self-dispatch off, and no tests are
                // returned.
                LOG.Debug("Self-dispatch kill switch was triggered");
                return null;
            }
            
            //Get the triggers
            XmlNodeList triggerNodes = rootNode.SelectNodes("/selfdispatch/triggers/testname");
            if (triggerNodes == null)
            {
                LOG.Warn("No testname elements were found");
                return null;
            }

            // Keyed by test name, so a repeated name keeps only its last index and appears once in
            // the result.
            Dictionary<string, int> triggerPairs = new Dictionary<string, int>();
            foreach(XmlNode triggerNode in triggerNodes)
            {
                string indexStr = GetAttribute(triggerNode, "index");

                string testName = triggerNode.InnerText;
                if (string.IsNullOrEmpty(testName))
                {
                    LOG.Debug("Empty testname element was found");
                    continue;
                }

                int index;
                // A missing or non-numeric index becomes 0, because TryParse sets its output to 0
                // on failure.
                int.TryParse(indexStr, out index);

                triggerPairs[testName] = index;
            }

            LOG.Debug("Self-dispatch file provided " + triggerPairs.Count + " triggerable keys");
            Metadata = SelfDispatchMetadata.BuildValidMetadata(_sourceUrl, _proxyUrl, version, kill, triggerPairs);
            Metadata.BuildID = VersionUtility.GetMajorMinorBuildIDRevisionNumberOnly();

            // The indexes are kept only in Metadata and the caller gets just the names; the sample
            // format above gives MAL_TEST_1, MAL_TEST_2 and MAL_TEST_3.
            return (from pair in triggerPairs select pair.Key).ToList();

        }

        /// <summary>
        /// Returns null when the node has no attributes or lacks the named one.
        /// </summary>
        private static string GetAttribute(XmlNode node, string attributeName)
        {
            if (node.Attributes == null)
                return null;

            XmlAttribute attribute = node.Attributes[attributeName];
            if (attribute == null)
                return null;

            return attribute.Value;
        }
    }
}
