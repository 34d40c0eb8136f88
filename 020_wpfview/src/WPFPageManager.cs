/*
 * Keeps one page per factory hash, building it on first request and returning the same object
 * afterwards until ClearCache.
 */
using PelviMex.View;
using meldanix.interfaces;
using System;
using System.Collections.Generic;

namespace wpfview
{
    internal class WPFPageManager : IPageManager
    {
        private readonly Dictionary<string, object> cache;

        public WPFPageManager()
        {
            cache = new Dictionary<string, object>();
        }

        public object getPage(IPageFactory factory)
        {
            String hash = factory.getHash();

            if (!cache.ContainsKey(hash))
            {
                object newPage = factory.getNewPage();

                // A page that is not an ICachedPage is never stored, so every later call builds it
                // again and throws again.
                if (newPage is ICachedPage)
                {
                    cache.Add(hash, newPage);
                }
                else
                {
                    throw new ApplicationException("Cached pages need to implement ICachedPage interface.");
                }
            }

            return cache[hash];
        }

        public void preCachePages()
        {
        }

        public void ClearCache()
        {
            cache.Clear();
        }
    }
}
