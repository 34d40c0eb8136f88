using System.Collections.Generic;
using PelviMex;

namespace meldanix.controllers
{
    /// <summary>
    /// What came of fetching the self-dispatch file: where it came from, whether it could be read (and why not),
    /// its version, kill switch and triggering test names, and the build and test-run log it is reported with.
    /// </summary>
    public class SelfDispatchMetadata
    {
        public enum SelfDispatchXMLFailureReason
        {
            None,
            DownloadFailed,
            BadXML,
            NoRootNode,
            NoAttributes
        }

        private SelfDispatchMetadata(string sourceUrl, string proxyUrl, SelfDispatchXMLFailureReason failureReason)
        {
            SourceUrl = sourceUrl;
            ProxyUrl = proxyUrl;
            FailureReason = failureReason;
        }

        public string SourceUrl { get; private set; }
        public string ProxyUrl { get; private set; }
        public SelfDispatchXMLFailureReason FailureReason { get; private set; }
        public string Version { get; private set; }
        public string Kill { get; private set; }

        /// <summary>The test names that trigger a self-dispatch, with their index; null when the file lists none.</summary>
        public Dictionary<string, int> Triggers { get; private set; }

        public string BuildID { get; set; }

        /// <summary>The log of the test run in which a test failed.</summary>
        public IScriptLogAppender ScriptRunXmlAppender { get; set; }

        public bool IsValid
        {
            get { return FailureReason == SelfDispatchXMLFailureReason.None; }
        }

        public static SelfDispatchMetadata BuildDownloadFailure(string sourceUrl, string proxyUrl)
        {
            return new SelfDispatchMetadata(sourceUrl, proxyUrl, SelfDispatchXMLFailureReason.DownloadFailed);
        }

        public static SelfDispatchMetadata BuildMalformedMetadata(string sourceUrl, string proxyUrl, SelfDispatchXMLFailureReason reason)
        {
            return new SelfDispatchMetadata(sourceUrl, proxyUrl, reason);
        }

        public static SelfDispatchMetadata BuildValidMetadata(string sourceUrl, string proxyUrl, string version, string kill, Dictionary<string, int> triggers)
        {
            return new SelfDispatchMetadata(sourceUrl, proxyUrl, SelfDispatchXMLFailureReason.None) { Version = version, Kill = kill, Triggers = triggers };
        }
    }
}
