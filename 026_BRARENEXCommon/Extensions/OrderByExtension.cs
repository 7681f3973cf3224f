using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Common.Extensions
{
    /// <summary>
    /// Sorting of a list by a key in either direction (the panel's sortable lists).
    /// </summary>
    public static class OrderByExtension
    {
        /// <summary>
        /// The items ordered by the key, descending when <paramref name="isDescending"/> is set.
        /// </summary>
        public static IEnumerable<T> OrderBy<T, TKey>(IEnumerable<T> items, Func<T, TKey> keySelector, bool isDescending)
        {
            return isDescending ? items.OrderByDescending(keySelector) : items.OrderBy(keySelector);
        }
    }
}
