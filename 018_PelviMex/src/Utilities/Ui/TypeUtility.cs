/*
 * Finds a type by full name by searching every loaded assembly, and caches the outcome per name.
 */
using System;
using System.Collections.Generic;

namespace PelviMex.Utilities.Ui
{
    public static class TypeUtility
    {
        public static bool TryFindType(string typeName, out Type t)
        {
            lock (typeCache)
            {
                if (typeCache.TryGetValue(typeName, out t))
                {
                    return t != null;
                }

                // The first assembly that contains the name wins.
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    t = assembly.GetType(typeName);
                    if (t != null)
                    {
                        break;
                    }
                }

                // A miss is cached as null too, so asking for the same name again returns false
                // without searching the assemblies again.
                typeCache[typeName] = t;
            }

            return t != null;
        }

        static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
    }
}
