using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;

namespace BRARENEX.DAL.Core.Data
{
    /// <summary>
    /// How an entity class maps to its table: table = [Table] name, else the class name; columns =
    /// the public read/write scalar properties, without [NotMapped] ones and the search criteria
    /// fields; key = [Key], else Id, else &lt;Class&gt;Id, else the first int ...Id property.
    /// </summary>
    public sealed class EntityMap
    {
        #region Fields

        private static readonly ConcurrentDictionary<Type, EntityMap> _maps = new ConcurrentDictionary<Type, EntityMap>();

        /// <summary>
        /// Paging, sorting and search fields that entities carry for list calls; they are not columns.
        /// </summary>
        private static readonly HashSet<string> _criteriaNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SortBy", "SortOrder", "SortExpression", "CurrentPage", "PageSize", "PageIndex", "PageNumber",
            "Flag", "TotalRecords", "TotalRows", "TotalCount"
        };

        #endregion

        #region Properties

        public Type EntityType { get; private set; }

        /// <summary>
        /// The quoted table name, ready for SQL.
        /// </summary>
        public string Table { get; private set; }

        public PropertyInfo Key { get; private set; }

        public IReadOnlyList<PropertyInfo> Columns { get; private set; }

        #endregion

        #region Methods

        public static EntityMap For(Type type)
        {
            return _maps.GetOrAdd(type, t => new EntityMap(t));
        }

        private EntityMap(Type type)
        {
            EntityType = type;
            var table = type.GetCustomAttribute<TableAttribute>();
            Table = table == null
                ? Db.Quote(type.Name)
                : (string.IsNullOrEmpty(table.Schema) ? Db.Quote(table.Name) : Db.Quote(table.Schema) + "." + Db.Quote(table.Name));

            Columns = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0
                            && p.GetSetMethod() != null && p.GetGetMethod() != null
                            && IsScalar(p.PropertyType)
                            && !p.IsDefined(typeof(NotMappedAttribute), true)
                            && !_criteriaNames.Contains(p.Name) && !p.Name.StartsWith("LessThan", StringComparison.Ordinal))
                .GroupBy(p => p.Name.ToLowerInvariant()).Select(g => g.First())
                .ToList();

            Key = Columns.FirstOrDefault(p => p.IsDefined(typeof(KeyAttribute), true))
                  ?? Columns.FirstOrDefault(p => string.Equals(p.Name, "Id", StringComparison.OrdinalIgnoreCase))
                  ?? Columns.FirstOrDefault(p => string.Equals(p.Name, type.Name + "Id", StringComparison.OrdinalIgnoreCase))
                  ?? Columns.FirstOrDefault(p => (p.PropertyType == typeof(int) || p.PropertyType == typeof(long))
                                                 && p.Name.EndsWith("Id", StringComparison.OrdinalIgnoreCase));
        }

        public static bool IsScalar(Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                   || t == typeof(DateTimeOffset) || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(byte[]);
        }

        public static string Column(PropertyInfo property)
        {
            return Db.Quote(property.Name);
        }

        /// <summary>
        /// The key's value, or throws when the entity has no key to address a row by.
        /// </summary>
        public object KeyValue(object entity)
        {
            return RequireKey().GetValue(entity);
        }

        public PropertyInfo RequireKey()
        {
            if (Key == null)
            {
                throw new InvalidOperationException(string.Format("The entity {0} has no key property.", EntityType.Name));
            }
            return Key;
        }

        /// <summary>
        /// True when the key holds its type's default (0, null, empty Guid): a new row whose key the
        /// database generates.
        /// </summary>
        public bool HasDefaultKey(object entity)
        {
            var value = KeyValue(entity);
            if (value == null) return true;
            var type = value.GetType();
            return type.IsValueType && value.Equals(Activator.CreateInstance(type));
        }

        /// <summary>
        /// The column values of an entity, in column order; used to see what changed since it was read.
        /// </summary>
        public object[] Snapshot(object entity)
        {
            return Columns.Select(c => Copy(c.GetValue(entity))).ToArray();
        }

        private static object Copy(object value)
        {
            var bytes = value as byte[];
            return bytes == null ? value : bytes.Clone();
        }

        public bool IsChanged(object entity, object[] snapshot)
        {
            for (int i = 0; i < Columns.Count; i++)
            {
                var now = Columns[i].GetValue(entity);
                var then = snapshot[i];
                var nowBytes = now as byte[];
                if (nowBytes != null)
                {
                    var thenBytes = then as byte[];
                    if (thenBytes == null || !nowBytes.SequenceEqual(thenBytes)) return true;
                }
                else if (!Equals(now, then))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}
