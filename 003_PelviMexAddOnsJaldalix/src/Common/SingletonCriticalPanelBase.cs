/*
 * Base class for critical alert panels, which render as one paragraph with a bold label over the
 * body, optionally followed by a right-aligned link. Subclasses set the text and the link action
 * in their constructors. AddBodyToContainer builds the template only for two known container types
 * and returns without changes for any other.
 */
using PelviMex.AddOn;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Actions;
using PelviMex.AddOns.Templates.Panel;
using PelviMex.AddOns.Templates;
using PelviMex.View;
using PelviMex.Utilities.Tracking;
using PelviMex.Utilities.AddOn.Executables;
using AddOnNavigation;


namespace PelviMex.AddOns.Jaldalix.Common
{
    public class SingletonCriticalPanelBase : SingletonViewPriorityBase, ILabeled
    {
        /// <summary>
        /// Matches on the container type's process-unique id. Unknown ids return before SetTemplate
        /// is called, so nothing is rendered there.
        /// </summary>
        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            ViewTemplateData data = new ViewTemplateData(host.InstanceExternal);

            switch (viewContainer.ViewContainerType.GetProcessUniqueId())
            {
                case "wpfview.views.CustomControls.AddOnCriticalAlertPanelContainerType":
                case "PelviMex.Content.View.CustomControls.AddOnPanelContainerType":
                    data.TemplateType = typeof(CriticalPanelTemplate);
                    // Label and body are joined as markup text, with the label in bold tags and
                    // the body on the next line.
                    data.AddElement(new SimpleParagraph("<b>" + Label + "</b>\n" + Body));

                    // The default linkText is empty, so a subclass that never sets LinkText gets
                    // no link.
                    if (!string.IsNullOrEmpty(LinkText))
                    {
                        // Any UI element info on the action is cleared before the action is
                        // attached to the link.
                        if (LinkAction is IActionForUIElement)
                        {
                            (LinkAction as IActionForUIElement).UIElementInfo = null;
                        }

                        // LinkTrackInfo is passed as the link's tracking text. It stays
                        // "NotImplemented" unless a subclass sets it.
                        data.AddElement(new Link(LinkTrackInfo)
                        {
                            Label = LinkText,
                            Action = LinkAction,
                            HorizontalPlacement = HorizontalPlacement.Right,
                            Margin = new Margin(20, 0, 20, 5)
                        });
                    }
                    break;
                default:
                    return;
            }

            // The template is set and its redraw action is registered only after all elements have
            // been added.
            data.AddRedrawTemplateAction(viewContainer.SetTemplate(data));
        }

        public virtual string Body
		{
			get { return body; }
            protected set { body = value; }
		}

        public virtual string LinkText
        {
			get { return linkText; } 
            protected set { linkText = value; } 
        }

        public virtual string LinkTrackInfo
        {
			get { return linkTrackInfo; } 
            protected set { linkTrackInfo = value; } 
        }

        public virtual IAction LinkAction { get; protected set; }

        public virtual string Label { get; protected set; }

        /// <summary>
        /// Defaults are non-null, so the concatenation and the IsNullOrEmpty check work even when a
        /// subclass sets nothing.
        /// </summary>
        private string body = "";
        private string linkText = "";
        private string linkTrackInfo = "NotImplemented";
    }
}
