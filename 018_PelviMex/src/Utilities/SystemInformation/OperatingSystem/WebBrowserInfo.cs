/*
 * Lists the installed web browsers from the engine's WebBrowser devices. The base class registers
 * the handler for the five browser properties. GetSortedWebBrowsers builds one WebBrowser for each
 * device that Accumulate reports, and GetDefaultWebBrowser picks from that list, so every call
 * reads the devices again rather than using a cached list.
 */
using System.Collections.Generic;
using System.Linq;
using PelviMex.SystemInformation;
using PelviMex.Utilities.AddOn;

namespace PelviMex.Utilities.SystemInformation.OperatingSystem
{
    /// <summary>
    /// Contains Action Item Monitor handlers for the installed web browsers ("WebBrowser" devices).
    /// </summary>
    public sealed class WebBrowserInfo : ActionItemHandlerBase
    {
        private const string BrowserDevice = "WebBrowser";

        private static readonly string[] BrowserProperties =
            { "WebBrowser_Name", "WebBrowser_Version", "WebBrowser_Default", "WebBrowser_Path", "WebBrowser_Arguments" };

        public WebBrowserInfo(bool performUpdateUponRegister) : base(performUpdateUponRegister, BrowserDevice, BrowserProperties) { }

        /// <summary>
        /// Nothing is cached here, so a property update has no state to refresh; callers read fresh
        /// data through the methods below.
        /// </summary>
        protected override void OnPropertyUpdates()
        {
        }

        /// <summary>The browsers, the default one first, then by name.</summary>
        public List<WebBrowser> GetSortedWebBrowsers()
        {
            var browsers = new List<WebBrowser>();
            Core.Instance.SystemInformation.Devices.Accumulate(BrowserDevice, new[] { "WebBrowser_Name" },
                properties => browsers.Add(new WebBrowser(properties)), BrowserProperties.Skip(1).ToList());
            // A null Default sorts as false, and descending order puts true first; names then sort
            // ascending, so browsers B (default), A and C come out as B, A, C.
            return browsers.OrderByDescending(browser => browser.Default ?? false).ThenBy(browser => browser.Name).ToList();
        }

        public WebBrowser GetDefaultWebBrowser()
        {
            // Returns null when no browser has Default exactly true.
            return GetSortedWebBrowsers().FirstOrDefault(browser => browser.Default == true);
        }
    }

    public class WebBrowser
    {
        public WebBrowser(IProperties properties)
        {
            Name = properties.GetStringValue("WebBrowser_Name");
            Version = properties.GetStringValue("WebBrowser_Version");
            Default = properties.GetBoolValue("WebBrowser_Default");
            Path = properties.GetStringValue("WebBrowser_Path");
            // A missing argument string becomes empty; the other text properties keep whatever
            // GetStringValue returns.
            Arguments = properties.GetStringValue("WebBrowser_Arguments") ?? "";
        }

        public string Name { get; private set; }
        public string Version { get; private set; }
        public bool? Default { get; private set; }
        public string Path { get; private set; }
        public string Arguments { get; private set; }
    }
}
