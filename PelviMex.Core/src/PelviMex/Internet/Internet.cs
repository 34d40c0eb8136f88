using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using appupdatercommon.utilities;
using meldanix;
using PelviMex.DataStore;
using tonopahclient;

namespace PelviMex.Internet
{
    /// <summary>
    /// The program's Internet access: the user's access choices (Access), downloads through the updater's
    /// DownloadUtility over the proxy the user set (ProxyInfo), and proxy:// links resolved by the content service's
    /// URL proxy (tonopah client) at the setting url.proxy.base, its answers checked with the key tonopah.publickey, and
    /// the tonopah client's signature and targeting checks.
    /// </summary>
    public class Internet : IInternet
    {
        private readonly IDataStore _store;
        private readonly IConfiguration _configuration;
        private readonly ILog _log;

        public Internet(IDataStore store, IConfiguration configuration, ILog log)
        {
            _store = store;
            _configuration = configuration;
            _log = log;
            // Access is created once here over the same store, so its temporary opt-ins last as
            // long as this object.
            Access = new InternetAccess(store);
        }

        public IAccess Access { get; private set; }

        /// <summary>Handed in by a program that has one; null otherwise.</summary>
        public IBackgroundDownloader BackgroundDownloader { get; set; }

        public string GetExecutableUrl(string mayBeAProxyUrl)
        {
            UrlResult result;
            // The result is dropped; when the proxy configuration or key is missing, the returned
            // URL is empty.
            return GetExecutableUrl(mayBeAProxyUrl, null, out result);
        }

        public string GetExecutableUrl(string mayBeAProxyUrl, Hashtable uiSubstitutions)
        {
            UrlResult result;
            return GetExecutableUrl(mayBeAProxyUrl, uiSubstitutions, out result);
        }

        /// <summary>The URL to open: a proxy:// link resolved, then each "{name}" replaced by its substitution.</summary>
        public string GetExecutableUrl(string mayBeAProxyUrl, Hashtable uiSubstitutions, out UrlResult result)
        {
            string url = mayBeAProxyUrl;
            result = UrlResult.Success;
            if (mayBeAProxyUrl.StartsWith("proxy://", StringComparison.OrdinalIgnoreCase))
            {
                // On failure the URL may be empty, and the substitutions below still run on it.
                url = ResolveProxyUrl(mayBeAProxyUrl, out result);
            }
            if (uiSubstitutions != null)
            {
                foreach (DictionaryEntry substitution in uiSubstitutions)
                {
                    // Each value is percent-encoded, so for key q the value "a b&c" turns "?x={q}"
                    // into "?x=a%20b%26c"; Convert.ToString makes a null value empty, and
                    // placeholders with no substitution stay as they are.
                    url = url.Replace("{" + substitution.Key + "}", Uri.EscapeDataString(Convert.ToString(substitution.Value)));
                }
            }
            return url;
        }

        private string ResolveProxyUrl(string proxyUrl, out UrlResult result)
        {
            string baseUrl = _configuration.GetSetting("url.proxy.base");
            string key = _configuration.GetSetting("tonopah.publickey");
            // Unknown remains only when the base URL or key is missing; every later path
            // overwrites it.
            result = UrlResult.Unknown;
            if (string.IsNullOrEmpty(baseUrl) || string.IsNullOrEmpty(key))
            {
                _log.Warn("No URL proxy is set up (url.proxy.base, tonopah.publickey) for " + proxyUrl);
                return "";
            }
            // All three helpers are disposed whichever return is taken.
            using (var validator = new CryptographicValidationUtility())
            using (var properties = new ConfigurationProperties(_configuration))
            using (var agent = new UrlProxyAgent(baseUrl, properties))
            {
                // A key that does not load fails before any request is sent to the proxy.
                if (!validator.LoadPublicKeyFromPem(key))
                {
                    result = UrlResult.ValidationError;
                    return "";
                }
                string url = agent.ProxyUrlToUrl(validator, proxyUrl);
                int code = agent.lastResult();
                // Codes 0 and DEFAULTMATCH count as success, XMLERROR and SCHEMAERROR as
                // validation errors, and any other code as a download error; for example,
                // SCHEMAERROR gives ValidationError plus a warning that carries the agent's
                // errors.
                result = code == 0 || code == (int)UrlProxyAgentResult.DEFAULTMATCH ? UrlResult.Success
                    : code == (int)UrlProxyAgentResult.XMLERROR || code == (int)UrlProxyAgentResult.SCHEMAERROR ? UrlResult.ValidationError
                    : UrlResult.DownloadError;
                if (result != UrlResult.Success) _log.Warn("Resolving " + proxyUrl + " failed (" + code + "): " + agent.getErrors());
                // The agent's URL is returned whatever the result, so the result, not the URL,
                // tells whether resolution worked.
                return url;
            }
        }

