using System.Collections;
using System.Diagnostics;
using meldanix.interfaces;
using PelviMex;
using PelviMex.Actions;

namespace meldanix.controllers.actions.utility
{
    /// <summary>
    /// Opens a web page in the browser, once the privacy consent handler allows it. The URL may name a proxy: the
    /// Internet service turns it into the page's address, with the substitutions the UI gives (such as a search text).
    /// </summary>
    public class LaunchWebPage : IAction
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(LaunchWebPage));

        private readonly string _url;
        private readonly bool _suppressDialogs;
        private readonly ILaunchWebpagePrivacyConsentHandler _privacyHandler;

        public LaunchWebPage(string url) : this(url, false, null)
        {
        }

        public LaunchWebPage(string url, bool suppressDialogs, ILaunchWebpagePrivacyConsentHandler privacyHandler)
        {
            _url = url;
            _suppressDialogs = suppressDialogs;
            _privacyHandler = privacyHandler;
        }

        public Hashtable Substitutions { get; set; }

        public string HeaderString
        {
            get { return "LaunchWebPage"; }
        }

        public bool CanExecute()
        {
            return !string.IsNullOrEmpty(_url);
        }

        public void Execute()
        {
            if (!_suppressDialogs && _privacyHandler != null && !_privacyHandler.ShouldLaunchWebpage())
            {
                LOG.Debug("Not launching " + _url + ": no consent");
                return;
            }
            string url = Core.Instance.Internet != null ? Core.Instance.Internet.GetExecutableUrl(_url, Substitutions) : _url;
            if (string.IsNullOrEmpty(url))
            {
                LOG.Error("No executable URL for " + _url);
                return;
            }
            LOG.Debug("Launching " + url);
            Process.Start(url);
        }
    }
}
