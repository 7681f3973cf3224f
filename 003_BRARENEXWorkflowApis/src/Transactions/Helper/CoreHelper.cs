using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using BRARENEX.DAL.Core;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The Skype user transaction's conversions between entities, DTOs and the provisioning API's records
    /// (each public property copied to the one of the same name), and its paged queries.
    /// </summary>
    public static class CoreHelper
    {
        #region Conversions

        /// <summary>
        /// A new TDest with the values of the source's properties of the same name (null for a null source).
        /// </summary>
        public static TDest ConvertObject<TSource, TDest>(TSource source) where TDest : class, new()
        {
            return source == null ? null : (TDest)Copy(source, new TDest());
        }

        /// <summary>
        /// Each source converted as by <see cref="ConvertObject{TSource,TDest}(TSource)"/>.
        /// </summary>
        public static ICollection<TDest> ConvertObject<TSource, TDest>(IEnumerable<TSource> source) where TDest : class, new()
        {
            return source == null ? new List<TDest>() : source.Select(ConvertObject<TSource, TDest>).ToList();
        }

        /// <summary>
        /// The object the factory makes, with the values of the source's properties of the same name.
        /// </summary>
        public static TDest ConvertObject<TSource, TDest>(TSource source, Func<TSource, TDest> create) where TDest : class
        {
            return source == null ? null : (TDest)Copy(source, create(source));
        }

        /// <summary>
        /// The destination with the values of the source's properties of the same name.
        /// </summary>
        public static TDest CopyTo<TSource, TDest>(TSource source, TDest destination) where TDest : class
        {
            return source == null ? destination : (TDest)Copy(source, destination);
        }

        /// <summary>
        /// Each text property holding nullValue (the text the other side puts for no value) is set to none.
        /// </summary>
        public static void ConvertRecord(object record, string nullValue)
        {
            if (record == null) return;
            foreach (var property in record.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                         .Where(p => p.PropertyType == typeof(string) && p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                if ((string)property.GetValue(record) == nullValue)
                {
                    property.SetValue(record, null);
                }
            }
        }

        /// <summary>
        /// The source mapped to a new TDest, as <see cref="ConvertObject{TSource,TDest}(TSource)"/>.
        /// </summary>
        public static TDest CreateMapper<TSource, TDest>(TSource source) where TDest : class, new()
        {
            return ConvertObject<TSource, TDest>(source);
        }

        /// <summary>
        /// The page with its rows mapped to TDest.
        /// </summary>
        public static PagedList<TDest> CreateMapper<TSource, TDest>(PagedList<TSource> source) where TDest : class, new()
        {
            return new PagedList<TDest>
            {
                CurrentPageIndex = source.CurrentPageIndex,
                PageCount = source.PageCount,
                RecordCount = source.RecordCount,
                Result = source.Result.Select(ConvertObject<TSource, TDest>).ToList()
            };
        }

        private static object Copy(object source, object destination)
        {
            var sourceProperties = source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .GroupBy(p => p.Name).ToDictionary(g => g.Key, g => g.First());
            foreach (var target in destination.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                         .Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                if (!sourceProperties.TryGetValue(target.Name, out var property)) continue;
                var value = property.GetValue(source);
                if (value == null)
                {
                    if (!target.PropertyType.IsValueType || Nullable.GetUnderlyingType(target.PropertyType) != null)
                        target.SetValue(destination, null);
                    continue;
                }
                var targetType = Nullable.GetUnderlyingType(target.PropertyType) ?? target.PropertyType;
                if (targetType.IsInstanceOfType(value))
                {
                    target.SetValue(destination, value);
                }
                else if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(targetType) && !targetType.IsEnum)
                {
                    try
                    {
                        target.SetValue(destination, Convert.ChangeType(value, targetType));
                    }
                    catch (FormatException)
                    {
                    }
                }
                else if (targetType.IsClass && !typeof(IEnumerable).IsAssignableFrom(targetType) && targetType.GetConstructor(Type.EmptyTypes) != null)
                {
                    target.SetValue(destination, Copy(value, Activator.CreateInstance(targetType)));
                }
            }
            return destination;
        }

        #endregion

        #region Queries

        /// <summary>
        /// The query a search asks: its values copied to the query map TMap, its page (CurrentPage, PageSize).
        /// </summary>
        public static QueryDto<TMap> CreateQueryDto<TMap>(object search) where TMap : class, new()
        {
            var query = new QueryDto<TMap> { Map = ConvertObject<object, TMap>(search) ?? new TMap() };
            if (search != null)
            {
                query.QueryModel.PageIndex = Convert.ToInt32(search.GetType().GetProperty("CurrentPage")?.GetValue(search) ?? 0);
                query.QueryModel.PageSize = Convert.ToInt32(search.GetType().GetProperty("PageSize")?.GetValue(search) ?? 0);
            }
            return query;
        }

        /// <summary>
        /// The query's filters on TEntity: each value the map sets (not empty, not zero) on the entity's property of the same name.
        /// </summary>
        public static void MapQuery<TMap, TEntity>(QueryDto<TMap> query) where TMap : class, new()
        {
            foreach (var property in typeof(TMap).GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead))
            {
                var column = typeof(TEntity).GetProperty(property.Name);
                var value = property.GetValue(query.Map);
                if (column == null || value == null || value as string == string.Empty) continue;
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                if (type.IsValueType && value.Equals(Activator.CreateInstance(type))) continue;
                var columnType = Nullable.GetUnderlyingType(column.PropertyType) ?? column.PropertyType;
                query.QueryModel.Filters[column.Name] = columnType == type ? value : Convert.ChangeType(value, columnType);
            }
        }

        #endregion

        /// <summary>
        /// The address the current request came from (none outside a request).
        /// </summary>
        public static string GetClientIpAddress()
        {
            return HttpContext.Current?.Request.UserHostAddress;
        }
    }

    /// <summary>
    /// A search as the query map TMap holds it, and the query of the repository it asks.
    /// </summary>
    public class QueryDto<TMap>
    {
        public TMap Map { get; set; }

        public QueryModel QueryModel { get; set; } = new QueryModel();
    }
}
