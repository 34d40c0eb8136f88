/*
 * Declares the core browser members: visibility, drop permission and URL navigation with optional
 * request details.
 */
using System;

namespace meldanix.views.custom.controls
{
    public interface IWebBrowserCore
    {
        bool AllowWebBrowserDrop { get; set; }
        bool Visible { get; set; }

        void Navigate(Uri url);
        void Navigate(Uri url, string targetFrameName, byte[] postData, String additionalHeaders);
    }
}
