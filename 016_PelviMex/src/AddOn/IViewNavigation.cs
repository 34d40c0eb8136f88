/*
 * Defines navigation links, each with a label, image, tooltip, action, suggested styles and an
 * enabled flag, and IViewNavigationLinks, an add-on's ordered set of links at one location. The
 * set is edited by inserting before or after an existing link, by replacing or by removing, and it
 * announces changes through LinkAdded and LinkRemoved. SuggestedStyles is returned as an
 * ICollection, so callers can change it.
 */
using PelviMex.Actions;
using System;
using System.Collections.Generic;
using PelviMex.View;

namespace PelviMex.AddOn
{
    public interface IViewNavigationLink : IContextUniqueIdentification, ILabeled, IUIElement
    {
        String ImagePath { get; }
        IAction Action { get; }
        String ToolTip { get; }
        ICollection<IViewNavigationLinkStyleType> SuggestedStyles { get; }
        bool IsEnabled { get; }
    }
    
    public interface IViewNavigationLinks
    {
        IViewNavigationLinksLocationType LocationType { get; }
        ITypeProvider AddOn { get; }
        IEnumerable<IViewNavigationLink> Links { get; }
        void AddBefore(IViewNavigationLink relativeTo, IViewNavigationLink toAdd);
        void AddAfter(IViewNavigationLink relativeTo, IViewNavigationLink toAdd);
        void Replace(IViewNavigationLink toReplace, IViewNavigationLink replaceWith);
        void Remove(IViewNavigationLink toRemove);
        event LinksChangedEventHandler LinkAdded;
        event LinksChangedEventHandler LinkRemoved;
    }
}
