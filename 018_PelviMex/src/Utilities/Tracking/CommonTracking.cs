/*
 * Fills a given parent element with a nested chain of ui elements. The names come either from an
 * IUIElementInfo's significant parent chain or from a DependencyObject's tracking name chain. Both
 * overloads return the same parent object they were given, now filled in.
 */
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using PelviMex.View;

namespace PelviMex.Utilities.Tracking
{
    public static class CommonTracking
    {
        public static XElement GenerateUiChain(IUIElementInfo uiElementInfo, XElement parent)
        {
            var elements = UIElementInfo.GetSignificantParentChain(uiElementInfo)
                                        .Select(element => new UiTrack(element.Name).ToXml());

            var tree = parent;
            // Each new ui element goes inside the previous one, so names A, B, C become parent >
            // ui A > ui B > ui C, a nested chain rather than siblings.
            foreach (var element in elements)
            {
                tree.Add(element);
                tree = element;
            }

            return parent;
        }

        public static XElement GenerateUiChain(DependencyObject dependencyObject, XElement parent)
        {
            var elements = LogicalTreeHelperUtility.GetElementParentChainForTracking(dependencyObject)
                                                   .Select(name => new UiTrack(name).ToXml());

            var tree = parent;
            foreach (var element in elements)
            {
                tree.Add(element);
                tree = element;
            }

            return parent;
        }
    }
}
