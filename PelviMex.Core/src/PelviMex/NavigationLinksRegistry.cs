/*
 * Keeps one navigation-links object for each pair of add-on id and location type, and lets a
 * caller either use it at once or queue a handler that runs when it is added. Add and
 * ExecuteOrSubscribeToAddition share the links and waiting maps under a single lock on links, so
 * no subscription can fall between a failed lookup and the addition that would answer it. Handlers
 * are always called after that lock is released.
 */
using System.Collections.Generic;
using PelviMex.AddOn;
using PelviMex.View;

namespace PelviMex
{
    /// <summary>The navigation links of each add-on by where they show, as the add-ons' templates add them.</summary>
    public class NavigationLinksRegistry : INavigationLinksRegistry
    {
        private readonly Dictionary<string, IViewNavigationLinks> links = new Dictionary<string, IViewNavigationLinks>();
        private readonly Dictionary<string, List<ViewNavigationLinksDelegate>> waiting = new Dictionary<string, List<ViewNavigationLinksDelegate>>();

        /// <summary>
        /// The location is keyed by the full name of its object's runtime type, so any two
        /// instances of one location class share an entry; for id "A" and a location of type X.Y
        /// the key is "A|X.Y".
        /// </summary>
        private static string Key(IProcessUniqueIdentification addOnId, IViewNavigationLinksLocationType locationType)
        {
            return addOnId.Id + "|" + locationType.GetType().FullName;
        }

        public IViewNavigationLinks FindByTypeAndAddonId(IProcessUniqueIdentification addOnId, IViewNavigationLinksLocationType viewNavigationLinksLocationType)
        {
            IViewNavigationLinks found;
            lock (links)
            {
                return links.TryGetValue(Key(addOnId, viewNavigationLinksLocationType), out found) ? found : null;
            }
        }

        public void Add(IViewNavigationLinks viewNavigationLinks)
        {
            string key = Key(viewNavigationLinks.AddOn.ProvideType<IProcessUniqueIdentification>(), viewNavigationLinks.LocationType);
            List<ViewNavigationLinksDelegate> onAdded;
            lock (links)
            {
                // A later Add with the same key replaces the earlier links.
                links[key] = viewNavigationLinks;
                if (waiting.TryGetValue(key, out onAdded))
                {
                    // The waiting handlers are removed together with the lookup, so each runs only
                    // for the first addition after it subscribed.
                    waiting.Remove(key);
                }
            }
            if (onAdded != null)
            {
                // Handlers run outside the lock, so a slow handler does not hold up other threads
                // using the registry.
                onAdded.ForEach(handler => handler(viewNavigationLinks));
            }
        }

        public void ExecuteOrSubscribeToAddition(IProcessUniqueIdentification addOnId, IViewNavigationLinksLocationType viewNavigationLinksLocationType, ViewNavigationLinksDelegate onAdded)
        {
            string key = Key(addOnId, viewNavigationLinksLocationType);
            IViewNavigationLinks found;
            lock (links)
            {
                // The lookup and the queueing happen under one lock, so an Add from another thread
                // is either seen here or finds this handler waiting.
                if (!links.TryGetValue(key, out found))
                {
                    List<ViewNavigationLinksDelegate> handlers;
                    if (!waiting.TryGetValue(key, out handlers))
                    {
                        waiting[key] = handlers = new List<ViewNavigationLinksDelegate>();
                    }
                    // Duplicate handlers are kept, and each one runs.
                    handlers.Add(onAdded);
                    return;
                }
            }
            // When the links already exist, the handler runs at once on the caller's thread.
            onAdded(found);
        }
    }
}