        /// <summary>What a proxy document may match on: the user's country and language, the customer and variant.</summary>
        private class ConfigurationProperties : ICustomPropertyProvider
        {
            private readonly IConfiguration _configuration;

            public ConfigurationProperties(IConfiguration configuration)
            {
                _configuration = configuration;
            }

            /// <summary>
            /// Keys other than these four leave the value untouched; the country comes from the
            /// machine's current region, not from the configuration.
            /// </summary>
            public override void getProperty(string key, MeldanixStringReference value)
            {
                switch (key)
                {
                    case "country": value.setString(RegionInfo.CurrentRegion.TwoLetterISORegionName); break;
                    case "language": value.setString(_configuration.Language); break;
                    case "customer": value.setString(_configuration.Customer); break;
                    case "variant": value.setString(_configuration.Variant); break;
                }
            }
        }

        public string DownloadText(string url)
        {
            return Download(url, response => new StreamReader(response.GetResponseStream()).ReadToEnd());
        }

        public string DownloadText(string url, int timeout)
        {
            return WithTimeout(() => DownloadText(url), timeout);
        }

        public byte[] DownloadByteArray(string url)
        {
            return Download(url, response =>
            {
                using (var bytes = new MemoryStream())
                {
                    response.GetResponseStream().CopyTo(bytes);
                    return bytes.ToArray();
                }
            });
        }

        public byte[] DownloadByteArray(string url, int timeout)
        {
            return WithTimeout(() => DownloadByteArray(url), timeout);
        }

        /// <summary>The answer, or null when the download fails or takes longer than timeout milliseconds.</summary>
        private T WithTimeout<T>(Func<T> download, int timeout) where T : class
        {
            // Wait returns false after timeout milliseconds; null is then returned and the task is
            // left running without being awaited.
            Task<T> task = Task.Run(download);
            if (task.Wait(timeout)) return task.Result;
            _log.Warn("Download timed out after " + timeout + " ms");
            return null;
        }

        private T Download<T>(string url, Func<HttpWebResponse, T> read)
        {
            IProxyInfo proxy = _store.Settings.ProxyInfo;
            // A custom proxy is used only when the user has turned off the system settings; with
            // DirectConnection it stays custom, but no WebProxy is set.
            var downloader = new DownloadUtility { UseCustomProxy = !proxy.UseSystemSettings };
            if (downloader.UseCustomProxy && !proxy.DirectConnection)
            {
                downloader.Proxy = new WebProxy(proxy.Server, proxy.Port);
                // Credentials are attached only when a user name is set.
                if (!string.IsNullOrEmpty(proxy.Username))
                {
                    downloader.Proxy.Credentials = new NetworkCredential(proxy.Username, proxy.EncryptedPassword);
                }
            }
            // The third argument logs each failure the utility reports, together with the URL.
            return downloader.Download(url, read, e => _log.Warn("Downloading " + url + " failed: " + e.Message));
        }

        /// <summary>XML signed with the content service's key (tonopah.publickey).</summary>
        public bool ValidateXml(string xml)
        {
            using (var validator = new CryptographicValidationUtility())
            {
                // A missing key setting is passed as an empty string, and && means the signature
                // is checked only after the key has loaded.
                return validator.LoadPublicKeyFromPem(_configuration.GetSetting("tonopah.publickey") ?? "") && validator.VerifyXmlSignature(xml);
            }
        }

        /// <summary>Whether a targeting snippet targets this machine and user.</summary>
        public bool ValidateTargeting(string xml)
        {
            using (var properties = new ConfigurationProperties(_configuration))
            using (var evaluator = new TargetingEvaluator(false, properties))
            {
                // Only TargetingState_Targeted counts; any other state gives false.
                return evaluator.evaluateXML(xml) == TargetingState.TargetingState_Targeted;
            }
        }
    }
}
