/*
 * Builds the content of a critical-alert panel singleton for whichever view container shows it.
 * AddBodyToContainer turns the container's type into a process-unique id and returns early for ids
 * it does not accept. Otherwise it picks a template type, fills it with elements, and registers
 * the container's redraw action. Panel containers get a bold label, the body and an optional
 * right-aligned link, while preview containers get only the bold label. Subclasses change this
 * behavior by overriding the virtual predicates, element builders and properties.
 */
using System;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.AddOns.Templates.Panel;
using PelviMex.Utilities.AddOn;
using PelviMex.View;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.Extensions;

namespace PelviMex.AddOns.Jaldalix.Common
{
    public class SingletonCriticalPanelBase : SingletonViewPriorityBase, ILabeled
    {
        public override void AddBodyToContainer(IViewContainer viewContainer)
		{
			var templateData = new ViewTemplateData(host.InstanceExternal);

			var viewContainerType = viewContainer.ViewContainerType.GetProcessUniqueId();
			// If the id is not accepted, the method returns before SetTemplate is called, so
			// nothing is drawn in that container.
			if (IsValidViewContainer(viewContainerType))
				SetTemplateData(templateData, viewContainerType);
			else
				return;

			// SetTemplate runs only after all elements have been added, and the action it returns
			// is kept so the template can be redrawn later.
			templateData.AddRedrawTemplateAction(viewContainer.SetTemplate(templateData));
		}

		protected virtual bool IsValidViewContainer(string viewContainerType)
		{
			return IsPanelViewContainer(viewContainerType) ||
			       IsPreviewViewContainer(viewContainerType);
		}

		protected virtual bool IsPanelViewContainer(string viewContainerType)
		{
			// Ids are matched by exact string comparison. The first id here is the critical-alert
			// container, not the plain add-on panel container that SingletonPanelBase accepts
			// under the same prefix.
			return viewContainerType == "wpfview.views.CustomControls.AddOnCriticalAlertPanelContainerType" ||
			       viewContainerType == "PelviMex.Content.View.CustomControls.AddOnPanelContainerType" ||
			       viewContainerType == "PelviMex.AddOns.Pages.Messages.MessageContainerType";
		}

		protected virtual bool IsPreviewViewContainer(string viewContainerType)
		{
			return viewContainerType == "PelviMex.AddOns.ViewContainers.PanelPreviewContainerType";
		}

		private void SetTemplateData(ViewTemplateData templateData, string viewContainerType)
		{
			// The panel check comes first, so if an override made an id match both predicates, it
			// would get the panel template.
			if (IsPanelViewContainer(viewContainerType))
			{
				templateData.TemplateType = typeof(CriticalPanelTemplate);
				SetPanelTemplateData(templateData);
			}
			else if (IsPreviewViewContainer(viewContainerType))
			{
				templateData.TemplateType = typeof(PanelPreviewTemplate);
				SetPreviewTemplateData(templateData);
			}
		}

		protected virtual void SetPreviewTemplateData(ViewTemplateData templateData)
		{
			SetCommonTemplateData(templateData);
		}

		protected virtual void SetPanelTemplateData(ViewTemplateData templateData)
		{
			SetCommonTemplateData(templateData);
            
            templateData.AddElement(new SimpleParagraph(Body));

            // When LinkText is null or empty, the panel ends after the body, and LinkAction and
            // LinkTrackInfo are never read.
            if (string.IsNullOrEmpty(LinkText))
                return;

            // Any UIElementInfo already set on a UI-element action is cleared before the action is
            // attached to the link.
            if (LinkAction is IActionForUIElement)
                (LinkAction as IActionForUIElement).UIElementInfo = null;

            templateData.AddElement(new Link(LinkTrackInfo)
                    {
                        Label = LinkText,
                        Action = LinkAction,
                        HorizontalPlacement = HorizontalPlacement.Right,
                        Margin = new Margin(20, 0, 20, 5)
                    });
		}

		protected virtual void SetCommonTemplateData(ViewTemplateData templateData)
		{
			templateData.AddElement(new SimpleParagraph(Label, FontStyle.Bold));
		}

        private string body = "";
        public virtual string Body
        {
            get { return body; }
            protected set { body = value; }
        }

        private string linkText = "";
		public virtual string LinkText
        {
            get { return linkText; }
            protected set { linkText = value; }
		}

		public virtual IAction LinkAction { get; protected set; }

        /// <summary>
        /// Used as the link's tracking info when a subclass never sets LinkTrackInfo.
        /// </summary>
        private string linkTrackInfo = "NotImplemented";
        public virtual string LinkTrackInfo
        {
            get { return linkTrackInfo; }
            protected set { linkTrackInfo = value; }
        }

		public virtual string Label { get; protected set; }
    }
}
