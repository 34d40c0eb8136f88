using System;
using System.Windows;

namespace wpfview.views.CustomControls
{
    /// <summary>
    /// Convenient interface to pick all holders of the WebBrowser objects.
    /// Simplifies switching between browsers.
    /// </summary>
    internal interface IWebBrowser : meldanix.views.custom.controls.IWebBrowserCore
    {
        Visibility Visibility { get; set; }
        object ObjectForScripting { get; set; }
        /// <summary>
        /// Declared with new because they hide the members of the same name in IWebBrowserCore, so
        /// both must be implemented.
        /// </summary>
        new Size SuggestedSize { get; set; }
        new Size RenderSize { get; set; }

        /// <summary>
        /// Lets callers run a delegate through the browser holder without knowing which browser
        /// control sits behind it.
        /// </summary>
        void Invoke(Delegate method, params object[] args);
        void InvalidateVisual();
        UIElement GetUIElement();
        Point PointToScreen(Point point);
    }
}
