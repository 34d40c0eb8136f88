/*
 * Gives an OdcExpander tracking actions. The constructor tags the expander with its current state
 * and subscribes to its Expanded and Collapsed events. On each event the tag is rebuilt as a
 * SubpageSimple action with the expander's name, the new Expanded or Collapsed update and its
 * header. That action is then executed through ElementTagHelper.
 */
using System.Windows;
using System.Windows.Controls;
using Odyssey.Controls;
using PelviMex;
using PelviMex.View;
using meldanix.controllers.actions.pagenav;
using wpfview.views.CustomControls.Expander;

namespace wpfview.views.helpers
{
    public class ExpanderAnimatedHelper
    {
        public ExpanderAnimatedHelper(OdcExpander expander)
        {
            AddTagToExpander(expander, expander.IsExpanded);

            expander.Expanded += delegate(object a, RoutedEventArgs b) { ExecuteExpandedAction(expander); };
            expander.Collapsed += delegate(object a, RoutedEventArgs b) { ExecuteCollapsedAction(expander); };
        }

        static private void ExecuteCollapsedAction(OdcExpander expander)
        {
            AddTagToExpander(expander, false);
            // The tag is replaced before execution, so the executed action carries the new state.
            ElementTagHelper.ExecuteActionOfTaggedElement(expander);
        }

        static private void ExecuteExpandedAction(OdcExpander expander)
        {
            AddTagToExpander(expander, true);
            ElementTagHelper.ExecuteActionOfTaggedElement(expander);
        }
        
        static private void AddTagToExpander(HeaderedContentControl expander, bool isExpanded)
        {
            ITypeProvider addOn = null;

            if (expander is AddOnExpander)
            {
                // Only an AddOnExpander supplies an AddOn to the tag; any other expander passes
                // null.
                addOn = (expander as AddOnExpander).AddOn;
            }

            // The header is passed only when it is a string, because the "as" cast yields null for
            // any other header content.
            expander.Tag = ElementTagHelper.CreateFromAddOnAndElement(
                new ElementTagWithAction(new SubpageSimple(
                    expander.Name,
                    isExpanded ? PelviMex.Actions.SubpageUpdates.Expanded : PelviMex.Actions.SubpageUpdates.Collapsed,
                    expander.Header as string)),
                addOn,
                expander,
                UIElementSignificance.HIDDEN_COMPLETE);
        }
    }
}
