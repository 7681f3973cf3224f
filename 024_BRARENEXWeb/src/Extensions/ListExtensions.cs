using System.Collections.Generic;

namespace BRARENEX.Web.Extensions
{
    /// <summary>
    /// Removing several items of a list at once.
    /// </summary>
    public static class ListExtensions
    {
        /// <summary>
        /// Removes each of the items from the list (the first occurrence of each).
        /// </summary>
        public static void RemoveRange<T>(this List<T> list, IEnumerable<T> items)
        {
            foreach (var item in new List<T>(items))
            {
                list.Remove(item);
            }
        }
    }
}
