/*
 * Declares the full browser surface that WebBrowserAdapter exposes: the IWebBrowserCore navigation
 * members plus control layout, focus, page content, scripting and browser events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
    public interface IWebBrowser : IWebBrowserCore
    {
        // Only properties and methods that are wrapped by
        // WebBrowserAdapter should be included here.     

        bool AllowNavigation { get; set; }
        bool IsWebBrowserContextMenuEnabled { get; set; }
        bool ScrollBarsEnabled { get; set; }
        bool WebBrowserShortcutsEnabled { get; set; }
        bool ScriptErrorsSuppressed { get; set; }

        bool IsDisposed { get; }
        int TabIndex { get; set; }
        bool TabStop { get; set; }
        string Name { get; set; }
        bool Focused { get; }
        bool CanFocus { get; }
        DockStyle Dock { get; set; }
        AnchorStyles Anchor { get; set; }
        bool AutoSize { get; set; }
        Point Location { get; set; }
        Size Size { get; set; }
        Size MinimumSize { get; set; }
        Size ClientSize { get; set; }
        Padding Margin { get; set; }
        string DocumentText { get; set; }
        /// <summary>
        /// In WebBrowserAdapter this is null until the control has a document, and each read
        /// returns a fresh wrapper.
        /// </summary>
        IHtmlDocument Document { get; }
        object ObjectForScripting { get; set; }
        object Tag { get; set; }

        event PreviewKeyDownEventHandler PreviewKeyDown;
        event EventHandler GotFocus;
        event EventHandler SizeChanged;
        event WebBrowserDocumentCompletedEventHandler DocumentCompleted;
        event WebBrowserNavigatingEventHandler Navigating;
        event WebBrowserNavigatedEventHandler Navigated;
        event WebBrowserProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// Gives out the underlying control so it can be hosted in a form or container.
        /// </summary>
        Control GetControl();
        Bitmap GetBitmap();
        void Focus();
        void ShowPrintDialog();
        Point PointToScreen(Point p);
        /// <summary>
        /// Lets callers force the control to be created before navigating; in WebBrowserAdapter it
        /// creates the window handle.
        /// </summary>
        void EnsureInitializedForNavigation();
        /// <summary>
        /// Runs the delegate asynchronously on the thread that owns the control.
        /// </summary>
        void BeginInvoke(Delegate method, params object[] args);
    }
}
