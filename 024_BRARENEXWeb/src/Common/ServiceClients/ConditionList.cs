using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DynamicExpresso;

namespace BRARENEX.Web.Common.ServiceClients
{
    /// <summary>
    /// The condition lists the queue pages filter lists with: " and Field == value" terms (a single "=" compares too,
    /// and a text term reads Field.ToLower().Contains("text")), read as one C# condition over each row's fields.
    /// </summary>
    internal static class ConditionList
    {
        private static readonly Regex _terms = new Regex(@"(""(?:\\.|[^""\\])*"")|(\s+and\s+)|((?<![=!<>])=(?!=))", RegexOptions.IgnoreCase);

        /// <summary>
        /// The rows the condition list holds for; fields gives a row's fields by name. No condition: every row.
        /// </summary>
        public static IEnumerable<T> Where<T>(IEnumerable<T> rows, string conditionList, Func<T, object> fields)
        {
            var text = (conditionList ?? string.Empty).Trim();
            if (text.StartsWith("and ", StringComparison.OrdinalIgnoreCase))
            {
                text = text.Substring(4);
            }
            if (text.Length == 0)
            {
                return rows;
            }
            var expression = _terms.Replace(" " + text, m => m.Groups[1].Success ? m.Value : m.Groups[2].Success ? " && " : "==").Trim();
            return rows.Where(row => Holds(expression, fields(row)));
        }

        /// <summary>
        /// The rows in the order of the column (a property; none: as they are), asc or desc, from start, count of them
        /// (0: all).
        /// </summary>
        public static List<T> Page<T>(IEnumerable<T> rows, int start, int count, string sortColumn, string sortOrder)
        {
            var property = string.IsNullOrEmpty(sortColumn) ? null : typeof(T).GetProperty(sortColumn);
            if (property != null)
            {
                rows = string.Equals(sortOrder, "desc", StringComparison.OrdinalIgnoreCase)
                    ? rows.OrderByDescending(r => property.GetValue(r, null))
                    : rows.OrderBy(r => property.GetValue(r, null));
            }
            rows = rows.Skip(Math.Max(start, 0));
            return (count > 0 ? rows.Take(count) : rows).ToList();
        }

        private static bool Holds(string expression, object fields)
        {
            var interpreter = new Interpreter();
            foreach (var property in fields.GetType().GetProperties())
            {
                interpreter.SetVariable(property.Name, property.GetValue(fields, null) ?? (property.PropertyType == typeof(string) ? string.Empty : null), property.PropertyType);
            }
            return (bool)interpreter.Eval(expression);
        }
    }
}
