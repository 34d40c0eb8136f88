using System.Collections;
using System.Diagnostics;
using meldanix.interfaces;
using PelviMex;
using PelviMex.Internet;

namespace meldanix.controllers.actions.utility
{
    /// <summary>
    /// Opens a web page in the default browser. The address may be a proxy:// address; the core's Internet service turns
    /// it into the address to open, with the Substitutions filled in. The privacy handler may first ask the user's consent,
    /// unless dialogs are suppressed.
    /// </summary>
    public class LaunchWebPage : ActionForUIElementBase
    {
        private static readonly MeldanixLog Log = MeldanixLog.GetLogger(typeof(LaunchWebPage));

        private readonly bool _suppressDialogs;
        private readonly ILaunchWebpagePrivacyConsentHandler _privacyHandler;

        public LaunchWebPage(string url)
            : this(url, false, null)
        {
        }

        public LaunchWebPage(string url, bool suppressDialogs, ILaunchWebpagePrivacyConsentHandler privacyHandler)
        {
            Url = url;
            HeaderString = url;
            _suppressDialogs = suppressDialogs;
            _privacyHandler = privacyHandler;
        }

        public string Url { get; private set; }

        /// <summary>Values for the placeholders of the address (e.g. "search").</summary>
        public Hashtable Substitutions { get; set; }

        public override bool CanExecute()
        {
            return !string.IsNullOrEmpty(Url);
        }

        public override void Execute()
        {
            if (!_suppressDialogs && _privacyHandler != null && !_privacyHandler.ShouldLaunchWebpage())
            {
                Log.Debug("The user did not allow opening " + Url);
                return;
            }

            string url = ExecutableUrl();
            if (string.IsNullOrEmpty(url))
            {
                Log.Error("No web page to open for " + Url);
                return;
            }

            Open(url);
        }

        /// <summary>The address to open, or null when the Internet service cannot resolve it.</summary>
        protected string ExecutableUrl()
        {
            IInternet internet = Core.Instance.Internet;
            if (internet == null)
            {
                return Url;
            }

            UrlResult result;
            string url = internet.GetExecutableUrl(Url, Substitutions, out result);
            return result == UrlResult.Success ? url : null;
        }

        protected virtual void Open(string url)
        {
            Log.Info("Opening web page " + url);
            Process.Start(url);
        }
    }
}
