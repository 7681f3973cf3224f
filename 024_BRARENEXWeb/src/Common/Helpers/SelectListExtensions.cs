using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// Lists of models as the options of a drop-down.
    /// </summary>
    public static class SelectListExtensions
    {
        /// <summary>
        /// One option for each item, its value and text read by the given functions; none for a null list.
        /// </summary>
        public static List<SelectListItem> ConvertToSelectList<T>(this IEnumerable<T> items, Func<T, string> value, Func<T, string> text)
        {
            return (items ?? Enumerable.Empty<T>()).Select(i => new SelectListItem { Value = value(i), Text = text(i) }).ToList();
        }
    }
}
