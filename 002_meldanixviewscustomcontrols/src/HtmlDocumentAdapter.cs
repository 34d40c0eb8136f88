/*
 * Wraps one WinForms HtmlDocument behind IHtmlDocument and forwards each call and the Click event
 * straight to it. The body-based members read document.Body directly, so callers check HasBody
 * before using them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
    public class HtmlDocumentAdapter : IHtmlDocument
    {
        private HtmlDocument document;

        public HtmlDocumentAdapter(HtmlDocument document)
        {
            this.document = document;
        }

        public bool HasBody
        {
            get { return document.Body != null; }
        }

        public string Html
        {
            // Returns the markup of the whole page, taken from the first html element and
            // including the root tag itself.
            get { return document.GetElementsByTagName("html")[0].OuterHtml; }
        }

        public Rectangle BodyScrollRectangle
        {
            get { return document.Body.ScrollRectangle; }
        }

        public string BodyInnerText
        {
            get { return document.Body.InnerText; }
        }

        public event HtmlElementEventHandler Click
        {
            // Handlers attach to the wrapped document itself, so removing a handler through any
            // adapter over the same document detaches it.
            add { document.Click += value; }
            remove { document.Click -= value; }
        }

        public void OpenNew(bool replaceInHistory)
        {
            document.OpenNew(replaceInHistory);
        }

        public void Write(string text)
        {
            document.Write(text);
        }

        public void InvokeScript(string scriptName, object[] args)
        {
            document.InvokeScript(scriptName, args);
        }

        public void Focus()
        {
            document.GetElementsByTagName("BODY")[0].Focus();
        }
    }
}
