/*
 * Holds the navigation links for one location and add-on as a base list plus recorded edits. Each
 * edit is stored as an action and run at once. When UpdateBaseLinks supplies a new base, every
 * recorded edit is replayed in order on top of it. Every add raises LinkAdded, and so does every
 * replay.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.AddOn
{
    public class ViewNavigationLinks : IViewNavigationLinks
    {
        /// <summary>
        /// The latest base list; it is copied from the caller's sequence, so later changes to that
        /// sequence are not seen here.
        /// </summary>
        private List<IViewNavigationLink> baseLinks;

        /// <summary>
        /// The same list object as baseLinks, which edits change in place; Links hands out this
        /// live list.
        /// </summary>
        private List<IViewNavigationLink> links;

        /// <summary>
        /// Edits in the order they were applied, kept so they can be replayed after the base links
        /// change.
        /// </summary>
        private readonly List<Action> modifications = new List<Action>();

        public ViewNavigationLinks(IViewNavigationLinksLocationType viewNavigationLinksLocationType, ITypeProvider addOn, 
            IEnumerable<IViewNavigationLink> baseLinks)
        {
            LocationType = viewNavigationLinksLocationType;
            AddOn = addOn;
            this.baseLinks = new List<IViewNavigationLink>(baseLinks);
            links = this.baseLinks;
        }

        /// <summary>
        /// Example: with base [A,B], AddBefore(null,X) and then AddAfter(null,Y) give [X,A,B,Y];
        /// calling UpdateBaseLinks([C]) rebuilds this as [X,C,Y] and raises LinkAdded for X and Y
        /// again.
        /// </summary>
        public void UpdateBaseLinks(IEnumerable<IViewNavigationLink> updatedBaseLinks)
        {
            baseLinks = new List<IViewNavigationLink>(updatedBaseLinks);
            links = baseLinks;
            lock (modifications)
            {
                foreach (Action modification in modifications)
                {
                    modification();
                }
            }
        }

        private void OnLinkAdded(IViewNavigationLink added)
        {
            if (LinkAdded != null)
            {
                LinkAdded(this, added);
            }            
        }

        private void AddToFront(IViewNavigationLink toAdd)
        {
            lock (links)
            {
                links.Insert(0, toAdd);
            }
            OnLinkAdded(toAdd);
        }

        private void AddToEnd(IViewNavigationLink toAdd)
        {
            lock (links)
            {
                links.Add(toAdd);
            }
            OnLinkAdded(toAdd);
        }

        /// <summary>
        /// Records the edit before running it, under one lock, so a replay cannot run at the same
        /// time as a new edit.
        /// </summary>
        private void ApplyModification(Action modification)
        {
            lock (modifications)
            {
                modifications.Add(modification);
                modification();
            }
        }
        
        public IViewNavigationLinksLocationType LocationType { get; private set; }

        public ITypeProvider AddOn { get; private set; }

        public IEnumerable<IViewNavigationLink> Links
        {
            get { return links; }
        }

        /// <summary>
        /// Only a null relativeTo is handled, and it puts the link first; any other value leaves
        /// the links unchanged.
        /// </summary>
        public void AddBefore(IViewNavigationLink relativeTo, IViewNavigationLink toAdd)
        {
            if (relativeTo == null)
            {
                ApplyModification(()=>AddToFront(toAdd));
            }
        }

        /// <summary>
        /// Only a null relativeTo is handled, and it puts the link last; any other value leaves the
        /// links unchanged.
        /// </summary>
        public void AddAfter(IViewNavigationLink relativeTo, IViewNavigationLink toAdd)
        {
            if (relativeTo == null)
            {
                ApplyModification(()=>AddToEnd(toAdd));
            }
        }

        public void Replace(IViewNavigationLink toReplace, IViewNavigationLink replaceWith)
        {
            throw new NotSupportedException();
        }

        public void Remove(IViewNavigationLink toRemove)
        {
            throw new NotSupportedException();
        }

        public event LinksChangedEventHandler LinkAdded;
        public event LinksChangedEventHandler LinkRemoved;
    }
}
