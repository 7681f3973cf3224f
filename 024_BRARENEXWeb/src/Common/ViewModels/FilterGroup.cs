using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARENEX.Web.Common.ViewModels
{
    public enum Operator
    {
        Eq,
        Neq
    }

    /// <summary>
    /// A condition on one property of an item, by the property's name and its value as text.
    /// </summary>
    public class Filter
    {
        public string Field { get; set; }

        public Operator Operator { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// Conditions an item must all meet.
    /// </summary>
    public class FilterGroup
    {
        public List<Filter> Filters { get; set; } = new List<Filter>();
    }

    public static class FilterGroupExtensions
    {
        /// <summary>
        /// True when the item meets every condition of the group (values compared as text, case
        /// ignored).
        /// </summary>
        public static bool FilterBy(this object item, FilterGroup filterGroup)
        {
            return filterGroup.Filters.All(filter =>
            {
                var value = item.GetType().GetProperty(filter.Field)?.GetValue(item)?.ToString();
                var equal = string.Equals(value, filter.Value, StringComparison.OrdinalIgnoreCase);
                return filter.Operator == Operator.Eq ? equal : !equal;
            });
        }
    }
}
