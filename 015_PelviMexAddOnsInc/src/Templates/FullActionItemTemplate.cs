/*
 * Renders all template elements into one Segoe UI flow document, with 11-point text and zero
 * padding. The document is hosted in an accessible scrolling viewer, which is the grid's only
 * child.
 */
using PelviMex.AddOn;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using System.Windows;
using System.Windows.Controls;

namespace PelviMex.AddOns.Inc.Templates
{
    internal class FullActionItemTemplate : IViewTemplate
    {
        public object CreateUIElement(IViewTemplateData templateData)
        {
            return new WpfFullActionItemTemplate(templateData);
        }
    }

    internal class WpfFullActionItemTemplate : Grid
    {
        public WpfFullActionItemTemplate(IViewTemplateData templateData)
        {
            var flowDoc = DocumentHelper.CreateFlowDocument("Segoe UI", new Thickness(0));
            flowDoc.FontSize = 11;

            var documentViewer = AccessibleFlowDocumentScrollViewer.Create(flowDoc);

            // Takes the viewer as well as the document, so the elements are added with both
            // available.
            UIElementHelper.AddElementsToDocument(templateData.Elements, flowDoc, documentViewer);

            this.Children.Add(documentViewer);
        }
    }
}
