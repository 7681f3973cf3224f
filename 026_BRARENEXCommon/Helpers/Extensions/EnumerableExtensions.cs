using System;
using System.Collections.Generic;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Set operations on sequences by a key.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The first item of each key, in the sequence's order.
        /// </summary>
        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> source, Func<T, TKey> key)
        {
            var seen = new HashSet<TKey>();
            foreach (var item in source)
            {
                if (seen.Add(key(item)))
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        /// Adds the item to the list unless it is null.
        /// </summary>
        public static void addIfNotNull<T>(this List<T> list, T item) where T : class
        {
            if (item != null)
            {
                list.Add(item);
            }
        }
    }
}
