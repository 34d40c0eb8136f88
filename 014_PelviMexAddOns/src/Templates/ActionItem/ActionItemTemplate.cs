/*
 * Builds the WPF action-item element and keeps its navigation links and message buttons in step
 * with collections of navigation links. CreateUIElement creates the element first. It then passes
 * each navigation link array to HandleViewNavigationLinks, treating the first as primary links and
 * the second as offer links. HandleViewNavigationLinks either reuses a collection that is cached
 * locally or registered in the core registry, or creates, caches and registers a new one and
 * subscribes to its add and remove events. The event handlers redraw the matching part of the
 * element, so wpfUIElement has to exist before any links are handled.
 */
namespace PelviMex.AddOns.Templates.ActionItem
{
	using System.Collections.Generic;
	using AddOn;
	using Utilities.Ui.Presentation.Helpers;

	public class ActionItemTemplate : IViewTemplate
	{
		/// <summary>
		/// Holds one link collection per location type, so a later call for the same type updates
		/// that collection instead of registering another.
		/// </summary>
		private readonly Dictionary<IViewNavigationLinksLocationType, ViewNavigationLinks> viewNavLinksByType =
			new Dictionary<IViewNavigationLinksLocationType, ViewNavigationLinks>();

		private WPFActionItemElement wpfUIElement;

		private void HandleViewNavigationLinks(IViewNavigationLinksLocationType viewNavigationLinksLocationType, ITypeProvider addOn, IEnumerable<IViewNavigationLink> typeNavigationLinks)
		{
			// Looks up a collection already registered for this add-on's identification and
			// location type; a non-null result is reused rather than replaced.
			var baseLinks = Core.Instance.NavigationLinksRegistry.FindByTypeAndAddonId(addOn.ProvideType<IProcessUniqueIdentification>(), viewNavigationLinksLocationType);

			if (this.viewNavLinksByType.ContainsKey(viewNavigationLinksLocationType) || baseLinks != null)
			{
				ViewNavigationLinks viewLinks;
				if (!this.viewNavLinksByType.ContainsKey(viewNavigationLinksLocationType))
				{
					// The type is not cached yet, so the registered collection is adopted and
					// cached under its own location type.
					viewLinks = baseLinks as ViewNavigationLinks;
					this.viewNavLinksByType.Add(viewLinks.LocationType, viewLinks);
				}
				else
				{
					viewLinks = this.viewNavLinksByType[viewNavigationLinksLocationType];
				}

				// Replaces the collection's base links with the template's links, then redraws the
				// part of the element that matches the location type.
				viewLinks.UpdateBaseLinks(typeNavigationLinks);
				if (viewNavigationLinksLocationType == PrimaryViewNavigationLinks2.Instance)
				{
					this.wpfUIElement.UpdateNavigationLinks(viewLinks.Links);
				}
				else if (viewNavigationLinksLocationType == OfferViewNavigationLinks2.Instance)
				{
					this.wpfUIElement.UpdateMessageButtons(viewLinks.Links);
				}
			}
			else
			{
				// Nothing is cached or registered for this type, so a new collection is created,
				// cached, subscribed to and registered so that later lookups find it.
				var viewLinks = new ViewNavigationLinks(viewNavigationLinksLocationType, addOn, typeNavigationLinks);

				this.viewNavLinksByType.Add(viewLinks.LocationType, viewLinks);

				viewLinks.LinkAdded += this.viewNavLinks_LinkAdded;
				viewLinks.LinkRemoved += this.viewNavLinks_LinkRemoved;

				Core.Instance.NavigationLinksRegistry.Add(viewLinks);

				// On this path only offer links are pushed to the element.
				if (viewNavigationLinksLocationType == OfferViewNavigationLinks2.Instance)
				{
					this.wpfUIElement.UpdateMessageButtons(viewLinks.Links);
				}
			}
		}

		public object CreateUIElement(IViewTemplateData templateData)
		{
			int index = 0;
			// Created before the loop because HandleViewNavigationLinks and the link event
			// handlers write into this element.
			this.wpfUIElement = new WPFActionItemElement(templateData);

			foreach (IViewNavigationLink[] viewLinks in templateData.NavigationLinks)
			{
				// The array's position decides its location type: index 0 is primary and index 1
				// is offer; a third array throws ApplicationException.
				switch (index)
				{
					case 0:
						this.HandleViewNavigationLinks(PrimaryViewNavigationLinks2.Instance, templateData.View, viewLinks);
						break;
					case 1:
						this.HandleViewNavigationLinks(OfferViewNavigationLinks2.Instance, templateData.View, viewLinks);
						break;
					default:
						throw new System.ApplicationException("Incorrect definition of navigation links");
				}
				index++;
			}

			return this.wpfUIElement;
		}

		/// <summary>
		/// Redraws the whole link list of the affected location; the removed link itself is not
		/// used.
		/// </summary>
		private void viewNavLinks_LinkRemoved(IViewNavigationLinks viewNavigationLinks, IViewNavigationLink viewNavigationLink)
		{
			if (viewNavigationLinks.LocationType == PrimaryViewNavigationLinks2.Instance)
			{
				this.wpfUIElement.UpdateNavigationLinks(viewNavigationLinks.Links);
			}
			else if (viewNavigationLinks.LocationType == OfferViewNavigationLinks2.Instance)
			{
				this.wpfUIElement.UpdateMessageButtons(viewNavigationLinks.Links);
			}
		}

		/// <summary>
		/// Redraws the whole link list of the affected location; the added link itself is not used.
		/// </summary>
		private void viewNavLinks_LinkAdded(IViewNavigationLinks viewNavigationLinks, IViewNavigationLink viewNavigationLink)
		{
			if (viewNavigationLinks.LocationType == PrimaryViewNavigationLinks2.Instance)
			{
				this.wpfUIElement.UpdateNavigationLinks(viewNavigationLinks.Links);
			}
			else if (viewNavigationLinks.LocationType == OfferViewNavigationLinks2.Instance)
			{
				this.wpfUIElement.UpdateMessageButtons(viewNavigationLinks.Links);
			}
		}
	}
}
