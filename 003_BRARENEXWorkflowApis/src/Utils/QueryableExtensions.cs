using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using BRARENEX.DAL.Core;

namespace BRARENEX.Workflow.Apis.Utils
{
    /// <summary>
    /// The join, union, sort and conversion verbs the report queries call over the kernel's rows
    /// (queries in memory).
    /// </summary>
    public static class QueryableExtensions
    {
        #region Joins

        public static IQueryable<TResult> InnerJoin<TOuter, TInner, TKey, TResult>(this IEnumerable<TOuter> outer, IEnumerable<TInner> inner,
            Func<TOuter, TKey> outerKey, Func<TInner, TKey> innerKey, Func<TOuter, TInner, TResult> result)
        {
            return outer.Join(inner, outerKey, innerKey, result).ToList().AsQueryable();
        }

        public static IQueryable<TResult> InnerJoin<TOuter, TInner, TKey, TResult>(this IEnumerable<TOuter> outer, Repository<TInner> inner,
            Func<TOuter, TKey> outerKey, Func<TInner, TKey> innerKey, Func<TOuter, TInner, TResult> result) where TInner : class, new()
        {
            return outer.InnerJoin(inner.GetAll(), outerKey, innerKey, result);
        }

        /// <summary>
        /// Each outer row with each inner row of its key, or with none (default) when it has none.
        /// </summary>
        public static IQueryable<TResult> LeftJoin<TOuter, TInner, TKey, TResult>(this IEnumerable<TOuter> outer, IEnumerable<TInner> inner,
            Func<TOuter, TKey> outerKey, Func<TInner, TKey> innerKey, Func<TOuter, TInner, TResult> result)
        {
            return outer.GroupJoin(inner, outerKey, innerKey, (o, matches) => new { o, matches })
                .SelectMany(x => x.matches.DefaultIfEmpty(), (x, i) => result(x.o, i)).ToList().AsQueryable();
        }

        public static IQueryable<TResult> LeftJoin<TOuter, TInner, TKey, TResult>(this IEnumerable<TOuter> outer, Repository<TInner> inner,
            Func<TOuter, TKey> outerKey, Func<TInner, TKey> innerKey, Func<TOuter, TInner, TResult> result) where TInner : class, new()
        {
            return outer.LeftJoin(inner.GetAll(), outerKey, innerKey, result);
        }

        /// <summary>
        /// Both sequences' rows, repeats kept.
        /// </summary>
        public static IQueryable<T> UnionAll<T>(this IEnumerable<T> first, IEnumerable<T> second)
        {
            return first.Concat(second).ToList().AsQueryable();
        }

        /// <summary>
        /// The rows with the first of each key.
        /// </summary>
        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> items, Func<T, TKey> key)
        {
            var seen = new HashSet<TKey>();
            return items.Where(i => seen.Add(key(i)));
        }

        #endregion

        #region Sort

        /// <summary>
        /// Sorted by a sort expression "Path ASC|DESC" (a property path such as "User.Name"); a path
        /// the rows have not leaves them as they are.
        /// </summary>
        public static IQueryable<T> OrderUsingSortExpression<T>(this IQueryable<T> query, string sortExpression)
        {
            var parts = (sortExpression ?? string.Empty).Trim().Split(' ');
            var path = parts[0].Split('.');
            var descending = parts.Length > 1 && string.Equals(parts[parts.Length - 1], "DESC", StringComparison.OrdinalIgnoreCase);
            var type = typeof(T);
            foreach (var name in path)
            {
                var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null)
                {
                    return query;
                }
                type = property.PropertyType;
            }
            Func<T, object> key = row =>
            {
                object value = row;
                foreach (var name in path)
                {
                    value = value?.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)?.GetValue(value);
                }
                return value;
            };
            return (descending ? query.AsEnumerable().OrderByDescending(key) : query.AsEnumerable().OrderBy(key)).ToList().AsQueryable();
        }

        #endregion

        #region Conversions

        /// <summary>
        /// The value as a number; null, DBNull or text that is no number is 0.
        /// </summary>
        public static int ConvertToInt(this object value)
        {
            if (value == null || value is DBNull)
            {
                return 0;
            }
            int number;
            return int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out number)
                ? number
                : (value is IConvertible && double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out var real) ? (int)real : 0);
        }

        /// <summary>
        /// The value (a date) as the date's text (yyyy-MM-dd); empty for null or DBNull.
        /// </summary>
        public static string ConvertToDateTimeString(this object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            DateTime date;
            return value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                : DateTime.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    ? date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The number itself (an id read as a key that can't be missing).
        /// </summary>
        public static int GetValueOrDefault(this int value)
        {
            return value;
        }

        #endregion
    }
}
