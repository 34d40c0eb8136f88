using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using PelviMex.View;

namespace PelviMex.Utilities.Ui.Presentation.Helpers
{
    /// <summary>
    /// Helper class for expanders
    /// </summary>
    public class ExpanderHelper
    {
        private const int ExpanderHeaderLinkRetrieveTryLimit = 5;

        private static readonly ConditionalWeakTable<CheckBox, List<AccessibleHyperlink>> HookedHyperlinks = new ConditionalWeakTable<CheckBox, List<AccessibleHyperlink>>();

        public static void ExpanderVisibilityChanged(object sender, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            Expander expander = sender as Expander;
            if (expander == null || expander.Visibility != Visibility.Visible)
            {
                return;
            }

            AddMouseEventHandlersToHeaderLink(expander, ExpanderHeaderLinkRetrieveTryLimit);
        }

        private static void AddMouseEventHandlersToHeaderLink(Expander expander, int tryLimit)
        {
            // Get a list of checkboxes in the expander header
            var checkboxes = VisualTreeHelperUtility.GetElementsInTemplate<CheckBox>(expander);

            if (checkboxes.Count < 2)
            {
                if (tryLimit > 1)
                {
                    Core.Instance.UISynchronization.QueueTask(() =>
                    {
                        // Sometimes the checkbox in the header triggers two local mouse enter and mouse leave events.
                        // So probably the template or the header was changed shortly after the visibility was changed.
                        // We should do a retry to get the checkbox in this case. Note that in this case the rendering
                        // of hyperlink color will be a bit delayed.
                        AddMouseEventHandlersToHeaderLink(expander, tryLimit - 1);
                    });
                }
                return;
            }

            CheckBox expanderCheckBox = checkboxes.ElementAt(0);

            // Define a list for hyperlink components
            List<AccessibleHyperlink> hyperLinks = new List<AccessibleHyperlink>();

            // Get the list of hyperlinks from the AccessibleTextBlock
            AccessibleTextBlock accessibleTextBlock = expander.Header as AccessibleTextBlock;
            if (accessibleTextBlock != null)
            {
                hyperLinks.AddRange(accessibleTextBlock
                    .Inlines.ToList()
                    .OfType<AccessibleHyperlink>()
                    .ToList());
            }

            // Get the hyperlink directly from the AccessibleHyperlink
            AccessibleHyperlink accessibleHyperLink = expander.Header as AccessibleHyperlink;
            if (accessibleHyperLink != null)
            {
                hyperLinks.Add(accessibleHyperLink);
            }

            hyperLinks.ForEach(x => AddMouseEventHandlersToCheckbox(expanderCheckBox, x));
        }

        private static void AddMouseEventHandlersToCheckbox(CheckBox checkBox, AccessibleHyperlink accessibleHyperlink)
        {
            List<AccessibleHyperlink> hooked = HookedHyperlinks.GetOrCreateValue(checkBox);
            if (hooked.Contains(accessibleHyperlink))
            {
                return;
            }
            hooked.Add(accessibleHyperlink);
            checkBox.MouseEnter += (e, f) =>
            {
                accessibleHyperlink.Foreground = (Brush)UIElementHelper.FindResource("ButtonHoverBackground");
            };
            checkBox.MouseLeave += (e, f) =>
            {
                if (!accessibleHyperlink.IsMouseOver)
                {
                    accessibleHyperlink.Foreground = (Brush)UIElementHelper.FindResource("ButtonNormalBackground");
                }
            };
        }
    }
}
