using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Workflow.Apis.Utils.Utils
{
    /// <summary>
    /// Comparison and paging helpers of the transactions.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Whether the value equals the other one (both null included); safe on a null value.
        /// </summary>
        public static bool Eq(this object value, object other)
        {
            return Equals(value, other);
        }

        /// <summary>
        /// One page of the items: page counts from 1 (less is the first), a size of 0 or less takes all.
        /// </summary>
        public static List<T> Paginate<T>(this IEnumerable<T> items, int page, int size)
        {
            return size <= 0 ? items.ToList() : items.Skip((Math.Max(page, 1) - 1) * size).Take(size).ToList();
        }
    }
}
