/*
 * Implements IWebBrowser by owning one WinForms WebBrowser, created with the adapter, and
 * forwarding nearly every property, method and event to it. All state lives in that control and
 * the adapter keeps no copy, so values set through the control returned by GetControl show up here
 * too. The adapter adds a few rules of its own: Dock accepts only Fill and Top, Document wraps the
 * page in an HtmlDocumentAdapter, GetBitmap renders the page through its ActiveX view object, and
 * EnsureInitializedForNavigation forces handle creation. Disposing the adapter disposes the
 * control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.helpers.ComInterop;

namespace meldanix.views.custom.controls
{
    public class WebBrowserAdapter : IWebBrowser, IWebBrowserCore, IDisposable
    {
        /// <summary>
        /// Created with the adapter and owned by it; Dispose releases it, and GetControl hands out
        /// this same instance for hosting.
        /// </summary>
        private WebBrowser browser = new WebBrowser();

        public bool AllowNavigation
        {
            get { return browser.AllowNavigation; }
            set { browser.AllowNavigation = value; }
        }

        public bool AllowWebBrowserDrop
        {
            get { return browser.AllowWebBrowserDrop; }
            set { browser.AllowWebBrowserDrop = value; }
        }

        public bool IsWebBrowserContextMenuEnabled
        {
            get { return browser.IsWebBrowserContextMenuEnabled; }
            set { browser.IsWebBrowserContextMenuEnabled = value; }
        }

        public bool ScrollBarsEnabled
        {
            get { return browser.ScrollBarsEnabled; }
            set { browser.ScrollBarsEnabled = value; }
        }

        public bool WebBrowserShortcutsEnabled
        {
            get { return browser.WebBrowserShortcutsEnabled; }
            set { browser.WebBrowserShortcutsEnabled = value; }
        }

        public bool ScriptErrorsSuppressed
        {
            get { return browser.ScriptErrorsSuppressed; }
            set { browser.ScriptErrorsSuppressed = value; }
        }

        public bool IsDisposed
        {
            get { return browser.IsDisposed; }
        }

        public int TabIndex
        {
            get { return browser.TabIndex; }
            set { browser.TabIndex = value; }
        }

        public bool TabStop
        {
            get { return browser.TabStop; }
            set { browser.TabStop = value; }
        }

        public string Name
        {
            get { return browser.Name; }
            set { browser.Name = value; }
        }

        public bool Visible
        {
            get { return browser.Visible; }
            set { browser.Visible = value; }
        }

        public bool Focused
        {
            get { return browser.Focused; }
        }

        public bool CanFocus
        {
            get { return browser.CanFocus; }
        }

        public DockStyle Dock
        {
            get { return browser.Dock; }
            set
            {
                // Any other style, such as DockStyle.Left or None, throws before the control
                // changes, so the previous Dock stays in place.
                if (value != DockStyle.Fill && value != DockStyle.Top)
                {
                    throw new Exception("Only DockStyle Fill and Top are supported");
                }
                browser.Dock = value;
            }
        }

        /// <summary>
        /// Virtual so a subclass can change how anchoring reaches the control.
        /// </summary>
        public virtual AnchorStyles Anchor
        {
            get { return browser.Anchor; }
            set { browser.Anchor = value; }
        }

        public virtual bool AutoSize
        {
            get { return browser.AutoSize; }
            set { browser.AutoSize = value; }
        }

        public Point Location
        {
            get { return browser.Location; }
            set { browser.Location = value; }
        }

        public Size Size
        {
            get { return browser.Size; }
            set { browser.Size = value; }
        }

        public Size MinimumSize
        {
            get { return browser.MinimumSize; }
            set { browser.MinimumSize = value; }
        }

        public Size ClientSize
        {
            get { return browser.ClientSize; }
            set { browser.ClientSize = value; }
        }

        public Padding Margin
        {
            get { return browser.Margin; }
            set { browser.Margin = value; }
        }

        public string DocumentText
        {
            get { return browser.DocumentText; }
            set { browser.DocumentText = value; }
        }

        public IHtmlDocument Document
        {
            get
            {
                // Null when the control has no document yet; otherwise a new wrapper is built on
                // each read, so two reads give distinct adapter objects over the same page.
                if (browser.Document != null)
                {
                    return new HtmlDocumentAdapter(browser.Document);
                }
                return null;
            }
        }

        public object ObjectForScripting
        {
            get { return browser.ObjectForScripting; }
            set { browser.ObjectForScripting = value; }
        }

        public object Tag
        {
            get { return browser.Tag; }
            set { browser.Tag = value; }
        }

        /// <summary>
        /// Event accessors hand handlers straight to the control, so the sender that handlers see
        /// is the WebBrowser, not this adapter.
        /// </summary>
        public event PreviewKeyDownEventHandler PreviewKeyDown
        {
            add { browser.PreviewKeyDown += value; }
            remove { browser.PreviewKeyDown -= value; }
        }

        public event EventHandler GotFocus
        {
            add { browser.GotFocus += value; }
            remove { browser.GotFocus -= value; }
        }

        public event EventHandler SizeChanged
        {
            add { browser.SizeChanged += value; }
            remove { browser.SizeChanged -= value; }
        }

        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted
        {
            add { browser.DocumentCompleted += value; }
            remove { browser.DocumentCompleted -= value; }
        }

        public event WebBrowserNavigatingEventHandler Navigating
        {
            add { browser.Navigating += value; }
            remove { browser.Navigating -= value; }
        }

        public event WebBrowserNavigatedEventHandler Navigated
        {
            add { browser.Navigated += value; }
            remove { browser.Navigated -= value; }
        }

        public event WebBrowserProgressChangedEventHandler ProgressChanged
        {
            add { browser.ProgressChanged += value; }
            remove { browser.ProgressChanged -= value; }
        }

        public Control GetControl()
        {
            return browser;
        }

        public Bitmap GetBitmap()
        {
            tagDVTARGETDEVICE device = new tagDVTARGETDEVICE();
            // One rectangle, covering the control from 0,0 to its current size, serves as both
            // bounds passed to Draw; an 800x600 control gives an 800x600 bitmap.
            COMRECT rc = new COMRECT(0, 0, browser.Width, browser.Height);
            Bitmap bmp = new Bitmap(browser.Width, browser.Height);
            using (Graphics gfx = Graphics.FromImage(bmp))
            {
                // Draws through the COM view object of the underlying ActiveX browser into the
                // bitmap's device context, which renders the page content into the image.
                IViewObject viewObject = browser.ActiveXInstance as IViewObject;
                viewObject.Draw(1, -1, IntPtr.Zero, null, IntPtr.Zero, gfx.GetHdc(), rc, rc, IntPtr.Zero, 0);
            }
            // The Graphics is disposed by this point; the caller owns the returned Bitmap and must
            // dispose it.
            return bmp;
        }

        public void Focus()
        {
            browser.Focus();
        }

        public void ShowPrintDialog()
        {
            browser.ShowPrintDialog();
        }

        public void EnsureInitializedForNavigation()
        {
            // Reading Handle makes WinForms create the control's window if it has none yet, so
            // navigation and BeginInvoke can work before the control is shown; the value itself is
            // not used.
            var x = browser.Handle; // implicit initialization
        }

        public Point PointToScreen(Point p)
        {
            return browser.PointToScreen(p);
        }

        public void Navigate(Uri url)
        {
            browser.Navigate(url);
        }

        public void Navigate(Uri url, string targetFrameName, byte[] postData, string additionalHeaders)
        {
            // Forwards all four arguments unchanged, leaving any null frame, post data or headers
            // to WebBrowser.Navigate to handle.
            browser.Navigate(url, targetFrameName, postData, additionalHeaders);
        }

        public void Dispose()
        {
            // Disposes the wrapped control, after which IsDisposed reports true.
            browser.Dispose();
        }

        public void BeginInvoke(Delegate method, params object[] args)
        {
            // Queues the delegate on the control's UI thread and returns without waiting for it or
            // exposing the IAsyncResult.
            browser.BeginInvoke(method, args);
        }
    }
}
