/*
 * Declares the document operations that HtmlDocumentAdapter forwards, so browser code can work
 * with a page without holding a WinForms HtmlDocument.
 */
using System.Drawing;
using System.Windows.Forms;

namespace meldanix.views.custom.controls
{
    public interface IHtmlDocument
    {
        bool HasBody { get; }
        string Html { get; }
        Rectangle BodyScrollRectangle { get; }
        string BodyInnerText { get; }
        event HtmlElementEventHandler Click;
        void OpenNew(bool replaceInHistory);
        void Write(string text);
        void InvokeScript(string scriptName, object[] args);
        void Focus();
    }
}
