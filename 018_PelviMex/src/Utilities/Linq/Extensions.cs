using System;
using System.Collections.Generic;

namespace PelviMex.Utilities.Linq
{
    public static class Extensions
    {
        public static void AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            dictionary[key] = value;
        }

        /// <summary>The value under the key when it is a T, else the default.</summary>
        public static T GetValue<TKey, T>(this IDictionary<TKey, object> dictionary, TKey key, T defaultValue)
        {
            object value;
            return dictionary.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
        }

        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source)
            {
                action(item);
            }
        }

        /// <summary>The items with the separator between each two of them.</summary>
        public static IEnumerable<T> Intersperse<T>(this IEnumerable<T> source, T separator)
        {
            bool first = true;
            foreach (T item in source)
            {
                if (!first)
                {
                    yield return separator;
                }
                first = false;
                yield return item;
            }
        }

        /// <summary>The strings joined into one.</summary>
        public static string Concat(this IEnumerable<string> source)
        {
            return string.Concat(source);
        }
    }
}
